// Stand-in for the Ext.Net control library, written for this project from the calls of
// src/Calendar/Calendar.aspx.cs and src/Ext/Net/Calendar/Demo/*.cs: Store with its SubmitData
// event, EventStore holding calendar events, Event and EventCollection. A store renders a hidden
// field "{UniqueID}_data"; when a postback carries a JSON array in it, SubmitData is raised and
// StoreSubmitDataEventArgs.Object<T>() gives the posted records as a List<T>.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Script.Serialization;
using System.Web.UI;

namespace Ext.Net
{
    public class Store : Control, IPostBackDataHandler
    {
        public delegate void AjaxSubmitDataEventHandler(object sender, StoreSubmitDataEventArgs e);

        private string submitted;

        public event AjaxSubmitDataEventHandler SubmitData;

        /// <summary>Name of the hidden form field whose JSON content is submitted: "{UniqueID}_data".</summary>
        public string DataFieldName { get { return UniqueID + "_data"; } }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null) Page.RegisterRequiresPostBack(this);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, DataFieldName);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_data");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }

        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            submitted = postCollection[DataFieldName];
            return !string.IsNullOrEmpty(submitted) && submitted.Trim().Length > 0;
        }

        public void RaisePostDataChangedEvent()
        {
            OnSubmitData(new StoreSubmitDataEventArgs(submitted));
        }

        protected virtual void OnSubmitData(StoreSubmitDataEventArgs e)
        {
            AjaxSubmitDataEventHandler handler = SubmitData;
            if (handler != null) handler(this, e);
        }
    }

    public class StoreSubmitDataEventArgs : EventArgs
    {
        public StoreSubmitDataEventArgs(string json) { Json = json; }

        /// <summary>The submitted text: a JSON array of records (a single object counts as one record).</summary>
        public string Json { get; private set; }

        public List<T> Object<T>()
        {
            object parsed = new JavaScriptSerializer().DeserializeObject(Json);
            object[] items = parsed as object[] ?? new object[] { parsed };
            List<T> list = new List<T>(items.Length);
            foreach (object item in items) list.Add((T)JsonConvert.To(item, typeof(T)));
            return list;
        }
    }

    /// <summary>The store of a CalendarPanel: its Events are what the panel and DataViews show.</summary>
    public class EventStore : Store
    {
        private readonly EventCollection events = new EventCollection();
        public new EventCollection Events { get { return events; } }
    }

    /// <summary>A calendar event, with the fields of an Ext calendar event record.</summary>
    public class Event
    {
        public int? EventId { get; set; }
        public int? CalendarId { get; set; }
        public string Title { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool? IsAllDay { get; set; }
        public string Notes { get; set; }
        public string Location { get; set; }
        public string Url { get; set; }
        public string Reminder { get; set; }
        public bool? IsNew { get; set; }
    }

    public class EventCollection : List<Event>
    {
        public EventCollection() { }
        public EventCollection(IEnumerable<Event> events) : base(events) { }

        /// <summary>Writes the events as a table of title, start, end and location, sorted by start.</summary>
        internal static void RenderTable(HtmlTextWriter writer, IEnumerable<Event> events, string cssClass)
        {
            List<Event> sorted = new List<Event>(events);
            sorted.Sort((a, b) => Nullable.Compare(a.StartDate, b.StartDate));
            writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
            writer.AddAttribute(HtmlTextWriterAttribute.Border, "1");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "3");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (string h in new[] { "Title", "Start", "End", "Location" })
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                writer.Write(h);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            if (sorted.Count == 0)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "4");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.Write("No events");
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
            foreach (Event ev in sorted)
            {
                bool allDay = ev.IsAllDay == true;
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                Cell(writer, ev.Title);
                Cell(writer, FormatDate(ev.StartDate, allDay));
                Cell(writer, FormatDate(ev.EndDate, allDay));
                Cell(writer, ev.Location);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        private static string FormatDate(DateTime? d, bool allDay)
        {
            if (d == null) return "";
            return d.Value.ToString(allDay ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
        }

        private static void Cell(HtmlTextWriter writer, string text)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.WriteEncodedText(text ?? "");
            writer.RenderEndTag();
        }
    }
}
