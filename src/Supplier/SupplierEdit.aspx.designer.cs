namespace PelriBex.Supplier
{
    public partial class SupplierEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form2;
        protected global::ExtAspNet.Label Supplier_Code;
        protected global::ExtAspNet.TextBox Charged;
        protected global::ExtAspNet.TextBox Supplier_Name;
        protected global::ExtAspNet.TextBox Supplier_ShortName;
        protected global::ExtAspNet.DropDownList Supplier_Credit;
        protected global::ExtAspNet.DropDownList Supplier_Industry;
        protected global::ExtAspNet.TextBox Keyword;
        protected global::ExtAspNet.DropDownList Staff_size;
        protected global::ExtAspNet.TextArea Company_Profile;
        protected global::ExtAspNet.TextBox Supplier_phoneNumber;
        protected global::ExtAspNet.TextBox Supplier_FaxNumber;
        protected global::ExtAspNet.TextBox Company_Website;
        protected global::ExtAspNet.TextBox Supplier_Email;
        protected global::ExtAspNet.TextBox Zip_code;
        protected global::ExtAspNet.TextBox Company_Address;
        protected global::ExtAspNet.TextArea Supplier_Note;
        protected global::ExtAspNet.Button Save;
    }
}
