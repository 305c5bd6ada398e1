/*
 * Checks sign-in and the City.ashx handler against the running site. Seeded users sign in through
 * the real login form. The handler's list, single-city and delete actions are read as JSON or
 * followed through their redirect back to the city list.
 */
using System.Text.Json;
using Xunit;

namespace EVRIRIX.Tests
{
    public class SignInAndCityTests
    {
        public SignInAndCityTests() => Db.Reset();

        [Fact]
        public void RightPasswordLandsOnTheTerminalPageOfTheUsersLevel()
        {
            Db.AddUser("zhang", "secret", "101", "郑州市");
            // The terminal is filed under 10101 and the user under 101. The terminal page is
            // expected to list it after login.
            Db.AddTerminal("13800000001", "二七镇", "10101");
            var (url, html) = new Site().Login("zhang", "secret");
            Assert.Equal("/HN_Terminal/TerminalMgrPC.aspx", url);
            Assert.Contains("二七镇", html);
        }

        [Fact]
        public void WrongPasswordOrUnknownUserStaysWithTheMessage()
        {
            Db.AddUser("zhang", "secret", "101", "郑州市");
            // A wrong password and an unknown user must both stay on Login.aspx with the same
            // message in Label1.
            foreach (var (user, pw) in new[] { ("zhang", "wrong"), ("nobody", "secret") })
            {
                var (url, html) = new Site().Login(user, pw);
                Assert.Equal("/Login.aspx", url);
                Assert.Equal("用户名或密码错误", Site.Span(html, "Label1"));
            }
        }

        [Fact]
        public void GetCityListsReturnsTheCities()
        {
            Db.AddCity("郑州市", "101");
            Db.AddCity("开封市", "102");
            var json = new Site().Get("BLL/City.ashx?action=GetCityLists").Html;
            var list = JsonDocument.Parse(json).RootElement;
            // The JSON is an array with one object per city, exposing Name and SelfCode. The
            // assertions expect the first-inserted city, code 101, first.
            Assert.Equal(2, list.GetArrayLength());
            Assert.Equal("郑州市", list[0].GetProperty("Name").GetString());
            Assert.Equal("102", list[1].GetProperty("SelfCode").GetString());
        }

        [Fact]
        public void GetOneCityReturnsTheCityOfTheSignedInCountyUser()
        {
            Db.AddCity("郑州市", "101");
            Db.AddCity("开封市", "102");
            // A user at level 10203 is expected to get the city whose code is the first three
            // digits, 102.
            var json = Site.As("10203").Get("BLL/City.ashx?action=GetOneCity").Html;
            Assert.Equal("开封市", JsonDocument.Parse(json).RootElement.GetProperty("Name").GetString());
        }

        [Fact]
        public void DeletingACityByIdRemovesItAndReturnsToTheList()
        {
            var id = Db.AddCity("郑州市", "101");
            Db.AddCity("开封市", "102");
            // The handler deletes the row and redirects; since Site follows redirects, url is the
            // city list page's path.
            var (url, html) = Site.As("1").Get("BLL/City.ashx?id=" + id);
            Assert.Equal("/HN_City/CityMgr.aspx", url);
            Assert.DoesNotContain("郑州市", html);
            Assert.Contains("开封市", html);
        }
    }
}
