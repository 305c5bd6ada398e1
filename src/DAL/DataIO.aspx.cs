/*
 * On Button1 click, reads a fixed text file line by line, splits each line into nine
 * whitespace-separated fields and inserts one terminal row per line through the typed table
 * adapter, reporting success or the first exception message in Label1.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
namespace EVRIRIX.DAL
{
    public partial class DataIO : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            string s;
            DSTerminalTableAdapters.TerminalTableAdapter ta=new DSTerminalTableAdapters.TerminalTableAdapter();
            try { 

            using (System.IO.StreamReader file = new System.IO.StreamReader("D:\\zhongmouxian.txt"))
            {
            while ((s = file.ReadLine()) != null)
            {

                // Collapsing whitespace runs to single spaces lets tabs or repeated spaces
                // separate fields; leading whitespace yields an empty first field, shifting the
                // others.
                string str = Regex.Replace(s, @"\s+", " ");
            string[] ssplit =Regex .Split (str, " ");
            //工程名称 设备类型 设备名称 IP 端口号 所属地区 经度 纬度 城区
            //工程
            string engineeringName = ssplit[0];
            //设备类型
            string machineType = ssplit[1];
            //设备名称
            string machinename = ssplit[2].Trim();
            //IP
            string ip = ssplit[3];
            //端口号  
            string portNumber = ssplit[4];
            //所属地区  
            string county = ssplit[5];
            //经度  
            double longitude = Convert.ToDouble(ssplit[6].Trim());
            //纬度  
            double latitude =Convert.ToDouble( ssplit[7].Trim());
            //城区 
            string rankLevel = ssplit[8];
            ta.Insert(engineeringName, machineType, machinename, ip, portNumber, county, longitude, latitude, rankLevel, DateTime.Now, "无");

        }
            file.Close();
            }
            }
            catch (Exception ex)
            {
                // A line with fewer than nine fields or an unparsable coordinate throws and lands
                // here; rows inserted for earlier lines are not undone by this method.
                Label1.Text = ex.Message;
                return;
            }
            Label1.Text = "数据插入成功";
        }
     

        }
    
}
