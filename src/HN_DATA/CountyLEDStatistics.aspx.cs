/*
 * Builds chart data for terminal counts at one rank level. Page_Load reads the rank name and level
 * from session. GetDataString then asks TerminalBLL for total, online and offline counts and
 * formats them as a script-style series array, kept in public fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EVRIRIX.BLL;

namespace EVRIRIX.HN_DATA
{
    public partial class CountyLEDStatistics : System.Web.UI.Page
    {
       public string returnValue = "";
      public string xAxisCategories = "";
      public  string rankName;

      string rankLevel;
        protected void Page_Load(object sender, EventArgs e)
        {

            // Both session keys must be set before this page loads, or the ToString call throws.
            rankName = Session["rankname"].ToString();
            rankLevel = Session["ranklevel"].ToString();


            // A rank name of X gives the one-item array ['X'].
            xAxisCategories = "['" + rankName + "']";

            returnValue = GetDataString();
        }
        public string GetDataString()
        {

            string returnValue = "";
            int countLedNumber = TerminalBLL.GetNumberALLByRankLevel(rankLevel, "1");//县级led数量


            int countLedOnlineNumber = TerminalBLL.GetNumberByStatusAndCounty("在线", rankLevel, "1");//县级led在线数量
            int countLedOffNumber = TerminalBLL.GetNumberByStatusAndCounty("离线", rankLevel, "1");//县级led离线数量
            returnValue = returnValue + "[{name: '终端总数量',data:[" + countLedNumber + "]}, {name: '终端在线数量',data:[" + countLedOnlineNumber + "]}, {name: '终端离线数量',data: [" + countLedOffNumber + "]}]";
            return returnValue;

        }
    }
}
