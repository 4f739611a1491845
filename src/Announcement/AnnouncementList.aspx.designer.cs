namespace PelriBex.Announcement
{
    public partial class AnnouncementList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ExtAspNet.PageManager PageManager1;

        protected global::ExtAspNet.Button btnAdd;

        protected global::ExtAspNet.Grid Grid1;

        protected global::ExtAspNet.Window Window1;
    }
}
