namespace EVRIRIX.HN_Map
{
    public partial class HN_MAPII
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox sendMsg;
        protected global::System.Web.UI.WebControls.TextBox sendTimes;
    }
}
