// Stand-in for SubSonic 2, written for this project (no registry serves it).
// The schema the generated classes declare (tables and columns), and the Where filters of ActiveList.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace SubSonic
{
    public enum TableType
    {
        Table,
        View
    }

    /// <summary>ActiveList.Where filters compare for equality only.</summary>
    public enum Comparison
    {
        Equals
    }

    /// <summary>A filter added by ActiveList.Where(column, value).</summary>
    [Serializable]
    public class Where
    {
        public string ColumnName { get; set; }
        public Comparison Comparison { get; set; }
        public object ParameterValue { get; set; }
    }

    public class TableSchema
    {
        public class Table
        {
            public Table(string tableName, TableType tableType, DataProvider provider)
            {
                Name = tableName;
                TableType = tableType;
                Provider = provider;
                Columns = new TableColumnCollection();
            }

            public string Name { get; set; }
            public TableType TableType { get; set; }
            public DataProvider Provider { get; set; }
            public string SchemaName { get; set; }
            public TableColumnCollection Columns { get; set; }

            public TableColumn PrimaryKey
            {
                get
                {
                    foreach (TableColumn c in Columns)
                        if (c.IsPrimaryKey) return c;
                    return null;
                }
            }

            /// <summary>Finds a column by its column name, else by its property name (both case-insensitive); null if none.</summary>
            public TableColumn GetColumn(string name)
            {
                if (string.IsNullOrEmpty(name)) return null;
                foreach (TableColumn c in Columns)
                    if (string.Equals(c.ColumnName, name, StringComparison.OrdinalIgnoreCase)) return c;
                foreach (TableColumn c in Columns)
                    if (string.Equals(c.PropertyName, name, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        public class TableColumn
        {
            // Property names that the generator suffixes with "X" (they clash with a type or keyword).
            private static readonly HashSet<string> Reserved = new HashSet<string>(
                ("datetime string int long short byte bool decimal double float char object guid " +
                 "class event new base this params operator namespace default case switch return").Split(' '),
                StringComparer.OrdinalIgnoreCase);

            private string propertyName;

            public TableColumn(Table table) { Table = table; }

            public Table Table { get; set; }
            public string ColumnName { get; set; }
            public DbType DataType { get; set; }
            public int MaxLength { get; set; }
            public bool AutoIncrement { get; set; }
            public bool IsNullable { get; set; }
            public bool IsPrimaryKey { get; set; }
            public bool IsForeignKey { get; set; }
            public bool IsReadOnly { get; set; }
            public string DefaultSetting { get; set; }
            public string ForeignKeyTableName { get; set; }

            /// <summary>
            /// The generated property's name. Unless set, an all-capitals column name is turned into
            /// Pascal case at its underscores ("LOG_LEVEL" -> "LogLevel", "LOGID" -> "Logid") and a
            /// name that clashes with a type gets an "X" ("DATETIME" -> "DatetimeX"); any other
            /// column name is the property name.
            /// </summary>
            public string PropertyName
            {
                get { return propertyName ?? Derive(ColumnName); }
                set { propertyName = value; }
            }

            private static string Derive(string column)
            {
                if (string.IsNullOrEmpty(column) || column.ToUpperInvariant() != column) return column;
                StringBuilder sb = new StringBuilder();
                foreach (string part in column.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries))
                    sb.Append(part.Substring(0, 1)).Append(part.Substring(1).ToLowerInvariant());
                string name = sb.Length == 0 ? column : sb.ToString();
                return Reserved.Contains(name) ? name + "X" : name;
            }
        }

        public class TableColumnCollection : List<TableColumn>
        {
        }
    }
}
