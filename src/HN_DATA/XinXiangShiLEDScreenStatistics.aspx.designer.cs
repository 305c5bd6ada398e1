namespace EVRIRIX.HN_DATA
{
    public partial class XinXiangShi
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
