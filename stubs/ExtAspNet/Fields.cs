// Stand-in for the ExtAspNet control library, written for this project: the form fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ExtAspNet
{
    /// <summary>A field with its caption (Label) before the input.</summary>
    public abstract class Field : ControlBase
    {
        public string Label { get { return Get("Label", ""); } set { Set("Label", value); } }
        public bool ShowLabel { get { return Get("ShowLabel", true); } set { Set("ShowLabel", value); } }
        public bool Readonly { get { return Get("Readonly", false); } set { Set("Readonly", value); } }
        /// <summary>
        /// In this stub Required only adds an asterisk to the label and nothing checks for an empty
        /// value, whereas ExtAspNet can check required fields in the browser before the form posts.
        /// </summary>
        public bool Required { get { return Get("Required", false); } set { Set("Required", value); } }
        public string EmptyText { get { return Get("EmptyText", ""); } set { Set("EmptyText", value); } }

        /// <summary>
        /// Fields render here as plain HTML elements written straight to the page, whereas
        /// ExtAspNet renders its fields as Ext JS components built by generated client script.
        /// </summary>
        protected override void RenderContent(HtmlTextWriter w)
        {
            w.Write("<div class=\"x-field\"" + HiddenStyle + ">");
            if (ShowLabel && Label.Length > 0)
                w.Write("<label for=\"" + ClientID + "\">" + Html(Label) + (Required ? " *" : "") + "</label> ");
            RenderInput(w);
            w.Write("</div>");
        }

        protected abstract void RenderInput(HtmlTextWriter w);

        protected string Common
        {
            get
            {
                return " id=\"" + ClientID + "\" name=\"" + UniqueID + "\"" + (Readonly ? " readonly=\"readonly\"" : "") +
                    (Enabled ? "" : " disabled=\"disabled\"") + (EmptyText.Length > 0 ? " placeholder=\"" + Attr(EmptyText) + "\"" : "");
            }
        }
    }

    /// <summary>Fields whose value is one posted string.</summary>
    public abstract class TextField : Field, IPostBackDataHandler
    {
        public virtual string Text { get { return Get("Text", ""); } set { Set("Text", value); } }
        public bool AutoPostBack { get { return Get("AutoPostBack", false); } set { Set("AutoPostBack", value); } }
        public event EventHandler TextChanged;

        public void MarkInvalid(string message)
        {
            // This stub only shows a browser alert with the label and message, whereas ExtAspNet
            // marks the field itself as invalid on the client.
            PageContext.RegisterStartupScript("alert(" + Script.Js(Label + ": " + message) + ");");
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || posted == Text) return false;
            Text = posted;
            return true;
        }

        public void RaisePostDataChangedEvent()
        {
            if (TextChanged != null) TextChanged(this, EventArgs.Empty);
        }

        protected string Change { get { return AutoPostBack ? " onchange=\"" + Attr(PostBack("")) + "\"" : ""; } }

        protected override void RenderInput(HtmlTextWriter w)
        {
            w.Write("<input type=\"" + InputType + "\"" + Common + " value=\"" + Attr(Text) + "\"" + Change + " />");
        }

        protected virtual string InputType { get { return "text"; } }
    }

    public class TextBox : TextField
    {
        public TextBoxMode TextMode { get { return Get("TextMode", TextBoxMode.SingleLine); } set { Set("TextMode", value); } }
        protected override string InputType { get { return TextMode == TextBoxMode.Password ? "password" : "text"; } }
    }

    /// <summary>
    /// Adds nothing to TextField in this stub, so any text is accepted and kept as typed, whereas
    /// ExtAspNet's NumberBox limits entry to numbers in the browser.
    /// </summary>
    public class NumberBox : TextField { }

    public class HiddenField : TextField
    {
        protected override void RenderContent(HtmlTextWriter w) { RenderInput(w); }
        protected override string InputType { get { return "hidden"; } }
    }

    public class TextArea : TextField
    {
        protected override void RenderInput(HtmlTextWriter w)
        {
            w.Write("<textarea rows=\"4\" cols=\"60\"" + Common + ">" + Html(Text) + "</textarea>");
        }
    }

    /// <summary>
    /// In this stub the picker is a plain text input with no calendar popup, unlike ExtAspNet's
    /// DatePicker, which opens a calendar for choosing the date.
    /// </summary>
    public class DatePicker : TextField
    {
        public string DateFormatString { get { return Get("DateFormatString", "yyyy-MM-dd"); } set { Set("DateFormatString", value); } }

        public DateTime? SelectedDate
        {
            get
            {
                DateTime d;
                return DateTime.TryParse(Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : (DateTime?)null;
            }
            set { Text = value.HasValue ? value.Value.ToString(DateFormatString, CultureInfo.InvariantCulture) : ""; }
        }
    }

    public class Label : Field
    {
        public string Text { get { return Get("Text", ""); } set { Set("Text", value); } }
        public bool EncodeText { get { return Get("EncodeText", true); } set { Set("EncodeText", value); } }

        protected override void RenderInput(HtmlTextWriter w)
        {
            w.Write("<span id=\"" + ClientID + "\">" + (EncodeText ? Html(Text) : Text) + "</span>");
        }
    }

    public class CheckBox : Field, IPostBackDataHandler
    {
        public bool Checked { get { return Get("Checked", false); } set { Set("Checked", value); } }
        public string Text { get { return Get("Text", ""); } set { Set("Text", value); } }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            bool posted = postCollection[postDataKey] != null;
            bool changed = posted != Checked;
            Checked = posted;
            return changed;
        }

        public void RaisePostDataChangedEvent() { }

        protected override void RenderInput(HtmlTextWriter w)
        {
            w.Write("<input type=\"checkbox\" value=\"on\"" + Common + (Checked ? " checked=\"checked\"" : "") + " /> " + Html(Text));
        }
    }

    public class TwinTriggerBox : TextField, IPostBackEventHandler
    {
        public bool ShowTrigger1 { get { return Get("ShowTrigger1", true); } set { Set("ShowTrigger1", value); } }
        public bool ShowTrigger2 { get { return Get("ShowTrigger2", true); } set { Set("ShowTrigger2", value); } }
        public event EventHandler Trigger1Click;
        public event EventHandler Trigger2Click;

        protected override void RenderInput(HtmlTextWriter w)
        {
            base.RenderInput(w);
            if (ShowTrigger1) w.Write("<button type=\"button\" onclick=\"" + Attr(PostBack("Trigger1")) + "\">×</button>");
            if (ShowTrigger2) w.Write("<button type=\"button\" onclick=\"" + Attr(PostBack("Trigger2")) + "\">搜索</button>");
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            EventHandler handler = eventArgument == "Trigger1" ? Trigger1Click : eventArgument == "Trigger2" ? Trigger2Click : null;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }

    public class ListItem
    {
        public ListItem() { EnableSelect = true; }
        public ListItem(string text, string value) : this() { Text = text; Value = value; }
        public string Text { get; set; }
        public string Value { get; set; }
        public bool Selected { get; set; }
        public bool EnableSelect { get; set; }
    }

    public class ListItemCollection : List<ListItem>
    {
        public void Add(string text, string value) { Add(new ListItem(text, value)); }
    }

    [ParseChildren(true, "Items")]
    public class DropDownList : Field, IPostBackDataHandler
    {
        private readonly ListItemCollection items = new ListItemCollection();

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        public ListItemCollection Items { get { return items; } }
        public object DataSource { get; set; }
        public string DataTextField { get { return Get("DataTextField", ""); } set { Set("DataTextField", value); } }
        public string DataValueField { get { return Get("DataValueField", ""); } set { Set("DataValueField", value); } }
        public bool EnableSimulateTree { get { return Get("EnableSimulateTree", false); } set { Set("EnableSimulateTree", value); } }
        public string DataSimulateTreeLevelField { get { return Get("DataSimulateTreeLevelField", ""); } set { Set("DataSimulateTreeLevelField", value); } }
        public string DataEnableSelectField { get { return Get("DataEnableSelectField", ""); } set { Set("DataEnableSelectField", value); } }
        public bool AutoPostBack { get { return Get("AutoPostBack", false); } set { Set("AutoPostBack", value); } }
        public event EventHandler SelectedIndexChanged;

        private string selected;

        /// <summary>Selects the item whose value matches, else the one whose text matches.</summary>
        public string SelectedValue
        {
            get
            {
                ListItem item = SelectedItem;
                return item == null ? (selected ?? "") : item.Value;
            }
            set
            {
                ListItem item = items.FirstOrDefault(i => i.Value == value) ?? items.FirstOrDefault(i => i.Text == value);
                selected = item == null ? value : item.Value;
                foreach (ListItem i in items) i.Selected = false;
            }
        }

        public ListItem SelectedItem
        {
            get
            {
                ListItem item = selected == null ? items.FirstOrDefault(i => i.Selected) : items.FirstOrDefault(i => i.Value == selected);
                return item ?? (selected == null ? items.FirstOrDefault() : null);
            }
        }

        public string SelectedText { get { ListItem item = SelectedItem; return item == null ? "" : item.Text; } }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            IEnumerable source = DataSource as IEnumerable;
            if (source == null || DataSource is string) return;
            items.Clear();
            foreach (object o in source)
            {
                string text = Convert.ToString(DataBinder.GetPropertyValue(o, DataTextField));
                string value = Convert.ToString(DataBinder.GetPropertyValue(o, DataValueField));
                ListItem item = new ListItem(text, value);
                if (EnableSimulateTree && DataSimulateTreeLevelField.Length > 0)
                {
                    int level = Convert.ToInt32(DataBinder.GetPropertyValue(o, DataSimulateTreeLevelField));
                    item.Text = new string('\u3000', level) + (level > 0 ? "├ " : "") + text;
                }
                if (DataEnableSelectField.Length > 0)
                    item.EnableSelect = Convert.ToBoolean(DataBinder.GetPropertyValue(o, DataEnableSelectField));
                items.Add(item);
            }
        }

        protected override object SaveViewState()
        {
            ArrayList list = new ArrayList();
            foreach (ListItem i in items) list.Add(new object[] { i.Text, i.Value, i.EnableSelect });
            return new object[] { base.SaveViewState(), list, SelectedValue };
        }

        protected override void LoadViewState(object state)
        {
            object[] s = (object[])state;
            base.LoadViewState(s[0]);
            items.Clear();
            foreach (object[] i in (ArrayList)s[1])
                items.Add(new ListItem((string)i[0], (string)i[1]) { EnableSelect = (bool)i[2] });
            selected = (string)s[2];
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || posted == SelectedValue) return false;
            SelectedValue = posted;
            return true;
        }

        public void RaisePostDataChangedEvent()
        {
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
        }

        protected override void RenderInput(HtmlTextWriter w)
        {
            w.Write("<select" + Common + (AutoPostBack ? " onchange=\"" + Attr(PostBack("")) + "\"" : "") + ">");
            string value = SelectedValue;
            bool done = false;
            foreach (ListItem i in items)
            {
                bool sel = !done && i.Value == value;
                done |= sel;
                w.Write("<option value=\"" + Attr(i.Value) + "\"" + (sel ? " selected=\"selected\"" : "") +
                    (i.EnableSelect ? "" : " disabled=\"disabled\"") + ">" + Html(i.Text) + "</option>");
            }
            w.Write("</select>");
        }
    }

    public class RadioItem
    {
        internal RadioButtonList Owner;
        private bool selected;
        public string Text { get; set; }
        public string Value { get; set; }
        public bool Selected
        {
            get { return selected; }
            set
            {
                if (value && Owner != null) foreach (RadioItem i in Owner.Items) i.selected = false;
                selected = value;
            }
        }
    }

    public class RadioItemCollection : List<RadioItem>
    {
        private readonly RadioButtonList owner;
        public RadioItemCollection(RadioButtonList owner) { this.owner = owner; }
        public new void Add(RadioItem item) { item.Owner = owner; base.Add(item); }
    }

    [ParseChildren(true, "Items")]
    public class RadioButtonList : Field, IPostBackDataHandler
    {
        private readonly RadioItemCollection items;
        public RadioButtonList() { items = new RadioItemCollection(this); }

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        public RadioItemCollection Items { get { return items; } }
        public bool AutoPostBack { get { return Get("AutoPostBack", false); } set { Set("AutoPostBack", value); } }
        public event EventHandler SelectedIndexChanged;

        public string SelectedValue
        {
            get { RadioItem i = items.FirstOrDefault(x => x.Selected); return i == null ? null : i.Value; }
            set { RadioItem i = items.FirstOrDefault(x => x.Value == value) ?? items.FirstOrDefault(x => x.Text == value); if (i != null) i.Selected = true; }
        }

        protected override object SaveViewState()
        {
            ArrayList list = new ArrayList();
            foreach (RadioItem i in items) list.Add(new object[] { i.Text, i.Value, i.Selected });
            return new object[] { base.SaveViewState(), list };
        }

        protected override void LoadViewState(object state)
        {
            object[] s = (object[])state;
            base.LoadViewState(s[0]);
            items.Clear();
            foreach (object[] i in (ArrayList)s[1])
                items.Add(new RadioItem { Text = (string)i[0], Value = (string)i[1], Selected = (bool)i[2] });
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || posted == SelectedValue) return false;
            SelectedValue = posted;
            return true;
        }

        public void RaisePostDataChangedEvent()
        {
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
        }

        protected override void RenderInput(HtmlTextWriter w)
        {
            w.Write("<span id=\"" + ClientID + "\">");
            int n = 0;
            foreach (RadioItem i in items)
            {
                w.Write("<label><input type=\"radio\" name=\"" + UniqueID + "\" value=\"" + Attr(i.Value) + "\"" + (i.Selected ? " checked=\"checked\"" : "") +
                    (AutoPostBack ? " onclick=\"" + Attr(PostBack("")) + "\"" : "") + " id=\"" + ClientID + "_" + n++ + "\" />" + Html(i.Text) + "</label> ");
            }
            w.Write("</span>");
        }
    }
}
