namespace PelriBex.Project
{
    public partial class ProjectList
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Toolbar Toolbar1;
        protected global::ExtAspNet.Button btnProjectAdd;
        protected global::ExtAspNet.Grid Project;
        protected global::ExtAspNet.Window Window1;
    }
}
