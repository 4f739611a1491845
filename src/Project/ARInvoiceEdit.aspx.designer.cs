namespace PelriBex.Project {
    
    
    public partial class ARInvoiceEdit {
        
        /// <summary>
        /// form2 control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form2;
        
        /// <summary>
        /// PageManager1 control.
        /// </summary>
        protected global::ExtAspNet.PageManager PageManager1;
        
        /// <summary>
        /// Form1 control.
        /// </summary>
        protected global::ExtAspNet.Form Form1;
        
        /// <summary>
        /// Contract_ID control.
        /// </summary>
        protected global::ExtAspNet.DropDownList Contract_ID;
        
        /// <summary>
        /// ARInvoice_Content control.
        /// </summary>
        protected global::ExtAspNet.TextBox ARInvoice_Content;
        
        /// <summary>
        /// ARInvoice_Class control.
        /// </summary>
        protected global::ExtAspNet.DropDownList ARInvoice_Class;
        
        /// <summary>
        /// ARInvoice_Amount control.
        /// </summary>
        protected global::ExtAspNet.NumberBox ARInvoice_Amount;
        
        /// <summary>
        /// ARInvoice_InvoiceNo control.
        /// </summary>
        protected global::ExtAspNet.TextBox ARInvoice_InvoiceNo;
        
        /// <summary>
        /// Created_Date control.
        /// </summary>
        protected global::ExtAspNet.DatePicker Created_Date;
        
        /// <summary>
        /// ARInvoice_Number control.
        /// </summary>
        protected global::ExtAspNet.DropDownList ARInvoice_Number;
        
        /// <summary>
        /// User_LoginName control.
        /// </summary>
        protected global::ExtAspNet.DropDownList User_LoginName;
        
        /// <summary>
        /// ARInvoice_PayOrNot control.
        /// </summary>
        protected global::ExtAspNet.DropDownList ARInvoice_PayOrNot;
        
        /// <summary>
        /// ARInvoice_Note control.
        /// </summary>
        protected global::ExtAspNet.TextArea ARInvoice_Note;
        
        /// <summary>
        /// btnSave control.
        /// </summary>
        protected global::ExtAspNet.Button btnSave;
        
        /// <summary>
        /// Label2 control.
        /// </summary>
        protected global::ExtAspNet.Label Label2;
        
        /// <summary>
        /// Label1 control.
        /// </summary>
        protected global::ExtAspNet.Label Label1;
        
        /// <summary>
        /// Label3 control.
        /// </summary>
        protected global::ExtAspNet.Label Label3;
    }
}
