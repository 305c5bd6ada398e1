/*
 * Page_Load is empty, so the sendMsg and sendTimes boxes get no setup from code here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EVRIRIX.BLL;

namespace EVRIRIX.HN_Map
{
    public partial class HN_MAPII : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
