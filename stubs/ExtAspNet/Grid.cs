// Stand-in for the ExtAspNet control library, written for this project: the Grid and its columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ExtAspNet
{
    public abstract class GridColumn
    {
        public string HeaderText { get; set; }
        public string SortField { get; set; }
        public string Width { get; set; }
        public bool Hidden { get; set; }
        internal Grid Grid;

        /// <summary>The cell's value for Rows[i].Values.</summary>
        internal abstract string GetValue(object item, int rowIndex, Grid grid);

        /// <summary>The cell's HTML, from the stored value.</summary>
        internal virtual string Render(GridRow row, int column) { return HttpUtility.HtmlEncode(row.Values[column]); }

        internal static string Field(object item, string field)
        {
            if (string.IsNullOrEmpty(field)) return "";
            object v = DataBinder.Eval(item, field);
            return v == null ? "" : Convert.ToString(v);
        }

        internal static string Format(object item, string[] fields, string format)
        {
            object[] values = (fields ?? new string[0]).Select(f => DataBinder.Eval(item, f.Trim())).ToArray();
            return string.Format(format ?? "{0}", values);
        }
    }

    public class BoundField : GridColumn
    {
        public string DataField { get; set; }
        public string DataFormatString { get; set; }
        public bool HtmlEncode { get; set; }
        public BoundField() { HtmlEncode = true; }

        internal override string GetValue(object item, int rowIndex, Grid grid)
        {
            if (string.IsNullOrEmpty(DataField)) return "";
            object v = DataBinder.Eval(item, DataField);
            if (v == null) return "";
            return string.IsNullOrEmpty(DataFormatString) ? Convert.ToString(v) : string.Format(DataFormatString, v);
        }

        internal override string Render(GridRow row, int column) { return HtmlEncode ? base.Render(row, column) : row.Values[column]; }
    }

    public class RowNumberField : GridColumn
    {
        internal override string GetValue(object item, int rowIndex, Grid grid) { return (rowIndex + 1).ToString(); }
    }

    public class HyperLinkField : GridColumn
    {
        public string Text { get; set; }
        public string DataTextField { get; set; }
        public string DataTextFormatString { get; set; }
        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataNavigateUrlFields { get; set; }
        public string DataNavigateUrlFormatString { get; set; }
        public string Target { get; set; }

        internal override string GetValue(object item, int rowIndex, Grid grid)
        {
            string text = string.IsNullOrEmpty(DataTextField) ? Text : string.Format(DataTextFormatString ?? "{0}", Field(item, DataTextField));
            string url = grid.ResolveUrl(Format(item, DataNavigateUrlFields, DataNavigateUrlFormatString));
            return "<a href=\"" + HttpUtility.HtmlAttributeEncode(url) + "\"" + (string.IsNullOrEmpty(Target) ? "" : " target=\"" + Target + "\"") + ">" +
                HttpUtility.HtmlEncode(text) + "</a>";
        }

        internal override string Render(GridRow row, int column) { return row.Values[column]; }
    }

    /// <summary>A link that opens a URL in one of the page's Windows.</summary>
    public class WindowField : GridColumn
    {
        public string Text { get; set; }
        public string DataTextField { get; set; }
        public string WindowID { get; set; }
        public string Title { get; set; }
        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataIFrameUrlFields { get; set; }
        public string DataIFrameUrlFormatString { get; set; }

        internal override string GetValue(object item, int rowIndex, Grid grid)
        {
            Window window = (Window)grid.NamingContainer.FindControl(WindowID);
            string text = string.IsNullOrEmpty(DataTextField) ? Text : Field(item, DataTextField);
            string show = window.GetShowReference(Format(item, DataIFrameUrlFields, DataIFrameUrlFormatString), Title);
            return "<a href=\"javascript:;\" onclick=\"" + HttpUtility.HtmlAttributeEncode(show) + "\">" + HttpUtility.HtmlEncode(text) + "</a>";
        }

        internal override string Render(GridRow row, int column) { return row.Values[column]; }
    }

    /// <summary>A link that posts back and raises the grid's RowCommand with its CommandName.</summary>
    public class LinkButtonField : GridColumn
    {
        public string Text { get; set; }
        public string DataTextField { get; set; }
        public string CommandName { get; set; }
        public string ConfirmText { get; set; }

        internal override string GetValue(object item, int rowIndex, Grid grid)
        {
            return string.IsNullOrEmpty(DataTextField) ? Text : Field(item, DataTextField);
        }

        internal override string Render(GridRow row, int column)
        {
            string click = "event.stopPropagation();" + (string.IsNullOrEmpty(ConfirmText) ? "" : "if(!confirm(" + Script.Js(ConfirmText) + ")){return false;}") +
                Grid.PostBack("Command$" + row.RowIndex + "$" + column);
            return "<a href=\"javascript:;\" onclick=\"" + HttpUtility.HtmlAttributeEncode(click) + "\">" + HttpUtility.HtmlEncode(row.Values[column]) + "</a>";
        }
    }

    /// <summary>A boolean cell; with a CommandName and RenderAsStaticField false a click posts back its new state.</summary>
    public class CheckBoxField : GridColumn
    {
        public string DataField { get; set; }
        public string CommandName { get; set; }
        public bool RenderAsStaticField { get; set; }
        public CheckBoxField() { RenderAsStaticField = true; }

        internal override string GetValue(object item, int rowIndex, Grid grid)
        {
            return Convert.ToBoolean(DataBinder.Eval(item, DataField) ?? false).ToString();
        }

        internal override string Render(GridRow row, int column)
        {
            bool on = Convert.ToBoolean(((object[])row.States)[column]);
            string click = RenderAsStaticField ? " disabled=\"disabled\"" :
                " onclick=\"" + HttpUtility.HtmlAttributeEncode("__doPostBack('" + Grid.UniqueID + "','Command$" + row.RowIndex + "$" + column + "$'+this.checked)") + "\"";
            return "<input type=\"checkbox\"" + (on ? " checked=\"checked\"" : "") + click + " />";
        }
    }

    /// <summary>Markup-defined cells (ItemTemplate), data-bound per row and kept as HTML.</summary>
    public class TemplateField : GridColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridRowContainer)), Browsable(false)]
        public ITemplate ItemTemplate { get; set; }

        internal override string GetValue(object item, int rowIndex, Grid grid)
        {
            if (ItemTemplate == null) return "";
            GridRowContainer container = new GridRowContainer(item, rowIndex);
            ItemTemplate.InstantiateIn(container);
            grid.Controls.Add(container);
            container.DataBind();
            StringWriter sw = new StringWriter();
            container.RenderControl(new HtmlTextWriter(sw));
            grid.Controls.Remove(container);
            return sw.ToString();
        }

        internal override string Render(GridRow row, int column) { return row.Values[column]; }
    }

    public class GridRowContainer : Control, IDataItemContainer, INamingContainer
    {
        public GridRowContainer(object dataItem, int index) { DataItem = dataItem; DataItemIndex = index; }
        public object DataItem { get; private set; }
        public int DataItemIndex { get; private set; }
        public int DisplayIndex { get { return DataItemIndex; } }
    }

    public class GridColumnCollection : List<GridColumn> { }

    public class GridRow
    {
        public int RowIndex { get; internal set; }
        public string[] Values { get; internal set; }
        public object[] DataKeys { get; internal set; }
        public object States { get; internal set; }
        public object DataItem { get; internal set; }
    }

    public class GridCommandEventArgs : EventArgs
    {
        public int RowIndex { get; internal set; }
        public int ColumnIndex { get; internal set; }
        public string CommandName { get; internal set; }
    }

    public class GridPageEventArgs : EventArgs { public int NewPageIndex { get; internal set; } }
    public class GridSortEventArgs : EventArgs { public int ColumnIndex { get; internal set; } }
    public class GridRowClickEventArgs : EventArgs { public int RowIndex { get; internal set; } }

    public class GridRowEventArgs : EventArgs
    {
        public int RowIndex { get; internal set; }
        public object DataItem { get; internal set; }
        public object[] Values { get; internal set; }
    }

    public class GridDataKeys
    {
        private readonly Grid grid;
        internal GridDataKeys(Grid grid) { this.grid = grid; }
        public object[] this[int rowIndex] { get { return grid.Rows[rowIndex].DataKeys; } }
        public int Count { get { return grid.Rows.Count; } }
    }

    /// <summary>
    /// A table bound to any IEnumerable: cell values are read by reflection, kept across postbacks,
    /// paged in memory (or by RecordCount when it is set), sorted and selected by posting back.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class Grid : ControlBase, IPostBackEventHandler, IPostBackDataHandler
    {
        private readonly GridColumnCollection columns = new GridColumnCollection();
        private List<GridRow> rows = new List<GridRow>();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridColumnCollection Columns { get { return columns; } }
        public List<GridRow> Rows { get { return rows; } }
        public GridDataKeys DataKeys { get { return new GridDataKeys(this); } }
        public object DataSource { get; set; }
        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames { get; set; }
        public bool ShowHeader { get { return Get("ShowHeader", true); } set { Set("ShowHeader", value); } }
        public bool AllowPaging { get { return Get("AllowPaging", false); } set { Set("AllowPaging", value); } }
        public bool AllowSorting { get { return Get("AllowSorting", false); } set { Set("AllowSorting", value); } }
        public bool EnableCheckBoxSelect { get { return Get("EnableCheckBoxSelect", false); } set { Set("EnableCheckBoxSelect", value); } }
        public bool EnableRowClickEvent { get { return Get("EnableRowClickEvent", false); } set { Set("EnableRowClickEvent", value); } }
        public int PageSize { get { return Get("PageSize", 20); } set { Set("PageSize", value); } }
        public int PageIndex { get { return Get("PageIndex", 0); } set { Set("PageIndex", value); } }
        public int SortColumnIndex { get { return Get("SortColumnIndex", -1); } set { Set("SortColumnIndex", value); } }
        public string SortDirection { get { return Get("SortDirection", "ASC"); } set { Set("SortDirection", value); } }
        public int[] SelectedRowIndexArray { get { return Get("Selected", new int[0]); } set { Set("Selected", value); } }

        /// <summary>Setting it means the data source holds one page (database paging).</summary>
        public int RecordCount
        {
            get { return Get("RecordCount", rows.Count); }
            set { Set("RecordCount", value); Set("DbPaging", true); }
        }

        private bool DatabasePaging { get { return Get("DbPaging", false); } }

        public event EventHandler<GridCommandEventArgs> RowCommand;
        public event EventHandler<GridPageEventArgs> PageIndexChange;
        public event EventHandler<GridSortEventArgs> Sort;
        public event EventHandler<GridRowEventArgs> RowDataBound;
        public event EventHandler<GridRowClickEventArgs> RowClick;
        public event EventHandler DataBound;

        public string GetSelectCountReference() { return "EAN.selCount('" + UniqueID + "')"; }

        public string GetNoSelectionAlertInParentReference(string message)
        {
            return "if(" + GetSelectCountReference() + "==0){parent.alert(" + Script.Js(message) + ");return false;}";
        }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            rows = new List<GridRow>();
            SelectedRowIndexArray = new int[0];
            IEnumerable source = DataSource as IEnumerable;
            if (source != null && !(DataSource is string))
            {
                foreach (object item in source)
                {
                    int index = rows.Count;
                    GridRow row = new GridRow { RowIndex = index, DataItem = item };
                    row.Values = columns.Select(c => { c.Grid = this; return c.GetValue(item, index, this); }).ToArray();
                    row.States = columns.Select((c, i) => c is CheckBoxField ? (object)Convert.ToBoolean(row.Values[i]) : null).ToArray();
                    row.DataKeys = (DataKeyNames ?? new string[0]).Select(k => DataBinder.Eval(item, k.Trim())).ToArray();
                    rows.Add(row);
                    if (RowDataBound != null) RowDataBound(this, new GridRowEventArgs { RowIndex = index, DataItem = item, Values = row.Values });
                }
            }
            if (!DatabasePaging && AllowPaging && PageIndex * PageSize >= Math.Max(rows.Count, 1)) PageIndex = 0;
            if (DataBound != null) DataBound(this, EventArgs.Empty);
        }

        protected override object SaveViewState()
        {
            ArrayList list = new ArrayList();
            foreach (GridRow r in rows) list.Add(new object[] { r.Values.Cast<object>().ToArray(), r.DataKeys, r.States });
            return new object[] { base.SaveViewState(), list };
        }

        protected override void LoadViewState(object state)
        {
            object[] s = (object[])state;
            base.LoadViewState(s[0]);
            rows = new List<GridRow>();
            foreach (object[] r in (ArrayList)s[1])
                rows.Add(new GridRow { RowIndex = rows.Count, Values = ((object[])r[0]).Select(v => (string)v).ToArray(), DataKeys = (object[])r[1], States = (object[])r[2] });
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            foreach (GridColumn c in columns) c.Grid = this;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (EnableCheckBoxSelect) Page.RegisterRequiresPostBack(this);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[UniqueID + "$sel"];
            SelectedRowIndexArray = string.IsNullOrEmpty(posted) ? new int[0] : posted.Split(',').Select(int.Parse).ToArray();
            return false;
        }

        public void RaisePostDataChangedEvent() { }

        public void RaisePostBackEvent(string eventArgument)
        {
            string[] a = eventArgument.Split('$');
            switch (a[0])
            {
                case "Page":
                    if (PageIndexChange != null) PageIndexChange(this, new GridPageEventArgs { NewPageIndex = int.Parse(a[1]) });
                    else PageIndex = int.Parse(a[1]);
                    break;
                case "Sort":
                    int column = int.Parse(a[1]);
                    SortDirection = column == SortColumnIndex && SortDirection.ToUpperInvariant() == "ASC" ? "DESC" : "ASC";
                    if (Sort != null) Sort(this, new GridSortEventArgs { ColumnIndex = column });
                    break;
                case "Command":
                    int row = int.Parse(a[1]), col = int.Parse(a[2]);
                    if (a.Length > 3 && a[3].Length > 0) ((object[])rows[row].States)[col] = bool.Parse(a[3]);
                    string name = columns[col] is LinkButtonField ? ((LinkButtonField)columns[col]).CommandName : ((CheckBoxField)columns[col]).CommandName;
                    if (RowCommand != null) RowCommand(this, new GridCommandEventArgs { RowIndex = row, ColumnIndex = col, CommandName = name });
                    break;
                case "RowClick":
                    SelectedRowIndexArray = new[] { int.Parse(a[1]) };
                    if (RowClick != null) RowClick(this, new GridRowClickEventArgs { RowIndex = int.Parse(a[1]) });
                    break;
            }
        }

        /// <summary>
        /// The grid is written here as a plain HTML table, with links for sorting and paging,
        /// whereas ExtAspNet renders an Ext JS grid with its own toolbar through generated client
        /// script.
        /// </summary>
        protected override void RenderContent(HtmlTextWriter w)
        {
            foreach (GridColumn c in columns) c.Grid = this;
            w.Write("<div id=\"" + ClientID + "\" class=\"x-Grid\"" + HiddenStyle + ">");
            if (Title.Length > 0) w.Write("<div class=\"x-title\">" + Html(Title) + "</div>");
            w.Write("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">");
            if (ShowHeader)
            {
                w.Write("<tr>" + (EnableCheckBoxSelect ? "<th></th>" : ""));
                for (int i = 0; i < columns.Count; i++)
                {
                    GridColumn c = columns[i];
                    string text = Html(c.HeaderText);
                    if (AllowSorting && !string.IsNullOrEmpty(c.SortField))
                        text = "<a href=\"javascript:;\" onclick=\"" + Attr(PostBack("Sort$" + i)) + "\">" + text + (i == SortColumnIndex ? (SortDirection.ToUpperInvariant() == "ASC" ? " ▲" : " ▼") : "") + "</a>";
                    w.Write("<th" + (c.Hidden ? " style=\"display:none\"" : "") + ">" + text + "</th>");
                }
                w.Write("</tr>");
            }
            int first = AllowPaging && !DatabasePaging ? PageIndex * PageSize : 0;
            int count = AllowPaging && !DatabasePaging ? PageSize : rows.Count;
            int[] selected = SelectedRowIndexArray;
            foreach (GridRow row in rows.Skip(first).Take(count))
            {
                w.Write("<tr" + (EnableRowClickEvent ? " onclick=\"" + Attr(PostBack("RowClick$" + row.RowIndex)) + "\"" : "") + ">");
                if (EnableCheckBoxSelect)
                    w.Write("<td><input type=\"checkbox\" name=\"" + UniqueID + "$sel\" value=\"" + row.RowIndex + "\"" + (selected.Contains(row.RowIndex) ? " checked=\"checked\"" : "") + " onclick=\"event.stopPropagation()\" /></td>");
                for (int i = 0; i < columns.Count; i++)
                    w.Write("<td" + (columns[i].Hidden ? " style=\"display:none\"" : "") + ">" + columns[i].Render(row, i) + "</td>");
                w.Write("</tr>");
            }
            w.Write("</table>");
            if (AllowPaging)
            {
                int pages = Math.Max(1, (RecordCount + PageSize - 1) / PageSize);
                w.Write("<div class=\"x-pager\">共 " + RecordCount + " 条，第 " + (PageIndex + 1) + " / " + pages + " 页");
                for (int p = 0; p < pages; p++)
                    w.Write(p == PageIndex ? " <b>" + (p + 1) + "</b>" : " <a href=\"javascript:;\" onclick=\"" + Attr(PostBack("Page$" + p)) + "\">" + (p + 1) + "</a>");
                w.Write("</div>");
            }
            w.Write("</div>");
        }
    }
}
