namespace PelriBex.Approve
{
    public partial class UserSelect
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ExtAspNet.Grid Grid1;
    }
}
