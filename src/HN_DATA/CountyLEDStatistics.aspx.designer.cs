namespace EVRIRIX.HN_DATA
{
    public partial class CountyLEDStatistics
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
