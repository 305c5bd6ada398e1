/*
 * Shows the stored IP and port for editing and saves them back. Page_Load fills the boxes only on
 * the first request, so posted edits are not overwritten. add_Click builds a fresh SysConfig from
 * the boxes and reports the boolean result from UpdateSysConfig.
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

namespace EVRIRIX.DataCenterJS
{
    public partial class SysConfigGetData : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SysConfig model = new SysConfigBLL().ReturnSysConfig();
                // With no stored configuration, both boxes stay at their markup defaults.
                if (model != null)
                {
                    txtIp.Text = model.Ip;
                    txtPort.Text = Convert.ToString(model.Port);
                }
            
            }
        }
        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            SysConfig model = new SysConfig();

            model.Ip = txtIp.Text.Trim();
            // The trimmed port text must parse as an integer. Otherwise FormatException is thrown
            // before any update.
            model.Port = Convert.ToInt32(txtPort.Text.Trim());

            bool result = new SysConfigBLL().UpdateSysConfig(model);

            if (result)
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
