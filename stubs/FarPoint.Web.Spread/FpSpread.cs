// Stand-in for FarPoint.Web.Spread (FarPoint Spread for Web Forms), written for this project from
// the calls of the quote, outsourcing, transport and travel-cost pages (src/Project): an FpSpread
// control holding one sheet of editable cells, rendered as an HTML table of text inputs named
// "{UniqueID}${row}${col}" that post back into Cells[row, col]; the cells live in view state
// across postbacks; Recalculate() evaluates the sheet's formulas (see Formula.cs).
//
// Markup: <FpSpread:FpSpread ID="FpSpread1" runat="server" RowCount="10" ColumnCount="6"
//           ColumnHeaders="Product,Quantity,Cost,Total,Code,Price" ColumnFormulas="D=B*C" ReadOnly="false" />
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FarPoint.Web.Spread
{
    [ParseChildren(true), PersistChildren(false)]
    public class FpSpread : WebControl, IPostBackDataHandler
    {
        private readonly SheetViewCollection sheets;

        public FpSpread() : base(HtmlTextWriterTag.Table)
        {
            sheets = new SheetViewCollection();
            sheets.Add(new SheetView());
        }

        /// <summary>
        /// ActiveSheetView is always the first sheet in this stub, and nothing here can make
        /// another sheet active. Spread's FpSpread switches sheets through ActiveSheetViewIndex.
        /// Here only the first sheet is rendered, posted back and recalculated.
        /// </summary>
        public SheetViewCollection Sheets { get { return sheets; } }

        /// <summary>The sheet shown and posted back (the first one).</summary>
        public SheetView ActiveSheetView { get { return sheets[0]; } }

        /// <summary>The cells of the active sheet.</summary>
        public Cells Cells { get { return ActiveSheetView.Cells; } }

        /// <summary>Rows of the active sheet (markup attribute). Writing a cell past the end adds rows.</summary>
        public int RowCount { get { return ActiveSheetView.RowCount; } set { ActiveSheetView.RowCount = value; } }

        /// <summary>Columns of the active sheet (markup attribute). Writing a cell past the end adds columns.</summary>
        public int ColumnCount { get { return ActiveSheetView.ColumnCount; } set { ActiveSheetView.ColumnCount = value; } }

        /// <summary>Comma-separated column captions (markup attribute); columns without one show their letter.</summary>
        public string ColumnHeaders { get { return ActiveSheetView.ColumnHeaders; } set { ActiveSheetView.ColumnHeaders = value; } }

        /// <summary>Formulas that fill whole columns, "D=B*C;F=D+E" (markup attribute); see SheetView.ColumnFormulas.</summary>
        public string ColumnFormulas { get { return ActiveSheetView.ColumnFormulas; } set { ActiveSheetView.ColumnFormulas = value; } }

        /// <summary>When true the cells are shown read-only and posted values are ignored (markup attribute).</summary>
        public bool ReadOnly { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ActiveSheetView.Recalculate();
            if (Page != null) Page.RegisterRequiresPostBack(this);
        }

        protected override object SaveViewState()
        {
            object[] sheetStates = new object[sheets.Count];
            for (int i = 0; i < sheets.Count; i++) sheetStates[i] = sheets[i].SaveState();
            return new object[] { base.SaveViewState(), sheetStates, ReadOnly };
        }

        protected override void LoadViewState(object savedState)
        {
            object[] state = savedState as object[];
            if (state == null || state.Length != 3) { base.LoadViewState(savedState); return; }
            base.LoadViewState(state[0]);
            object[] sheetStates = (object[])state[1];
            for (int i = 0; i < sheetStates.Length && i < sheets.Count; i++) sheets[i].LoadState(sheetStates[i]);
            ReadOnly = (bool)state[2];
        }

        public virtual bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            if (ReadOnly || !Enabled) return false;
            SheetView sheet = ActiveSheetView;
            bool changed = false;
            for (int r = 0; r < sheet.RowCount; r++)
            {
                for (int c = 0; c < sheet.ColumnCount; c++)
                {
                    string posted = postCollection[CellName(r, c)];
                    if (posted == null || sheet.IsFormulaCell(r, c)) continue;
                    if (posted != sheet.Cells[r, c].Text)
                    {
                        sheet.Cells[r, c].Text = posted;
                        changed = true;
                    }
                }
            }
            if (changed) sheet.Recalculate();
            return false;
        }

        public virtual void RaisePostDataChangedEvent() { }

        private string CellName(int row, int column)
        {
            return UniqueID + "$" + row.ToString(CultureInfo.InvariantCulture) + "$" + column.ToString(CultureInfo.InvariantCulture);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Border, "1");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "2");
            if (string.IsNullOrEmpty(CssClass)) writer.AddAttribute(HtmlTextWriterAttribute.Class, "fpspread");
            base.AddAttributesToRender(writer);
        }

        /// <summary>
        /// This stub renders a plain HTML table of text inputs with no client script, and each
        /// cell's input carries the name that LoadPostData reads back. Spread renders its own
        /// scripted grid markup instead, so page markup or script that relies on these names or ids
        /// works only with this stub.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            SheetView sheet = ActiveSheetView;
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            writer.RenderBeginTag(HtmlTextWriterTag.Th);
            writer.RenderEndTag();
            for (int c = 0; c < sheet.ColumnCount; c++)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                writer.WriteEncodedText(sheet.GetColumnHeader(c));
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            for (int r = 0; r < sheet.RowCount; r++)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                writer.Write((r + 1).ToString(CultureInfo.InvariantCulture));
                writer.RenderEndTag();
                for (int c = 0; c < sheet.ColumnCount; c++)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
                    writer.AddAttribute(HtmlTextWriterAttribute.Name, CellName(r, c));
                    writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_" + r + "_" + c);
                    writer.AddAttribute(HtmlTextWriterAttribute.Value, sheet.Cells[r, c].Text);
                    writer.AddAttribute(HtmlTextWriterAttribute.Size, "10");
                    if (ReadOnly || !Enabled || sheet.IsFormulaCell(r, c))
                        writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
                    writer.RenderBeginTag(HtmlTextWriterTag.Input);
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
            }
        }
    }

    public class SheetViewCollection : IEnumerable<SheetView>
    {
        private readonly List<SheetView> list = new List<SheetView>();
        public SheetView this[int index] { get { return list[index]; } }
        public int Count { get { return list.Count; } }
        public void Add(SheetView sheet) { list.Add(sheet); }
        public IEnumerator<SheetView> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>One sheet: its size, its cells and its formulas.</summary>
    public class SheetView
    {
        private int rowCount = 10, columnCount = 5;
        private readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
        private readonly Cells cellsAccessor;
        private string columnHeaders;
        private string columnFormulas;
        private readonly Dictionary<int, string> columnFormulaMap = new Dictionary<int, string>();

        public SheetView() { cellsAccessor = new Cells(this); }

        public Cells Cells { get { return cellsAccessor; } }

        public int RowCount
        {
            get { return rowCount; }
            set { if (value < 0) throw new ArgumentOutOfRangeException("value"); rowCount = value; }
        }

        public int ColumnCount
        {
            get { return columnCount; }
            set { if (value < 0) throw new ArgumentOutOfRangeException("value"); columnCount = value; }
        }

        public string ColumnHeaders { get { return columnHeaders; } set { columnHeaders = value; } }

        /// <summary>
        /// "D=B*C;F=D+E": the column on the left of '=' (a letter) takes the expression on the right in
        /// every row, where a bare column letter means that column in the same row. Rows whose other
        /// cells are all empty stay empty.
        /// </summary>
        public string ColumnFormulas
        {
            get { return columnFormulas; }
            set
            {
                columnFormulas = value;
                columnFormulaMap.Clear();
                if (string.IsNullOrEmpty(value)) return;
                foreach (string part in value.Split(';'))
                {
                    if (part.Trim().Length == 0) continue;
                    int eq = part.IndexOf('=');
                    if (eq <= 0) throw new FormatException("Column formula must read COLUMN=EXPRESSION: " + part);
                    int column = Formula.ColumnIndex(part.Substring(0, eq).Trim());
                    if (column < 0) throw new FormatException("Not a column letter: " + part.Substring(0, eq));
                    columnFormulaMap[column] = part.Substring(eq + 1).Trim();
                }
            }
        }

        internal string GetColumnHeader(int column)
        {
            if (!string.IsNullOrEmpty(columnHeaders))
            {
                string[] parts = columnHeaders.Split(',');
                if (column < parts.Length && parts[column].Trim().Length > 0) return parts[column].Trim();
            }
            return Formula.ColumnName(column);
        }

        internal static long Key(int row, int column) { return ((long)row << 32) | (uint)column; }

        internal Cell GetCell(int row, int column)
        {
            if (row < 0) throw new ArgumentOutOfRangeException("row");
            if (column < 0) throw new ArgumentOutOfRangeException("column");
            Cell cell;
            if (!cells.TryGetValue(Key(row, column), out cell))
            {
                cell = new Cell(this, row, column);
                cells[Key(row, column)] = cell;
            }
            return cell;
        }

        internal void Grow(int row, int column)
        {
            if (row >= rowCount) rowCount = row + 1;
            if (column >= columnCount) columnCount = column + 1;
        }

        internal string GetColumnFormula(int column)
        {
            string f;
            return columnFormulaMap.TryGetValue(column, out f) ? f : null;
        }

        internal bool IsFormulaCell(int row, int column)
        {
            Cell cell;
            if (cells.TryGetValue(Key(row, column), out cell) && !string.IsNullOrEmpty(cell.Formula)) return true;
            return columnFormulaMap.ContainsKey(column);
        }

        internal bool IsRowBlank(int row)
        {
            for (int c = 0; c < columnCount; c++)
            {
                if (columnFormulaMap.ContainsKey(c)) continue;
                Cell cell;
                if (cells.TryGetValue(Key(row, c), out cell) && string.IsNullOrEmpty(cell.Formula) && cell.Text.Length > 0) return false;
            }
            return true;
        }

        /// <summary>Evaluates every formula of the sheet and writes the results into the cells' Text and Value.</summary>
        public void Recalculate()
        {
            new Formula.Calculator(this).Run();
        }

        internal IEnumerable<Cell> FormulaCells()
        {
            List<Cell> list = new List<Cell>();
            foreach (Cell cell in cells.Values) if (!string.IsNullOrEmpty(cell.Formula)) list.Add(cell);
            return list;
        }

        internal Cell TryGetCell(int row, int column)
        {
            Cell cell;
            cells.TryGetValue(Key(row, column), out cell);
            return cell;
        }

        internal object SaveState()
        {
            List<string> data = new List<string>();
            foreach (Cell cell in cells.Values)
            {
                if (cell.Text.Length == 0 && string.IsNullOrEmpty(cell.Formula)) continue;
                data.Add(cell.Row.ToString(CultureInfo.InvariantCulture));
                data.Add(cell.Column.ToString(CultureInfo.InvariantCulture));
                data.Add(cell.Text);
                data.Add(cell.Formula ?? "");
            }
            return new object[] { rowCount, columnCount, columnHeaders, columnFormulas, data.ToArray() };
        }

        internal void LoadState(object state)
        {
            object[] s = (object[])state;
            rowCount = (int)s[0];
            columnCount = (int)s[1];
            ColumnHeaders = (string)s[2];
            ColumnFormulas = (string)s[3];
            cells.Clear();
            string[] data = (string[])s[4];
            for (int i = 0; i + 3 < data.Length; i += 4)
            {
                Cell cell = GetCell(int.Parse(data[i], CultureInfo.InvariantCulture), int.Parse(data[i + 1], CultureInfo.InvariantCulture));
                cell.Load(data[i + 2], data[i + 3].Length == 0 ? null : data[i + 3]);
            }
        }
    }

    /// <summary>Access to a sheet's cells by [row, column], both zero-based.</summary>
    public class Cells
    {
        private readonly SheetView sheet;
        internal Cells(SheetView sheet) { this.sheet = sheet; }
        public Cell this[int row, int column] { get { return sheet.GetCell(row, column); } }
    }

    /// <summary>
    /// One cell. Text is what is shown and posted; Value is the object last assigned, or else the
    /// text (null when the text is empty). Writing a cell outside the sheet adds rows/columns.
    /// </summary>
    public class Cell
    {
        private readonly SheetView sheet;
        private string text = "";
        private object value;
        private bool hasValue;
        private string formula;

        internal Cell(SheetView sheet, int row, int column)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }

        public string Text
        {
            get { return text; }
            set
            {
                sheet.Grow(Row, Column);
                text = value ?? "";
                this.value = null;
                hasValue = false;
            }
        }

        public object Value
        {
            get { return hasValue ? value : (text.Length == 0 ? null : text); }
            set
            {
                sheet.Grow(Row, Column);
                this.value = value;
                hasValue = value != null;
                text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>A formula such as "=SUM(D1:D10)" or "B1*C1" (A1 references, rows from 1), evaluated by Recalculate.</summary>
        public string Formula
        {
            get { return formula; }
            // Setting a formula in this stub computes nothing, and the cell's Text and Value keep
            // their old contents until Recalculate runs. Recalculate is called at prerender, and
            // after posted data changes a cell. Spread's sheets recalculate automatically by
            // default.
            set { sheet.Grow(Row, Column); formula = string.IsNullOrEmpty(value) ? null : value; }
        }

        internal void SetResult(string resultText, object resultValue)
        {
            text = resultText;
            value = resultValue;
            hasValue = resultValue != null;
        }

        internal void Load(string savedText, string savedFormula)
        {
            text = savedText;
            value = null;
            hasValue = false;
            formula = savedFormula;
        }
    }
}
