/*
 * Handles the login form: it looks up the user by the trimmed user name, hashes the trimmed
 * password with UsersBLL.GetMD5 and compares the hash with the stored password. On a match it
 * stores the user's name, rank level and rank name in the session and redirects to the terminal
 * page; otherwise it shows an error in Label1.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVRIRIX.Model;
using EVRIRIX.BLL;

namespace EVRIRIX
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 登录：用户名存在且密码的MD5相同时，把用户名、级别和级别名称存入会话
        /// </summary>
        protected void btnLogin_Click(object sender, EventArgs e)
        {
            Users user = new UsersBLL().GetUserByUserName(txtUserName.Text.Trim());
            // Both inputs are trimmed before use, so surrounding spaces in the password are
            // dropped before hashing. Equals is an exact, case-sensitive comparison, so the stored
            // hash must be lowercase hex like GetMD5's output. An unknown user and a wrong
            // password give the same message.
            if (user != null && UsersBLL.GetMD5(txtPwd.Text.Trim()).Equals(user.Password))
            {
                Session["username"] = user.UserName;
                Session["ranklevel"] = user.RankLevel;
                Session["rankname"] = user.RankName;
                // The session values are set before the redirect so the terminal page can filter
                // by the rank level as soon as it loads.
                Response.Redirect("HN_Terminal/TerminalMgrPC.aspx");
            }
            else
            {
                Label1.Text = "用户名或密码错误";
            }
        }
    }
}
