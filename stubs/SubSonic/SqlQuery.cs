// Stand-in for SubSonic 2, written for this project (no registry serves it).
// Select/SqlQuery/Constraint build one-table SELECTs: values always go in as parameters, identifiers
// are backtick-quoted columns of the declared schema. Query and ActiveList sit on top.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace SubSonic
{
    /// <summary>
    /// This stub builds only SELECT * over one table, with conditions joined by AND and only the
    /// equality, greater-than and contains forms that Constraint offers. SubSonic's SqlQuery also
    /// selects chosen columns, joins tables and combines conditions with OR.
    /// </summary>
    public class SqlQuery
    {
        private readonly List<string> conditions = new List<string>();
        private readonly List<object> args = new List<object>();
        private readonly List<string> orderBys = new List<string>();
        private int pageIndex, pageSize;

        internal TableSchema.Table FromTable { get; private set; }

        /// <summary>"Column ASC|DESC" entries; an entry without a column is skipped.</summary>
        public List<string> OrderBys { get { return orderBys; } }

        public SqlQuery From(TableSchema.Table table)
        {
            FromTable = table;
            return this;
        }

        public SqlQuery From<T>() where T : RecordBase<T>, new()
        {
            return From(RecordBase<T>.SchemaOf());
        }

        public Constraint Where(TableSchema.TableColumn column) { return new Constraint(this, column.ColumnName); }
        public Constraint Where(string columnName) { return new Constraint(this, columnName); }
        public Constraint And(TableSchema.TableColumn column) { return new Constraint(this, column.ColumnName); }
        public Constraint And(string columnName) { return new Constraint(this, columnName); }

        public SqlQuery OrderAsc(params string[] columns)
        {
            foreach (string c in columns) orderBys.Add(c + " ASC");
            return this;
        }

        /// <summary>Page numbers start at 1.</summary>
        public SqlQuery Paged(int currentPage, int size)
        {
            pageIndex = Math.Max(1, currentPage);
            pageSize = Math.Max(0, size);
            return this;
        }

        /// <summary>
        /// Adds "left op right" joined with AND. A known column becomes its quoted name; any other
        /// name (as in Where("1").IsEqualTo("1")) is a literal and goes in as a parameter.
        /// </summary>
        internal SqlQuery AddCondition(string columnName, string op, object value)
        {
            string left;
            TableSchema.TableColumn c = Table.GetColumn(columnName);
            if (c != null) left = Sql.Quote(c.ColumnName);
            else left = Param(columnName);
            if (value == null || value is DBNull)
            {
                conditions.Add(op == "=" ? left + " IS NULL" : "1 = 0"); // null compares false
            }
            else
            {
                conditions.Add(left + " " + op + " " + Param(value));
            }
            return this;
        }

        private string Param(object value)
        {
            args.Add(value);
            return "@p" + (args.Count - 1);
        }

        private TableSchema.Table Table
        {
            get
            {
                if (FromTable == null) throw new InvalidOperationException("The query has no From table.");
                return FromTable;
            }
        }

        private string FromAndWhere()
        {
            string sql = " FROM " + Sql.Quote(Table.Name);
            if (conditions.Count > 0) sql += " WHERE " + string.Join(" AND ", conditions.ToArray());
            return sql;
        }

        private string OrderByClause()
        {
            List<string> parts = new List<string>();
            foreach (string entry in orderBys)
            {
                string[] tokens = (entry ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0) continue;
                bool startsBlank = char.IsWhiteSpace(entry[0]);
                if (tokens.Length == 1 && startsBlank) continue; // " DESC": no column
                if (tokens.Length > 2) throw new ArgumentException("Bad order entry: " + entry);
                TableSchema.TableColumn c = Table.GetColumn(tokens[0].Trim('`', '[', ']'));
                if (c == null) throw new ArgumentException("Unknown order column: " + tokens[0]);
                string dir = tokens.Length > 1 ? tokens[1].ToUpperInvariant() : "ASC";
                if (dir != "ASC" && dir != "DESC") throw new ArgumentException("Bad order direction: " + tokens[1]);
                parts.Add(Sql.Quote(c.ColumnName) + " " + dir);
            }
            return parts.Count == 0 ? "" : " ORDER BY " + string.Join(", ", parts.ToArray());
        }

        private IDataReader Run(bool single)
        {
            List<object> all = new List<object>(args);
            StringBuilder sql = new StringBuilder("SELECT *").Append(FromAndWhere()).Append(OrderByClause());
            if (pageSize > 0)
            {
                sql.Append(" LIMIT @p").Append(all.Count).Append(" OFFSET @p").Append(all.Count + 1);
                all.Add(pageSize);
                all.Add((pageIndex - 1) * pageSize);
            }
            else if (single)
            {
                sql.Append(" LIMIT 1");
            }
            return Sql.Reader(Table.Provider, sql.ToString(), all);
        }

        public IDataReader ExecuteReader() { return Run(false); }

        /// <summary>Rows matching the conditions, regardless of order and paging.</summary>
        public int GetRecordCount()
        {
            return Convert.ToInt32(Sql.Scalar(Table.Provider, "SELECT COUNT(*)" + FromAndWhere(), args));
        }

        /// <summary>The first matching record, or null.</summary>
        public TItem ExecuteSingle<TItem>() where TItem : RecordBase<TItem>, new()
        {
            using (IDataReader rdr = Run(true))
            {
                if (!rdr.Read()) return null;
                TItem item = new TItem();
                item.LoadFromReader(rdr);
                return item;
            }
        }

        public TList ExecuteAsCollection<TList>() where TList : IAbstractList, new()
        {
            TList list = new TList();
            list.LoadAndCloseReader(ExecuteReader());
            return list;
        }
    }

    /// <summary>new Select().From&lt;T&gt;() / From(schema): all columns of one table.</summary>
    public class Select : SqlQuery
    {
    }

    /// <summary>One condition in the making: Where(column).IsEqualTo(value).</summary>
    public class Constraint
    {
        private readonly SqlQuery query;
        private readonly string columnName;

        internal Constraint(SqlQuery query, string columnName)
        {
            this.query = query;
            this.columnName = columnName;
        }

        public SqlQuery IsEqualTo(object value) { return query.AddCondition(columnName, "=", value); }
        public SqlQuery IsGreaterThan(object value) { return query.AddCondition(columnName, ">", value); }

        /// <summary>LIKE %value%, with the value's own % _ \ matched literally.</summary>
        public SqlQuery ContainsString(string value)
        {
            string escaped = (value ?? "").Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
            return query.AddCondition(columnName, "LIKE", "%" + escaped + "%");
        }
    }

    /// <summary>All rows of one table.</summary>
    public class Query
    {
        private readonly TableSchema.Table table;

        public Query(TableSchema.Table table) { this.table = table; }

        public IDataReader ExecuteReader() { return new SqlQuery().From(table).ExecuteReader(); }
    }

    public interface IAbstractList
    {
        void LoadAndCloseReader(IDataReader rdr);
    }

    /// <summary>A typed list of records, bindable as a DataSource.</summary>
    [Serializable]
    public class ActiveList<T, TList> : List<T>, IAbstractList
        where T : ActiveRecord<T>, new()
        where TList : ActiveList<T, TList>, new()
    {
        protected List<Where> wheres = new List<Where>();

        public TList Where(string columnName, object value)
        {
            wheres.Add(new Where { ColumnName = columnName, Comparison = Comparison.Equals, ParameterValue = value });
            return (TList)this;
        }

        /// <summary>Loads the rows matching the Where filters.</summary>
        public TList Load()
        {
            SqlQuery q = new SqlQuery().From(RecordBase<T>.SchemaOf());
            foreach (Where w in wheres) q.AddCondition(w.ColumnName, "=", w.ParameterValue);
            LoadAndCloseReader(q.ExecuteReader());
            return (TList)this;
        }

        public void LoadAndCloseReader(IDataReader rdr)
        {
            using (rdr)
            {
                while (rdr.Read())
                {
                    T item = new T();
                    item.LoadFromReader(rdr);
                    Add(item);
                }
            }
        }

        /// <summary>Saves the new and changed records.</summary>
        public void SaveAll()
        {
            foreach (T item in this)
                if (item.IsNew || item.IsDirty) item.Save();
        }
    }
}
