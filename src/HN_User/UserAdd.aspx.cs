/*
 * Builds a Users record from the add form, hashes the password, works out the user's
 * administrative level from the hidden city and county fields, and saves it through UsersBLL. A
 * redirect to the user list follows only when the insert reports a positive result. The reset
 * button always returns to that list without saving.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EVRIRIX.Model;
using EVRIRIX.BLL;

namespace EVRIRIX.HN_User
{
    public partial class UserAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            Users usr = new Users();
            usr.UserName = txtUserName.Text.Trim();
            usr.TrueName = txtTrueName.Text.Trim();
            // Only the MD5 hash from UsersBLL.GetMD5 is stored, computed on the trimmed input, so
            // leading or trailing spaces in a password are dropped.
            usr.Password = UsersBLL.GetMD5(txtPwd.Text.Trim());

            //获取用户最顶层级别，并获取从属行政区域的行政代码
            if (HidCity.Value == "")
            {
                // With no city chosen the user is given the province-wide level "1", whatever
                // HidCounty holds.
                usr.RankName = "河南省";
                usr.RankLevel = "1";
            }
            // The three checks are exclusive: no city, city only, or city and county; the county
            // case needs both hidden values set.
            if (HidCity.Value != "" && HidCounty.Value == "")
            {
                usr.RankName = cityName.Value;
                usr.RankLevel = HidCity.Value;
            }
            if (HidCity.Value != "" && HidCounty.Value != "")
            {
                // The two names are joined with no separator, and the level is the county code.
                usr.RankName = cityName.Value + countyName.Value;
                usr.RankLevel = HidCounty.Value;
            }

            usr.TouchMethod = txtTouchMehtod.Text;
            usr.AddDate = System.DateTime.Now;
            // Every new account starts with an error count of zero.
            usr.ErrTimes = 0;
            usr.Notes = txtNotes.Text;

            int result = new UsersBLL().AddNew(usr);

            // On a zero or negative result nothing is shown and the form stays on the page.
            if (result > 0)
            {
                Response.Redirect("UserMgrRankLevel.aspx");
            }
        }

        protected void reset_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("UserMgrRankLevel.aspx");
        }
    }
}
