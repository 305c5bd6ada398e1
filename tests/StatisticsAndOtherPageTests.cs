/*
 * Checks the statistics chart pages by cutting the xAxisCategories and series literals out of each
 * page's inline script and comparing them, as exact strings, with text built by Series. Seeded
 * terminals are placed so that every number in an expected array traces back to known phones. The
 * shared seed also adds one terminal of the other category, so a page that ignores the category
 * shows wrong totals. The last tests open the ListBox and SplitString pages, then request every
 * .aspx under src and check only that a form comes back.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace EVRIRIX.Tests
{
    public class StatisticsAndOtherPageTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Db.Reset runs before each one.
        /// </summary>
        public StatisticsAndOtherPageTests() => Db.Reset();

        static (string Categories, string Series) Chart(string html)
        {
            // Both groups are lazy and '.' does not match a newline here, so each literal must sit
            // on one line before </script>; with no match both values are empty strings and the
            // asserts fail on a mismatch instead of throwing.
            var m = Regex.Match(html, @"var xAxisCategories = (.*?); var series = (.*?);</script>");
            return (m.Groups[1].Value, m.Groups[2].Value);
        }

        /// <summary>
        /// The gap argument picks between the two spacings the pages emit: the default " " gives ",
        /// {" and no space before the online data, while "" gives ",{" and puts a space before it.
        /// </summary>
        static string Series(string total, string online, string offline, string a = "终端总数量", string b = "终端在线数量", string c = "终端离线数量", string gap = " ")
            => "[{name: '" + a + "',data:" + total + "}," + gap + "{name: '" + b + "',data:" + (gap == " " ? "" : " ") + online + "}, {name: '" + c + "',data: " + offline + "}]";

        /// <summary>
        /// Phones 701 and 702 sit in county 10122 and 703 in 10181, both under city 101; 704 sits
        /// directly on city 102, and 705 takes the other category, so counting it would raise the
        /// totals.
        /// </summary>
        static void AddCitiesAndTerminals(string category)
        {
            Db.AddCity("郑州市", "101");
            Db.AddCity("开封市", "102");
            Db.AddCounty("中牟县", "101", "10122");
            Db.AddCounty("巩义市", "101", "10181");
            Db.AddTerminal("13800000701", "a", "10122", "在线", category);
            Db.AddTerminal("13800000702", "b", "10122", "离线", category);
            Db.AddTerminal("13800000703", "c", "10181", "在线", category);
            Db.AddTerminal("13800000704", "d", "102", "离线", category);
            Db.AddTerminal("13800000705", "e", "101", "在线", category == "0" ? "1" : "0");
        }

        [Theory]
        [InlineData("HN_DATA/ProvinceStatistics.aspx", "0")]
        [InlineData("HN_DATA/ProvinceLEDStatistics.aspx", "1")]
        public void ProvinceStatisticsCountTheProvinceAndEachCity(string page, string category)
        {
            AddCitiesAndTerminals(category);
            var chart = Chart(Site.As("1").Get(page).Html);
            Assert.Equal("[' 河南省 ','郑州市','开封市']", chart.Categories);
            // The province total of 4 is 701 to 704, split 3 for 郑州市 and 1 for 开封市; online 701 and
            // 703 give [2,2,0], and offline 702 and 704 give [2,1,1].
            Assert.Equal(Series("[4,3,1]", "[2,2,0]", "[2,1,1]"), chart.Series);
        }

        [Fact]
        public void CityLEDStatisticsCountTheCityAndEachCounty()
        {
            AddCitiesAndTerminals("1");
            var chart = Chart(Site.As("1").Get("HN_DATA/P_CLEDSatistics.aspx?name=" + Uri.EscapeDataString("郑州市") + "&cityCode=101").Html);
            Assert.Equal("['郑州市','中牟县','巩义市']", chart.Categories);
            // 郑州市 holds 701 to 703, 中牟县 holds 701 and 702, and 巩义市 holds 703, which gives [3,2,1]
            // and online [2,1,1].
            Assert.Equal(Series("[3,2,1]", "[2,1,1]", "[1,1,0]"), chart.Series);
        }

        [Fact]
        public void CountyLEDStatisticsCountTheUsersLevel()
        {
            AddCitiesAndTerminals("1");
            // The URL carries no area, so the single bar is the county passed to Site.As; 10122
            // holds 701 online and 702 offline.
            var chart = Chart(Site.As("10122", "郑州市中牟县").Get("HN_DATA/CountyLEDStatistics.aspx").Html);
            Assert.Equal("['郑州市中牟县']", chart.Categories);
            Assert.Equal(Series("[2]", "[1]", "[1]"), chart.Series);
        }

        [Theory]
        [InlineData("HN_DATA/ZhengZhouLEDScreenStatistics.aspx", "1", "LED总数量")]
        [InlineData("HN_DATA/zhengZhouTongJI.aspx", "0", "终端总数量")]
        public void ZhengZhouStatisticsCountTheEightDistricts(string page, string category, string totalName)
        {
            Db.AddTerminal("13800000801", "a", "zhengzhoushierqiqu", "在线", category);
            Db.AddTerminal("13800000802", "b", "zhengzhoushierqiqu", "离线", category);
            Db.AddTerminal("13800000803", "c", "zhengzhoushigongyishi", "在线", category);
            // 二七区 is the first slot and 巩义 the last, so 801 to 803 give [2,...,1]; 804 has the
            // other category and must leave 巩义 at 1.
            Db.AddTerminal("13800000804", "d", "zhengzhoushigongyishi", "在线", category == "0" ? "1" : "0");
            var chart = Chart(Site.As("1").Get(page).Html);
            Assert.Equal("['二七区', '惠济区', '中牟', '新郑','荥阳','新密','登封','巩义']", chart.Categories);
            Assert.Equal(Series("[2,0,0,0,0,0,0,1]", "[1,0,0,0,0,0,0,1]", "[1,0,0,0,0,0,0,0]", totalName, "在线数量", "离线数量", ""), chart.Series);
        }

        [Fact]
        public void SiYangStatisticsCountTheCounty()
        {
            Db.AddTerminal("13800000901", "a", "siyangxian", "在线");
            Db.AddTerminal("13800000902", "b", "siyangxian", "离线");
            Db.AddTerminal("13800000903", "c", "siyangxian", "离线");
            var chart = Chart(Site.As("1").Get("HN_DATA/SYTongJi.aspx").Html);
            Assert.Equal("['泗阳县']", chart.Categories);
            Assert.Equal(Series("[3]", "[1]", "[2]", "终端总数量", "在线数量", "离线数量", ""), chart.Series);
        }

        [Fact]
        public void XinXiangStatisticsShowItsFixedSeries()
        {
            var chart = Chart(Site.As("1").Get("HN_DATA/XinXiangShiLEDScreenStatistics.aspx").Html);
            Assert.Equal("['辉县', '卫辉' ]", chart.Categories);
            Assert.Equal("[{name: '在线数量',data: [0,0]}, {name: '离线数量',data: [0,0]}]", chart.Series);
        }

        [Fact]
        public void ListBoxHasItsTwoItemsAndSplitStringShowsTheFirstPiece()
        {
            var site = Site.As("1");
            var list = site.Get("VALTAVIO/ListBox.aspx").Html;
            // Value|text pairs are compared in page order, so an added, dropped or reordered
            // option fails the test.
            Assert.Equal(new[] { "00|选择所有", "0|0" },
                Regex.Matches(list, "<option value=\"([^\"]*)\">([^<]*)</option>").Select(m => m.Groups[1].Value + "|" + m.Groups[2].Value));
            var split = site.Post("VALTAVIO/SplitString.aspx", new() { ["Button1"] = "拆分" }).Html;
            Assert.Equal("aaa", Site.Span(split, "Label1"));
        }

        [Fact]
        public void EveryPageOpensForASignedInUser()
        {
            var id = Db.AddCity("郑州市", "101");
            Db.AddCounty("中牟县", "101", "10122");
            Db.AddTerminal("13800000999", "a", "10122");
            Db.Insert("INSERT INTO AreaGroup (Name, AreaCode, RankLevel, DateAdd, Notes) VALUES ('东区', '10122000', '10122', NOW(), '')");
            var user = Db.AddUser("kaiye", "p", "10122", "郑州市中牟县");
            var site = new Site();
            site.Login("kaiye", "p");
            var src = Path.Combine(Site.Root(), "src");
            foreach (var file in Directory.GetFiles(src, "*.aspx", SearchOption.AllDirectories))
            {
                // Replacing backslashes keeps the URL valid when GetRelativePath returns Windows
                // separators.
                var page = Path.GetRelativePath(src, file).Replace('\\', '/');
                // Branch order matters: TerminalUpdateCounty.aspx contains Terminal, Update and
                // County, and the Terminal check comes first, so it gets a terminal id. A page
                // that matches no branch is requested without a query.
                var query = page.Contains("User") && page.Contains("Update") ? "?id=" + user
                    : page.Contains("AreaGroupUpdate") ? "?id=" + Db.Scalar("SELECT Id FROM AreaGroup")
                    : page.Contains("Terminal") && page.Contains("Update") ? "?id=" + Db.Scalar("SELECT Id FROM Terminal")
                    : page.Contains("County") && page.Contains("Update") ? "?id=" + Db.Scalar("SELECT Id FROM County")
                    : page.Contains("UpdateCity") ? "?id=" + id
                    : page.Contains("P_CLED") ? "?name=x&cityCode=101" : "";
                Assert.Contains("<form", site.Get(page + query).Html);
            }
        }
    }
}
