/*
 * Code-behind for a calendar page. Page_Init gives CalendarPanel1 a new event store and hooks its
 * submit handler. On a full (non-Ajax) load, Page_Load fills that store from the demo event
 * collection. Submitted events and SaveAll are both rendered through an EventsViewer user control,
 * and ShowMsg is exposed to client script under the CompanyX namespace to show a notification.
 */
namespace PelriBex.Calendar
{
    using Ext.Net;
    using ElneraComponent.DataAccess;
    using ElneraComponent.Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.UI.HtmlControls;

    public partial class Calendar : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Ajax callbacks skip this block, so the store is filled only on full page requests.
            if (!X.IsAjaxRequest)
            {
                CalendarDA calendarDA = new CalendarDA();
                IList<EPMS_Calendar> calendars = calendarDA.GetCalendar().ToList();
                this.CalendarPanel1.EventStore.Events.AddRange(Ext.Net.Calendar.Demo.Data.Events);
            }
        }

        /// <summary>
        /// Init runs before Load, so the store exists and its SubmitData handler is attached before
        /// Page_Load adds events to it.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            this.CalendarPanel1.EventStore = new EventStore { ID = "EventStore1" };
            this.CalendarPanel1.EventStore.SubmitData += new Store.AjaxSubmitDataEventHandler(this.EventStore_SubmitData);
        }

        public void EventStore_SubmitData(object sender, StoreSubmitDataEventArgs e)
        {
            // The posted records are turned back into Event objects before rendering.
            List<Event> events = e.Object<Event>();
            Ext.Net.Calendar.Demo.EventsViewer viewer = (Ext.Net.Calendar.Demo.EventsViewer)this.Page.LoadControl("~/Ext/Net/Calendar/Demo/EventsViewer.ascx");
            viewer.Render(events);
        }

        /// <summary>
        /// Both bounds are ignored, so the whole collection is returned whatever range is asked
        /// for.
        /// </summary>
        public EventCollection GetEvents(DateTime? start, DateTime? end)
        {
            return Ext.Net.Calendar.Demo.Data.Events;
        }

        public void SaveAll(List<Event> events)
        {
            Ext.Net.Calendar.Demo.EventsViewer viewer = (Ext.Net.Calendar.Demo.EventsViewer)UserControlRenderer.LoadControl("~/Ext/Net/Calendar/Demo/EventsViewer.ascx");
            viewer.Render(events);
        }

        [DirectMethod(Namespace = "CompanyX")]
        public void ShowMsg(string msg)
        {
            X.Msg.Notify("Message", msg).Show();
        }
    }
}
