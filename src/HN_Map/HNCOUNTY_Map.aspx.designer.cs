namespace EVRIRIX.HN_Map
{
    public partial class HNCOUNTY_Map
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox sendMsg;

        protected global::System.Web.UI.WebControls.TextBox sendTimes;
    }
}
