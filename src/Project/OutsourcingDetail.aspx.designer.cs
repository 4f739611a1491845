namespace PelriBex.Project
{
    public partial class OutsourcingDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form2;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form1;
        protected global::ExtAspNet.Label Outsourcing_Name;
        protected global::ExtAspNet.Label Outsourcing_Number;
        protected global::ExtAspNet.Label User_LoginName;
        protected global::ExtAspNet.Label Label1;
        protected global::ExtAspNet.DropDownList DropDownList1;
        protected global::ExtAspNet.Label Delivery_Address;
        protected global::ExtAspNet.DropDownList Outsourcing_Status;
        protected global::ExtAspNet.Label Delivery_Mail;
        protected global::ExtAspNet.Label Delivery_Date;
        protected global::ExtAspNet.TextArea Outsourcing_Note;
        protected global::ExtAspNet.ContentPanel ContentPanel1;
        protected global::FarPoint.Web.Spread.FpSpread FpSpread1;
        protected global::ExtAspNet.Panel Panel1;
        protected global::ExtAspNet.Button btnSubmitForm2;
    }
}
