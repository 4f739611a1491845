// Stand-in for the Ext.Net control library, written for this project from the controls that the
// calendar page and the EventsViewer user control declare: containers (Viewport, Panel, Toolbar,
// Window) that render their children inside plain <div>s, Button, DatePicker, DataView,
// CalendarPanel (a table of its store's events) and EventEditWindow (a small form that submits a
// new event to the store). Children go straight inside the container tags (no <Items> wrapper).
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Ext.Net
{
    [ParseChildren(false), PersistChildren(true)]
    public abstract class ContainerBase : WebControl
    {
        protected ContainerBase() : base(HtmlTextWriterTag.Div) { }

        public string Title
        {
            get { return (string)ViewState["Title"] ?? ""; }
            set { ViewState["Title"] = value; }
        }

        public bool Hidden
        {
            get { return ViewState["Hidden"] is bool && (bool)ViewState["Hidden"]; }
            set { ViewState["Hidden"] = value; }
        }

        protected virtual string DefaultCssClass { get { return "x-panel"; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (string.IsNullOrEmpty(CssClass)) writer.AddAttribute(HtmlTextWriterAttribute.Class, DefaultCssClass);
            if (Hidden) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (Title.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, DefaultCssClass + "-header");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.WriteEncodedText(Title);
                writer.RenderEndTag();
            }
            RenderBody(writer);
        }

        protected virtual void RenderBody(HtmlTextWriter writer) { RenderChildren(writer); }
    }

    public class Viewport : ContainerBase
    {
        protected override string DefaultCssClass { get { return "x-viewport"; } }
    }

    public class Panel : ContainerBase { }

    public class Toolbar : ContainerBase
    {
        protected override string DefaultCssClass { get { return "x-toolbar"; } }
    }

    public class Window : ContainerBase
    {
        protected override string DefaultCssClass { get { return "x-window"; } }

        /// <summary>
        /// Renders the window (shown, even if Hidden) and returns its HTML; on a page request the
        /// HTML is also added at the end of the current page's form, so it appears in the response.
        /// </summary>
        public string Render()
        {
            bool wasHidden = Hidden;
            Hidden = false;
            string html;
            using (System.IO.StringWriter sw = new System.IO.StringWriter())
            using (HtmlTextWriter writer = new HtmlTextWriter(sw))
            {
                RenderControl(writer);
                writer.Flush();
                html = sw.ToString();
            }
            Hidden = wasHidden;
            Page page = X.CurrentPage;
            if (page != null)
            {
                Control host = (Control)page.Form ?? page;
                host.Controls.Add(new LiteralControl(html));
            }
            return html;
        }
    }

    /// <summary>
    /// The event editor: a form with title, start and end that puts the new event as JSON into the
    /// hidden field of the store named by EventStoreID (or of the first store in the form) and posts.
    /// </summary>
    public class EventEditWindow : Window
    {
        public string EventStoreID { get; set; }

        protected override void RenderBody(HtmlTextWriter writer)
        {
            string field = "";
            if (!string.IsNullOrEmpty(EventStoreID))
            {
                Store store = NamingContainer.FindControl(EventStoreID) as Store;
                if (store == null && Page != null) store = Page.FindControl(EventStoreID) as Store;
                if (store != null) field = store.DataFieldName;
            }
            string prefix = ClientID + "_";
            Input(writer, "Title", prefix + "title", "text");
            Input(writer, "Start", prefix + "start", "datetime-local");
            Input(writer, "End", prefix + "end", "datetime-local");
            string script = "var f=this.form,d=null,n='" + HttpUtility.JavaScriptStringEncode(field) + "';"
                + "for(var i=0;i<f.elements.length;i++){var e=f.elements[i];if(e.type=='hidden'&&(n?e.name==n:/_data$/.test(e.name))){d=e;break;}}"
                + "if(!d)return false;var g=function(s){return document.getElementById('" + prefix + "'+s).value;};"
                + "d.value=JSON.stringify([{Title:g('title'),StartDate:g('start'),EndDate:g('end'),IsNew:true}]);f.submit();return false;";
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick, script);
            writer.RenderBeginTag(HtmlTextWriterTag.Button);
            writer.Write("Save");
            writer.RenderEndTag();
            RenderChildren(writer);
        }

        private static void Input(HtmlTextWriter writer, string label, string id, string type)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.For, id);
            writer.RenderBeginTag(HtmlTextWriterTag.Label);
            writer.Write(label + " ");
            writer.RenderEndTag();
            writer.AddAttribute(HtmlTextWriterAttribute.Type, type);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, id);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            writer.Write(" ");
        }
    }

    /// <summary>A client-side button (no postback): Text, and OnClientClick as its script.</summary>
    public class Button : WebControl
    {
        public Button() : base(HtmlTextWriterTag.Button) { }

        public string Text { get { return (string)ViewState["Text"] ?? ""; } set { ViewState["Text"] = value; } }
        public string OnClientClick { get { return (string)ViewState["OnClientClick"] ?? ""; } set { ViewState["OnClientClick"] = value; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
            if (OnClientClick.Length > 0) writer.AddAttribute(HtmlTextWriterAttribute.Onclick, OnClientClick);
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer) { writer.WriteEncodedText(Text); }
    }

    /// <summary>A date input (client side only).</summary>
    public class DatePicker : WebControl
    {
        public DatePicker() : base(HtmlTextWriterTag.Input) { }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "date");
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>Shows the events of the EventStore named by StoreID (or the first one beside it) as a table.</summary>
    public class DataView : WebControl
    {
        public DataView() : base(HtmlTextWriterTag.Div) { }

        public string StoreID { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            EventStore store = FindStore();
            EventCollection.RenderTable(writer, store == null ? new EventCollection() : store.Events, "x-dataview");
        }

        private EventStore FindStore()
        {
            Control container = NamingContainer;
            if (container == null) return null;
            if (!string.IsNullOrEmpty(StoreID)) return container.FindControl(StoreID) as EventStore;
            return FirstStore(container);
        }

        private static EventStore FirstStore(Control root)
        {
            foreach (Control c in root.Controls)
            {
                EventStore s = c as EventStore ?? (c is INamingContainer ? null : FirstStore(c));
                if (s != null) return s;
            }
            return null;
        }
    }

    /// <summary>The calendar: a table of its EventStore's events (title, start, end, location), then the store's hidden field.</summary>
    public class CalendarPanel : WebControl
    {
        private EventStore eventStore;

        public CalendarPanel() : base(HtmlTextWriterTag.Div) { }

        public string Title { get { return (string)ViewState["Title"] ?? ""; } set { ViewState["Title"] = value; } }

        /// <summary>The store of events shown; it becomes a child control so that it takes part in postbacks.</summary>
        public EventStore EventStore
        {
            get
            {
                if (eventStore == null) EventStore = new EventStore { ID = (ID ?? "CalendarPanel") + "_EventStore" };
                return eventStore;
            }
            set
            {
                if (eventStore != null) Controls.Remove(eventStore);
                eventStore = value;
                if (value != null) Controls.Add(value);
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (string.IsNullOrEmpty(CssClass)) writer.AddAttribute(HtmlTextWriterAttribute.Class, "x-calendar");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (Title.Length > 0)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.WriteEncodedText(Title);
                writer.RenderEndTag();
            }
            EventCollection.RenderTable(writer, EventStore.Events, "x-calendar-events");
            RenderChildren(writer);
        }
    }
}
