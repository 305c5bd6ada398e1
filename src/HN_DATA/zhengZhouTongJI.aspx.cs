/*
 * Builds chart data for eight Zhengzhou districts and counties, counting each area's terminals in
 * total, online and offline. On every load, postbacks included, Page_Load makes 24 lookups, three
 * per area. The total comes from TerminalBLL.GetNumberALLByRankLevel, and the online and offline
 * counts come from TerminalDAL.GetNumberByStatusAndCounty, each call using the same area key and
 * the argument "0". The counts go into per-area fields and are then joined into two strings,
 * returnValue and xAxisCategories, whose element order must line up.
 */
using System;
using System.Data.SqlClient;
using System.Web.Security;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using NPOI;
using NPOI.HPSF;
using NPOI.HSSF;
using NPOI.POIFS;
using NPOI.Util;

namespace EVRIRIX.HN_DATA
{
    public class zhengZhouTongJI : System.Web.UI.Page
    {
        /// <summary>
        /// Each area has an All, Online and Offline field; in this class they are set and read only
        /// inside Page_Load, so they hold 0 before it runs.
        /// </summary>
        public int erQiQuAll;
        private int erQiQuOnline;
        private int erQiQuOffline;
        private int huiJiQuAll;
        private int huiJiQuOnline;
        private int huiJiQuOffline;
        private int zhongMuAll;
        private int zhongMuOnline;
        private int zhongMuOffline;
        private int xinZhengAll;
        private int xinZhengOnline;
        private int xinZhengOffline;
        private int xingYangAll;
        private int xingYangOnline;
        private int xingYangOffline;
        private int xinMiAll;
        private int xinMiOnline;
        private int xinMiOffline;
        private int dengFengAll;
        private int dengFengOnline;
        private int dengFengOffline;
        private int gongYiAll;
        private int gongYiOnline;
        private int gongYiOffline;

        /// <summary>
        /// Both strings stay null until Page_Load fills them.
        /// </summary>
        public string returnValue;
        public string xAxisCategories;

        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            erQiQuAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushierqiqu", "0");
            // The online and offline counts differ only in the status text passed, 在线 or 离线; the
            // area key and "0" match the call for the total.
            erQiQuOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushierqiqu", "0");
            erQiQuOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushierqiqu", "0");

            huiJiQuAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushihuijiqu", "0");
            huiJiQuOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushihuijiqu", "0");
            huiJiQuOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushihuijiqu", "0");

            zhongMuAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushizhongmuxian", "0");
            zhongMuOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushizhongmuxian", "0");
            zhongMuOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushizhongmuxian", "0");

            xinZhengAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushixinzhengshi", "0");
            xinZhengOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushixinzhengshi", "0");
            xinZhengOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushixinzhengshi", "0");

            xingYangAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushixingyangshi", "0");
            xingYangOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushixingyangshi", "0");
            xingYangOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushixingyangshi", "0");

            xinMiAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushixinmishi", "0");
            xinMiOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushixinmishi", "0");
            xinMiOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushixinmishi", "0");

            dengFengAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushidengfengshi", "0");
            dengFengOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushidengfengshi", "0");
            dengFengOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushidengfengshi", "0");

            gongYiAll = EVRIRIX.BLL.TerminalBLL.GetNumberALLByRankLevel("zhengzhoushigongyishi", "0");
            gongYiOnline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("在线", "zhengzhoushigongyishi", "0");
            gongYiOffline = EVRIRIX.DAL.TerminalDAL.GetNumberByStatusAndCounty("离线", "zhengzhoushigongyishi", "0");

            // This is JavaScript-literal text with unquoted keys and single-quoted names, so it is
            // not strict JSON. It holds three series: totals, online and offline. Each data array
            // lists the eight areas in the same order as xAxisCategories; for example, if
            // erQiQuAll is 12 and huiJiQuAll is 5, the first series begins data:[12,5, and so on.
            // Adding or reordering an area means changing all three arrays and the category list
            // together.
            returnValue = "[{name: '终端总数量',data:[" + erQiQuAll + "," + huiJiQuAll + "," + zhongMuAll + "," + xinZhengAll + ","
                + xingYangAll + "," + xinMiAll + "," + dengFengAll + "," + gongYiAll + "]},{name: '在线数量',data: ["
                + erQiQuOnline + "," + huiJiQuOnline + "," + zhongMuOnline + "," + xinZhengOnline + "," + xingYangOnline + "," + xinMiOnline + "," + dengFengOnline + "," + gongYiOnline + "]}, {name: '离线数量',data: ["
                + erQiQuOffline + "," + huiJiQuOffline + "," + zhongMuOffline + "," + xinZhengOffline + "," + xingYangOffline + "," + xinMiOffline + "," + dengFengOffline + "," + gongYiOffline + "]}]";

            // Holds one x-axis label per area, in the same order as the data arrays; if the two
            // differ in length or order, values appear under the wrong label.
            xAxisCategories = "['二七区', '惠济区', '中牟', '新郑','荥阳','新密','登封','巩义']";
        }
    }
}
