/*
 * Page_Load is empty, so this page does no chart or data setup from code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.UI.DataVisualization.Charting;
using EVRIRIX.Model;
using EVRIRIX.BLL;

namespace EVRIRIX.HN_DATA
{
    public partial class CountyDataStatistics : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
