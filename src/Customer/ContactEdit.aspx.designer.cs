namespace PelriBex.Customer
{
    public partial class ContactEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form2;
        protected global::ExtAspNet.FormRow FormRow1;
        protected global::ExtAspNet.Label Label1;
        protected global::ExtAspNet.FormRow FormRow2;
        protected global::ExtAspNet.TextBox Customer_Code;
        protected global::ExtAspNet.FormRow FormRow3;
        protected global::ExtAspNet.TextBox Contact_Name;
        protected global::ExtAspNet.RadioButtonList Contact_Sex;
        protected global::ExtAspNet.FormRow FormRow4;
        protected global::ExtAspNet.DropDownList Contact_Classify;
        protected global::ExtAspNet.TextBox Contact_Charged;
        protected global::ExtAspNet.FormRow FormRow5;
        protected global::ExtAspNet.Label Label2;
        protected global::ExtAspNet.FormRow FormRow6;
        protected global::ExtAspNet.TextBox Contact_Appellation;
        protected global::ExtAspNet.RadioButtonList Contact_Category;
        protected global::ExtAspNet.FormRow FormRow7;
        protected global::ExtAspNet.TextBox Contact_department;
        protected global::ExtAspNet.TextBox Contact_Job;
        protected global::ExtAspNet.FormRow FormRow15;
        protected global::ExtAspNet.Label Label3;
        protected global::ExtAspNet.FormRow FormRow8;
        protected global::ExtAspNet.TextBox Contact_CallNumber;
        protected global::ExtAspNet.TextBox Contact_Email;
        protected global::ExtAspNet.FormRow FormRow9;
        protected global::ExtAspNet.TextBox Contact_Telephone;
        protected global::ExtAspNet.TextBox Contact_MSN;
        protected global::ExtAspNet.FormRow FormRow10;
        protected global::ExtAspNet.TextBox Contact_FamilyPhoneCall;
        protected global::ExtAspNet.TextBox Contact_QQ;
        protected global::ExtAspNet.FormRow FormRow11;
        protected global::ExtAspNet.TextBox Contact_FaxNumber;
        protected global::ExtAspNet.TextBox Contact_Skype;
        protected global::ExtAspNet.FormRow FormRow12;
        protected global::ExtAspNet.TextBox Zip_code;
        protected global::ExtAspNet.TextBox Contact_WangWang;
        protected global::ExtAspNet.FormRow FormRow13;
        protected global::ExtAspNet.TextBox Contact_Address;
        protected global::ExtAspNet.FormRow FormRow14;
        protected global::ExtAspNet.TextArea Contact_Note;
        protected global::ExtAspNet.FormRow FormRow16;
        protected global::ExtAspNet.Button Save;
    }
}
