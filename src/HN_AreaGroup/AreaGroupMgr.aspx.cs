/*
 * Adds an area group. The group is built from the form fields and the session's rank level, given
 * the next free area code under that rank level, and saved through AreaGroupBLL. On success the
 * page redirects back to AreaGroupMgr.aspx; the reset button redirects there without saving.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EVRIRIX.HN_AreaGroup
{
    public partial class AreaGroupAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            string rankLevel = Session["ranklevel"].ToString();
            EVRIRIX.BLL.AreaGroupBLL bll = new BLL.AreaGroupBLL();
            EVRIRIX.Model.AreaGroup m = new Model.AreaGroup();
            m.Name = txtGroupName.Text.Trim();
            m.RankLevel = rankLevel;
            m.DateAdd = DateTime.Now;
            m.Notes = txtNotes.Text.Trim();
            //再获取最大地区代码
            int groupCode = bll.GetAreaCodeMax(rankLevel+"%");
            // A result of -1 means the rank level has no code yet, so the first one is the rank
            // level followed by "000" (rank level "41" gives "41000"). Otherwise the maximum plus
            // one is used, so 41003 gives "41004".
            if (groupCode == -1)
            {
                m.AreaCode = rankLevel + "000";
            }
            else
            {
                m.AreaCode = (groupCode + 1).ToString();
            }
            int count = bll.AddNewGroup(m);
            if (count > 0)
            {
                Label1.Text = "添加成功";
                // The redirect ends the response, so the success text set just above is not
                // rendered. Only the failure text stays visible.
                Response.Redirect("AreaGroupMgr.aspx");
            }
            else
                Label1.Text = "失败";
        }
        protected void reset_Click(object sender, ImageClickEventArgs e)
        {
            // Leaves without saving by reloading the same page.
            Response.Redirect("AreaGroupMgr.aspx");
        }
    }
}
