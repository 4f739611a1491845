// Stand-in for the ExtAspNet control library, written for this project: buttons, menus, the tree,
// dialog windows and the script helpers (Alert, ActiveWindow, PageContext).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;

namespace ExtAspNet
{
    [ParseChildren(false), PersistChildren(true)]
    public class Button : ControlBase, IPostBackEventHandler
    {
        public string Text { get { return Get("Text", ""); } set { Set("Text", value); } }
        /// <summary>
        /// The icon is kept in view state but never rendered in this stub, unlike ExtAspNet, whose
        /// buttons show their icon.
        /// </summary>
        public Icon Icon { get { return Get("Icon", Icon.None); } set { Set("Icon", value); } }
        public string OnClientClick { get { return Get("OnClientClick", ""); } set { Set("OnClientClick", value); } }
        public string ConfirmText { get { return Get("ConfirmText", ""); } set { Set("ConfirmText", value); } }
        /// <summary>
        /// The target is kept but ignored in this stub: the confirm always runs in the current
        /// window through the browser's confirm, unlike ExtAspNet, which shows its confirm box in
        /// the window the target names.
        /// </summary>
        public Target ConfirmTarget { get { return Get("ConfirmTarget", Target.Self); } set { Set("ConfirmTarget", value); } }
        public bool EnablePostBack { get { return Get("EnablePostBack", true); } set { Set("EnablePostBack", value); } }
        public ControlList<Menu> Menus { get { return new ControlList<Menu>(this); } }
        public event EventHandler Click;

        public void RaisePostBackEvent(string eventArgument)
        {
            if (Click != null) Click(this, EventArgs.Empty);
        }

        protected override void RenderContent(HtmlTextWriter w)
        {
            List<Menu> menus = Menus.ToList();
            string click = "";
            if (ConfirmText.Length > 0)
                click += "if(!confirm(" + Script.Js(Regex.Replace(Regex.Replace(ConfirmText, "<script>.*?</script>", "", RegexOptions.Singleline), "<[^>]*>|&nbsp;", " ")) + ")){return false;}";
            if (menus.Count > 0) click += "EAN.toggle('" + menus[0].ClientID + "');";
            click += OnClientClick;
            if (EnablePostBack && menus.Count == 0) click += ";" + PostBack("");
            w.Write("<button type=\"button\" id=\"" + ClientID + "\" name=\"" + UniqueID + "\"" + HiddenStyle +
                (Enabled ? "" : " disabled=\"disabled\"") + " onclick=\"" + Attr(click) + "\">" + Html(Text) + "</button>");
            foreach (Menu m in menus) m.RenderControl(w);
        }
    }

    public class MenuButton : Button { }

    [ParseChildren(false), PersistChildren(true)]
    public class Menu : ControlBase
    {
        public ControlList<MenuButton> Items { get { return new ControlList<MenuButton>(this); } }

        protected override void RenderContent(HtmlTextWriter w)
        {
            w.Write("<div id=\"" + ClientID + "\" class=\"x-Menu\" style=\"display:none\">");
            RenderChildren(w);
            w.Write("</div>");
        }
    }

    public class TreeNode
    {
        private readonly List<TreeNode> nodes = new List<TreeNode>();
        public string NodeID { get; set; }
        public string Text { get; set; }
        public string IconUrl { get; set; }
        public string ToolTip { get; set; }
        public bool Leaf { get; set; }
        public string Target { get; set; }
        public string NavigateUrl { get; set; }
        public List<TreeNode> Nodes { get { return nodes; } }

        internal object Save()
        {
            return new object[] { NodeID, Text, IconUrl, ToolTip, Leaf, Target, NavigateUrl, new ArrayList(nodes.Select(n => n.Save()).ToList()) };
        }

        internal static TreeNode Load(object state)
        {
            object[] s = (object[])state;
            TreeNode n = new TreeNode { NodeID = (string)s[0], Text = (string)s[1], IconUrl = (string)s[2], ToolTip = (string)s[3], Leaf = (bool)s[4], Target = (string)s[5], NavigateUrl = (string)s[6] };
            foreach (object c in (ArrayList)s[7]) n.nodes.Add(Load(c));
            return n;
        }
    }

    /// <summary>The tree as nested lists of links; nodes whose Target is "main" open in the shell's tabs (addTab).</summary>
    public class Tree : ControlBase
    {
        private readonly List<TreeNode> nodes = new List<TreeNode>();
        public List<TreeNode> Nodes { get { return nodes; } }

        protected override object SaveViewState()
        {
            return new object[] { base.SaveViewState(), new ArrayList(nodes.Select(n => n.Save()).ToList()) };
        }

        protected override void LoadViewState(object state)
        {
            object[] s = (object[])state;
            base.LoadViewState(s[0]);
            nodes.Clear();
            foreach (object n in (ArrayList)s[1]) nodes.Add(TreeNode.Load(n));
        }

        protected override void RenderContent(HtmlTextWriter w)
        {
            w.Write("<div id=\"" + ClientID + "\" class=\"x-Tree\"" + HiddenStyle + ">");
            int n = 0;
            RenderNodes(w, nodes, ref n);
            w.Write("</div>");
        }

        private void RenderNodes(HtmlTextWriter w, List<TreeNode> list, ref int n)
        {
            w.Write("<ul>");
            foreach (TreeNode node in list)
            {
                string id = node.NodeID ?? ClientID + "_" + n++;
                w.Write("<li>");
                if (!string.IsNullOrEmpty(node.IconUrl)) w.Write("<img src=\"" + Attr(ResolveUrl(node.IconUrl)) + "\" alt=\"\" /> ");
                if (string.IsNullOrEmpty(node.NavigateUrl))
                    w.Write("<span title=\"" + Attr(node.ToolTip) + "\">" + node.Text + "</span>");
                else
                {
                    string url = ResolveUrl(node.NavigateUrl);
                    string click = node.Target == "main"
                        ? " onclick=\"" + Attr("addTab(" + Script.Js(id) + "," + Script.Js(url) + "," + Script.Js(node.ToolTip ?? node.Text) + ");return false;") + "\""
                        : (string.IsNullOrEmpty(node.Target) ? "" : " target=\"" + Attr(node.Target) + "\"");
                    w.Write("<a href=\"" + Attr(url) + "\" title=\"" + Attr(node.ToolTip) + "\"" + click + ">" + node.Text + "</a>");
                }
                if (node.Nodes.Count > 0) RenderNodes(w, node.Nodes, ref n);
                w.Write("</li>");
            }
            w.Write("</ul>");
        }
    }

    public class WindowCloseEventArgs : EventArgs
    {
        public WindowCloseEventArgs(string closeArgument) { CloseArgument = closeArgument; }
        public string CloseArgument { get; private set; }
    }

    /// <summary>An in-page dialog holding an iframe; the pages opened in it close it through ActiveWindow.</summary>
    public class Window : ControlBase, IPostBackEventHandler
    {
        public string IFrameUrl { get { return Get("IFrameUrl", ""); } set { Set("IFrameUrl", value); } }
        public bool Popup { get; set; }
        public event EventHandler<WindowCloseEventArgs> Close;

        public string GetShowReference(string url) { return GetShowReference(url, Title); }

        public string GetShowReference(string url, string title)
        {
            return "EAN.show(" + Script.Js(ClientID) + "," + Script.Js(ResolveUrl(url)) + "," + Script.Js(title) + ");";
        }

        public string GetSaveStateReference(params string[] clientIds)
        {
            return "EAN.saveState(" + Script.Js(ClientID) + ",[" + string.Join(",", clientIds.Select(Script.Js)) + "]);";
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            if (Close != null) Close(this, new WindowCloseEventArgs(eventArgument));
        }

        protected override void RenderContent(HtmlTextWriter w)
        {
            PostBack("Close");
            w.Write("<div id=\"" + ClientID + "\" data-uid=\"" + Attr(UniqueID) + "\"" + (Close != null ? " data-close=\"1\"" : "") + " class=\"x-Window\" style=\"display:" + (Popup && IFrameUrl.Length > 0 ? "block" : "none") +
                ";position:fixed;left:5%;top:5%;width:90%;height:85%;background:#fff;border:1px solid #888;z-index:10\">" +
                "<div class=\"x-title\"><span>" + Html(Title) + "</span> <a href=\"javascript:;\" onclick=\"EAN.hide('" + ClientID + "','')\">×</a></div>" +
                "<iframe style=\"width:100%;height:92%;border:0\" src=\"" + Attr(IFrameUrl.Length > 0 ? ResolveUrl(IFrameUrl) : "about:blank") + "\"></iframe></div>");
        }
    }

    /// <summary>Scripts run from a page opened inside a Window, acting on that window.</summary>
    public static class ActiveWindow
    {
        public static string GetHideReference() { return "EAN.activeHide('');"; }
        public static string GetHideRefreshReference() { return "EAN.activeHide('refresh');"; }
        public static string GetHidePostBackReference() { return "EAN.activeHide('postback');"; }
        public static string GetConfirmHidePostBackReference() { return "if(confirm('确定要关闭当前窗体吗？')){EAN.activeHide('postback');}"; }

        public static string GetWriteBackValueReference(params string[] values)
        {
            return "EAN.activeWriteBack([" + string.Join(",", values.Select(Script.Js)) + "]);";
        }
    }

    public static class PageContext
    {
        private static Page Current { get { return HttpContext.Current.Handler as Page; } }

        public static void RegisterStartupScript(string script)
        {
            Page page = Current;
            Script.Register(page);
            int n = HttpContext.Current.Items["EAN.n"] == null ? 0 : (int)HttpContext.Current.Items["EAN.n"];
            HttpContext.Current.Items["EAN.n"] = n + 1;
            page.ClientScript.RegisterStartupScript(typeof(PageContext), "s" + n, script, true);
        }

        public static void Redirect(string url)
        {
            RegisterStartupScript("location.href=" + Script.Js(Current.ResolveUrl(url)) + ";");
        }
    }

    /// <summary>A message box: the message, then the given script.</summary>
    public static class Alert
    {
        public static MessageBoxIcon DefaultIcon { get { return MessageBoxIcon.Information; } }

        private static void Raise(string where, string message, string script)
        {
            PageContext.RegisterStartupScript(where + "alert(" + Script.Js(message) + ");" + (script ?? ""));
        }

        public static void Show(string message) { Raise("", message, null); }
        /// <summary>
        /// Title and icon arguments are dropped in this stub and the message goes to the browser's
        /// alert, unlike ExtAspNet, which shows them in its own message box.
        /// </summary>
        public static void Show(string message, string title) { Raise("", message, null); }
        public static void Show(string message, string title, string script) { Raise("", message, script); }
        public static void Show(string message, string title, MessageBoxIcon icon) { Raise("", message, null); }
        public static void Show(string message, string title, MessageBoxIcon icon, string script) { Raise("", message, script); }
        public static void ShowInTop(string message) { Raise("top.", message, null); }
        public static void ShowInTop(string message, string title) { Raise("top.", message, null); }
        public static void ShowInTop(string message, MessageBoxIcon icon) { Raise("top.", message, null); }
        public static void ShowInTop(string message, string title, string script) { Raise("top.", message, script); }
        public static void ShowInTop(string message, string title, MessageBoxIcon icon) { Raise("top.", message, null); }
        public static void ShowInTop(string message, string title, MessageBoxIcon icon, string script) { Raise("top.", message, script); }
        public static void ShowInParent(string message) { Raise("parent.", message, null); }
        public static void ShowInParent(string message, string title) { Raise("parent.", message, null); }
        public static void ShowInParent(string message, string title, string script) { Raise("parent.", message, script); }
        public static void ShowInParent(string message, string title, MessageBoxIcon icon) { Raise("parent.", message, null); }
        public static void ShowInParent(string message, string title, MessageBoxIcon icon, string script) { Raise("parent.", message, script); }
    }
}
