/*
 * Builds chart series text for one county on each load: total, online and offline terminal counts,
 * each a one-element data array aligned with the single category in xAxisCategories.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EVRIRIX.HN_DATA
{
    public partial class JS_SYTJ : System.Web.UI.Page
    {
        /// <summary>
        /// Static, so these counts are shared by every request and overwritten on each load.
        /// </summary>
        public static int erQiQuAll;
        private static int erQiQuOnline;
        private static int erQiQuOffline;
        public string returnValue;
        public string xAxisCategories;

        protected void Page_Load(object sender, EventArgs e)
        {
            erQiQuAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("siyangxian", "0");
            erQiQuOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "siyangxian", "0");
            erQiQuOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "siyangxian", "0");
            returnValue = "[{name: '终端总数量',data:[" + erQiQuAll + "]},{name: '在线数量',data: [" + erQiQuOnline + "]}, {name: '离线数量',data: [" + erQiQuOffline + "]}]";


            xAxisCategories = "['泗阳县']";
        }
   }
}
