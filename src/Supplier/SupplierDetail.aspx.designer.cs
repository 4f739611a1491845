namespace PelriBex.Supplier
{
    public partial class SupplierDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form2;

        protected global::ExtAspNet.PageManager PageManager1;

        protected global::ExtAspNet.Form Form1;

        protected global::ExtAspNet.Label Supplier_Code;

        protected global::ExtAspNet.Label Charged;

        protected global::ExtAspNet.Label Supplier_Name;

        protected global::ExtAspNet.Label Supplier_ShortName;

        protected global::ExtAspNet.DropDownList Supplier_Credit;

        protected global::ExtAspNet.DropDownList Supplier_Industry;

        protected global::ExtAspNet.Label Keyword;

        protected global::ExtAspNet.DropDownList Staff_size;

        protected global::ExtAspNet.TextArea Company_Profile;

        protected global::ExtAspNet.Label Supplier_phoneNumber;

        protected global::ExtAspNet.Label Supplier_FaxNumber;

        protected global::ExtAspNet.Label Company_Website;

        protected global::ExtAspNet.Label Supplier_Email;

        protected global::ExtAspNet.DropDownList ddlSheng;

        protected global::ExtAspNet.DropDownList ddlShi;

        protected global::ExtAspNet.DropDownList ddlXian;

        protected global::ExtAspNet.NumberBox Zip_code;

        protected global::ExtAspNet.Label Company_Address;

        protected global::ExtAspNet.TextArea Supplier_Note;

        protected global::ExtAspNet.FormRow FormRow15;

        protected global::ExtAspNet.Label Created_Date;

        protected global::ExtAspNet.Label Modified_Date;

        protected global::ExtAspNet.FormRow FormRow16;

        protected global::ExtAspNet.Label Label4;

        protected global::ExtAspNet.FormRow FormRow17;

        protected global::ExtAspNet.Button btnSubmitForm1;
    }
}
