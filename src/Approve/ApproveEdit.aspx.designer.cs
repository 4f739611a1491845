namespace PelriBex.Approve
{
    public partial class ApproveEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ExtAspNet.Toolbar Toolbar2;

        protected global::ExtAspNet.Button Button1;

        protected global::ExtAspNet.ToolbarSeparator ToolbarSeparator4;

        protected global::ExtAspNet.Button New2;

        protected global::ExtAspNet.ContentPanel ContentPanel10;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl container;

        protected global::ExtAspNet.Window Window1;
    }
}
