namespace PelriBex.Maintain
{
    public partial class AnnouncementEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Panel Panel;
        protected global::ExtAspNet.Button Save;
        protected global::ExtAspNet.TextBox Announcement_Title;
        protected global::ExtAspNet.TextArea Announcement_Content;
        protected global::ExtAspNet.DropDownList Public;
        protected global::ExtAspNet.TwinTriggerBox Name;
        protected global::ExtAspNet.Grid List;
        protected global::ExtAspNet.ContentPanel Panl;
        protected global::ExtAspNet.Button Delete;
        protected global::System.Web.UI.WebControls.ListBox lstPreContractUsers;
        protected global::ExtAspNet.Label Announcement_CreateDate;
    }
}
