namespace EVRIRIX.HN_DATA
{
    public partial class ZhengZhouLEDTongJi
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
