namespace PelriBex
{
    public partial class Download
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
