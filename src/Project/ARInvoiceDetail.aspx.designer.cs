namespace PelriBex.Project
{
    public partial class ARInvoiceDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form2;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form1;
        protected global::ExtAspNet.DropDownList Contract_ID;
        protected global::ExtAspNet.Label ARInvoice_Content;
        protected global::ExtAspNet.DropDownList ARInvoice_Class;
        protected global::ExtAspNet.Label ARInvoice_Amount;
        protected global::ExtAspNet.Label ARInvoice_InvoiceNo;
        protected global::ExtAspNet.Label ARInvoice_Date;
        protected global::ExtAspNet.DropDownList ARInvoice_Number;
        protected global::ExtAspNet.Label User_LoginName;
        protected global::ExtAspNet.Label ARInvoice_PayOrNot;
        protected global::ExtAspNet.Label ARInvoice_Note;
        protected global::ExtAspNet.Label Created_By;
        protected global::ExtAspNet.Label Modified_By;
        protected global::ExtAspNet.Label Created_Date;
        protected global::ExtAspNet.Label Modified_Date;
        protected global::ExtAspNet.Button lbtnModfiy;
    }
}
