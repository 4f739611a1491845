namespace PelriBex.admin {
    public partial class jobtitle_new {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.SimpleForm SimpleForm1;
        protected global::ExtAspNet.Toolbar Toolbar1;
        protected global::ExtAspNet.Button btnClose;
        protected global::ExtAspNet.ToolbarSeparator ToolbarSeparator2;
        protected global::ExtAspNet.Button btnSaveClose;
        protected global::ExtAspNet.TextBox tbxName;
        protected global::ExtAspNet.TextArea tbxRemark;
    }
}
