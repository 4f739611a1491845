namespace PelriBex.Project
{
    public partial class ToDoList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Grid Grid1;
        protected global::ExtAspNet.Window Window1;
    }
}
