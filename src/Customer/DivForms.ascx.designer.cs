namespace PelriBex.Customer
{
    public partial class DivForms
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Divshow;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl main;
    }
}
