/*
 * Fills the IP and port boxes from SysConfigBLL on first load. A click on the image button writes
 * the edited values back, and Label1 reports success or failure.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace EVRIRIX.HN_SysConfig
{
    public partial class HSysConfig : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Values load only on the first request, so a postback keeps the user's edits.
            if (!IsPostBack)
            {
                Model.SysConfig model = new BLL.SysConfigBLL().ReturnSysConfig();
                txtIp.Text = model.Ip;
                txtPort.Text = Convert.ToString(model.Port);
            }
        }

        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            Model.SysConfig model = new Model.SysConfig();
            model.Ip = txtIp.Text.Trim();
            // The text must parse as an Int32; Convert.ToInt32 throws on text such as "abc".
            model.Port = Convert.ToInt32(txtPort.Text.Trim());

            bool result = new BLL.SysConfigBLL().UpdateSysConfig(model);
            if(result)
            {
                Label1.Text = "更新成功！";
            }
            else
            {
                Label1.Text = "更新失败！";
            }

        }
    }
}
