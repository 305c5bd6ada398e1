/*
 * Exercises the terminal list pages, the TerminalAsh delete and JSON actions, and the Excel,
 * text-file and online-hour imports. Most tests seed rows, post a form with named fields and a
 * submit button, then read a span, an input value, or a single CONCAT_WS string selected from the
 * changed table. TerminalMgrWith25 builds the shared paging fixture of 25 terminals at 10101 plus
 * one at 102. Xls turns an NPOI workbook into a multipart file part for the import posts.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using Xunit;

namespace EVRIRIX.Tests
{
    public class TerminalPageTests
    {
        public TerminalPageTests() => Db.Reset();

        /// <summary>
        /// Only table rows whose first cell is an eleven-digit number starting with 1 are counted,
        /// so header rows and other cells are ignored.
        /// </summary>
        static string[] Phones(string html) => Regex.Matches(html, "<tr><td>(1\\d{10})</td>").Select(m => m.Groups[1].Value).ToArray();

        static (Site, string) TerminalMgrWith25()
        {
            // i.ToString("00") yields phones 13800000101 to 13800000125. Only i = 7 gets 黄河镇,
            // which makes 13800000107 the single search hit later; every other town is 镇 plus i.
            for (int i = 1; i <= 25; i++) Db.AddTerminal("138000001" + i.ToString("00"), i == 7 ? "黄河镇" : "镇" + i, "10101");
            Db.AddTerminal("13700000000", "别的市镇", "102");
            var site = Site.As("101");
            return (site, site.Get("HN_Terminal/TerminalMgrPC.aspx").Html);
        }

        [Fact]
        public void TerminalMgrPCListsTheUsersLevelTwentyAPage()
        {
            var (site, html) = TerminalMgrWith25();
            // 25 rows at 20 per page give a full first page, 2 in LbPageCount, and 5 rows on page
            // 2.
            Assert.Equal(20, Phones(html).Length);
            Assert.Equal("13800000101", Phones(html)[0]);
            Assert.Equal("2", Site.Span(html, "LbPageCount"));
            Assert.DoesNotContain("13700000000", html);
            var id = Db.Scalar("SELECT Id FROM Terminal WHERE Phone = '13800000101'");
            // Row links carry the terminal Id rather than the phone, for both the edit page and
            // the delete handler.
            Assert.Contains("TerminalUpdateCounty.aspx?id=" + id, html);
            Assert.Contains("../BLL/TerminalAsh.ashx?id=" + id, html);
            html = site.Post("HN_Terminal/TerminalMgrPC.aspx", html, new() { ["__EVENTTARGET"] = "btnNextPage" }).Html;
            Assert.Equal(5, Phones(html).Length);
            Assert.Equal("2", Site.Span(html, "LbPageNumber"));
            // The search button returns to page 1, in both the label and the page-number box, even
            // with no filter typed.
            html = site.Post("HN_Terminal/TerminalMgrPC.aspx", html, new(), "ImageButton1").Html;
            Assert.Equal(20, Phones(html).Length);
            Assert.Equal("1|1", Site.Span(html, "LbPageNumber") + "|" + Site.Value(html, "txtPageNumber"));
        }

        [Fact]
        public void TerminalMgrPCPagingStopsAtBothEnds()
        {
            var (site, html) = TerminalMgrWith25();
            var pre = site.Post("HN_Terminal/TerminalMgrPC.aspx", html, new() { ["__EVENTTARGET"] = "btnPrePage" }).Html;
            Assert.Equal("1", Site.Span(pre, "LbPageNumber"));
            Assert.Equal(20, Phones(pre).Length);
            // Jumping to page 7 when only 2 pages exist lands on the last page, and Next from
            // there stays on 2.
            var go = site.Post("HN_Terminal/TerminalMgrPC.aspx", html, new() { ["txtPageNumber"] = "7", ["BtnGo"] = "Go" }).Html;
            Assert.Equal("2", Site.Span(go, "LbPageNumber"));
            var next = site.Post("HN_Terminal/TerminalMgrPC.aspx", go, new() { ["__EVENTTARGET"] = "btnNextPage" }).Html;
            Assert.Equal("2", Site.Span(next, "LbPageNumber"));
            Assert.Equal(5, Phones(next).Length);
        }

        [Fact]
        public void TerminalMgrPCSearchFiltersByTownName()
        {
            var (site, html) = TerminalMgrWith25();
            // 黄河 is a substring of only 黄河镇. The second search starts from the filtered page to
            // show the list can also come back empty.
            var found = site.Post("HN_Terminal/TerminalMgrPC.aspx", html, new() { ["txtTownName"] = "黄河" }, "ImageButton1").Html;
            Assert.Equal(new[] { "13800000107" }, Phones(found));
            var none = site.Post("HN_Terminal/TerminalMgrPC.aspx", found, new() { ["txtTownName"] = "没有这个镇" }, "ImageButton1").Html;
            Assert.Empty(Phones(none));
        }

        [Fact]
        public void TerminalInsertDataSavesTheTerminalUnderTheCounty()
        {
            var site = Site.As("1");
            // Both the hidden and the text city and county fields are filled. The saved RankLevel
            // is the county code 10122, and the post ends on the list page.
            var (url, _) = site.Post("DataCenterJS/TerminalInsertData.aspx", new()
            {
                ["txtPhone"] = "13800000201", ["txtTownName"] = "中牟镇", ["txtLeader"] = "李四", ["txtLeaderPhone"] = "13900000001",
                ["txtStatus"] = "在线", ["txtLng"] = "113.9", ["txtLat"] = "34.7", ["txtCatgeory"] = "1",
                ["HidCity"] = "101", ["txtCity"] = "101", ["HidCounty"] = "10122", ["txtCounty"] = "10122", ["txtNotes"] = "备注"
            }, "add");
            Assert.Equal("/HN_Terminal/TerminalMgrPC.aspx", url);
            // Lng keeps 113.9 as typed, and AddDate must fall on today's date.
            Assert.Equal("中牟镇|李四|在线|10122|1|113.9|" + DateTime.Now.ToString("yyyy-MM-dd"),
                Db.Scalar("SELECT CONCAT_WS('|', TownName, Leader, Statuss, RankLevel, Category, Lng, DATE(AddDate)) FROM Terminal WHERE Phone = '13800000201'"));
        }

        [Fact]
        public void TerminalInsertDataResetClearsTheTextFields()
        {
            var site = Site.As("1");
            // Reset returns the text boxes empty and saves nothing, so Terminal stays at zero
            // rows.
            var html = site.Post("DataCenterJS/TerminalInsertData.aspx", new() { ["txtPhone"] = "13800000202", ["txtTownName"] = "镇", ["txtNotes"] = "n" }, "reset").Html;
            Assert.Equal("", Site.Value(html, "txtPhone"));
            Assert.Equal("", Site.Value(html, "txtTownName"));
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Terminal"));
        }

        [Fact]
        public void TerminalUpdateCountyLoadsGroupsAndSaves()
        {
            var id = Db.AddTerminal("13800000301", "老镇", "101");
            Db.Insert("INSERT INTO AreaGroup (Name, AreaCode, RankLevel, DateAdd, Notes) VALUES ('东区', '101000', '101', NOW(), '')");
            Db.Insert("INSERT INTO AreaGroup (Name, AreaCode, RankLevel, DateAdd, Notes) VALUES ('外区', '102000', '102', NOW(), '')");
            var site = Site.As("101");
            var page = "HN_Terminal/TerminalUpdateCounty.aspx?id=" + id;
            var html = site.Get(page).Html;
            Assert.Equal("老镇", Site.Value(html, "txtTownName"));
            // Only groups at the 101 level are offered: 东区 with code 101000 is listed, and 外区 at
            // 102 is not.
            Assert.Contains("<option value=\"101000\">东区</option>", html);
            Assert.DoesNotContain("外区", html);
            html = site.Post(page, html, new() { ["txtTownName"] = "新镇", ["ddGroup"] = "101000", ["txtStatus"] = "在线" }, "add").Html;
            Assert.Equal("更新成功！", Site.Span(html, "Label1"));
            // The dropdown value 101000 is stored in AreaCode alongside the new town and status.
            Assert.Equal("新镇|101000|在线", Db.Scalar("SELECT CONCAT_WS('|', TownName, AreaCode, Statuss) FROM Terminal WHERE Id = @p0", id));
        }

        [Fact]
        public void TerminalAshDeletesByIdAndReturnsToTheList()
        {
            var id = Db.AddTerminal("13800000401", "要删的镇", "101");
            // The handler takes a bare id, removes that row and redirects to the list, which no
            // longer shows the town.
            var (url, html) = Site.As("101").Get("BLL/TerminalAsh.ashx?id=" + id);
            Assert.Equal("/HN_Terminal/TerminalMgrPC.aspx", url);
            Assert.DoesNotContain("要删的镇", html);
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Terminal"));
        }

        [Fact]
        public void TerminalAshDataActionsReturnJson()
        {
            Db.AddTerminal("13800000501", "甲镇", "10101", "在线", "0");
            Db.AddTerminal("13800000502", "乙镇", "10101", "离线", "0");
            Db.AddTerminal("13800000503", "丙镇", "10102", "离线", "0");
            Db.AddTerminal("13800000504", "丁屏", "10101", "在线", "1");
            Db.AddTerminal("13800000505", "戊镇", "102", "在线", "0");
            var site = Site.As("1");
            var map = JsonDocument.Parse(site.Get("BLL/TerminalAsh.ashx?action=getDataForMap").Html).RootElement;
            // All five seeded terminals come back in insert order, with AddDate formatted
            // yyyy/M/d, so single-digit months and days have no leading zero.
            Assert.Equal(5, map.GetArrayLength());
            Assert.Equal("甲镇", map[0].GetProperty("TownName").GetString());
            Assert.Equal(DateTime.Now.ToString("yyyy/M/d"), map[0].GetProperty("AddDate").GetString());
            var list = JsonDocument.Parse(site.Get("BLL/TerminalAsh.ashx?action=GetTerminalListByRankLevel&selfCode=10101").Html).RootElement;
            // selfCode 10101 picks 501, 502 and 504, across both categories, and leaves out 10102
            // and 102.
            Assert.Equal(new[] { "13800000501", "13800000502", "13800000504" }, list.EnumerateArray().Select(t => t.GetProperty("Phone").GetString()));
            var counts = site.Get("BLL/TerminalAsh.ashx?action=GetTerminalTongJiData&selfCode=101").Html;
            // Under 101, category 0 has 501 online and 502 and 503 offline, and category 1 has 504
            // online. The six numbers therefore match total, online and offline for category 0
            // ([3,1,2]) and then for category 1 ([1,1,0]); 505 on 102 is not counted.
            Assert.Equal("[3,1,2,1,1,0]", counts);
        }

        static ByteArrayContent Xls(string field, Action<HSSFWorkbook> fill)
        {
            // The callback fills the workbook, which is written to bytes and wrapped as a file
            // part. Name must match the page's upload field, fileName or fileCounty here.
            var wb = new HSSFWorkbook();
            fill(wb);
            var ms = new MemoryStream();
            wb.Write(ms);
            var c = new ByteArrayContent(ms.ToArray());
            c.Headers.ContentType = new MediaTypeHeaderValue("application/vnd.ms-excel");
            c.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = field, FileName = "data.xls" };
            return c;
        }

        [Fact]
        public void DataIOImportsTerminalsFromExcelColumnByColumn()
        {
            var site = Site.As("1");
            var html = site.Get("HN_DATA/DataIO.aspx").Html;
            var file = Xls("fileName", wb =>
            {
                var sheet = wb.CreateSheet();
                sheet.CreateRow(0).CreateCell(0).SetCellValue("电话");
                var r = sheet.CreateRow(1);
                r.CreateCell(0).SetCellValue(13800000601d); r.CreateCell(1).SetCellValue("表格镇"); r.CreateCell(2).SetCellValue("10101000");
                r.CreateCell(3).SetCellValue("王五"); r.CreateCell(4).SetCellValue(13900000601d); r.CreateCell(5).SetCellValue("离线");
                r.CreateCell(6).SetCellValue(113.25); r.CreateCell(7).SetCellValue(34.5); r.CreateCell(8).SetCellValue("10101");
                r.CreateCell(9).SetCellValue(1d);
            });
            html = site.Post("HN_DATA/DataIO.aspx", html, new() { ["Button1"] = "导入终端" }, file: file).Html;
            Assert.Equal("数据导入完成！", Site.Span(html, "Label1"));
            // Columns 0 to 9 land in Phone through Category in the order listed. Numeric phones
            // come back as plain digits, and Notes, which the sheet lacks, is stored as 无.
            Assert.Equal("13800000601|表格镇|10101000|王五|13900000601|离线|113.25|34.5|10101|1|无",
                Db.Scalar("SELECT CONCAT_WS('|', Phone, TownName, AreaCode, Leader, LeaderPhone, Statuss, Lng, Lat, RankLevel, Category, Notes) FROM Terminal"));
        }

        [Fact]
        public void DataIOImportsCountiesFromRowNineAndAsksForAFile()
        {
            var site = Site.As("1");
            var html = site.Get("HN_DATA/DataIO.aspx").Html;
            // Posting Button1 with no file attached answers 请选择文件 in Label1.
            Assert.Equal("请选择文件", Site.Span(site.Post("HN_DATA/DataIO.aspx", html, new() { ["Button1"] = "导入终端" }).Html, "Label1"));
            var file = Xls("fileCounty", wb =>
            {
                var sheet = wb.CreateSheet();
                // The nine header rows must be skipped: only rows 9 and 10 become counties, each
                // holding name, parent code, own code, longitude and latitude in columns 0 to 4.
                for (int i = 0; i < 9; i++) sheet.CreateRow(i).CreateCell(0).SetCellValue("表头");
                foreach (var (row, name, code) in new[] { (9, "中牟县", "10122"), (10, "巩义市", "10181") })
                {
                    var r = sheet.CreateRow(row);
                    r.CreateCell(0).SetCellValue(name); r.CreateCell(1).SetCellValue("101"); r.CreateCell(2).SetCellValue(code);
                    r.CreateCell(3).SetCellValue(113.9); r.CreateCell(4).SetCellValue(34.7);
                }
            });
            html = site.Post("HN_DATA/DataIO.aspx", html, new() { ["Button2"] = "导入县" }, file: file).Html;
            Assert.Equal("数据导入完成！", Site.Span(html, "Label2"));
            Assert.Equal("中牟县|101|10122,巩义市|101|10181", Db.Scalar("SELECT GROUP_CONCAT(CONCAT_WS('|', Name, ParentCode, SelfCode) ORDER BY Id) FROM County"));
        }

        /// <summary>
        /// The last part is the literal text D:\zhongmouxian.txt placed under the .data folder of
        /// the site root; it is the file the DAL/DataIO.aspx import reads.
        /// </summary>
        static string TextFile() => Path.Combine(Site.Root(), ".data", "D:\\zhongmouxian.txt");

        [Fact]
        public void TextImportReadsTheFileIntoTerminalColumnsOrShowsTheError()
        {
            var site = Site.As("1");
            File.Delete(TextFile());
            var html = site.Post("DAL/DataIO.aspx", new() { ["Button1"] = "导入" }).Html;
            // With the file deleted, the page shows an error in Label1 that names the file.
            Assert.Contains("zhongmouxian.txt", Site.Span(html, "Label1"));
            // One line of space-separated fields. The double space after 中牟工程 yields no empty
            // field, since the nine values land in Phone through RankLevel in order.
            File.WriteAllText(TextFile(), "中牟工程  LED屏 东门屏 10.0.0.1 8000 中牟县 113.97 34.72 10122\n");
            html = site.Post("DAL/DataIO.aspx", new() { ["Button1"] = "导入" }).Html;
            // The file is removed before the asserts so that a failed check cannot leave it
            // behind.
            File.Delete(TextFile());
            Assert.Equal("数据插入成功", Site.Span(html, "Label1"));
            Assert.Equal("中牟工程|LED屏|东门屏|10.0.0.1|8000|中牟县|113.97|34.72|10122|无|" + DateTime.Now.ToString("yyyy-MM-dd"),
                Db.Scalar("SELECT CONCAT_WS('|', Phone, TownName, AreaCode, Leader, LeaderPhone, Statuss, Lng, Lat, RankLevel, Notes, DATE(AddDate)) FROM Terminal"));
        }

        [Fact]
        public void OnlineHoursAddTodaysRowThenMarkHourSix()
        {
            var site = Site.As("1");
            var html = site.Post("HN_DATA/WebForm1.aspx", new() { ["Button1"] = "添加今日记录" }).Html;
            Assert.Equal("插入成功", Site.Span(html, "Label1"));
            // Button1 adds today's EquipOnline row for 13600000000 with OnLine00 at 1 and OnLine06
            // at 0; Button2 then sets OnLine06 to 1 on that row.
            Assert.Equal("1|0", Db.Scalar("SELECT CONCAT_WS('|', OnLine00, OnLine06) FROM EquipOnline WHERE Phone = '13600000000' AND DateAdd = @p0", DateTime.Now.ToString("yyyy-MM-dd")));
            html = site.Post("HN_DATA/WebForm1.aspx", new() { ["Button2"] = "标记6点在线" }).Html;
            Assert.Equal("插入成功", Site.Span(html, "Label1"));
            Assert.Equal("1|1", Db.Scalar("SELECT CONCAT_WS('|', OnLine00, OnLine06) FROM EquipOnline WHERE Phone = '13600000000'"));
        }
    }
}
