namespace EVRIRIX.HN_City
{
    public partial class CountyMgr
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlSelect city;
        protected global::System.Web.UI.WebControls.ImageButton btnSearch;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Repeater RpCounty;
        protected global::System.Web.UI.WebControls.Label LbPageNumber;
        protected global::System.Web.UI.WebControls.Label LbPageCount;
        protected global::System.Web.UI.WebControls.LinkButton btnPrePage;
        protected global::System.Web.UI.WebControls.LinkButton btnNextPage;
        protected global::System.Web.UI.WebControls.TextBox txtPageNumber;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected global::System.Web.UI.WebControls.Button BtnGo;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden HidCity;
    }
}
