namespace PelriBex.Project
{
    public partial class ProjectQuotationEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form2;

        protected global::ExtAspNet.PageManager PageManager1;

        protected global::ExtAspNet.Form Form1;

        protected global::ExtAspNet.TextBox Quote_Title;

        protected global::ExtAspNet.TextBox Quote_Code;

        protected global::ExtAspNet.TextBox Created_By;

        protected global::ExtAspNet.DropDownList Contact_Code;

        protected global::ExtAspNet.TextBox Quote_Amount;

        protected global::ExtAspNet.RadioButtonList Quote_toOrder;

        protected global::ExtAspNet.TextArea Quote_Note;

        protected global::ExtAspNet.ContentPanel ContentPanel1;

        protected global::FarPoint.Web.Spread.FpSpread FpSpread1;

        protected global::ExtAspNet.Panel Panel1;

        protected global::ExtAspNet.Button btnSubmitForm1;

        protected global::ExtAspNet.Button btnSubmitForm2;
    }
}
