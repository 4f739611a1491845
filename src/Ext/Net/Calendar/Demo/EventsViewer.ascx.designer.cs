namespace Ext.Net.Calendar.Demo
{
    public partial class EventsViewer
    {
        protected global::Ext.Net.Window Window1;
        protected global::Ext.Net.DataView DataView1;
        protected global::Ext.Net.EventStore EventStore1;
    }
}
