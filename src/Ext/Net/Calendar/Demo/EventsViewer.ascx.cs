/*
 * Appends the given events to EventStore1 and renders Window1 to display them.
 */
using System.Collections.Generic;
namespace Ext.Net.Calendar.Demo
{
    public partial class EventsViewer : System.Web.UI.UserControl
    {
        public void Render(List<Event> events)
        {
            EventStore1.Events.AddRange(events);
            Window1.Render();
        }
    }
}
