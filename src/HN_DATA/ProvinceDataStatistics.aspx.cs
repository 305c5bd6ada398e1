/*
 * Code-behind for a statistics page whose load handler does nothing.
 */
using System;
using System.Web.UI;
using EVRIRIX.BLL;
using EVRIRIX.Model;

namespace EVRIRIX.HN_DATA
{
    public partial class ProvinceDataStatistics : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
