namespace PelriBex.Project
{
    public partial class ProjectComplainDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form2;
        protected global::ExtAspNet.FormRow FormRow1;
        protected global::ExtAspNet.TextBox txtComplainName;
        protected global::ExtAspNet.FormRow FormRow2;
        protected global::ExtAspNet.DropDownList txtLoginname;
        protected global::ExtAspNet.DropDownList DropDownList2;
        protected global::ExtAspNet.FormRow FormRow3;
        protected global::ExtAspNet.TextArea txtComplainDetails;
        protected global::ExtAspNet.FormRow FormRow4;
        protected global::ExtAspNet.DatePicker txtComplainDate;
        protected global::ExtAspNet.DropDownList dpdComplainTime;
        protected global::ExtAspNet.FormRow FormRow5;
        protected global::ExtAspNet.DropDownList dpdCustomerUserCode;
        protected global::ExtAspNet.FormRow FormRow6;
        protected global::ExtAspNet.RadioButtonList Rbtnlevel;
        protected global::ExtAspNet.FormRow FormRow7;
        protected global::ExtAspNet.TextArea txtSolveDetails;
        protected global::ExtAspNet.FormRow FormRow8;
        protected global::ExtAspNet.RadioButtonList rbtComplainStatus;
        protected global::ExtAspNet.FormRow FormRow9;
        protected global::ExtAspNet.DropDownList dpdSolvePeriod;
        protected global::ExtAspNet.FormRow FormRow10;
        protected global::ExtAspNet.TextBox txtCustomerReply;
        protected global::ExtAspNet.TextBox txtDoubleCheck;
        protected global::ExtAspNet.FormRow FormRow11;
        protected global::ExtAspNet.TextArea txtNote;
        protected global::ExtAspNet.FormRow FormRow12;
        protected global::ExtAspNet.Button btnsave;
    }
}
