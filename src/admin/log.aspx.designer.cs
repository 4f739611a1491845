namespace PelriBex.admin
{
    public partial class log
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager1;
        protected global::ExtAspNet.Panel Panel1;
        protected global::ExtAspNet.Form Form2;
        protected global::ExtAspNet.FormRow FormRow1;
        protected global::ExtAspNet.TwinTriggerBox ttbSearchMessage;
        protected global::ExtAspNet.Grid Grid1;
    }
}
