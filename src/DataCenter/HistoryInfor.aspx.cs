/*
 * Code-behind for the HistoryInfor page. Page_Load is empty, so the page shows only its markup.
 */
using EVRIRIX.BLL;
using EVRIRIX.Model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EVRIRIX.DataCenter
{
    public partial class HistoryInfor : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
