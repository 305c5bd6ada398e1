/*
 * Code-behind for a Web Forms page; its Page_Load has no body, so no server-side code runs on
 * load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace EVRIRIX.VALTAVIO
{
    public partial class MapArea : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
