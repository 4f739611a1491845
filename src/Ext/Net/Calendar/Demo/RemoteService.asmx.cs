/*
 * An ASMX service that client script can call, because of the ScriptService attribute. GetEvents
 * returns the whole Data.Events collection and never reads the start or end arguments. SaveAll
 * loads the EventsViewer user control and passes it the posted events to render.
 */
using System.Web;
using System.Web.Services;
using System.Collections.Generic;
using System;

namespace Ext.Net.Calendar.Demo
{
    [WebService(Namespace = "http://tempuri.org/")]
    [System.ComponentModel.ToolboxItem(false)]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class RemoteService : WebService
    {
        [WebMethod]
        public EventCollection GetEvents(DateTime? start, DateTime? end)
        {
            return Data.Events;
        }

        [WebMethod]
        public void SaveAll(List<Event> events)
        {
            EventsViewer viewer = (EventsViewer)UserControlRenderer.LoadControl("~/Ext/Net/Calendar/Demo/EventsViewer.ascx");
            viewer.Render(events);
        }
    }
}
