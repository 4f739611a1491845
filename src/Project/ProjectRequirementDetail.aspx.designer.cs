namespace PelriBex.Project
{
    public partial class ProjectRequirementDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Form Form2;
        protected global::ExtAspNet.FormRow FormRow1;
        protected global::ExtAspNet.TextBox ProjectRequirement_Name;
        protected global::ExtAspNet.FormRow FormRow2;
        protected global::ExtAspNet.ContentPanel ContentPanel1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;
        protected global::ExtAspNet.FormRow FormRow3;
        protected global::ExtAspNet.ContentPanel ContentPanel2;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div2;
        protected global::ExtAspNet.FormRow FormRow4;
        protected global::ExtAspNet.ContentPanel ContentPanel3;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div3;
        protected global::ExtAspNet.FormRow FormRow5;
        protected global::ExtAspNet.ContentPanel ContentPanel4;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div4;
        protected global::ExtAspNet.FormRow FormRow6;
        protected global::ExtAspNet.ContentPanel ContentPanel5;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div5;
        protected global::ExtAspNet.FormRow FormRow7;
        protected global::ExtAspNet.ContentPanel ContentPanel6;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div6;
        protected global::ExtAspNet.FormRow FormRow8;
        protected global::ExtAspNet.ContentPanel ContentPanel7;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div7;
        protected global::ExtAspNet.FormRow FormRow9;
        protected global::ExtAspNet.ContentPanel ContentPanel8;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div8;
        protected global::ExtAspNet.FormRow FormRow10;
        protected global::ExtAspNet.ContentPanel ContentPanel9;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div9;
        protected global::ExtAspNet.FormRow FormRow11;
        protected global::ExtAspNet.ContentPanel ContentPanel10;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.Label download;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink2;
        protected global::ExtAspNet.FormRow FormRow12;
        protected global::ExtAspNet.TextArea ProjectDetails_Note;
        protected global::ExtAspNet.FormRow FormRow13;
        protected global::ExtAspNet.ContentPanel ContentPanel11;
        protected global::System.Web.UI.WebControls.Label Created_Date;
        protected global::System.Web.UI.WebControls.Label Modified_Date;
        protected global::ExtAspNet.FormRow FormRow14;
        protected global::ExtAspNet.Button back;
    }
}
