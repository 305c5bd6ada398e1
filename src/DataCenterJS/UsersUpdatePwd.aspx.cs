/*
 * Changes a user's password: the user is loaded by the id in the request, the MD5 of the typed old
 * password must equal the stored hash, and the two new entries must match before the new hash is
 * saved and the browser is sent to the user list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using EVRIRIX.Model;
using EVRIRIX.BLL;
namespace EVRIRIX.DataCenterJS
{
    public partial class UsersUpdatePwd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void reset_Click(object sender, ImageClickEventArgs e)
        {
           
        }

        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            // A missing id gives 0; a non-numeric one throws, which this method does not catch.
            int id = Convert.ToInt32(Request["id"]);
            UsersBLL userBLL = new UsersBLL();
            Users userModel = userBLL.GetUserDataById(id);
            if (userModel != null)
            {//对象不为空的时候
                string pwd = UsersBLL.GetMD5(txtOldPwd.Text.Trim());
                if (pwd.Equals(userModel.Password))
                {
                    // Overwriting the model first is harmless on mismatch, since it is only saved
                    // inside the match branch.
                    userModel.Password = UsersBLL.GetMD5(txtNewPwd.Text.Trim()); ;
                    if (txtNewPwd.Text.Trim().Equals(txtConfirmPwd.Text.Trim()))//判断新密码
                    {
                        bool flag = userBLL.UpateUserPassword(userModel);
                        if (flag)
                        {
                            Response.Redirect("UsersGetDataAll.aspx", true);
                        }
                        else
                        {
                            Label1.Text = "密码更新失败";
                        }
                    }
                    else {
                        Label1.Text = "新密码两次输入不一致";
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
