/*
 * Page for adding a subordinate user in the current user's county. On first load it reads the
 * session rank level, looks up the county whose SelfCode matches it, and shows the county name and
 * code. add_Click builds a Users record with that same rank level and a hashed password and saves
 * it through UsersBLL.AddNew.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using EVRIRIX.BLL;
using EVRIRIX.Model;

namespace EVRIRIX.HN_User
{
    public partial class UserAddCounty : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Session["ranklevel"] must be set; a missing value throws NullReferenceException
                // here and in add_Click.
                string ranklevel = Session["ranklevel"].ToString();
                GetCountyNameBySession(ranklevel);
            }
        }

        /// <summary>
        /// 添加下属
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            Users user = new Users();
            user.UserName = txtUserName.Text.Trim();
            user.TrueName = txtTrueName.Text.Trim();
            // The password is stored as UsersBLL.GetMD5 of the trimmed input, the same form the
            // password change page compares against.
            user.Password = UsersBLL.GetMD5(txtPwd.Text.Trim());
            user.RankName = txtRankName.Text.Trim();
            // The new user takes the creator's rank level from the session, not from the form.
            user.RankLevel = Session["ranklevel"].ToString();
            // Contact method and notes are stored untrimmed, unlike the other text fields.
            user.TouchMethod = txtTouchMehtod.Text;
            user.Notes = txtNotes.Text;
            user.AddDate = System.DateTime.Now;
            user.ErrTimes = 0;
            UsersBLL userBLL = new UsersBLL();
            int i = userBLL.AddNew(user);
            // Redirects only when AddNew returns a positive value; otherwise the page stays with
            // no message.
            if (i > 0)
            {
                Response.Redirect("UserMgrCounty.aspx");
            }
        }

        protected void reset_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("UserMgrCounty.aspx");
        }

        /// <summary>
        /// 获取当前地区名称
        /// </summary>
        private void GetCountyNameBySession(string rankLevel)
        {

            // The session rank level is used as the county's SelfCode for this lookup.
            HCounty county = new CountyBLL().GetCountyBySelfCode(rankLevel);
            txtRankName.Text = county.Name;
            HidCountyCode.Value = county.SelfCode;

        }
    }
}
