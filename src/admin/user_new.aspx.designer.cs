namespace PelriBex.admin
{
    public partial class user_new
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form SimpleForm1;
        protected global::ExtAspNet.Toolbar Toolbar1;
        protected global::ExtAspNet.Button btnClose;
        protected global::ExtAspNet.ToolbarSeparator ToolbarSeparator1;
        protected global::ExtAspNet.Button btnSaveClose;
        protected global::ExtAspNet.TextBox tbxName;
        protected global::ExtAspNet.TextBox tbxRealName;
        protected global::ExtAspNet.TextBox tbxPassword;
        protected global::ExtAspNet.DropDownList ddlGender;
        protected global::ExtAspNet.CheckBox cbxEnabled;
        protected global::ExtAspNet.TextBox tbxEmail;
        protected global::ExtAspNet.TextBox tbxCellPhone;
        protected global::ExtAspNet.TextBox tbxOfficePhone;
        protected global::ExtAspNet.TextBox tbxHomePhone;
        protected global::ExtAspNet.DropDownList ddlRole;
        protected global::ExtAspNet.DropDownList ddlDept;
        protected global::ExtAspNet.TextArea tbxRemark;
    }
}
