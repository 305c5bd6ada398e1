/*
 * Pages terminals 20 at a time, filtered by the town-name search box and the session rank level.
 * Unlike the county page, each handler writes the target page into LbPageNumber and txtPageNumber
 * before calling TerminalDataBind. TerminalDataBind refreshes only the repeater and, for a
 * non-null list, the page count. The navigation buttons are never disabled here; the handlers only
 * clamp the page number.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using EVRIRIX.Model;
using EVRIRIX.BLL;
namespace EVRIRIX.HN_Terminal
{
    /// <summary>
    /// PC端终端管理
    /// 修改之前先判断用户是不是在自己所属的级别
    /// 修改地方的时候，级别可以任意更改
    /// 用与单层级进行分页，作为一个调试测试使用
    /// </summary>
    public partial class TerminalMgrPC : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                TerminalDataBind(1);
            }
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // Searching always restarts at page 1, so an earlier page number cannot point past the
            // end of the new result.
            txtPageNumber.Text = "1";
            LbPageNumber.Text = "1";
            TerminalDataBind(1);
        }
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void PrePage_Click(object sender, EventArgs e)
        {
            int pageIndex = Convert.ToInt32(LbPageNumber.Text);
            pageIndex--;

            // Previous never goes below 1, so page 1 stays on page 1.
            if (pageIndex < 1)
            {
                pageIndex = 1;
            }
            txtPageNumber.Text = pageIndex.ToString();
            LbPageNumber.Text = pageIndex.ToString();
            TerminalDataBind(pageIndex);
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void NextPage_Click(object sender, EventArgs e)
        {
            int pageIndex = Convert.ToInt32(LbPageNumber.Text);
            pageIndex++;
            // Next is capped at the page count: page 5 of 5 becomes 6, then 5.
            if (pageIndex > Convert.ToInt32(LbPageCount.Text))
            {
                pageIndex = Convert.ToInt32(LbPageCount.Text);
            }
            txtPageNumber.Text = pageIndex.ToString();
            LbPageNumber.Text = pageIndex.ToString();
            TerminalDataBind(pageIndex);
        }

        protected void BtnGo_Click(object sender, EventArgs e)
        {
            if (this.Page.IsValid)
            {
                int sum = Convert.ToInt32(LbPageCount.Text);
                int number = Convert.ToInt32(txtPageNumber.Text.Trim());
                // The upper clamp comes before the lower clamp, so the final number is always at
                // least 1.
                if (number > sum)
                {
                    number = sum;

                }
                if (number < 1)
                {
                    number = 1;
                }
                LbPageNumber.Text = number.ToString();
                txtPageNumber.Text = number.ToString();
                TerminalDataBind(number);
            }
        }

        /// <summary>
        /// 终端绑定
        /// </summary>
        private void TerminalDataBind(int pageIndex)
        {
            int totalRecord = 0;
            int pageCount = 0;



            // Both filters are sent as patterns with % wildcards. The search text "abc" becomes
            // "%abc%", and rank level "12" becomes "12%". Session must hold ranklevel.
            string wordname = "%" + txtTownName.Text.Trim() + "%";
            string ranklevel = Session["ranklevel"].ToString() + "%";
            List<Terminal> list = TerminalBLL.TerminalPagedRankLevel(pageIndex, 20,wordname,ranklevel, out totalRecord, out pageCount);


            // The repeater is bound even to a null list, which clears it. The page count label
            // changes only when a list comes back.
            RpList.DataSource = list;
            RpList.DataBind();
            if (list != null)
            {
                LbPageCount.Text = pageCount.ToString();

            }
        }
    }
}
