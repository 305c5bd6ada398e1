/*
 * Code-behind for a page whose load handler is empty.
 */
using System;

namespace EVRIRIX.VALTAVIO
{
    public partial class MarkerBiaoZhu : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
