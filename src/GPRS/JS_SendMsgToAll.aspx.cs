/*
 * Code-behind for the JS_SendMsgToAll page. Page_Load is empty, so the server adds nothing to the
 * markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EVRIRIX.GPRS
{
    public partial class JS_SendMsgToAll : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
