namespace EVRIRIX.DataCenter
{
    public partial class TerminalList1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
