/*
 * Imports records from uploaded .xls workbooks, read with NPOI's HSSF classes, into the database.
 * Button1 reads terminal rows from the first sheet, starting at the second row, and inserts each
 * through TerminalBLL. Button2 reads county rows from the first sheet, starting at the tenth row,
 * and inserts each through CountyBLL. Each handler reuses one model object for every row and shows
 * a label message only after the whole loop has finished.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.HSSF.Util;
using EVRIRIX.BLL;
using EVRIRIX.Model;

namespace EVRIRIX.HN_DATA
{
    public partial class DataIO : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 数据导入按钮，点击按钮后将excle文件中的手机号码导入数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button1_Click(object sender, EventArgs e)
        {
            //获取上传文件的名字
            string str_fileName = fileName.Value;
            //地址是否为空
            if (str_fileName != "")
            {
                //定义文件流
                using (Stream fs = fileName.PostedFile.InputStream)
                {
                    //实例化HSSFWorkbook，读取Excle记录在对象实例wk
                    HSSFWorkbook wk = new HSSFWorkbook(fs);

                    //获取第一个工作表
                    HSSFSheet sheet = (HSSFSheet)wk.GetSheetAt(0);

                    // One Terminal instance is reused for every row; each row sets all its fields
                    // again before the insert call, so no value carries over from the previous
                    // row.
                    Terminal Ter = new Terminal();

                    //循环读取每行记录
                    for (int row = 1; row <= sheet.LastRowNum; row++)
                    {
                        //取得指定的行
                        HSSFRow rowDate = (HSSFRow)sheet.GetRow(row);
                        // GetRow returns null for rows that were never written, so gaps in the
                        // sheet are skipped rather than inserted.
                        if (rowDate == null) continue; //跳过空行

                        //取得每行的数据
                        Ter.Phone = rowDate.GetCell(0).NumericCellValue.ToString();
                        // Columns 0, 4 and 9 are read as numbers and turned into strings, the rest
                        // as text; a missing cell or a cell of the other type makes the getter
                        // fail and stops the import.
                        Ter.TownName = rowDate.GetCell(1).StringCellValue;
                        Ter.AreaCode = rowDate.GetCell(2).StringCellValue;
                        Ter.Leader = rowDate.GetCell(3).StringCellValue;
                        Ter.LeaderPhone = rowDate.GetCell(4).NumericCellValue.ToString();
                        Ter.Statuss = rowDate.GetCell(5).StringCellValue;
                        Ter.Lng = rowDate.GetCell(6).NumericCellValue;
                        Ter.Lat = rowDate.GetCell(7).NumericCellValue;
                        Ter.RankLevel = rowDate.GetCell(8).StringCellValue;
                        Ter.Category = rowDate.GetCell(9).NumericCellValue.ToString();
                        // AddDate is stored as text in the server culture's short date format, not
                        // as a DateTime.
                        Ter.AddDate = System.DateTime.Now.ToShortDateString();
                        Ter.Notes = "无";

                        //将Excle列表中的列数据插入数据表
                        TerminalBLL.InsertTerminalData(Ter);
                    }

                    // This is only reached when every row was inserted; an exception part way
                    // through leaves the earlier rows in the database and no message set.
                    Label1.Text = "数据导入完成！";
                }
            }
            else
            {
                // The empty-name check is the only validation; a non-.xls file still reaches the
                // HSSFWorkbook constructor in the branch above.
                Label1.Text = "请选择文件";
            }
        }

        /// <summary>
        /// 城镇数据导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Unlike Button1, an empty file name here falls through with no message.
            string str_fileName = fileCounty.Value;

            if (str_fileName != "")
            {
                using (Stream fs = fileCounty.PostedFile.InputStream)
                {
                    HSSFWorkbook wk = new HSSFWorkbook(fs);

                    // Only the first sheet is read; any other sheets in the workbook are ignored.
                    HSSFSheet sheet = (HSSFSheet)wk.GetSheetAt(0);

                    // Reused for every row in the same way as the Terminal object in
                    // Button1_Click.
                    HCounty hc = new HCounty();
                    //循环读取每行记录
                    for (int row = 9; row <= sheet.LastRowNum; row++)
                    {
                        //取得指定的行
                        HSSFRow rowDate = (HSSFRow)sheet.GetRow(row);
                        // The loop starts at index 9, so the first nine rows (0 to 8) are always
                        // skipped as non-data rows.
                        if (rowDate == null) continue; //跳过空行

                        //取得每行的数据
                        hc.Name = rowDate.GetCell(0).StringCellValue;
                        hc.ParentCode = rowDate.GetCell(1).StringCellValue;
                        hc.SelfCode = rowDate.GetCell(2).StringCellValue;
                        // Each row gets the time of its own insert, so timestamps differ slightly
                        // across one import.
                        hc.DateAdd =System.DateTime.Now;

                        hc.Lng = rowDate.GetCell(3).NumericCellValue;
                        hc.Lat = rowDate.GetCell(4).NumericCellValue;

                        //将Excle列表中的列数据插入数据表
                        new CountyBLL().AddCounty(hc);
                    }

                    // Each AddCounty result is ignored, so this message appears even if some
                    // inserts returned zero.
                    Label2.Text = "数据导入完成！";
                }
            }
        }
    }
}
