namespace PelriBex.admin
{
    public partial class menu
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Panel Panel1;
        protected global::ExtAspNet.Grid Grid1;
        protected global::ExtAspNet.Toolbar Toolbar1;
        protected global::ExtAspNet.ToolbarFill ToolbarFill1;
        protected global::ExtAspNet.Button btnNew;
        protected global::ExtAspNet.Window Window1;
    }
}
