namespace PelriBex.Project
{
    public partial class ProjectCompetitorsDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form2;
        protected global::ExtAspNet.FormRow FormRow1;
        protected global::ExtAspNet.Label ProjectCompetitors_CompanyName;
        protected global::ExtAspNet.FormRow FormRow2;
        protected global::ExtAspNet.Label ProjectCompetitors_Amount;
        protected global::ExtAspNet.FormRow FormRow3;
        protected global::ExtAspNet.DropDownList ProjectCompetitors_Competitiveness;
        protected global::ExtAspNet.FormRow FormRow4;
        protected global::ExtAspNet.TextArea ProjectCompetitors_Advantages;
        protected global::ExtAspNet.FormRow FormRow5;
        protected global::ExtAspNet.TextArea ProjectCompetitors_Inferior;
        protected global::ExtAspNet.FormRow FormRow6;
        protected global::ExtAspNet.TextArea ProjectCompetitors_Content;
        protected global::ExtAspNet.FormRow FormRow7;
        protected global::ExtAspNet.TextArea ProjectCompetitors_Strategy;
        protected global::ExtAspNet.FormRow FormRow8;
        protected global::ExtAspNet.TextArea ProjectCompetitors_Remarks;
        protected global::ExtAspNet.FormRow FormRow13;
        protected global::ExtAspNet.Label Created_Date;
        protected global::ExtAspNet.Label Modified_Date;
        protected global::ExtAspNet.FormRow FormRow9;
        protected global::ExtAspNet.Button black;
    }
}
