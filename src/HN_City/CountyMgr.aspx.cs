/*
 * Pages counties two at a time, filtered by the city code held in the hidden field HidCity. The
 * labels LbPageNumber and LbPageCount keep the current page and page count between postbacks. The
 * Previous, Next and Go handlers read those labels, clamp the target page, and call
 * CountyDataBind. CountyDataBind is the only place that refreshes the labels and the page box.
 * Searching re-enables navigation and restarts at page 1.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EVRIRIX.Model;
using EVRIRIX.BLL;
namespace EVRIRIX.HN_City
{
    public partial class CountyMgr : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CountyDataBind(1);
            }
        }
        /// <summary>
        /// 点击上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void PrePage_Click(object sender, EventArgs e)
        {
            int pageNow = Convert.ToInt32(LbPageNumber.Text);
            // Going back enables Next again. Reaching page 1 or below pins the page to 1 and
            // disables Previous, so page 2 becomes 1 with Previous off.
            pageNow = pageNow - 1;
            if (!btnNextPage.Enabled)
            {
                btnNextPage.Enabled = true;
            }
            if (pageNow <= 1)
            {
                pageNow = 1;
                btnPrePage.Enabled = false;
            }
            CountyDataBind(pageNow);
        }

        /// <summary>
        /// 点击下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void NextPage_Click(object sender, EventArgs e)
        {
            int pageNow = Convert.ToInt32(LbPageNumber.Text);
            int countAll = Convert.ToInt32(LbPageCount.Text);
            // Mirrors Previous: from page 3 of 4 the target is 4, which equals the count, so Next
            // is disabled.
            pageNow = pageNow + 1;
            if (!btnPrePage.Enabled)
            {
                btnPrePage.Enabled = true;
            }

            if (pageNow >= countAll)
            {
                pageNow = countAll;
                btnNextPage.Enabled = false;
            }
            CountyDataBind(pageNow);
        }

        /// <summary>
        /// 点击跳转按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BtnGo_Click(object sender, EventArgs e)
        {

            // Page.IsValid reflects the required and compare validators on the page box. The
            // number is clamped to the count first and to 1 second, so with a count of 0 a request
            // for 5 becomes 0, then 1.
            if (this.Page.IsValid)
            {
                int sum = Convert.ToInt32(LbPageCount.Text);
                int number = Convert.ToInt32(txtPageNumber.Text.Trim());
                if (number > sum)
                {
                    number = sum;
                }
                if (number < 1)
                {
                    number = 1;
                }
                CountyDataBind(number);
            }
        }
        /// <summary>
        /// 这是县级页面的数据绑定
        /// </summary>
        private void CountyDataBind(int pageIndex)
        {
            int totalRecord = 0;
            int pageCount = 0;
            string city = HidCity.Value;
            // The page size is fixed at 2. The total record count is returned but never used here;
            // only the page count reaches the label.
            List<HCounty> list = new CountyBLL().GetCountyPagedList(pageIndex, 2, city, out totalRecord, out pageCount);
            if (list != null)
            {
                RpCounty.DataSource = list;
                RpCounty.DataBind();
                LbPageCount.Text = pageCount.ToString();
                LbPageNumber.Text = pageIndex.ToString();
                txtPageNumber.Text = pageIndex.ToString();
            }
            else
            {
                RpCounty.DataSource = null;
                RpCounty.DataBind();

                LbPageCount.Text = "0";
                LbPageNumber.Text = "0";
                txtPageNumber.Text = "";
                btnPrePage.Enabled = false;
                btnNextPage.Enabled = false;
                BtnGo.Enabled = false;
            }
        }
        protected void btnSearch_Click(object sender, ImageClickEventArgs e)
        {
            // Re-enables the controls that an earlier empty result may have disabled, before
            // binding the first page for the current HidCity value.
            btnPrePage.Enabled = true;
            btnNextPage.Enabled = true;
            BtnGo.Enabled = true;
            CountyDataBind(1);
        }
    }
}
