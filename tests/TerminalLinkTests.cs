/*
 * Drives the terminal link end to end. Each test starts the listener with a button post on
 * DAL/WebForm1.aspx, opens raw TCP clients that register a phone, and sends messages through
 * TerminalAsh.ashx. Delivered bytes are compared in GB2312, and the HistoryInfor row left by each
 * send is read back as one joined string. The Status column is polled with WaitFor, because
 * nothing in the client calls waits for it to change.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace EVRIRIX.Tests
{
    public class TerminalLinkTests
    {
        static readonly Encoding Gb2312;
        /// <summary>
        /// On .NET Core and later, GetEncoding("gb2312") only works after CodePagesEncodingProvider
        /// is registered; the static constructor does this once for the class.
        /// </summary>
        static TerminalLinkTests()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Gb2312 = Encoding.GetEncoding("gb2312");
        }

        readonly Site site;

        /// <summary>
        /// xUnit creates an instance per test, so the listener start is posted and asserted before
        /// every test.
        /// </summary>
        public TerminalLinkTests()
        {
            Db.Reset();
            site = Site.As("101", "郑州市");
            var html = site.Post("DAL/WebForm1.aspx", new() { ["Button1"] = "启动监听" }).Html;
            Assert.Equal("启动成功", Site.Span(html, "Label1"));
        }

        static string Status(string phone) => (string)Db.Scalar("SELECT Statuss FROM Terminal WHERE Phone = @p0", phone);

        static void WaitFor(Func<bool> done)
        {
            // Polls up to 100 times at 100 ms intervals, about ten seconds, then checks once more
            // so that a condition that never becomes true fails the test.
            for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(100);
            Assert.True(done());
        }

        /// <summary>A device: connects to the listener and registers its phone.</summary>
        static TcpClient Device(string phone)
        {
            var c = new TcpClient("127.0.0.1", 8888);
            c.GetStream().Write(Encoding.ASCII.GetBytes("R " + phone));
            WaitFor(() => Status(phone) == "在线");
            c.ReceiveTimeout = 10000;
            return c;
        }

        static byte[] Receive(TcpClient c)
        {
            var buf = new byte[4096];
            // A single Read is taken as the whole message, and only the n bytes actually read are
            // returned.
            int n = c.GetStream().Read(buf, 0, buf.Length);
            return buf.AsSpan(0, n).ToArray();
        }

        static bool Nothing(TcpClient c)
        {
            c.ReceiveTimeout = 500;
            // Returns true when the stream ends or when the 500 ms read times out with an
            // IOException, and false as soon as any byte arrives. The shorter timeout stays set on
            // the client afterwards.
            try { return c.GetStream().Read(new byte[16], 0, 16) == 0; }
            catch (System.IO.IOException) { return true; }
        }

        /// <summary>
        /// UserName &lt;&gt; '' evaluates to 1 or 0, so "成功|...|1|101" means the row has a user
        /// name and level 101, the code passed to Site.As in the constructor.
        /// </summary>
        static string History(string phone) =>
            (string)Db.Scalar("SELECT CONCAT(IsSuccess, '|', Information, '|', UserName <> '', '|', RankLevel) FROM HistoryInfor WHERE Phone = @p0", phone);

        [Fact]
        public void RegisteringSetsOnlineAndDisconnectingSetsOffline()
        {
            Db.AddTerminal("13800000001", "二七镇", "10101");
            var device = Device("13800000001");
            Assert.Equal("在线", Status("13800000001"));
            device.Close();
            WaitFor(() => Status("13800000001") == "离线");
        }

        [Fact]
        public void MessageToAConnectedPhoneArrivesInGb2312AndIsRecorded()
        {
            Db.AddTerminal("13800000002", "二七镇", "10101");
            using var device = Device("13800000002");
            var body = site.Get("BLL/TerminalAsh.ashx?sendaction=sendMsg&phone=13800000002&sendTimes=3&sendMsg=" + Uri.EscapeDataString("暴雨蓝色预警")).Html;
            Assert.Equal("ok", body);
            // The frame is "D 12345678", then sendTimes as one digit, then the text: sendTimes=3
            // gives "...783" followed by the warning text.
            Assert.Equal(Gb2312.GetBytes("D 123456783暴雨蓝色预警"), Receive(device));
            Assert.Equal("成功|暴雨蓝色预警|1|101", History("13800000002"));
        }

        [Fact]
        public void MessageToAnUnconnectedPhoneLeavesAFailureRow()
        {
            Db.AddTerminal("13800000003", "二七镇", "10101");
            Assert.Equal("ok", site.Get("BLL/TerminalAsh.ashx?sendaction=sendMsg&phone=13800000003&sendTimes=1&sendMsg=test").Html);
            Assert.Equal("失败|test|1|101", History("13800000003"));
        }

        [Fact]
        public void MessageAfterTheDeviceLeftIsAFailure()
        {
            Db.AddTerminal("13800000004", "二七镇", "10101");
            Device("13800000004").Close();
            WaitFor(() => Status("13800000004") == "离线");
            Assert.Equal("ok", site.Get("BLL/TerminalAsh.ashx?sendaction=sendMsg&phone=13800000004&sendTimes=1&sendMsg=test").Html);
            Assert.Equal("失败|test|1|101", History("13800000004"));
        }

        [Fact]
        public void GroupSendingReachesOnlyTheLevelOrTheGroup()
        {
            Db.AddTerminal("13800000011", "在本级", "10101", areaCode: "10101000");
            Db.AddTerminal("13800000012", "别的市", "102");
            using var mine = Device("13800000011");
            using var other = Device("13800000012");

            // areaCode=1 sends to the sender's level: mine, under 10101, receives "...781level",
            // while other, on 102, gets nothing. The second send targets group code 10101000,
            // which only mine carries.
            Assert.Equal("ok", site.Get("BLL/TerminalAsh.ashx?action=sendMsgGroups&areaCode=1&sendTimes=1&sendMsg=level").Html);
            Assert.Equal(Gb2312.GetBytes("D 123456781level"), Receive(mine));
            Assert.True(Nothing(other));

            Assert.Equal("ok", site.Get("BLL/TerminalAsh.ashx?action=sendMsgGroups&areaCode=10101000&sendTimes=2&sendMsg=group").Html);
            mine.ReceiveTimeout = 10000;
            Assert.Equal(Gb2312.GetBytes("D 123456782group"), Receive(mine));
            Assert.True(Nothing(other));
            Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM HistoryInfor WHERE Phone = '13800000011'"));
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM HistoryInfor WHERE Phone = '13800000012'"));
        }

        [Fact]
        public void SendMsgGroupReachesEveryTerminal()
        {
            Db.AddTerminal("13800000021", "甲", "10101");
            Db.AddTerminal("13800000022", "乙", "102");
            using var a = Device("13800000021");
            Assert.Equal("ok", site.Get("BLL/TerminalAsh.ashx?action=sendMsgGroup&sendTimes=1&sendMsg=all").Html);
            Assert.Equal(Gb2312.GetBytes("D 123456781all"), Receive(a));
            // sendMsgGroup targets terminals outside the sender's level too: the connected one is
            // recorded 成功 and the unconnected one 失败, both at level 101.
            Assert.Equal("成功|all|1|101", History("13800000021"));
            Assert.Equal("失败|all|1|101", History("13800000022"));
        }

        [Fact]
        public void HistoryInfor1ListsTheMessagesOfTheUsersLevel()
        {
            Db.Insert("INSERT INTO HistoryInfor (Phone, UserName, Information, IsSuccess, DateAdd, RankLevel) VALUES ('13800000031', 'a', '本级信息', '成功', NOW(), '101')");
            Db.Insert("INSERT INTO HistoryInfor (Phone, UserName, Information, IsSuccess, DateAdd, RankLevel) VALUES ('13800000032', 'b', '别级信息', '成功', NOW(), '102')");
            // Only rows with RankLevel 101 should appear; the 102 row checks the filter.
            var html = site.Get("DataCenterJS/HistoryInfor1.aspx").Html;
            Assert.Contains("本级信息", html);
            Assert.Contains("13800000031", html);
            Assert.DoesNotContain("别级信息", html);
        }
    }
}
