namespace PelriBex.admin
{
    public partial class config
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.SimpleForm SimpleForm1;
        protected global::ExtAspNet.TextBox tbxTitle;
        protected global::ExtAspNet.NumberBox tbxPageSize;
        protected global::ExtAspNet.TextArea tbxHelpList;
        protected global::ExtAspNet.Button btnSave;
    }
}
