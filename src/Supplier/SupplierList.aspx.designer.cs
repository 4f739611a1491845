namespace PelriBex.Supplier
{
    public partial class SupplierList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form3;
        protected global::ExtAspNet.PageManager PageManager2;
        protected global::ExtAspNet.Panel Panel7;
        protected global::ExtAspNet.Form Form5;
        protected global::ExtAspNet.DropDownList DropDownList1;
        protected global::ExtAspNet.TwinTriggerBox ttbSearch_Name;
        protected global::ExtAspNet.TwinTriggerBox ttbSearch_Keyword;
        protected global::ExtAspNet.Button btnIcon;
        protected global::ExtAspNet.Panel Panel8;
        protected global::ExtAspNet.Toolbar Toolbar2;
        protected global::ExtAspNet.Button btnPopupWindow;
        protected global::ExtAspNet.ToolbarSeparator ToolbarSeparator1;
        protected global::ExtAspNet.ToolbarSeparator ToolbarSeparator2;
        protected global::ExtAspNet.Button btnConfirmButton;
        protected global::ExtAspNet.Grid Supplier;
        protected global::ExtAspNet.Window Window1;
    }
}
