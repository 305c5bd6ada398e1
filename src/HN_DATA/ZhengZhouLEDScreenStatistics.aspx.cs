/*
 * Builds chart series text for eight districts on each page load. For each district it fetches a
 * total count through the business layer and online and offline counts through the data layer, all
 * with rank level "1", then concatenates the three series so that position i in every data array
 * belongs to the i-th label in xAxisCategories.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EVRIRIX.HN_DATA
{
    public partial class ZhengZhouLEDTongJi : System.Web.UI.Page
    {
        /// <summary>
        /// All 24 counters are static, so one set is shared by every request to this page; each
        /// load overwrites all of them before building returnValue.
        /// </summary>
        public static int erQiQuAll;
        private static int erQiQuOnline;
        private static int erQiQuOffline;
        private static int huiJiQuAll;
        private static int huiJiQuOnline;
        private static int huiJiQuOffline;
        private static int zhongMuAll;
        private static int zhongMuOnline;
        private static int zhongMuOffline;
        private static int xinZhengAll;
        private static int xinZhengOnline;
        private static int xinZhengOffline;
        private static int xingYangAll;
        private static int xingYangOnline;
        private static int xingYangOffline;
        private static int xinMiAll;
        private static int xinMiOnline;
        private static int xinMiOffline;
        private static int dengFengAll;
        private static int dengFengOnline;
        private static int dengFengOffline;

        private static int gongYiAll;
        private static int gongYiOnline;
        private static int gongYiOffline;


        /// <summary>
        /// Public instance fields set in Page_Load; null until it runs.
        /// </summary>
        public string returnValue;
        public string xAxisCategories;

        /// <summary>
        /// Issues 24 count queries per load, three per district, in fixed order.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The total comes from its own query instead of being summed from online and offline,
            // so this code does not force the three to agree.
            erQiQuAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushierqiqu", "1");
            erQiQuOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushierqiqu", "1");
            erQiQuOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushierqiqu", "1");

            huiJiQuAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushihuijiqu", "1");
            huiJiQuOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushihuijiqu", "1");
            huiJiQuOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushihuijiqu", "1");

            zhongMuAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushizhongmuxian", "1");
            zhongMuOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushizhongmuxian", "1");
            zhongMuOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushizhongmuxian", "1");


            xinZhengAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushixinzhengshi", "1");
            xinZhengOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushixinzhengshi", "1");
            xinZhengOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushixinzhengshi", "1");


            xingYangAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushixingyangshi", "1");
            xingYangOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushixingyangshi", "1");
            xingYangOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushixingyangshi", "1");


            xinMiAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushixinmishi", "1");
            xinMiOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushixinmishi", "1");
            xinMiOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushixinmishi", "1");


            dengFengAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushidengfengshi", "1");
            dengFengOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushidengfengshi", "1");
            dengFengOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushidengfengshi", "1");

            gongYiAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushigongyishi", "1");
            gongYiOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushigongyishi", "1");
            gongYiOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushigongyishi", "1");


            // Values are concatenated as plain integers; for example, totals of 5 and 7 for the
            // first two districts start the first series as data:[5,7,... and each array holds
            // exactly eight numbers in district order.
            returnValue = "[{name: 'LED总数量',data:[" + erQiQuAll + "," + huiJiQuAll + "," + zhongMuAll + "," + xinZhengAll + "," + xingYangAll + "," + xinMiAll + "," + dengFengAll + "," + gongYiAll + "]},{name: '在线数量',data: [" + erQiQuOnline + "," + huiJiQuOnline + "," + zhongMuOnline + "," + xinZhengOnline + "," + xingYangOnline + "," + xinMiOnline + "," + dengFengOnline + "," + gongYiOnline + "]}, {name: '离线数量',data: [" + erQiQuOffline + "," + huiJiQuOffline + "," + zhongMuOffline + "," + xinZhengOffline + "," + xingYangOffline + "," + xinMiOffline + "," + dengFengOffline + "," + gongYiOffline + "]}]";


            // Labels follow the same order as the arrays above; adding or reordering a district
            // means changing all three arrays and this list at the same position.
            xAxisCategories = "['二七区', '惠济区', '中牟', '新郑','荥阳','新密','登封','巩义']";
        }
   }
}
