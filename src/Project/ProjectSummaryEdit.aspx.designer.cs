namespace PelriBex.Project
{
    public partial class ProjectSummaryEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ExtAspNet.PageManager PageManager1;

        protected global::ExtAspNet.Form Form2;

        protected global::ExtAspNet.FormRow FormRow1;

        protected global::ExtAspNet.TextBox txtSumaryName;

        protected global::ExtAspNet.FormRow FormRow2;

        protected global::ExtAspNet.DropDownList ddlCustomerCredit;

        protected global::ExtAspNet.DropDownList ddlCustomerCorp;

        protected global::ExtAspNet.FormRow FormRow3;

        protected global::ExtAspNet.TextArea txtCustomerDetails;

        protected global::ExtAspNet.FormRow FormRow4;

        protected global::ExtAspNet.DropDownList ddlDesign;

        protected global::ExtAspNet.DropDownList ddlWork;

        protected global::ExtAspNet.FormRow FormRow5;

        protected global::ExtAspNet.TextArea taService;

        protected global::ExtAspNet.FormRow FormRow6;

        protected global::ExtAspNet.DropDownList ddlProduct;

        protected global::ExtAspNet.DropDownList ddlLogistic;

        protected global::ExtAspNet.FormRow FormRow7;

        protected global::ExtAspNet.TextArea taOutsourcing;

        protected global::ExtAspNet.FormRow FormRow8;

        protected global::ExtAspNet.TextArea taSummary;

        protected global::ExtAspNet.FormRow FormRow12;

        protected global::ExtAspNet.Button btnsave;
    }
}
