namespace EVRIRIX.HN_DATA
{
    public partial class CountyDataStatistics
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
