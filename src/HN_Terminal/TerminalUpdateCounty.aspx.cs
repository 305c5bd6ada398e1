/*
 * Edits one terminal identified by the id request value. Page_Load first fills the group drop-down
 * for the session rank level and then copies the record into the form. add_Click builds a new
 * Terminal from the form, takes its rank level from the session, sends it to UpdateTerminalById
 * and reports the result in a label. The return button goes back to the terminal list.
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
namespace EVRIRIX.HN_Terminal
{
    /// <summary>
    /// 修改之前先判断用户是不是在自己所属的级别
    /// 修改地方的时候，级别可以任意更改
    /// </summary>
    public partial class TerminalUpdateCounty : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Groups must be loaded before SelectedValue is set, so that the stored AreaCode
                // can match an existing item.
                GetGroups();
                int id = Convert.ToInt32(Request["id"]);
                Terminal model = TerminalBLL.GetDataById(id);
                // A missing record leaves every field blank, but the group list is still filled.
                if (model == null) return;
                txtPhone.Text = model.Phone;
                txtTownName.Text = model.TownName;
                ddGroup.SelectedValue = model.AreaCode;
                txtLeader.Text = model.Leader;
                txtLeaderPhone.Text = model.LeaderPhone;
                txtStatus.Value = model.Statuss;
                txtLng.Text = model.Lng.ToString();
                txtLat.Text = model.Lat.ToString();
                txtCatgeory.Value = model.Category;
                txtNotes.Text = model.Notes;
            }
        }
        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            // The model is built fresh, so AddDate is never set here. RankLevel is always
            // overwritten with the session value, not taken from the form.
            Terminal model = new Terminal();
            int id = Convert.ToInt32(Request["id"]);
            model.ID = id;
            model.Phone = txtPhone.Text.Trim();
            model.TownName = txtTownName.Text.Trim();
            model.AreaCode = ddGroup.SelectedValue;
            model.Leader = txtLeader.Text.Trim();
            model.LeaderPhone = txtLeaderPhone.Text.Trim();
            model.Statuss = txtStatus.Value;
            // Longitude and latitude must parse as doubles; otherwise the update is never reached.
            model.Lng = Convert.ToDouble(txtLng.Text.Trim());
            model.Lat = Convert.ToDouble(txtLat.Text.Trim());
            model.RankLevel = Session["ranklevel"].ToString();
            model.Category = txtCatgeory.Value;
            model.Notes = txtNotes.Text.Trim();

            int result = TerminalBLL.UpdateTerminalById(model);
            if (result > 0)
            {
                Label1.Text = "更新成功！";
            }
            else
            {
                Label1.Text = "更新失败！";
            }
        }
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("TerminalMgrPC.aspx");
        }
        /// <summary>
        /// 获取对应级别的分组
        /// </summary>
        private void GetGroups()
        {
            // The first item's value is the rank level itself. Choosing it stores the session rank
            // level as the terminal's AreaCode; each later item stores that group's AreaCode.
            string level = Session["ranklevel"].ToString();
            List<AreaGroup> list = new AreaGroupBLL().GetListByRankLevel(level);
            if (list != null)
            {
                ddGroup.Items.Add(new ListItem("暂不分组", level));
                for (int i = 0; i < list.Count; i++)
                {
                    ddGroup.Items.Add(new ListItem(list[i].Name, list[i].AreaCode));
                }
            }
            else
            {
                // With no group list, the only option still carries the rank level as its value,
                // so a save always has an AreaCode.
                ddGroup.Items.Add(new ListItem("暂无分组", level));
            }
        }
    }
}
