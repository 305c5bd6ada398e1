/*
 * Drives the running site over HTTP to check the city, county and area-group pages end to end.
 * Each test seeds rows through Db, signs in as a fresh user through Site.As, and then reads the
 * rendered HTML, follows redirects or posts the page's own form back. Rows the pages do not
 * display are checked with direct SQL.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace EVRIRIX.Tests
{
    public class CityCountyGroupTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from emptied tables.
        /// </summary>
        public CityCountyGroupTests() => Db.Reset();

        [Fact]
        public void CityMgrListsCitiesWithEditAndDeleteLinks()
        {
            var id = Db.AddCity("郑州市", "101");
            var html = Site.As("1").Get("HN_City/CityMgr.aspx").Html;
            Assert.Contains("郑州市", html);
            Assert.Contains("UpdateCity.aspx?id=" + id, html);
            // The delete link points at the City.ashx handler with the row's id, relative to the
            // page folder.
            Assert.Contains("../BLL/City.ashx?id=" + id, html);
        }

        [Fact]
        public void UpdateCityShowsAndSavesTheCity()
        {
            var id = Db.AddCity("郑州市", "101");
            var site = Site.As("1");
            var page = "HN_City/UpdateCity.aspx?id=" + id;
            var html = site.Get(page).Html;
            Assert.Equal("郑州市", Site.Value(html, "txtCityName"));
            // Posting the form with the "add" image button is expected to save and redirect to the
            // city list, which must show the new name.
            var (url, list) = site.Post(page, html, new() { ["txtCityName"] = "郑州", ["txtCityCode"] = "111", ["txtLng"] = "113.65", ["txtLat"] = "34.76" }, "add");
            Assert.Equal("/HN_City/CityMgr.aspx", url);
            Assert.Contains("郑州", list);
            Assert.Equal("111", Db.Scalar("SELECT SelfCode FROM City WHERE Id = @p0", id));
            // Lng is read back as a number, so 113.65 must round-trip as a double.
            Assert.Equal(113.65, Db.Scalar("SELECT Lng FROM City WHERE Id = @p0", id));
        }

        [Fact]
        public void UpdateCityOfAMissingIdShowsTheFailure()
        {
            var id = Db.AddCity("郑州市", "101");
            var site = Site.As("1");
            var html = site.Get("HN_City/UpdateCity.aspx?id=" + id).Html;
            // The row is removed after the form was loaded, so the save matches no row and the
            // page must report the failure in Label1.
            Db.Scalar("DELETE FROM City");
            var (_, after) = site.Post("HN_City/UpdateCity.aspx?id=" + id, html, new() { ["txtCityName"] = "郑州", ["txtCityCode"] = "111", ["txtLng"] = "1", ["txtLat"] = "2" }, "add");
            Assert.Equal("更新数据失败！", Site.Span(after, "Label1"));
        }

        [Fact]
        public void RequiredFieldLeftEmptyStopsTheBrowsersSubmit()
        {
            // The validators check in the browser: the form's submit runs them, and each is bound to its field.
            var site = Site.As("1");
            // This header makes the request look like a desktop browser, and for such a request
            // the page renders the client-side validation script checked below.
            site.Http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 Chrome/120.0 Safari/537.36");
            var html = site.Get("HN_City/CountyAdd.aspx").Html;
            Assert.Contains("if (!window.ValidatorOnSubmit()) return false;", html);
            // The submit button's onclick must run Page_ClientValidate first and stop the postback
            // when validation fails.
            Assert.Matches("onclick=\"if \\(window.Page_ClientValidate &amp;&amp; !Page_ClientValidate\\(\\)\\) return false;[^\"]*\" */>", html);
            foreach (var (validator, field) in new[] { ("RequiredFieldValidator1", "txtCountyName"), ("RequiredFieldValidator7", "city"),
                ("RequiredFieldValidator2", "txtCountyCode"), ("RequiredFieldValidator3", "txtLng"), ("RequiredFieldValidator6", "txtLat") })
            {
                Assert.Contains(validator + ".evaluationfunction = \"RequiredFieldValidatorEvaluateIsValid\";", html);
                Assert.Contains(validator + ".controltovalidate = \"" + field + "\";", html);
            }
        }

        /// <summary>
        /// Collects the text of table cells shaped like 县 plus one digit, joined by commas. A page
        /// listing 县1 and 县2 gives "县1,县2", while "别的县" never matches.
        /// </summary>
        static string Rows(string html) => string.Join(",", Regex.Matches(html, "<td>(县\\d)</td>").Select(m => m.Groups[1].Value));

        static (Site, string) CountyMgrForCityWithFiveCounties()
        {
            Db.AddCity("郑州市", "101");
            // Five counties under code 101, with codes 10101 to 10105, fill three pages at two
            // rows each.
            for (int i = 1; i <= 5; i++) Db.AddCounty("县" + i, "101", "1010" + i);
            // This county belongs to another city, so it must never appear in the 101 list.
            Db.AddCounty("别的县", "102", "10201");
            var site = Site.As("1");
            // HidCity and city both carry the chosen city code; btnSearch is posted as an
            // image-button click.
            var (_, html) = site.Post("HN_City/CountyMgr.aspx", new() { ["HidCity"] = "101", ["city"] = "101" }, "btnSearch");
            return (site, html);
        }

        [Fact]
        public void CountyMgrPagesTheCitysCountiesTwoAtATime()
        {
            var (site, html) = CountyMgrForCityWithFiveCounties();
            Assert.Equal("县1,县2", Rows(html));
            // Five rows at two per page round up to three pages.
            Assert.Equal("3", Site.Span(html, "LbPageCount"));
            Assert.Contains("CountyUpdate.aspx?id=", html);
            // btnNextPage is a link button, so the click is sent as __EVENTTARGET with the current
            // page's hidden state.
            html = site.Post("HN_City/CountyMgr.aspx", html, new() { ["__EVENTTARGET"] = "btnNextPage" }).Html;
            Assert.Equal("县3,县4", Rows(html));
            html = site.Post("HN_City/CountyMgr.aspx", html, new() { ["txtPageNumber"] = "3", ["BtnGo"] = "Go" }).Html;
            Assert.Equal("县5", Rows(html));
        }

        [Fact]
        public void CountyMgrPagingStopsAtBothEnds()
        {
            var (site, html) = CountyMgrForCityWithFiveCounties();
            // Going back from page 1 stays on page 1.
            var pre = site.Post("HN_City/CountyMgr.aspx", html, new() { ["__EVENTTARGET"] = "btnPrePage" }).Html;
            Assert.Equal("县1,县2", Rows(pre));
            Assert.Equal("1", Site.Span(pre, "LbPageNumber"));
            // A page number past the end is clamped to the last page, so 9 becomes 3, which shows
            // only 县5.
            var go = site.Post("HN_City/CountyMgr.aspx", html, new() { ["txtPageNumber"] = "9", ["BtnGo"] = "Go" }).Html;
            Assert.Equal("县5", Rows(go));
            Assert.Equal("3", Site.Span(go, "LbPageNumber"));
            // Going forward from the last page stays on page 3.
            var next = site.Post("HN_City/CountyMgr.aspx", go, new() { ["__EVENTTARGET"] = "btnNextPage" }).Html;
            Assert.Equal("县5", Rows(next));
            Assert.Equal("3", Site.Span(next, "LbPageNumber"));
        }

        [Fact]
        public void CountyMgrForACityWithoutCountiesEmptiesTheListAndDisablesPaging()
        {
            var (site, html) = CountyMgrForCityWithFiveCounties();
            // Code 109 has no counties, so the row count and page count are both 0 and every
            // paging control renders disabled.
            html = site.Post("HN_City/CountyMgr.aspx", html, new() { ["HidCity"] = "109", ["city"] = "109" }, "btnSearch").Html;
            Assert.Equal("", Rows(html));
            Assert.Equal("0", Site.Span(html, "LbPageCount"));
            Assert.Contains("<a id=\"btnPrePage\" class=\"aspNetDisabled\">", html);
            Assert.Contains("<a id=\"btnNextPage\" class=\"aspNetDisabled\">", html);
            Assert.Contains("disabled=\"disabled\" id=\"BtnGo\"", html);
        }

        [Fact]
        public void CountyAddStoresTheCodeUnderTheCity()
        {
            Db.AddCity("郑州市", "101");
            var (url, _) = Site.As("1").Post("HN_City/CountyAdd.aspx", new()
            { ["txtCountyName"] = "中牟县", ["HidCity"] = "101", ["city"] = "101", ["txtCountyCode"] = "22", ["txtLng"] = "113.9", ["txtLat"] = "34.7" }, "add");
            Assert.Equal("/HN_City/CountyMgr.aspx", url);
            // The entered code "22" is stored after the city code "101", giving "10122";
            // ParentCode keeps the city code alone.
            Assert.Equal("10122", Db.Scalar("SELECT SelfCode FROM County WHERE Name = '中牟县'"));
            Assert.Equal("101", Db.Scalar("SELECT ParentCode FROM County WHERE Name = '中牟县'"));
        }

        [Fact]
        public void CountyUpdateLoadsAndSavesTheCounty()
        {
            var id = Db.AddCounty("中牟", "101", "10122");
            var site = Site.As("1");
            var page = "HN_City/CountyUpdate.aspx?id=" + id;
            var html = site.Get(page).Html;
            Assert.Equal("中牟", Site.Value(html, "txtCountyName"));
            Assert.Equal("10122", Site.Value(html, "txtCountyCode"));
            // On update, the code field already holds the full code, and "10123" is stored as
            // entered with no second city prefix.
            var (url, _) = site.Post(page, html, new()
            { ["txtCountyName"] = "中牟县", ["HidCity"] = "101", ["city"] = "101", ["txtCountyCode"] = "10123", ["txtLng"] = "114", ["txtLat"] = "35" }, "add");
            Assert.Equal("/HN_City/CountyMgr.aspx", url);
            Assert.Equal("中牟县", Db.Scalar("SELECT Name FROM County WHERE Id = @p0", id));
            Assert.Equal("10123", Db.Scalar("SELECT SelfCode FROM County WHERE Id = @p0", id));
        }

        [Fact]
        public void AreaGroupCodesStartAtLevelPlus000ThenCountUp()
        {
            // The signed-in user's rank level, 10101, becomes the prefix of each new group code.
            var site = Site.As("10101");
            foreach (var name in new[] { "一组", "二组" })
                site.Post("HN_AreaGroup/AreaGroupMgr.aspx", new() { ["txtGroupName"] = name, ["txtNotes"] = "备注" }, "add");
            // The first group at a level gets the level plus "000", the next one "001", so codes
            // count up from the level followed by three digits.
            Assert.Equal("10101000", Db.Scalar("SELECT AreaCode FROM AreaGroup WHERE Name = '一组'"));
            Assert.Equal("10101001", Db.Scalar("SELECT AreaCode FROM AreaGroup WHERE Name = '二组'"));
            // A new group is filed under the rank level of the user who created it.
            Assert.Equal("10101", Db.Scalar("SELECT RankLevel FROM AreaGroup WHERE Name = '二组'"));
        }

        [Fact]
        public void AreaGroupUpdateLoadsAndSavesNameAndNotes()
        {
            // The row is inserted directly so the test does not depend on the add page.
            var id = Db.Insert("INSERT INTO AreaGroup (Name, AreaCode, RankLevel, DateAdd, Notes) VALUES ('一组', '101000', '101', NOW(), '旧')");
            var site = Site.As("101");
            var page = "HN_AreaGroup/AreaGroupUpdateById.aspx?id=" + id;
            var html = site.Get(page).Html;
            Assert.Equal("一组", Site.Value(html, "txtGroupName"));
            // Only the name and notes are posted. The stored AreaCode and RankLevel are not
            // checked here.
            var (url, _) = site.Post(page, html, new() { ["txtGroupName"] = "东区", ["txtNotes"] = "新" }, "add");
            Assert.Equal("/HN_AreaGroup/AreaGroupMgr.aspx", url);
            Assert.Equal("东区", Db.Scalar("SELECT Name FROM AreaGroup WHERE Id = @p0", id));
            Assert.Equal("新", Db.Scalar("SELECT Notes FROM AreaGroup WHERE Id = @p0", id));
        }
    }
}
