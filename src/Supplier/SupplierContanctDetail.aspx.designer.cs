namespace PelriBex.Supplier
{
    public partial class SupplierContanctDetail
    {
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form2;
        protected global::ExtAspNet.FormRow FormRow1;
        protected global::ExtAspNet.Label Label1;
        protected global::ExtAspNet.FormRow FormRow2;
        protected global::ExtAspNet.Label Supplier_Code;
        protected global::ExtAspNet.FormRow FormRow3;
        protected global::ExtAspNet.Label SupplierContact_Name;
        protected global::ExtAspNet.RadioButtonList SupplierContact_Sex;
        protected global::ExtAspNet.FormRow FormRow4;
        protected global::ExtAspNet.DropDownList SupplierContact_Classify;
        protected global::ExtAspNet.Label SupplierContact_Charged;
        protected global::ExtAspNet.FormRow FormRow5;
        protected global::ExtAspNet.Label Label2;
        protected global::ExtAspNet.FormRow FormRow6;
        protected global::ExtAspNet.Label SupplierContact_Appellation;
        protected global::ExtAspNet.RadioButtonList SupplierContact_Category;
        protected global::ExtAspNet.FormRow FormRow7;
        protected global::ExtAspNet.Label SupplierContact_department;
        protected global::ExtAspNet.Label SupplierContact_Job;
        protected global::ExtAspNet.FormRow FormRow15;
        protected global::ExtAspNet.Label Label3;
        protected global::ExtAspNet.FormRow FormRow8;
        protected global::ExtAspNet.Label SupplierContact_CallNumber;
        protected global::ExtAspNet.Label SupplierContact_Email;
        protected global::ExtAspNet.FormRow FormRow9;
        protected global::ExtAspNet.Label SupplierContact_Telephone;
        protected global::ExtAspNet.Label SupplierContact_MSN;
        protected global::ExtAspNet.FormRow FormRow10;
        protected global::ExtAspNet.Label SupplierContact_FamilyPhoneCall;
        protected global::ExtAspNet.Label SupplierContact_QQ;
        protected global::ExtAspNet.FormRow FormRow11;
        protected global::ExtAspNet.Label SupplierContact_FaxNumber;
        protected global::ExtAspNet.Label SupplierContact_Skype;
        protected global::ExtAspNet.FormRow FormRow12;
        protected global::ExtAspNet.Label Zip_code;
        protected global::ExtAspNet.Label SupplierContact_WangWang;
        protected global::ExtAspNet.FormRow FormRow13;
        protected global::ExtAspNet.Label SupplierContact_Address;
        protected global::ExtAspNet.FormRow FormRow14;
        protected global::ExtAspNet.TextArea SupplierContact_Note;
        protected global::ExtAspNet.FormRow FormRow16;
        protected global::ExtAspNet.Button blank;
    }
}
