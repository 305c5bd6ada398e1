namespace EVRIRIX.HN_DATA
{
    public partial class JS_SYTJ
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
