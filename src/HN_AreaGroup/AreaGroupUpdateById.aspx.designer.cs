namespace EVRIRIX.HN_AreaGroup
{
    public partial class AreaGroupUpdateById
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtGroupName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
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
