namespace PelriBex.Supplier
{
    public partial class SupplierContanctEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ExtAspNet.PageManager PageManager1;

        protected global::ExtAspNet.Form Form2;

        protected global::ExtAspNet.FormRow FormRow1;

        protected global::ExtAspNet.Label Label1;

        protected global::ExtAspNet.FormRow FormRow2;

        protected global::ExtAspNet.TextBox Supplier_Code;

        protected global::ExtAspNet.FormRow FormRow3;

        protected global::ExtAspNet.TextBox SupplierContact_Name;

        protected global::ExtAspNet.RadioButtonList SupplierContact_Sex;

        protected global::ExtAspNet.FormRow FormRow4;

        protected global::ExtAspNet.DropDownList SupplierContact_Classify;

        protected global::ExtAspNet.TextBox SupplierContact_Charged;

        protected global::ExtAspNet.FormRow FormRow5;

        protected global::ExtAspNet.Label Label2;

        protected global::ExtAspNet.FormRow FormRow6;

        protected global::ExtAspNet.TextBox SupplierContact_Appellation;

        protected global::ExtAspNet.RadioButtonList SupplierContact_Category;

        protected global::ExtAspNet.FormRow FormRow7;

        protected global::ExtAspNet.TextBox SupplierContact_department;

        protected global::ExtAspNet.TextBox SupplierContact_Job;

        protected global::ExtAspNet.FormRow FormRow15;

        protected global::ExtAspNet.Label Label3;

        protected global::ExtAspNet.FormRow FormRow8;

        protected global::ExtAspNet.TextBox SupplierContact_CallNumber;

        protected global::ExtAspNet.TextBox SupplierContact_Email;

        protected global::ExtAspNet.FormRow FormRow9;

        protected global::ExtAspNet.TextBox SupplierContact_Telephone;

        protected global::ExtAspNet.TextBox SupplierContact_MSN;

        protected global::ExtAspNet.FormRow FormRow10;

        protected global::ExtAspNet.TextBox SupplierContact_FamilyPhoneCall;

        protected global::ExtAspNet.TextBox SupplierContact_QQ;

        protected global::ExtAspNet.FormRow FormRow11;

        protected global::ExtAspNet.TextBox SupplierContact_FaxNumber;

        protected global::ExtAspNet.TextBox SupplierContact_Skype;

        protected global::ExtAspNet.FormRow FormRow12;

        protected global::ExtAspNet.TextBox Zip_code;

        protected global::ExtAspNet.TextBox SupplierContact_WangWang;

        protected global::ExtAspNet.FormRow FormRow13;

        protected global::ExtAspNet.TextBox SupplierContact_Address;

        protected global::ExtAspNet.FormRow FormRow14;

        protected global::ExtAspNet.TextArea SupplierContact_Note;

        protected global::ExtAspNet.FormRow FormRow16;

        protected global::ExtAspNet.Button Save;
    }
}
