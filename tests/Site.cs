/*
 * Lets tests act as browsers against the site started by start.sh and reach its MariaDB database
 * directly. Each Site has its own cookie container, so each keeps its own session. Post replays a
 * page's hidden form fields, such as view state, with the test's values added. Db seeds rows, runs
 * scalar queries and resets tables. All tests share one database, so they must not run at the same
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVRIRIX.Tests
{
    /// <summary>The running site (start.sh) over HTTP, as a browser with its own session cookie.</summary>
    public class Site
    {
        public const string Base = "http://127.0.0.1:8080/";
        public readonly HttpClient Http;

        public Site()
        {
            // Redirects are followed automatically, so the path a call returns is the final page's
            // path after any redirect.
            Http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true })
            { BaseAddress = new Uri(Base), Timeout = TimeSpan.FromMinutes(5) };
        }

        public (string Url, string Html) Get(string path)
        {
            var r = Http.GetAsync(path).Result;
            var html = r.Content.ReadAsStringAsync().Result;
            // On a failing status, the assertion message carries the response body with its tags
            // stripped.
            Assert.True(r.IsSuccessStatusCode, path + ": " + (int)r.StatusCode + " " + Text(html));
            return (r.RequestMessage.RequestUri.AbsolutePath, html);
        }

        /// <summary>Posts the page's form back with its hidden fields, the given fields, and an optional ImageButton click.</summary>
        public (string Url, string Html) Post(string path, string html, Dictionary<string, string> fields, string imageButton = null, HttpContent file = null)
        {
            // The pattern needs the attribute order type, name, id, value, as ASP.NET renders
            // hidden fields. Values are HTML-decoded so view state posts back exactly.
            var data = Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            // The given fields override any hidden field of the same name.
            foreach (var f in fields) data[f.Key] = f.Value;
            // An image-button click is posted as its .x and .y coordinates; the values themselves
            // do not matter.
            if (imageButton != null) { data[imageButton + ".x"] = "5"; data[imageButton + ".y"] = "5"; }
            HttpContent content;
            if (file == null) content = new FormUrlEncodedContent(data);
            else
            {
                var mp = new MultipartFormDataContent();
                foreach (var f in data) mp.Add(new StringContent(f.Value), f.Key);
                // The file content must carry a Content-Disposition header with a name and file
                // name; they become the form field name and the uploaded file name.
                mp.Add(file, file.Headers.ContentDisposition.Name, file.Headers.ContentDisposition.FileName);
                content = mp;
            }
            var r = Http.PostAsync(path, content).Result;
            var body = r.Content.ReadAsStringAsync().Result;
            Assert.True(r.IsSuccessStatusCode, path + ": " + (int)r.StatusCode + " " + Text(body));
            return (r.RequestMessage.RequestUri.AbsolutePath, body);
        }

        public (string Url, string Html) Post(string path, Dictionary<string, string> fields, string imageButton = null)
            => Post(path, Get(path).Html, fields, imageButton);

        public (string Url, string Html) Login(string user, string password)
            => Post("Login.aspx", new() { ["txtUserName"] = user, ["txtPwd"] = password, ["btnLogin"] = "登录" });

        /// <summary>A new user in the database, signed in.</summary>
        public static Site As(string rankLevel, string rankName = "测试")
        {
            // Eight hex characters from a new GUID give a distinct user name on each call.
            var name = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Db.AddUser(name, "pw", rankLevel, rankName);
            var s = new Site();
            // The login result is not checked; tests that rely on it fail at their own assertions.
            s.Login(name, "pw");
            return s;
        }

        /// <summary>The checkout's root folder (the one holding start.sh).</summary>
        public static string Root()
        {
            var dir = AppContext.BaseDirectory;
            while (!System.IO.File.Exists(System.IO.Path.Combine(dir, "start.sh"))) dir = System.IO.Path.GetDirectoryName(dir);
            return dir;
        }

        public static string Span(string html, string id)
            => WebUtility.HtmlDecode(Regex.Match(html, "<span id=\"" + id + "\"[^>]*>(.*?)</span>", RegexOptions.Singleline).Groups[1].Value);

        public static string Value(string html, string id)
            => WebUtility.HtmlDecode(Regex.Match(Regex.Match(html, "<input[^>]*id=\"" + id + "\"[^>]*>").Value, "value=\"([^\"]*)\"").Groups[1].Value);

        /// <summary>
        /// Tags and runs of whitespace each become one space, so a failure message stays short and
        /// readable.
        /// </summary>
        static string Text(string html) => Regex.Replace(html, "<[^>]+>|\\s+", " ").Trim();
    }

    /// <summary>The site's MariaDB database (start.sh), for rows a page does not show.</summary>
    public static class Db
    {
        const string Conn = "Server=127.0.0.1;Port=3307;Database=evririx;User ID=evririx;Password=evririx;CharSet=utf8mb4";

        public static object Scalar(string sql, params object[] args)
        {
            using var c = new MySqlConnection(Conn);
            c.Open();
            using var cmd = new MySqlCommand(sql, c);
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd.ExecuteScalar();
        }

        public static long Insert(string sql, params object[] args)
            => Convert.ToInt64(Scalar(sql + "; SELECT LAST_INSERT_ID()", args));

        /// <summary>Empties every table but SysConfig, which goes back to its one row.</summary>
        public static void Reset()
        {
            foreach (var t in new[] { "City", "County", "AreaGroup", "Terminal", "Users", "HistoryInfor", "EquipOnline" })
                Scalar("DELETE FROM " + t);
            Scalar("UPDATE SysConfig SET Ip = '127.0.0.1', Port = 8888");
        }

        public static long AddUser(string name, string password, string rankLevel, string rankName)
            => Insert("INSERT INTO Users (UserName, Password, TrueName, RankName, RankLevel, TouchMethod, AddDate, ErrTimes, Notes) " +
                      "VALUES (@p0, MD5(@p1), '测试', @p2, @p3, '', NOW(), 0, '')", name, password, rankName, rankLevel);

        public static long AddCity(string name, string code)
            => Insert("INSERT INTO City (Name, ParentCode, SelfCode, DateAdd, Lng, Lat) VALUES (@p0, '1', @p1, NOW(), 113.6, 34.7)", name, code);

        public static long AddCounty(string name, string parent, string code)
            => Insert("INSERT INTO County (Name, ParentCode, SelfCode, DateAdd, Lng, Lat) VALUES (@p0, @p1, @p2, NOW(), 113.1, 34.1)", name, parent, code);

        public static long AddTerminal(string phone, string town, string rankLevel, string status = "离线", string category = "0", string areaCode = "000")
            => Insert("INSERT INTO Terminal (Phone, TownName, AreaCode, Leader, LeaderPhone, Statuss, Lng, Lat, RankLevel, Category, AddDate, Notes) " +
                      "VALUES (@p0, @p1, @p2, '张三', '13900000000', @p3, 113.5, 34.5, @p4, @p5, NOW(), '')", phone, town, areaCode, status, rankLevel, category);
    }
}
