namespace PelriBex.Customer
{
    public partial class CustomerEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form2;
        protected global::ExtAspNet.Label Customer_Code;
        protected global::ExtAspNet.TextBox Charged;
        protected global::ExtAspNet.TextBox Customer_Name;
        protected global::ExtAspNet.TextBox Customer_ShortName;
        protected global::ExtAspNet.DropDownList Customer_Category;
        protected global::ExtAspNet.DropDownList Customers_Valuation;
        protected global::ExtAspNet.DropDownList Customer_Credit;
        protected global::ExtAspNet.DropDownList Customers_Source;
        protected global::ExtAspNet.DropDownList Customers_Industry;
        protected global::ExtAspNet.TextBox Keyword;
        protected global::ExtAspNet.DropDownList Staff_size;
        protected global::ExtAspNet.TextArea Customer_Profile;
        protected global::ExtAspNet.TextBox Customer_phoneNumber;
        protected global::ExtAspNet.TextBox Customer_FaxNumber;
        protected global::ExtAspNet.TextBox Company_Website;
        protected global::ExtAspNet.TextBox Customers_Email;
        protected global::ExtAspNet.TextBox Zip_code;
        protected global::ExtAspNet.TextBox Customer_Address;
        protected global::ExtAspNet.TextArea Customer_Note;
        protected global::ExtAspNet.Button Save;
    }
}
