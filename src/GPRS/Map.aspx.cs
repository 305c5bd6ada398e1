/*
 * Code-behind for the map page; its load handler does nothing.
 */
using System;
using System.Web.UI;
using EVRIRIX.DAL;

namespace EVRIRIX.GPRS
{
    public partial class Map : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
