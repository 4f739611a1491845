// Stand-in for the ExtAspNet control library, written for this project from the calls its pages
// make: server controls that render plain HTML forms and raise their server events on postback.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ExtAspNet
{
    public enum Icon { None, Add, Delete, Pencil, Help, Information, Disk, SystemClose, SystemSave, SystemSearch, Zoom, Reload, User, UserAdd, Group, Key, Accept, Cancel, Application, Table, Cog, DoorOut, House, Exclamation, Tick, Cross, Printer, Email, Folder, Report, PageWhite, Find, Magnifier, Lock, Arrow, ArrowRefresh }
    public enum MessageBoxIcon { Information, Warning, Question, Error }
    public enum Target { Self, Parent, Top }
    public enum Theme { Blue, Gray, Access }
    public enum Language { ZH_CN, ZH_TW, EN }

    /// <summary>Common base: view-state backed properties, the Hidden flag and the client script library.</summary>
    public abstract class ControlBase : WebControl
    {
        protected T Get<T>(string key, T def)
        {
            object o = ViewState[key];
            return o == null ? def : (T)o;
        }

        protected void Set(string key, object value) { ViewState[key] = value; }

        public bool Hidden { get { return Get("Hidden", false); } set { Set("Hidden", value); } }
        public string Title { get { return Get("Title", ""); } set { Set("Title", value); } }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Script.Register(Page);
        }

        protected string HiddenStyle { get { return Hidden ? " style=\"display:none\"" : ""; } }

        protected override void Render(HtmlTextWriter w) { RenderContent(w); }

        protected abstract void RenderContent(HtmlTextWriter w);

        internal static string Attr(string s) { return HttpUtility.HtmlAttributeEncode(s ?? ""); }
        internal static string Html(string s) { return HttpUtility.HtmlEncode(s ?? ""); }

        internal string PostBack(string argument)
        {
            return Page.ClientScript.GetPostBackEventReference(this, argument);
        }
    }

    /// <summary>A live view of the controls of one type under a parent (markup children or Items.Add).</summary>
    public class ControlList<T> : IList<T>, IList where T : Control
    {
        private readonly Control owner;
        public ControlList(Control owner) { this.owner = owner; }
        private List<T> Snapshot() { return owner.Controls.OfType<T>().Where(c => !(c is LiteralControl)).ToList(); }
        public T this[int index] { get { return Snapshot()[index]; } set { throw new NotSupportedException(); } }
        object IList.this[int index] { get { return this[index]; } set { throw new NotSupportedException(); } }
        public int Count { get { return Snapshot().Count; } }
        public bool IsReadOnly { get { return false; } }
        public bool IsFixedSize { get { return false; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }
        public void Add(T item) { owner.Controls.Add(item); }
        int IList.Add(object value) { Add((T)value); return Count - 1; }
        public void Clear() { foreach (T c in Snapshot()) owner.Controls.Remove(c); }
        public bool Contains(T item) { return owner.Controls.Contains(item); }
        bool IList.Contains(object value) { return value is T && Contains((T)value); }
        public void CopyTo(T[] array, int i) { Snapshot().CopyTo(array, i); }
        void ICollection.CopyTo(Array array, int i) { ((ICollection)Snapshot()).CopyTo(array, i); }
        public IEnumerator<T> GetEnumerator() { return Snapshot().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public int IndexOf(T item) { return Snapshot().IndexOf(item); }
        int IList.IndexOf(object value) { return value is T ? IndexOf((T)value) : -1; }
        public void Insert(int index, T item)
        {
            List<T> s = Snapshot();
            owner.Controls.AddAt(index < s.Count ? owner.Controls.IndexOf(s[index]) : owner.Controls.Count, item);
        }
        void IList.Insert(int index, object value) { Insert(index, (T)value); }
        public bool Remove(T item) { bool had = Contains(item); owner.Controls.Remove(item); return had; }
        void IList.Remove(object value) { Remove((T)value); }
        public void RemoveAt(int index) { owner.Controls.Remove(this[index]); }
    }

    /// <summary>Containers: markup children are plain child controls, rendered in a div.</summary>
    [ParseChildren(false), PersistChildren(true)]
    public abstract class ContainerBase : ControlBase
    {
        public ControlList<Control> Items { get { return new ControlList<Control>(this); } }
        protected virtual string CssName { get { return GetType().Name; } }

        /// <summary>
        /// Every container renders here as a plain div with an optional title, unlike ExtAspNet,
        /// whose panels, regions, tabs and toolbars render as Ext components laid out by script.
        /// </summary>
        protected override void RenderContent(HtmlTextWriter w)
        {
            w.Write("<div id=\"" + ClientID + "\" class=\"x-" + CssName + "\"" + HiddenStyle + ">");
            if (!string.IsNullOrEmpty(Title)) w.Write("<div class=\"x-title\">" + Html(Title) + "</div>");
            RenderChildren(w);
            w.Write("</div>");
        }
    }

    public class Panel : ContainerBase { }
    public class ContentPanel : ContainerBase { }
    public class SimpleForm : ContainerBase { }
    public class Region : ContainerBase { }
    public class RegionPanel : ContainerBase { }
    public class TabStrip : ContainerBase { }
    public class Tab : ContainerBase { }
    public class Toolbar : ContainerBase { }

    public class Form : ContainerBase
    {
        public ControlList<FormRow> Rows { get { return new ControlList<FormRow>(this); } }
    }

    public class FormRow : ContainerBase
    {
        public string ColumnWidths { get { return Get("ColumnWidths", ""); } set { Set("ColumnWidths", value); } }

        protected override void RenderContent(HtmlTextWriter w)
        {
            string[] widths = ColumnWidths.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            w.Write("<div id=\"" + ClientID + "\" class=\"x-FormRow\" style=\"display:" + (Hidden ? "none" : "flex") + ";gap:8px\">");
            int i = 0;
            foreach (Control c in Controls)
            {
                if (c is LiteralControl) continue;
                string width = i < widths.Length ? "width:" + widths[i] : "flex:1";
                w.Write("<div style=\"" + width + "\">");
                c.RenderControl(w);
                w.Write("</div>");
                i++;
            }
            w.Write("</div>");
        }
    }

    /// <summary>Marks the page as an ExtAspNet page; PageManager.Instance is the current page's one.</summary>
    public class PageManager : ControlBase
    {
        /// <summary>
        /// Theme and Language are only stored in this stub and change nothing on the page, unlike
        /// ExtAspNet, which uses them to pick its styles and the language of its texts.
        /// </summary>
        public Theme Theme { get { return Get("Theme", Theme.Blue); } set { Set("Theme", value); } }
        public Language Language { get { return Get("Language", Language.ZH_CN); } set { Set("Language", value); } }

        public static PageManager Instance
        {
            get { return HttpContext.Current == null ? null : HttpContext.Current.Items[typeof(PageManager)] as PageManager; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            HttpContext.Current.Items[typeof(PageManager)] = this;
        }

        protected override void RenderContent(HtmlTextWriter w) { }
    }

    public class ToolbarFill : ControlBase
    {
        protected override void RenderContent(HtmlTextWriter w) { w.Write("<span style=\"flex:1\"></span>"); }
    }

    public class ToolbarSeparator : ControlBase
    {
        protected override void RenderContent(HtmlTextWriter w) { w.Write("<span> | </span>"); }
    }

    public class ToolbarText : ControlBase
    {
        public string Text { get { return Get("Text", ""); } set { Set("Text", value); } }
        protected override void RenderContent(HtmlTextWriter w)
        {
            w.Write("<span id=\"" + ClientID + "\"" + HiddenStyle + ">" + Html(Text) + "</span>");
        }
    }

    public class Image : ControlBase
    {
        public string ImageUrl { get { return Get("ImageUrl", ""); } set { Set("ImageUrl", value); } }
        protected override void RenderContent(HtmlTextWriter w)
        {
            w.Write("<img id=\"" + ClientID + "\" src=\"" + Attr(ResolveUrl(ImageUrl)) + "\"" + HiddenStyle + " />");
        }
    }

    public class HyperLink : ControlBase
    {
        public string Text { get { return Get("Text", ""); } set { Set("Text", value); } }
        public string NavigateUrl { get { return Get("NavigateUrl", ""); } set { Set("NavigateUrl", value); } }
        public string Target { get { return Get("Target", ""); } set { Set("Target", value); } }
        protected override void RenderContent(HtmlTextWriter w)
        {
            w.Write("<a id=\"" + ClientID + "\" href=\"" + Attr(ResolveUrl(NavigateUrl)) + "\"" +
                (Target.Length > 0 ? " target=\"" + Attr(Target) + "\"" : "") + HiddenStyle + ">" + Html(Text) + "</a>");
        }
    }

    /// <summary>The client library: dialogs (Window), write-back, tabs and selection counts.</summary>
    internal static class Script
    {
        internal static void Register(Page page)
        {
            if (page == null) return;
            page.ClientScript.GetPostBackEventReference(page, "");
            page.ClientScript.RegisterClientScriptBlock(typeof(Script), "lib", Library, true);
        }

        internal static string Js(string s)
        {
            StringBuilder sb = new StringBuilder("'");
            foreach (char c in s ?? "")
            {
                switch (c)
                {
                    case '\'': sb.Append("\\'"); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': break;
                    case '<': sb.Append("\\x3c"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.Append("'").ToString();
        }

        private const string Library = @"
var EAN = window.EAN || {
  show: function (id, url, title) { var d = document.getElementById(id); d.style.display = 'block';
    d.getElementsByTagName('span')[0].innerText = title || ''; d.getElementsByTagName('iframe')[0].src = url; },
  hide: function (id, how) { var d = document.getElementById(id); d.style.display = 'none';
    d.getElementsByTagName('iframe')[0].src = 'about:blank';
    if (how == 'refresh') { location.replace(location.href); }
    else if (how == 'postback' || d.getAttribute('data-close')) { __doPostBack(d.getAttribute('data-uid'), 'Close'); } },
  owner: function (w) { var fs = document.getElementsByTagName('iframe');
    for (var i = 0; i < fs.length; i++) { if (fs[i].contentWindow == w && fs[i].parentNode.className == 'x-Window') { return fs[i].parentNode.id; } } return null; },
  activeHide: function (how) { var p = window.parent; if (p && p != window && p.EAN) { var id = p.EAN.owner(window); if (id) { p.EAN.hide(id, how); } } },
  saveState: function (id, ids) { document.getElementById(id).setAttribute('data-state', ids.join(',')); },
  activeWriteBack: function (values) { var p = window.parent; if (!p || p == window || !p.EAN) return;
    var id = p.EAN.owner(window); var ids = (p.document.getElementById(id).getAttribute('data-state') || '').split(',');
    for (var i = 0; i < ids.length && i < values.length; i++) { var e = p.document.getElementById(ids[i]);
      if (!e) continue; if ('value' in e && e.tagName != 'SPAN') { e.value = values[i]; } else { e.innerText = values[i]; } } },
  selCount: function (id) { var n = 0, cs = document.getElementsByName(id + '$sel'); for (var i = 0; i < cs.length; i++) { if (cs[i].checked) n++; } return n; },
  toggle: function (id) { var m = document.getElementById(id); m.style.display = m.style.display == 'none' ? 'block' : 'none'; }
};";
    }
}
