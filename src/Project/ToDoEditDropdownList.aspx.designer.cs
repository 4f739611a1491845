namespace PelriBex.Project
{
    public partial class ToDoEditDropdownList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.ContentPanel ContentPanel1;
        protected global::ExtAspNet.Panel Panel1;
        protected global::ExtAspNet.Form Form2;
        protected global::ExtAspNet.Button Btn_Save;
    }
}
