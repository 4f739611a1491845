namespace PelriBex.Customer
{
    public partial class XUserSelect
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Panel Panel1;
        protected global::ExtAspNet.Form Form5;
        protected global::ExtAspNet.DropDownList DeptId;
        protected global::ExtAspNet.TwinTriggerBox ttbSearch_Keyword;
        protected global::ExtAspNet.ContentPanel ContentPanel3;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::ExtAspNet.Grid Grid1;
        protected global::ExtAspNet.Button New1;
    }
}
