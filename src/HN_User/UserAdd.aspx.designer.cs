namespace EVRIRIX.HN_User
{
    public partial class UserAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Label lbUserName;
        protected global::System.Web.UI.WebControls.TextBox txtPwd;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtTrueName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.HtmlControls.HtmlSelect city;
        protected global::System.Web.UI.HtmlControls.HtmlSelect county;
        protected global::System.Web.UI.WebControls.TextBox txtTouchMehtod;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected global::System.Web.UI.WebControls.TextBox txtNotes;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.ImageButton reset;
        protected global::System.Web.UI.WebControls.ImageButton add;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden HidCity;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden HidCounty;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden cityName;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden countyName;
    }
}
