namespace EVRIRIX.HN_DATA
{
    public partial class ProvinceLEDStatistics
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
