/*
 * Builds the two JavaScript array literals that the page's markup emits for a terminal-count
 * chart. Page_Load reads the area name and code from the request. It must call GetCountyLists
 * before GetDataString, because the first fills list and the second reads it. Index 0 of every
 * array is the whole area and index i is child county i-1. For example, counties A and B under
 * area X give categories "['X','A','B']" and data arrays such as "[10,4,6]".
 */
using EVRIRIX.Model;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVRIRIX.BLL;

namespace EVRIRIX.HN_DATA
{
    public partial class P_CLEDSatistics : System.Web.UI.Page
    {
        protected string rankName;
        protected string rankLevel;
        protected void Page_Load(object sender, EventArgs e)
        {
            rankName = Request["name"].ToString();
            rankLevel = Request["cityCode"].ToString();
            // This order is required: GetDataString reads list, which is null until GetCountyLists
            // has run.
            xAxisCategories = GetCountyLists();
            returnValue = GetDataString();
        }
        public string GetCountyLists()
        {
            list = new CountyBLL().GetCountyListByParentCode(rankLevel);
            // The literal starts with the area name and an open quote. Each county name then
            // closes its quote with "','", or with "']" for the last one.
            string timestring ="['" + HttpUtility.JavaScriptStringEncode(rankName) + "','";
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (i != list.Count - 1)
                    {
                        timestring += HttpUtility.JavaScriptStringEncode(list[i].Name) + "','";
                    }
                    else
                    {
                        timestring += HttpUtility.JavaScriptStringEncode(list[i].Name) + "']";
                    }
                }
            }
            // With no counties, the loop never closes the array. The result is rebuilt here as a
            // one-entry array holding just the area name.
            if (list == null || list.Count == 0)
            {
                timestring = "['" + HttpUtility.JavaScriptStringEncode(rankName) + "']";
            }
             return timestring;
        }
        public string GetDataString()
        {
            string returnValue = "";
            // There is one extra slot, so index 0 is the whole area and the counties fill indexes
            // 1 to count, matching the category order.
            int count = list == null ? 0 : list.Count;
            int[] satisticsData = new int[count + 1];
            int[] satistics1Data = new int[count + 1];
            int[] satistics2Data = new int[count + 1];
            // The trailing "%" makes the area total cover every code under the rank level.
            // Counties below pass their SelfCode with no wildcard.
            satisticsData[0] = TerminalBLL.GetNumberALLByRankLevel(rankLevel + "%", "1");
            satistics1Data[0] = TerminalBLL.GetNumberByStatusAndCounty("在线", rankLevel + "%", "1");
            satistics2Data[0] = TerminalBLL.GetNumberByStatusAndCounty("离线", rankLevel + "%", "1");
            for (int i = 1; i < satisticsData.Length; i++)
            {
                satisticsData[i] = TerminalBLL.GetNumberALLByRankLevel(list[i - 1].SelfCode, "1");
                satistics1Data[i] = TerminalBLL.GetNumberByStatusAndCounty("在线", list[i - 1].SelfCode, "1");
                satistics2Data[i] = TerminalBLL.GetNumberByStatusAndCounty("离线", list[i - 1].SelfCode, "1");
            }
            // The three series, total, online and offline, share the same index order as
            // xAxisCategories.
            returnValue += "[{name: '终端总数量',data:" + GetDataArray(satisticsData) + "}, {name: '终端在线数量',data:" + GetDataArray(satistics1Data) + "}, {name: '终端离线数量',data: " + GetDataArray(satistics2Data) + "}]";
            return returnValue;
        }
        public string GetDataArray(int[] satisticsData)
        {
            // Joins the values with commas inside brackets, so {5,2,3} becomes "[5,2,3]". Here the
            // input always has at least one element, because it is sized count+1.
            string dataString = "[";
            for (int i = 0; i < satisticsData.Length; i++)
            {
                if (i != satisticsData.Length - 1)
                {
                    dataString += satisticsData[i] + ",";
                }
                else
                {
                    dataString += satisticsData[i] + "]";
                }
            }
            return dataString;
        }
        /// <summary>
        /// Each request has its own list, set on every load.
        /// </summary>
        public List<HCounty> list = null;
        /// <summary>
        /// Holds the series literal computed in Page_Load for the markup.
        /// </summary>
        public string returnValue = "";
        /// <summary>
        /// Holds the category literal, whose first entry is the area name.
        /// </summary>
        public string xAxisCategories = "";
    }
}
