// Stand-in for FarPoint.Web.Spread, written for this project: the formula engine behind
// SheetView.Recalculate(). Formulas use A1 references (rows from 1), ranges (A1:B3), numbers,
// + - * / and parentheses, and SUM, AVERAGE, MIN, MAX, ROUND. In column formulas a bare column
// letter (B) means that column in the formula's own row, and B:D a span of that row.
// Errors show as #VALUE!, #DIV/0!, #NAME?, #REF! or #CIRC! in the cell.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace FarPoint.Web.Spread
{
    internal static class Formula
    {
        /// <summary>"A" → 0, "Z" → 25, "AA" → 26; -1 when not all letters.</summary>
        internal static int ColumnIndex(string letters)
        {
            if (string.IsNullOrEmpty(letters)) return -1;
            int n = 0;
            foreach (char ch in letters.ToUpperInvariant())
            {
                if (ch < 'A' || ch > 'Z') return -1;
                n = n * 26 + (ch - 'A' + 1);
            }
            return n - 1;
        }

        internal static string ColumnName(int index)
        {
            StringBuilder sb = new StringBuilder();
            for (int n = index + 1; n > 0; n = (n - 1) / 26) sb.Insert(0, (char)('A' + (n - 1) % 26));
            return sb.ToString();
        }

        private sealed class FormulaError : Exception
        {
            public readonly string Code;
            public FormulaError(string code) { Code = code; }
        }

        private struct Result
        {
            public bool Empty;
            public decimal Number;
            public bool IsNumber;
            public string Error;
        }

        internal sealed class Calculator
        {
            private readonly SheetView sheet;
            private readonly Dictionary<long, Result> done = new Dictionary<long, Result>();
            private readonly HashSet<long> visiting = new HashSet<long>();
            private readonly List<KeyValuePair<Cell, Result>> outputs = new List<KeyValuePair<Cell, Result>>();

            internal Calculator(SheetView sheet) { this.sheet = sheet; }

            internal void Run()
            {
                foreach (Cell cell in sheet.FormulaCells()) Eval(cell.Row, cell.Column);
                for (int c = 0; c < sheet.ColumnCount; c++)
                {
                    if (sheet.GetColumnFormula(c) == null) continue;
                    for (int r = 0; r < sheet.RowCount; r++) Eval(r, c);
                }
                foreach (KeyValuePair<Cell, Result> o in outputs)
                {
                    Result res = o.Value;
                    if (res.Error != null) o.Key.SetResult(res.Error, null);
                    else if (res.Empty) o.Key.SetResult("", null);
                    else o.Key.SetResult(res.Number.ToString("0.##########", CultureInfo.CurrentCulture), res.Number);
                }
            }

            private Result Eval(int row, int column)
            {
                long key = SheetView.Key(row, column);
                Result res;
                if (done.TryGetValue(key, out res)) return res;
                if (visiting.Contains(key)) return new Result { Error = "#CIRC!" };

                Cell cell = sheet.TryGetCell(row, column);
                string formula = cell == null ? null : cell.Formula;
                bool columnFormula = false;
                if (formula == null && row < sheet.RowCount)
                {
                    formula = sheet.GetColumnFormula(column);
                    columnFormula = formula != null;
                }

                if (formula == null)
                {
                    string text = cell == null ? "" : cell.Text.Trim();
                    decimal n;
                    if (text.Length == 0) res = new Result { Empty = true };
                    else if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out n)
                          || decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out n))
                        res = new Result { IsNumber = true, Number = n };
                    else res = new Result();
                    done[key] = res;
                    return res;
                }

                if (columnFormula && sheet.IsRowBlank(row)) res = new Result { Empty = true };
                else
                {
                    visiting.Add(key);
                    // Every formula result in this stub is a decimal number, and a failure becomes
                    // one of the error codes. Spread's formula engine can also give text and
                    // logical results, so a formula whose result is not a number has no
                    // counterpart here.
                    try { res = new Result { IsNumber = true, Number = new Parser(this, formula, row, columnFormula).Parse() }; }
                    catch (FormulaError e) { res = new Result { Error = e.Code }; }
                    catch (OverflowException) { res = new Result { Error = "#VALUE!" }; }
                    visiting.Remove(key);
                }
                done[key] = res;
                outputs.Add(new KeyValuePair<Cell, Result>(sheet.Cells[row, column], res));
                return res;
            }

            // Value of a referenced cell in arithmetic: empty is 0, text is #VALUE!.
            internal decimal Number(int row, int column)
            {
                Result r = Eval(row, column);
                if (r.Error != null) throw new FormulaError(r.Error);
                if (r.Empty) return 0m;
                if (!r.IsNumber) throw new FormulaError("#VALUE!");
                return r.Number;
            }

            // Numbers of a range for SUM and the like: empty and text cells are skipped.
            internal IEnumerable<decimal> Numbers(int r1, int c1, int r2, int c2)
            {
                List<decimal> list = new List<decimal>();
                for (int r = Math.Min(r1, r2); r <= Math.Max(r1, r2); r++)
                    for (int c = Math.Min(c1, c2); c <= Math.Max(c1, c2); c++)
                    {
                        Result res = Eval(r, c);
                        if (res.Error != null) throw new FormulaError(res.Error);
                        if (res.IsNumber) list.Add(res.Number);
                    }
                return list;
            }
        }

        private sealed class Parser
        {
            private readonly Calculator calc;
            private readonly string s;
            private readonly int row;
            private readonly bool columnFormula;
            private int pos;

            internal Parser(Calculator calc, string formula, int row, bool columnFormula)
            {
                this.calc = calc;
                s = formula.Trim();
                if (s.StartsWith("=")) s = s.Substring(1);
                this.row = row;
                this.columnFormula = columnFormula;
            }

            internal decimal Parse()
            {
                decimal v = Expr();
                Skip();
                if (pos < s.Length) throw new FormulaError("#NAME?");
                return v;
            }

            private void Skip() { while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++; }

            private bool Eat(char ch)
            {
                Skip();
                if (pos < s.Length && s[pos] == ch) { pos++; return true; }
                return false;
            }

            private decimal Expr()
            {
                decimal v = Term();
                while (true)
                {
                    if (Eat('+')) v += Term();
                    else if (Eat('-')) v -= Term();
                    else return v;
                }
            }

            private decimal Term()
            {
                decimal v = Unary();
                while (true)
                {
                    if (Eat('*')) v *= Unary();
                    else if (Eat('/'))
                    {
                        decimal d = Unary();
                        if (d == 0) throw new FormulaError("#DIV/0!");
                        v /= d;
                    }
                    else return v;
                }
            }

            private decimal Unary()
            {
                if (Eat('-')) return -Unary();
                if (Eat('+')) return Unary();
                return Primary();
            }

            private decimal Primary()
            {
                Skip();
                if (pos >= s.Length) throw new FormulaError("#NAME?");
                char ch = s[pos];
                if (ch == '(')
                {
                    pos++;
                    decimal v = Expr();
                    if (!Eat(')')) throw new FormulaError("#NAME?");
                    return v;
                }
                if (char.IsDigit(ch) || ch == '.')
                {
                    int start = pos;
                    while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.')) pos++;
                    decimal n;
                    if (!decimal.TryParse(s.Substring(start, pos - start), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out n))
                        throw new FormulaError("#VALUE!");
                    return n;
                }
                int save = pos;
                string name = Letters();
                if (name.Length == 0) throw new FormulaError("#NAME?");
                Skip();
                if (pos < s.Length && s[pos] == '(')
                {
                    pos++;
                    return Function(name.ToUpperInvariant());
                }
                pos = save;
                int r, c;
                Reference(out r, out c);
                Skip();
                if (pos < s.Length && s[pos] == ':') throw new FormulaError("#VALUE!");
                return calc.Number(r, c);
            }

            private string Letters()
            {
                Skip();
                int start = pos;
                while (pos < s.Length && char.IsLetter(s[pos])) pos++;
                return s.Substring(start, pos - start);
            }

            // A1, $A$1, or (in column formulas) a bare column letter meaning this row.
            private void Reference(out int r, out int c)
            {
                Skip();
                if (pos < s.Length && s[pos] == '$') pos++;
                string letters = Letters();
                c = ColumnIndex(letters);
                if (c < 0) throw new FormulaError("#NAME?");
                if (pos < s.Length && s[pos] == '$') pos++;
                int start = pos;
                while (pos < s.Length && char.IsDigit(s[pos])) pos++;
                if (pos == start)
                {
                    if (!columnFormula) throw new FormulaError("#NAME?");
                    r = row;
                    return;
                }
                r = int.Parse(s.Substring(start, pos - start), CultureInfo.InvariantCulture) - 1;
                if (r < 0) throw new FormulaError("#REF!");
            }

            private decimal Function(string name)
            {
                List<decimal> values = new List<decimal>();
                int argCount = 0;
                if (!Eat(')'))
                {
                    do
                    {
                        argCount++;
                        int save = pos;
                        bool isRange = false;
                        try
                        {
                            int r1, c1;
                            Reference(out r1, out c1);
                            if (Eat(':'))
                            {
                                int r2, c2;
                                Reference(out r2, out c2);
                                values.AddRange(calc.Numbers(r1, c1, r2, c2));
                                isRange = true;
                            }
                        }
                        catch (FormulaError e)
                        {
                            if (e.Code != "#NAME?") throw;
                        }
                        if (!isRange)
                        {
                            pos = save;
                            values.Add(Expr());
                        }
                    } while (Eat(','));
                    if (!Eat(')')) throw new FormulaError("#NAME?");
                }
                // Only SUM, AVERAGE, MIN, MAX and ROUND are known to this stub, and any other
                // function name gives #NAME?. Spread's own formula engine ships a large library of
                // Excel-style functions, so a formula that works in this stub uses only a small
                // part of what the real control accepts.
                switch (name)
                {
                    case "SUM":
                        decimal sum = 0;
                        foreach (decimal v in values) sum += v;
                        return sum;
                    case "AVERAGE":
                        if (values.Count == 0) throw new FormulaError("#DIV/0!");
                        decimal total = 0;
                        foreach (decimal v in values) total += v;
                        return total / values.Count;
                    case "MIN":
                    case "MAX":
                        if (values.Count == 0) return 0;
                        decimal best = values[0];
                        foreach (decimal v in values) best = name == "MIN" ? Math.Min(best, v) : Math.Max(best, v);
                        return best;
                    case "ROUND":
                        // This stub lets ROUND take a single argument and rounds it to zero
                        // places. Spread's ROUND takes both the value and the number of places.
                        if (argCount < 1 || argCount > 2 || values.Count != argCount) throw new FormulaError("#VALUE!");
                        return Math.Round(values[0], argCount == 2 ? (int)values[1] : 0, MidpointRounding.AwayFromZero);
                    default:
                        throw new FormulaError("#NAME?");
                }
            }
        }
    }
}
