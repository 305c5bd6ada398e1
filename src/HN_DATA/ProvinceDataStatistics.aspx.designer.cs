namespace EVRIRIX.HN_DATA
{
    public partial class ProvinceDataStatistics
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
