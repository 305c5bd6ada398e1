/*
 * Builds the strings for a per-city terminal chart: one category list and three data series
 * (total, online and offline counts), each with a province-wide entry first. Page_Load calls
 * GetCountyLists, which also fills list, and then GetDataString, which reads list, so the two must
 * run in that order. Counts come from TerminalBLL with the rank-level argument "1".
 */
using System.Collections.Generic;
using System.Web.UI;
using EVRIRIX.BLL;
using EVRIRIX.Model;

namespace EVRIRIX.HN_DATA
{
    public partial class ProvinceLEDStatistics : Page
    {
        /// <summary>
        /// Filled by GetCountyLists; GetDataString sizes its arrays from it.
        /// </summary>
        public List<HCity> list;
        public string returnValue = "";
        public string xAxisCategories = "";

        protected void Page_Load(object sender, System.EventArgs e)
        {
            xAxisCategories = GetCountyLists();
            returnValue = GetDataString();
        }

        public string GetCountyLists()
        {
            list = new CityBLL().GetCityListAll();
            // Starts with the province entry and an open quote; each city name closes its quote
            // and either opens the next or closes the array, so cities A and B give "[' 河南省
            // ','A','B']".
            var returnValues = "[' 河南省 ','";
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (i < list.Count - 1)
                    {
                        returnValues += list[i].Name + "','";
                    }
                    else
                    {
                        returnValues += list[i].Name + "']";
                    }
                }
            }
            //没有城市时只有河南省一项
            if (list == null || list.Count == 0)
            {
                // Replaces the unfinished "[' 河南省 ','" text left behind when there are no cities.
                returnValues = "[' 河南省 ']";
            }
            return returnValues;
        }

        /// <summary>
        /// 获取统计数据的数值
        /// </summary>
        /// <returns></returns>
        public string GetDataString()
        {
            string rValue = "";
            // Index 0 holds the province-wide count and index i holds city i-1, so each array is
            // one longer than the city list.
            int[] allcount = new int[list.Count + 1];
            int[] onlinecoun = new int[list.Count + 1];
            int[] outlinecoun = new int[list.Count + 1];
            // The province entry uses the prefix "1%" where the city rows use a city code.
            allcount[0] = TerminalBLL.GetNumberALLByRankLevel(1 + "%", "1");
            onlinecoun[0] = TerminalBLL.GetNumberByStatusAndCounty("在线", 1 + "%", "1");
            outlinecoun[0] = TerminalBLL.GetNumberByStatusAndCounty("离线", 1 + "%", "1");
            for (int i = 1; i < allcount.Length; i++)
            {
                // Each city's counts use its SelfCode followed by "%".
                allcount[i] = TerminalBLL.GetNumberALLByRankLevel(list[i - 1].SelfCode + "%", "1");
                onlinecoun[i] = TerminalBLL.GetNumberByStatusAndCounty("在线", list[i - 1].SelfCode + "%", "1");
                outlinecoun[i] = TerminalBLL.GetNumberByStatusAndCounty("离线", list[i - 1].SelfCode + "%", "1");
            }
            // Output looks like [{name: '终端总数量',data:[10,4]}, ...], one series per array in the
            // same order as the categories.
            rValue = rValue + "[{name: '终端总数量',data:" + GetDataArray(allcount) + "}, " +
                     "{name: '终端在线数量',data:" + GetDataArray(onlinecoun) + "}, " +
                     "{name: '终端离线数量',data: " + GetDataArray(outlinecoun) + "}]";
            return rValue;
        }

        public string GetDataArray(int[] count)
        {
            string returnValues = "[";
            // Joins the values with commas inside brackets, so {5,3,2} gives "[5,3,2]"; the arrays
            // passed here always have at least one element.
            for (int i = 0; i < count.Length; i++)
            {
                if (i < count.Length - 1)
                {
                    returnValues = returnValues + count[i] + ",";
                }
                else
                {
                    returnValues = returnValues + count[i] + "]";
                }
            }
            return returnValues;
        }
    }
}
