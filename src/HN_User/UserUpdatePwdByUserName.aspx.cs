/*
 * Lets the logged-in user change their own password. The session user name is shown on every load;
 * add_Click checks the old password by comparing hashes and saves the new hash only when both new
 * entries match, reporting each outcome in Label1.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using EVRIRIX.Model;
using EVRIRIX.BLL;

namespace EVRIRIX.HN_User
{
    public partial class UserUpdatePwdByUserName : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Requires Session["username"]; it is written to the text box on every request,
            // postbacks included.
            string username = Session["username"].ToString();
            txtUserName.Text = username;
        }
        #region  当前登录人 修改密码
        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            string userName = Session["username"].ToString();
            UsersBLL userBLL = new UsersBLL();
            EVRIRIX.Model.Users user = userBLL.GetUserByUserName(userName);
            // If no user matches the session name, nothing is saved and no message is shown.
            if (user != null)
            {
                string Md5Pwd = UsersBLL.GetMD5(txtOldPwd.Text.Trim());

                // The old password is checked by comparing GetMD5 of the trimmed entry with the
                // stored value.
                if (Md5Pwd.Equals(user.Password))
                {
                    // The new hash is set on the in-memory user before the confirmation check, but
                    // it is saved only when the two new entries match.
                    user.Password = UsersBLL.GetMD5(txtNewPwd.Text.Trim());
                    if (txtNewPwd.Text.Trim().Equals(txtConfirmPwd.Text.Trim()))
                    {
                        bool suc = userBLL.UpateUserPassword(user);
                        if (suc)
                        {
                            Label1.Text = "密码更新成功";
                        }
                        else
                        {
                            Label1.Text = "密码更新失败";
                        }
                    }
                    else
                    {
                        Label1.Text = "新密码两次输入不一致";
                    }
                }
                else
                {
                    Label1.Text = "你输入的旧密码不正确";
                }
            }
        }
        #endregion
    }
}
