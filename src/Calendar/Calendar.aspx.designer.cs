namespace PelriBex.Calendar
{
    public partial class Calendar
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::Ext.Net.ResourcePlaceHolder ResourcePlaceHolder1;
        protected global::Ext.Net.ResourcePlaceHolder ResourcePlaceHolder2;
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        protected global::Ext.Net.ResourceManager ResourceManager1;
        protected global::Ext.Net.Viewport Viewport1;
        protected global::Ext.Net.Panel Panel1;
        protected global::Ext.Net.Panel Panel2;
        protected global::Ext.Net.Panel Panel3;
        protected global::Ext.Net.DatePicker DatePicker1;
        protected global::Ext.Net.Toolbar Toolbar1;
        protected global::Ext.Net.Button Button1;
        protected global::Ext.Net.CalendarPanel CalendarPanel1;
        protected global::Ext.Net.EventEditWindow EventEditWindow1;
    }
}
