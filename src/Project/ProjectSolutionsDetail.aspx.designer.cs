namespace PelriBex.Project
{
    public partial class ProjectSolutionsDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form2;
        protected global::ExtAspNet.Label ProjectSolutions_Name;
        protected global::ExtAspNet.TextArea ProjectSolutions_Content;
        protected global::ExtAspNet.TextArea ProjectSolutions_Feedback;
        protected global::ExtAspNet.FormRow FormRow11;
        protected global::ExtAspNet.ContentPanel ContentPanel10;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.Label ProjectSolutions_FileName;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        protected global::ExtAspNet.FormRow FormRow13;
        protected global::ExtAspNet.ContentPanel ContentPanel11;
        protected global::System.Web.UI.WebControls.Label Created_Date;
        protected global::System.Web.UI.WebControls.Label Modified_Date;
        protected global::ExtAspNet.Panel Panel1;
        protected global::ExtAspNet.Button Button1;
    }
}
