namespace EVRIRIX.HN_Terminal
{
    public partial class TerminalMgrPC
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtTownName;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.Repeater RpList;
        protected global::System.Web.UI.WebControls.Label LbPageNumber;
        protected global::System.Web.UI.WebControls.Label LbPageCount;
        protected global::System.Web.UI.WebControls.LinkButton btnPrePage;
        protected global::System.Web.UI.WebControls.LinkButton btnNextPage;
        protected global::System.Web.UI.WebControls.TextBox txtPageNumber;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected global::System.Web.UI.WebControls.Button BtnGo;
    }
}
