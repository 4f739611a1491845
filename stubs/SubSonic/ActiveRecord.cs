// Stand-in for SubSonic 2, written for this project (no registry serves it).
// ActiveRecord: a row of one table held as column values, loaded, inserted, updated and deleted
// with parameterized SQL built from the schema its generated class declares.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Web;

namespace SubSonic
{
    public interface IActiveRecord
    {
        bool IsNew { get; }
        bool IsLoaded { get; }
        bool IsDirty { get; }
        void Save();
        void Save(string userName);
    }

    [Serializable]
    public abstract class RecordBase<T> where T : RecordBase<T>, new()
    {
        private static TableSchema.Table table;

        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> dirty = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private bool isNew = true;
        private bool isLoaded;

        #region schema
        protected static TableSchema.Table BaseSchema
        {
            get { return table; }
            set { table = value; }
        }

        protected static bool IsSchemaInitialized
        {
            get { return table != null && table.Columns != null && table.Columns.Count > 0; }
        }

        /// <summary>The table of T; creating one T makes its generated class declare it.</summary>
        internal static TableSchema.Table SchemaOf()
        {
            if (!IsSchemaInitialized) new T();
            if (!IsSchemaInitialized) throw new InvalidOperationException(typeof(T).Name + " declares no table schema.");
            return table;
        }

        public TableSchema.Table GetSchema() { return SchemaOf(); }
        #endregion

        #region state
        public bool IsNew { get { return isNew; } set { isNew = value; } }
        public bool IsLoaded { get { return isLoaded; } set { isLoaded = value; } }
        public bool IsDirty { get { return dirty.Count > 0; } }
        public void MarkNew() { isNew = true; }
        public void MarkOld() { isNew = false; }
        public void MarkClean() { dirty.Clear(); }
        #endregion

        #region values
        /// <summary>Every column starts out null.</summary>
        protected void SetDefaults()
        {
            foreach (TableSchema.TableColumn c in SchemaOf().Columns) values[c.ColumnName] = null;
        }

        /// <summary>Applies the literal defaults that the schema declares ("getdate()"-like ones as now).</summary>
        protected void ForceDefaults()
        {
            SetDefaults();
            foreach (TableSchema.TableColumn c in SchemaOf().Columns)
            {
                string d = (c.DefaultSetting ?? "").Trim().Trim('(', ')').Trim('\'');
                if (d.Length == 0 || c.AutoIncrement) continue;
                string lower = d.ToLowerInvariant();
                if (lower.StartsWith("getdate") || lower.StartsWith("now") || lower.StartsWith("current_timestamp"))
                    values[c.ColumnName] = DateTime.Now;
                else
                    values[c.ColumnName] = d;
            }
        }

        protected TV GetColumnValue<TV>(string columnName)
        {
            object v;
            values.TryGetValue(columnName, out v);
            object o = ConvertValue(v, typeof(TV));
            return o == null ? default(TV) : (TV)o;
        }

        protected void SetColumnValue(string columnName, object value)
        {
            TableSchema.TableColumn c = SchemaOf().GetColumn(columnName);
            string key = c != null ? c.ColumnName : columnName;
            values[key] = value;
            dirty.Add(key);
        }

        internal object RawValue(string columnName)
        {
            object v;
            values.TryGetValue(columnName, out v);
            return v;
        }

        internal bool IsColumnDirty(string columnName) { return dirty.Contains(columnName); }

        /// <summary>Turns a database value into the property's type: DBNull to null, tinyint/bit to bool, numbers across widths, nullable types.</summary>
        internal static object ConvertValue(object v, Type target)
        {
            if (v == null || v is DBNull) return null;
            Type t = Nullable.GetUnderlyingType(target) ?? target;
            if (t.IsInstanceOfType(v)) return v;
            if (t == typeof(bool))
            {
                string s = v as string;
                if (s != null) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                if (v is byte[]) return ((byte[])v).Length > 0 && ((byte[])v)[0] != 0;
                return Convert.ToDecimal(v, CultureInfo.InvariantCulture) != 0;
            }
            if (t == typeof(string) && v is byte[]) return Encoding.UTF8.GetString((byte[])v);
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(v, CultureInfo.InvariantCulture));
            if (t == typeof(Guid)) return new Guid(v.ToString());
            if (v is bool && t != typeof(string)) v = (bool)v ? 1 : 0;
            return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }
        #endregion

        #region loading
        internal void LoadFromReader(IDataRecord rdr)
        {
            TableSchema.Table schema = SchemaOf();
            for (int i = 0; i < rdr.FieldCount; i++)
            {
                TableSchema.TableColumn c = schema.GetColumn(rdr.GetName(i));
                values[c != null ? c.ColumnName : rdr.GetName(i)] = rdr.IsDBNull(i) ? null : rdr.GetValue(i);
            }
            isNew = false;
            isLoaded = true;
            dirty.Clear();
        }

        internal void LoadWhere(string columnName, object value)
        {
            SqlQuery q = new SqlQuery().From(SchemaOf());
            q.Where(columnName).IsEqualTo(value);
            q.Paged(1, 1);
            using (IDataReader rdr = q.ExecuteReader())
                if (rdr.Read()) LoadFromReader(rdr);
        }

        protected void LoadByKey(object keyID) { LoadWhere(PrimaryKeyOf(SchemaOf()).ColumnName, keyID); }

        protected void LoadByParam(string columnName, object paramValue) { LoadWhere(columnName, paramValue); }

        internal static TableSchema.TableColumn PrimaryKeyOf(TableSchema.Table schema)
        {
            TableSchema.TableColumn pk = schema.PrimaryKey;
            if (pk == null) throw new InvalidOperationException("Table " + schema.Name + " has no primary key.");
            return pk;
        }
        #endregion
    }

    [Serializable]
    public abstract class ActiveRecord<T> : RecordBase<T>, IActiveRecord where T : RecordBase<T>, new()
    {
        /// <summary>Saves as the current web or thread user.</summary>
        public void Save()
        {
            string user = null;
            if (HttpContext.Current != null && HttpContext.Current.User != null)
                user = HttpContext.Current.User.Identity.Name;
            else if (System.Threading.Thread.CurrentPrincipal != null)
                user = System.Threading.Thread.CurrentPrincipal.Identity.Name;
            Save(user);
        }

        /// <summary>
        /// Inserts a new record (then reads back its auto-increment key) or updates the changed
        /// columns of an old one by its primary key. CreatedOn/CreatedBy are filled on insert and
        /// ModifiedOn/ModifiedBy on every save, when the table has them.
        /// </summary>
        public void Save(string userName)
        {
            TableSchema.Table schema = SchemaOf();
            TableSchema.TableColumn pk = PrimaryKeyOf(schema);
            DateTime now = DateTime.Now;
            userName = userName ?? string.Empty;
            if (IsNew)
            {
                SetAudit(schema, "CreatedOn", now);
                SetAudit(schema, "CreatedBy", userName);
            }
            SetAudit(schema, "ModifiedOn", now);
            SetAudit(schema, "ModifiedBy", userName);

            List<object> args = new List<object>();
            StringBuilder cols = new StringBuilder(), vals = new StringBuilder();
            if (IsNew)
            {
                foreach (TableSchema.TableColumn c in schema.Columns)
                {
                    object v = RawValue(c.ColumnName);
                    if (c.AutoIncrement || c.IsReadOnly || v == null) continue; // unset: the table's default applies
                    if (cols.Length > 0) { cols.Append(", "); vals.Append(", "); }
                    cols.Append(Sql.Quote(c.ColumnName));
                    vals.Append("@p").Append(args.Count);
                    args.Add(v);
                }
                string sql = "INSERT INTO " + Sql.Quote(schema.Name) + " (" + cols + ") VALUES (" + vals + ")";
                object id = Sql.Insert(schema.Provider, sql, args);
                if (pk.AutoIncrement && id != null && !(id is DBNull))
                    SetColumnValue(pk.ColumnName, ConvertValue(id, pk.DataType == DbType.Int64 ? typeof(long) : typeof(int)));
            }
            else
            {
                foreach (TableSchema.TableColumn c in schema.Columns)
                {
                    if (c.IsPrimaryKey || c.AutoIncrement || c.IsReadOnly || !IsColumnDirty(c.ColumnName)) continue;
                    if (cols.Length > 0) cols.Append(", ");
                    cols.Append(Sql.Quote(c.ColumnName)).Append(" = @p").Append(args.Count);
                    args.Add(RawValue(c.ColumnName));
                }
                if (cols.Length > 0)
                {
                    object key = RawValue(pk.ColumnName);
                    if (key == null) throw new InvalidOperationException("Cannot update " + schema.Name + " without its primary key.");
                    string sql = "UPDATE " + Sql.Quote(schema.Name) + " SET " + cols + " WHERE " + Sql.Quote(pk.ColumnName) + " = @p" + args.Count;
                    args.Add(key);
                    Sql.NonQuery(schema.Provider, sql, args);
                }
            }
            MarkOld();
            MarkClean();
            IsLoaded = true;
        }

        private void SetAudit(TableSchema.Table schema, string column, object value)
        {
            foreach (TableSchema.TableColumn c in schema.Columns)
                if (string.Equals(c.ColumnName, column, StringComparison.OrdinalIgnoreCase))
                    SetColumnValue(c.ColumnName, value);
        }

        /// <summary>Deletes the row with this key; returns the rows deleted. (No table here has a logical-delete column.)</summary>
        public static int Delete(object keyID) { return Destroy(keyID); }

        /// <summary>Deletes the row with this key; returns the rows deleted.</summary>
        public static int Destroy(object keyID)
        {
            // Delete also lands here, so this stub always removes the row. SubSonic 2's Delete
            // instead sets a Deleted or IsDeleted column when the table has one.
            TableSchema.Table schema = SchemaOf();
            string sql = "DELETE FROM " + Sql.Quote(schema.Name) + " WHERE " + Sql.Quote(PrimaryKeyOf(schema).ColumnName) + " = @p0";
            return Sql.NonQuery(schema.Provider, sql, new object[] { keyID });
        }

        /// <summary>The record with this primary key, or null.</summary>
        public static T FetchByID(int keyID)
        {
            T item = new T();
            item.LoadWhere(PrimaryKeyOf(SchemaOf()).ColumnName, keyID);
            return item.IsLoaded ? item : null;
        }
    }
}
