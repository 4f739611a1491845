namespace PelriBex.Project {
    
    
    public partial class ProjectComplainEdit {
        
        /// <summary>
        /// form1 control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// PageManager1 control.
        /// </summary>
        protected global::ExtAspNet.PageManager PageManager1;
        
        /// <summary>
        /// Form2 control.
        /// </summary>
        protected global::ExtAspNet.Form Form2;
        
        /// <summary>
        /// FormRow1 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow1;
        
        /// <summary>
        /// txtComplainName control.
        /// </summary>
        protected global::ExtAspNet.TextBox txtComplainName;
        
        /// <summary>
        /// FormRow2 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow2;
        
        /// <summary>
        /// txtLoginname control.
        /// </summary>
        protected global::ExtAspNet.DropDownList txtLoginname;
        
        /// <summary>
        /// DropDownList2 control.
        /// </summary>
        protected global::ExtAspNet.DropDownList DropDownList2;
        
        /// <summary>
        /// FormRow3 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow3;
        
        /// <summary>
        /// txtComplainDetails control.
        /// </summary>
        protected global::ExtAspNet.TextArea txtComplainDetails;
        
        /// <summary>
        /// FormRow4 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow4;
        
        /// <summary>
        /// txtComplainDate control.
        /// </summary>
        protected global::ExtAspNet.DatePicker txtComplainDate;
        
        /// <summary>
        /// dpdComplainTime control.
        /// </summary>
        protected global::ExtAspNet.DropDownList dpdComplainTime;
        
        /// <summary>
        /// FormRow5 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow5;
        
        /// <summary>
        /// dpdCustomerUserCode control.
        /// </summary>
        protected global::ExtAspNet.DropDownList dpdCustomerUserCode;
        
        /// <summary>
        /// FormRow6 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow6;
        
        /// <summary>
        /// Rbtnlevel control.
        /// </summary>
        protected global::ExtAspNet.RadioButtonList Rbtnlevel;
        
        /// <summary>
        /// FormRow7 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow7;
        
        /// <summary>
        /// txtSolveDetails control.
        /// </summary>
        protected global::ExtAspNet.TextArea txtSolveDetails;
        
        /// <summary>
        /// FormRow8 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow8;
        
        /// <summary>
        /// rbtComplainStatus control.
        /// </summary>
        protected global::ExtAspNet.RadioButtonList rbtComplainStatus;
        
        /// <summary>
        /// FormRow9 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow9;
        
        /// <summary>
        /// dpdSolvePeriod control.
        /// </summary>
        protected global::ExtAspNet.DropDownList dpdSolvePeriod;
        
        /// <summary>
        /// FormRow10 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow10;
        
        /// <summary>
        /// txtCustomerReply control.
        /// </summary>
        protected global::ExtAspNet.TextBox txtCustomerReply;
        
        /// <summary>
        /// txtDoubleCheck control.
        /// </summary>
        protected global::ExtAspNet.TextBox txtDoubleCheck;
        
        /// <summary>
        /// FormRow11 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow11;
        
        /// <summary>
        /// txtNote control.
        /// </summary>
        protected global::ExtAspNet.TextArea txtNote;
        
        /// <summary>
        /// FormRow12 control.
        /// </summary>
        protected global::ExtAspNet.FormRow FormRow12;
        
        /// <summary>
        /// btnsave control.
        /// </summary>
        protected global::ExtAspNet.Button btnsave;
    }
}
