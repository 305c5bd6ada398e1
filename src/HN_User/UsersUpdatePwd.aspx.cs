/*
 * Changes a user's password: add_Click loads the user named by the id request value, checks the
 * old password, then stores the new one once the confirmation matches. Passwords are compared and
 * stored as UsersBLL.GetMD5 hashes of the trimmed input.
 */
using System;
using System.Data.SqlClient;
using System.Web.Security;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;	

namespace EVRIRIX.HN_User
{
    public class UsersUpdatePwd : System.Web.UI.Page
    {        
        protected HtmlForm form1;
        protected TextBox txtOldPwd;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox txtNewPwd;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected TextBox txtConfirmPwd;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected ImageButton reset;
        protected ImageButton add;
        protected Label Label1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void reset_Click(object sender, ImageClickEventArgs e)
        {
            //重置
            Response.Redirect("UserMgrRankLevel.aspx", true);
        }

        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            //保存             
            int id = Convert.ToInt32(Request["id"]);
            EVRIRIX.BLL.UsersBLL userbll = new EVRIRIX.BLL.UsersBLL();
            EVRIRIX.Model.Users users = userbll.GetUserDataById(id);            
            // If no user matches the id, the click does nothing and shows no message.
            if (users != null)
            {
                //检查原密码
                string oldPW = EVRIRIX.BLL.UsersBLL.GetMD5(txtOldPwd.Text.Trim());
                // The match depends on users.Password holding the same GetMD5 form as the hash of
                // the typed old password.
                if (oldPW.Equals(users.Password))
                {     
                    // The new hash is set before the confirmation check, but a mismatch returns
                    // before UpateUserPassword is called, so that change is not saved.
                    users.Password = EVRIRIX.BLL.UsersBLL.GetMD5(txtNewPwd.Text.Trim());
                    //检查新密码
                    if (!txtNewPwd.Text.Trim().Equals(txtConfirmPwd.Text.Trim()))
                    {
                        Label1.Text = "新密码两次输入不一致";
                        return;
                    }
                    bool flag = userbll.UpateUserPassword(users);
                    if (flag)
                    {
                        // Redirect with true ends the response, so nothing after it runs on
                        // success.
                        Response.Redirect("UserMgrRankLevel.aspx", true);
                    }
                    else
                    {
                        Label1.Text = "密码更新失败";
                    }
                }
                else
                {
                    Label1.Text = "你输入的旧密码不正确！";
                }
            }

        }
    }
}
