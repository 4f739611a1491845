namespace PelriBex
{
    public partial class WebForm2
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ExtAspNet.ContentPanel ContentPanel1;

        protected global::ExtAspNet.Panel Panel1;

        protected global::ExtAspNet.Button Btn_Save;
    }
}
