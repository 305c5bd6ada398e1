/*
 * Edits a user's details and rank, where a rank is a name plus a level code taken from city and
 * county choices. The first load fills the text boxes from the user named by the id request value
 * and stores that user's current rank in hidden fields. add_Click re-reads the user and refuses
 * the change unless the user's rank level lies at or below the signed-in one. It then builds a
 * fresh Users object from the form and hidden fields and saves it.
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
    public class UserUpdateRankLevel : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox txtUserName;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label lbUserName;
        protected TextBox txtTrueName;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected HtmlSelect city;
        protected HtmlSelect county;
        protected TextBox txtTouchMehtod;
        protected RequiredFieldValidator RequiredFieldValidator6;
        protected TextBox txtNotes;
        protected Label Label1;
        protected ImageButton reset;
        protected ImageButton add;
        protected HtmlInputHidden HidCity;
        protected HtmlInputHidden HidCounty;
        protected HtmlInputHidden cityName;
        protected HtmlInputHidden countyName;
        protected HtmlInputHidden HidCityName;
        protected HtmlInputHidden HidCityCode;
        protected HtmlInputHidden HidCountyName;
        protected HtmlInputHidden HidCountyCode;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Convert.ToInt32 turns a missing id into 0 and throws FormatException on
                // non-numeric text.
                int id = Convert.ToInt32(Request["id"]);
                EVRIRIX.Model.Users users = new EVRIRIX.BLL.UsersBLL().GetUserDataById(id);
                txtUserName.Text = users.UserName;
                txtTrueName.Text = users.TrueName;                
                txtTouchMehtod.Text = users.TouchMethod;   
                txtNotes.Text = users.Notes;
                //未重新选择城市和县时，保存原有的级别
                HidCityName.Value = users.RankName;
                HidCityCode.Value = users.RankLevel;

            }         
        }

        protected void reset_Click(object sender, ImageClickEventArgs e)
        {
            //重置            
            Response.Redirect("UserMgrRankLevel.aspx");
        }

        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            //保存             
            int id = Convert.ToInt32(Request["id"]);
            //只能修改本级及下级的用户
            EVRIRIX.Model.Users old = new EVRIRIX.BLL.UsersBLL().GetUserDataById(id);
            // Rank levels are compared as prefixes: with a session level of "AB", a user at "AB"
            // or "ABC" may be edited, but one at "AC" may not. A missing user is refused in the
            // same way.
            if (old == null || !old.RankLevel.StartsWith(Session["ranklevel"].ToString()))
            {
                Label1.Text = "无权修改该用户";
                return;
            }
            EVRIRIX.Model.Users users = new EVRIRIX.Model.Users();
            users.ID = id;
            users.UserName = txtUserName.Text;
            users.TrueName = txtTrueName.Text.Trim();
            // An empty county code means no county was picked, so the rank stays at city level,
            // which on an untouched form means the values Page_Load stored. Otherwise the name
            // joins city and county, so "X" + "Y" gives "XY", and the level is the county code
            // alone.
            if (HidCountyCode.Value == "")
            {
                users.RankName = HidCityName.Value;
                users.RankLevel = HidCityCode.Value;
            }
            else
            {
                users.RankName = HidCityName.Value + HidCountyName.Value;
                users.RankLevel = HidCountyCode.Value;
            }            
            users.TouchMethod = txtTouchMehtod.Text;            
            // Saving also resets AddDate to now and ErrTimes to 0.
            users.AddDate = System.DateTime.Now;
            users.ErrTimes = 0;
            users.Notes = txtNotes.Text;
            bool flag = new EVRIRIX.BLL.UsersBLL().UpdateUserById(users);
            // On failure no message is shown and the form stays as submitted.
            if (flag)
            {
                Response.Redirect("UserMgrRankLevel.aspx");
            }
        }
    }
}
