namespace PelriBex.Announcement
{
    public partial class AnnouncementDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ExtAspNet.PageManager PageManager1;

        protected global::ExtAspNet.Panel Panel;

        protected global::ExtAspNet.Form Form2;

        protected global::ExtAspNet.FormRow FormRow1;

        protected global::ExtAspNet.TextBox Announcement_Title;

        protected global::ExtAspNet.FormRow FormRow2;

        protected global::ExtAspNet.TextArea Announcement_Content;

        protected global::ExtAspNet.FormRow FormRow3;

        protected global::ExtAspNet.DropDownList Public;

        protected global::ExtAspNet.FormRow FormRow4;

        protected global::ExtAspNet.ContentPanel Panl;

        protected global::System.Web.UI.WebControls.ListBox lstPreContractUsers;

        protected global::ExtAspNet.FormRow FormRow5;

        protected global::ExtAspNet.Label Announcement_CreateDate;
    }
}
