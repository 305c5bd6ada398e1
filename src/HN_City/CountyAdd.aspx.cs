using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EVRIRIX.Model;
using EVRIRIX.BLL;

namespace EVRIRIX.HN_City
{
    public partial class CountyAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            //获取页面元素的值
            HCounty hc = new HCounty();

            hc.Name = txtCountyName.Text.Trim();
            hc.ParentCode = HidCity.Value;
            // The county code is the selected city code with the typed suffix appended, e.g. city
            // "4101" and input "02" give "410102".
            hc.SelfCode = HidCity.Value +txtCountyCode.Text.Trim();
            hc.DateAdd = System.DateTime.Now;
            //获取经纬度
            hc.Lng = Convert.ToDouble(txtLng.Text.Trim()); 
            hc.Lat = Convert.ToDouble(txtLat.Text.Trim()); 

            // Label2 only echoes the hidden city code and plays no part in the insert.
            Label2.Text = HidCity.Value;

            int result = new CountyBLL().AddCounty(hc);

            // Only a positive result redirects; otherwise the page posts back with the form still
            // filled and no message.
            if (result > 0)
            {
                Response.Redirect("CountyMgr.aspx");
            }
        }

        protected void reset_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("CountyMgr.aspx");
        }
    }
}
