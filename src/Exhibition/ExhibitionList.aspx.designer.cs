namespace PelriBex.Exhibition
{
    public partial class ExhibitionList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::ExtAspNet.PageManager PageManager2;
        protected global::ExtAspNet.Panel Panel7;
        protected global::ExtAspNet.Form Form5;
        protected global::ExtAspNet.DropDownList ExHall_ID;
        protected global::ExtAspNet.TwinTriggerBox ttbSearch_Name;
        protected global::ExtAspNet.TwinTriggerBox ttbSearch_Keyword;
        protected global::ExtAspNet.Panel Panel2;
        protected global::ExtAspNet.Toolbar Toolbar2;
        protected global::ExtAspNet.Button btnExAdd;
        protected global::ExtAspNet.Grid Exhibition;
        protected global::ExtAspNet.Window Window1;
    }
}
