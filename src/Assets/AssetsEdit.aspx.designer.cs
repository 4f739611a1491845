namespace PelriBex.Assets
{
    public partial class AssetsEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form2;
        protected global::ExtAspNet.FormRow FormRow1;
        protected global::ExtAspNet.TextBox Assets_Name;
        protected global::ExtAspNet.FormRow FormRow2;
        protected global::ExtAspNet.TextBox Assets_Code;
        protected global::ExtAspNet.DatePicker Assets_PurchasingDate;
        protected global::ExtAspNet.FormRow FormRow3;
        protected global::ExtAspNet.DatePicker Assets_UseDate;
        protected global::ExtAspNet.NumberBox Assets_ServiceLife;
        protected global::ExtAspNet.FormRow FormRow4;
        protected global::ExtAspNet.TextArea Assets_Note;
        protected global::ExtAspNet.Button Save;
    }
}
