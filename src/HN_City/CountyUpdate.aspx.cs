/*
 * Edits one county identified by the id request value. The first load copies the record into the
 * form. The save button fetches the record again, overwrites its fields from the form and returns
 * to the county list when rows were updated. Reset returns to the list without saving.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EVRIRIX.Model;
using EVRIRIX.BLL;


namespace EVRIRIX.HN_City
{
    public partial class CountyUpdate : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //只有第一次才加载
            if (!IsPostBack)
            {
                int id = Convert.ToInt32(Request["id"]);

                HCounty county = new CountyBLL().GetCountyById(id);
                if (county != null)
                {
                    txtCountyName.Text = county.Name;
                    // The parent code goes into both the hidden field and the city select. On
                    // save, only the hidden field is read back.
                    HidCity.Value = county.ParentCode;
                    city.Value = HidCity.Value;
                    txtCountyCode.Text = county.SelfCode;
                    txtLng.Text = county.Lng.ToString();
                    txtLat.Text = county.Lat.ToString();
                }
            }
        }
        //更新县
        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            int id = Convert.ToInt32(Request["id"]);
            // The record is reloaded rather than built from scratch, so fields not on the form
            // keep their stored values.
            HCounty county = new CountyBLL().GetCountyById(id);
            if (county == null)
            {
                Label1.Text = "更新数据失败！";
                return;
            }
            county.ID = id;
            county.Name = txtCountyName.Text.Trim();
            county.ParentCode = HidCity.Value;
            county.SelfCode = txtCountyCode.Text.Trim();
            county.Lng = Convert.ToDouble(txtLng.Text.Trim());
            county.Lat = Convert.ToDouble(txtLat.Text.Trim());
            int result = new CountyBLL().UpdateCounty(county);
            // A result of zero or less leaves the user on the page with no message.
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
