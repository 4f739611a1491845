namespace PelriBex.Project
{
    public partial class OutsourcingEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form2;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form1;
        protected global::ExtAspNet.TextBox Outsourcing_Name;
        protected global::ExtAspNet.TextBox Outsourcing_Number;
        protected global::ExtAspNet.DropDownList Supplier_ID;
        protected global::ExtAspNet.TwinTriggerBox ttbSearch_Supplier;
        protected global::ExtAspNet.DropDownList DropDownList1;
        protected global::ExtAspNet.TextBox Delivery_Address;
        protected global::ExtAspNet.DropDownList Outsourcing_Status;
        protected global::ExtAspNet.TextBox Delivery_Mail;
        protected global::ExtAspNet.DatePicker Delivery_Date;
        protected global::ExtAspNet.TextArea Outsourcing_Note;
        protected global::ExtAspNet.ContentPanel ContentPanel1;
        protected global::FarPoint.Web.Spread.FpSpread FpSpread1;
        protected global::ExtAspNet.Panel Panel1;
        protected global::ExtAspNet.Button btnSubmitForm1;
        protected global::ExtAspNet.Button btnSubmitForm2;
    }
}
