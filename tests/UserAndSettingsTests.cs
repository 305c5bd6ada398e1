/*
 * Covers user creation, the per-level user lists, level and password updates, and the terminal
 * server settings. User reads back one joined string per user whose last part is 1 only when the
 * stored password equals the database's MD5 of pw1, so each add or update checks level, name and
 * hashing together. Password tests show that rejected posts changed nothing by signing in with the
 * new password on a fresh Site before the successful post.
 */
using System.Collections.Generic;
using Xunit;

namespace EVRIRIX.Tests
{
    public class UserAndSettingsTests
    {
        public UserAndSettingsTests() => Db.Reset();

        static string User(string name) =>
            (string)Db.Scalar("SELECT CONCAT_WS('|', RankName, RankLevel, TrueName, Password = MD5('pw1')) FROM Users WHERE UserName = @p0", name);

        [Fact]
        public void UserAddMakesProvinceCityOrCountyUsers()
        {
            var site = Site.As("1");
            var form = new Dictionary<string, string> { ["txtPwd"] = "pw1", ["txtTrueName"] = "赵六", ["txtTouchMehtod"] = "139", ["txtNotes"] = "" };
            // Three cases, driven by the hidden fields: no city gives 河南省 at level 1, a city alone
            // gives its own name and code, and a city with a county gives the joined name 郑州市中牟县
            // with the county code.
            foreach (var (name, city, cityName, county, countyName) in new[] {
                ("sheng", "", "", "", ""), ("shi", "101", "郑州市", "", ""), ("xian", "101", "郑州市", "10122", "中牟县") })
            {
                // Copying form for each case keeps the shared fields and sets only the name and
                // area fields.
                var fields = new Dictionary<string, string>(form) { ["txtUserName"] = name, ["HidCity"] = city, ["cityName"] = cityName, ["HidCounty"] = county, ["countyName"] = countyName };
                Assert.Equal("/HN_User/UserMgrRankLevel.aspx", site.Post("HN_User/UserAdd.aspx", fields, "add").Url);
            }
            Assert.Equal("河南省|1|赵六|1", User("sheng"));
            Assert.Equal("郑州市|101|赵六|1", User("shi"));
            Assert.Equal("郑州市中牟县|10122|赵六|1", User("xian"));
        }

        [Fact]
        public void UserAddCountyAddsAUserAtTheSignedInCounty()
        {
            Db.AddCounty("中牟县", "101", "10122");
            var site = Site.As("10122");
            // The 中牟县 shown here matches the county added for 10122 above. The saved user keeps
            // that bare county name, not a city-prefixed one.
            Assert.Equal("中牟县", Site.Value(site.Get("HN_User/UserAddCounty.aspx").Html, "txtRankName"));
            var (url, html) = site.Post("HN_User/UserAddCounty.aspx", new() { ["txtUserName"] = "xiashu", ["txtPwd"] = "pw1", ["txtTrueName"] = "孙七", ["txtTouchMehtod"] = "1" }, "add");
            Assert.Equal("/HN_User/UserMgrCounty.aspx", url);
            Assert.Contains("xiashu", html);
            Assert.Equal("中牟县|10122|孙七|1", User("xiashu"));
        }

        [Fact]
        public void UserListsFilterByTheUsersLevel()
        {
            var self = Db.AddUser("benji", "p", "101", "郑州市");
            Db.AddUser("xiaji", "p", "10122", "中牟县");
            Db.AddUser("waishi", "p", "102", "开封市");
            var site = new Site();
            site.Login("benji", "p");
            // UserMgrCounty lists only users at exactly the signed-in level 101, with edit and
            // password links built from the user Id. UserMgrRankLevel adds the lower level 10122
            // but not 102, and UsersGetDataAll lists every user.
            var county = site.Get("HN_User/UserMgrCounty.aspx").Html;
            Assert.Contains("benji", county);
            Assert.DoesNotContain("xiaji", county);
            Assert.Contains("UserUpdateRankLevel.aspx?id=" + self, county);
            Assert.Contains("UsersUpdatePwd.aspx?id=" + self, county);
            var rank = site.Get("HN_User/UserMgrRankLevel.aspx").Html;
            Assert.Contains("benji", rank);
            Assert.Contains("xiaji", rank);
            Assert.DoesNotContain("waishi", rank);
            var all = site.Get("DataCenterJS/UsersGetDataAll.aspx").Html;
            Assert.Contains("waishi", all);
            Assert.Contains("xiaji", all);
        }

        [Fact]
        public void UserUpdateRankLevelLoadsAndSavesTheLevel()
        {
            var id = Db.AddUser("zhou", "pw1", "1", "河南省");
            var site = Site.As("1");
            var page = "HN_User/UserUpdateRankLevel.aspx?id=" + id;
            var html = site.Get(page).Html;
            Assert.Equal("zhou", Site.Value(html, "txtUserName"));
            var (url, _) = site.Post(page, html, new() { ["txtTrueName"] = "周八", ["HidCityCode"] = "101", ["HidCityName"] = "郑州市",
                ["HidCountyCode"] = "10122", ["HidCountyName"] = "中牟县", ["txtTouchMehtod"] = "1" }, "add");
            Assert.Equal("/HN_User/UserMgrRankLevel.aspx", url);
            Assert.Equal("郑州市中牟县|10122|周八|1", User("zhou"));
            html = site.Get(page).Html;
            // The second save omits the hidden city and county fields, yet the level stays 郑州市中牟县
            // at 10122 and only the true name changes.
            site.Post(page, html, new() { ["txtUserName"] = "zhou", ["txtTrueName"] = "周九", ["txtTouchMehtod"] = "1" }, "add");
            Assert.Equal("郑州市中牟县|10122|周九|1", User("zhou"));
        }

        [Theory]
        [InlineData("DataCenterJS/UsersUpdatePwd.aspx", "/DataCenterJS/UsersGetDataAll.aspx")]
        [InlineData("HN_User/UsersUpdatePwd.aspx", "/HN_User/UserMgrRankLevel.aspx")]
        public void UsersUpdatePwdChecksTheOldPasswordAndTheConfirmation(string path, string back)
        {
            var id = Db.AddUser("wu", "old", "101", "郑州市");
            var site = Site.As("1");
            var page = path + "?id=" + id;
            var wrong = site.Post(page, new() { ["txtOldPwd"] = "bad", ["txtNewPwd"] = "new", ["txtConfirmPwd"] = "new" }, "add").Html;
            Assert.Equal("你输入的旧密码不正确！", Site.Span(wrong, "Label1"));
            var mismatch = site.Post(page, new() { ["txtOldPwd"] = "old", ["txtNewPwd"] = "new", ["txtConfirmPwd"] = "other" }, "add").Html;
            Assert.Equal("新密码两次输入不一致", Site.Span(mismatch, "Label1"));
            // Before the good post, signing in with the new password stays on /Login.aspx, showing
            // that the two rejected posts left the password unchanged. Afterwards the same sign-in
            // reaches the terminal list.
            Assert.Equal("/Login.aspx", new Site().Login("wu", "new").Url);
            Assert.Equal(back, site.Post(page, new() { ["txtOldPwd"] = "old", ["txtNewPwd"] = "new", ["txtConfirmPwd"] = "new" }, "add").Url);
            Assert.Equal("/HN_Terminal/TerminalMgrPC.aspx", new Site().Login("wu", "new").Url);
        }

        [Fact]
        public void SignedInUserChangesTheirOwnPassword()
        {
            Db.AddUser("zheng", "old", "101", "郑州市");
            var site = new Site();
            site.Login("zheng", "old");
            Assert.Equal("zheng", Site.Value(site.Get("HN_User/UserUpdatePwdByUserName.aspx").Html, "txtUserName"));
            var wrong = site.Post("HN_User/UserUpdatePwdByUserName.aspx", new() { ["txtOldPwd"] = "bad", ["txtNewPwd"] = "n", ["txtConfirmPwd"] = "n" }, "add").Html;
            // This page's old-password message has no trailing ！, unlike UsersUpdatePwd, and the
            // asserts compare the text exactly.
            Assert.Equal("你输入的旧密码不正确", Site.Span(wrong, "Label1"));
            var mismatch = site.Post("HN_User/UserUpdatePwdByUserName.aspx", new() { ["txtOldPwd"] = "old", ["txtNewPwd"] = "n", ["txtConfirmPwd"] = "m" }, "add").Html;
            Assert.Equal("新密码两次输入不一致", Site.Span(mismatch, "Label1"));
            var ok = site.Post("HN_User/UserUpdatePwdByUserName.aspx", new() { ["txtOldPwd"] = "old", ["txtNewPwd"] = "n", ["txtConfirmPwd"] = "n" }, "add").Html;
            Assert.Equal("密码更新成功", Site.Span(ok, "Label1"));
            Assert.Equal("/HN_Terminal/TerminalMgrPC.aspx", new Site().Login("zheng", "n").Url);
        }

        [Theory]
        [InlineData("HN_SysConfig/HSysConfig.aspx")]
        [InlineData("DataCenterJS/SysConfigGetData.aspx")]
        public void SysConfigShowsAndUpdatesTheTerminalServer(string page)
        {
            var site = Site.As("1");
            var html = site.Get(page).Html;
            Assert.Equal("127.0.0.1", Site.Value(html, "txtIp"));
            Assert.Equal("8888", Site.Value(html, "txtPort"));
            html = site.Post(page, html, new() { ["txtIp"] = "127.0.0.2", ["txtPort"] = "9999" }, "add").Html;
            Assert.Equal("更新成功！", Site.Span(html, "Label1"));
            // The update is read back from SysConfig as Ip:Port, so both fields must be saved.
            Assert.Equal("127.0.0.2:9999", Db.Scalar("SELECT CONCAT(Ip, ':', Port) FROM SysConfig"));
        }
    }
}
