namespace PelriBex.Assets
{
    public partial class AssetsDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form2;
        protected global::ExtAspNet.Button back;
        protected global::ExtAspNet.ToolbarSeparator ToolbarSeparator1;
        protected global::ExtAspNet.Button Update;
        protected global::ExtAspNet.TextBox Assets_Name;
        protected global::ExtAspNet.TextBox Assets_Code;
        protected global::ExtAspNet.DatePicker Assets_PurchasingDate;
        protected global::ExtAspNet.DatePicker Assets_UseDate;
        protected global::ExtAspNet.TextBox Assets_ServiceLife;
        protected global::ExtAspNet.TextArea Assets_Note;
        protected global::ExtAspNet.Button Add;
        protected global::ExtAspNet.ToolbarSeparator ToolbarSeparator4;
        protected global::ExtAspNet.Button del;
        protected global::ExtAspNet.Grid Detail;
        protected global::ExtAspNet.Window Window1;
    }
}
