/*
 * Reads the connection string from configuration and gives the *DA classes a small row mapper over
 * MySqlConnector. Every public call opens and disposes its own connection and binds positional
 * arguments through Command as @p0, @p1, and so on. Query sets writable public properties from
 * same-named result columns through ConvertTo. Insert and Update go the other way: they match
 * readable properties against the table's column list from INFORMATION_SCHEMA and pass each value
 * through ToParameter. The three static caches are thread-safe dictionaries shared by all callers
 * and are never cleared, so a schema change is not seen until the process restarts.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using MySqlConnector;

namespace ElneraComponent
{
    /// <summary>Names shared by the data layer.</summary>
    public static class ConnectionName
    {
        /// <summary>The name of the connection string (Web.config / App.config) that the data layer uses.</summary>
        public const string Name = "PelriBex";
    }
}

namespace ElneraComponent.Database
{
    /// <summary>
    /// Plain ADO.NET over MySqlConnector, shared by the *DA classes.
    /// Arguments are bound as @p0, @p1, ...; identifiers are backtick-quoted.
    /// </summary>
    public static class Db
    {
        /// <summary>
        /// Keyed by "connection string|table" and compared case-insensitively, so "epms_assets" and
        /// "EPMS_Assets" share one entry; filled only by ColumnsOf.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string[]> TableColumns =
            new ConcurrentDictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Per type, maps property name to its public settable non-indexer property,
        /// case-insensitively; used by Query.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, Dictionary<string, PropertyInfo>> Writable =
            new ConcurrentDictionary<Type, Dictionary<string, PropertyInfo>>();

        /// <summary>
        /// Per type, the public readable non-indexer properties in GetProperties order; that order
        /// becomes the column order of INSERT and SET.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> Readable =
            new ConcurrentDictionary<Type, PropertyInfo[]>();

        /// <summary>The connection string named "PelriBex".</summary>
        public static string ConnectionString
        {
            get
            {
                // Looked up on every access, so each Open and each ColumnsOf key goes back to
                // ConfigurationManager.
                ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[ConnectionName.Name];
                // A missing entry and an empty string both throw here, before any connection is
                // attempted.
                if (cs == null || string.IsNullOrEmpty(cs.ConnectionString))
                    throw new ConfigurationErrorsException("Connection string '" + ConnectionName.Name + "' is not configured.");
                return cs.ConnectionString;
            }
        }

        /// <summary>Opens a new connection; the caller disposes it.</summary>
        public static MySqlConnection Open()
        {
            MySqlConnection conn = new MySqlConnection(ConnectionString);
            conn.Open();
            return conn;
        }

        /// <summary>Runs a SELECT and reads each row into a new T: every column sets the public property of the same name (case-insensitive).</summary>
        public static List<T> Query<T>(string sql, params object[] args) where T : new()
        {
            List<T> list = new List<T>();
            // Resolved before the connection opens, so a type's property map is built at most once
            // per type and not once per query.
            Dictionary<string, PropertyInfo> props = WritableProperties(typeof(T));
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = Command(conn, sql, args))
            using (MySqlDataReader reader = cmd.ExecuteReader())
            {
                int n = reader.FieldCount;
                // Built once per result set: map[i] is the property for column i, or null when no
                // property matches. For example, a column project_id fills Project_ID, while a
                // column Total with no property stays null and is skipped on every row.
                PropertyInfo[] map = new PropertyInfo[n];
                for (int i = 0; i < n; i++)
                {
                    PropertyInfo pi;
                    if (props.TryGetValue(reader.GetName(i), out pi))
                        map[i] = pi;
                }
                while (reader.Read())
                {
                    T item = new T();
                    for (int i = 0; i < n; i++)
                    {
                        if (map[i] == null) continue;
                        object raw;
                        try { raw = reader.GetValue(i); }
                        catch (InvalidCastException) { raw = null; } // e.g. an invalid (zero) date without Convert Zero Datetime
                        // ConvertTo turns NULL into null or the type's default; a conversion error
                        // propagates and ends the whole query, and the using blocks still close
                        // the reader and connection.
                        map[i].SetValue(item, ConvertTo(raw, map[i].PropertyType), null);
                    }
                    list.Add(item);
                }
            }
            // A query with no rows returns an empty list, never null.
            return list;
        }

        /// <summary>Runs a statement; returns the rows affected (rows matched, for an UPDATE).</summary>
        public static int Execute(string sql, params object[] args)
        {
            // No transaction is started, so consecutive Execute calls are independent statements
            // on separate connections.
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = Command(conn, sql, args))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// INSERTs every public readable property of the entity whose name is a column of the table,
        /// skipping identityProperty and properties that hold null (so the column's default applies).
        /// When identityProperty is given and writable, it receives the generated id.
        /// Returns the rows affected.
        /// </summary>
        public static int Insert<T>(string table, T entity, string identityProperty = null)
        {
            // A null entity is rejected before any database work; the first use of a table costs
            // an extra INFORMATION_SCHEMA query in ColumnsOf.
            if (entity == null) throw new ArgumentNullException("entity");
            string[] columns = ColumnsOf(table);
            List<string> names = new List<string>();
            List<object> values = new List<object>();
            // Uses the runtime type rather than T, so an instance of a derived class also
            // contributes its extra properties.
            foreach (PropertyInfo pi in ReadableProperties(entity.GetType()))
            {
                // The identity property is skipped even when it holds a value, so the server
                // generates the id.
                if (identityProperty != null && string.Equals(pi.Name, identityProperty, StringComparison.OrdinalIgnoreCase))
                    continue;
                // Match returns the schema's own spelling, so the SQL uses the column's real case.
                string column = Match(columns, pi.Name);
                if (column == null) continue;
                object value = ToParameter(pi.GetValue(entity, null));
                // Null values and DateTime.MinValue both come back from ToParameter as DBNull and
                // are left out. A null ARInvoice_Date is therefore omitted and gets the column
                // default, while a non-nullable int 0 is still sent as 0.
                if (value == DBNull.Value) continue;
                names.Add(column);
                values.Add(value);
            }

            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO ").Append(Quote(table)).Append(" (");
            sql.Append(string.Join(", ", names.Select(Quote).ToArray()));
            sql.Append(") VALUES (");
            // With names [Project_ID, ARInvoice_Amount] this yields "(`Project_ID`,
            // `ARInvoice_Amount`) VALUES (@p0, @p1)"; index i matches values[i] as Command binds
            // them.
            sql.Append(string.Join(", ", Enumerable.Range(0, names.Count).Select(i => "@p" + i).ToArray()));
            sql.Append(")");

            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = Command(conn, sql.ToString(), values.ToArray()))
            {
                int rows = cmd.ExecuteNonQuery();
                // The id is copied back only when a row went in and a positive LastInsertedId was
                // returned.
                if (identityProperty != null && rows > 0 && cmd.LastInsertedId > 0)
                {
                    // The case-insensitive lookup matches the skip on the identity property, so
                    // "assets_id" still finds Assets_ID.
                    PropertyInfo idProp = entity.GetType().GetProperty(identityProperty,
                        BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (idProp != null && idProp.CanWrite && idProp.GetSetMethod() != null)
                    {
                        // LastInsertedId is a long: 42 becomes int 42 for an int property. A value
                        // above int.MaxValue throws OverflowException inside ConvertTo, and the
                        // catch absorbs it.
                        try { idProp.SetValue(entity, ConvertTo(cmd.LastInsertedId, idProp.PropertyType), null); }
                        catch (Exception) { /* the id property has a type that cannot hold it: leave it */ }
                    }
                }
                return rows;
            }
        }

        /// <summary>
        /// UPDATEs the row whose keyProperty column equals the entity's key value: SET every column property
        /// (nulls included), or only the listed properties. Returns the rows affected (matched).
        /// </summary>
        public static int Update<T>(string table, T entity, string keyProperty, params string[] onlyProperties)
        {
            if (entity == null) throw new ArgumentNullException("entity");
            // Both checks run before ColumnsOf, so bad arguments never reach the database.
            if (string.IsNullOrEmpty(keyProperty)) throw new ArgumentNullException("keyProperty");
            string[] columns = ColumnsOf(table);
            PropertyInfo[] props = ReadableProperties(entity.GetType());

            // The key is found case-insensitively among readable properties; the first match in
            // GetProperties order wins.
            PropertyInfo keyProp = props.FirstOrDefault(p => string.Equals(p.Name, keyProperty, StringComparison.OrdinalIgnoreCase));
            if (keyProp == null) throw new ArgumentException("The entity has no readable property " + keyProperty, "keyProperty");
            // When no column matches the key, the property's own name is quoted into the WHERE
            // clause.
            string keyColumn = Match(columns, keyProp.Name) ?? keyProp.Name;

            // A null or empty list means every matching column is set; listed names that are not
            // properties or columns are silently ignored.
            bool only = onlyProperties != null && onlyProperties.Length > 0;
            List<string> names = new List<string>();
            List<object> values = new List<object>();
            foreach (PropertyInfo pi in props)
            {
                // Reference comparison works because keyProp came from this same props array; the
                // key is never part of SET.
                if (pi == keyProp) continue;
                if (only && !onlyProperties.Any(o => string.Equals(o, pi.Name, StringComparison.OrdinalIgnoreCase)))
                    continue;
                string column = Match(columns, pi.Name);
                if (column == null) continue;
                names.Add(column);
                // Unlike Insert, DBNull values are kept, so null properties and DateTime.MinValue
                // dates write NULL.
                values.Add(ToParameter(pi.GetValue(entity, null)));
            }
            // Returns 0 without opening a connection, for example when onlyProperties names only
            // the key.
            if (names.Count == 0) return 0;

            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE ").Append(Quote(table)).Append(" SET ");
            for (int i = 0; i < names.Count; i++)
            {
                if (i > 0) sql.Append(", ");
                sql.Append(Quote(names[i])).Append(" = @p").Append(i);
            }
            // The key's placeholder index is names.Count: three SET columns use @p0..@p2 and the
            // key uses @p3.
            sql.Append(" WHERE ").Append(Quote(keyColumn)).Append(" = @p").Append(names.Count);
            // Must be appended after all SET values so its position equals names.Count.
            values.Add(ToParameter(keyProp.GetValue(entity, null)));

            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = Command(conn, sql.ToString(), values.ToArray()))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Backtick-quotes an identifier (a dotted name is quoted part by part).</summary>
        public static string Quote(string identifier)
        {
            if (identifier == null) throw new ArgumentNullException("identifier");
            // Each dotted part is wrapped and inner backticks are doubled: "db.my`t" becomes
            // `db`.`my``t`. A dot is always treated as a separator, and an empty string yields ``.
            return string.Join(".", identifier.Split('.').Select(p => "`" + p.Replace("`", "``") + "`").ToArray());
        }

        /// <summary>Escapes % _ and \ so that a value can be used inside a LIKE pattern.</summary>
        public static string LikeContains(string value)
        {
            // A null value is treated as empty, giving "%%", which matches every non-NULL string.
            value = value ?? "";
            // Backslash is escaped first so the backslashes added for % and _ are not doubled
            // again. "50%_a\b" becomes "%50\%\_a\\b%", which relies on backslash being the LIKE
            // escape character.
            return "%" + value.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_") + "%";
        }

        /// <summary>Converts a value read from the database into the given property type.</summary>
        public static object ConvertTo(object value, Type type)
        {
            // Nullable wrappers are stripped for conversion: int? is converted as int.
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            // True for reference types and Nullable<T>. It decides whether NULL becomes null or
            // Activator's default: 0 for int, DateTime.MinValue for DateTime.
            bool nullable = !type.IsValueType || Nullable.GetUnderlyingType(type) != null;

            if (value is MySqlDateTime)
            {
                MySqlDateTime mdt = (MySqlDateTime)value;
                // An invalid MySqlDateTime, such as a zero date, is treated like NULL.
                value = mdt.IsValidDateTime ? (object)mdt.GetDateTime() : null;
            }
            if (value == null || value is DBNull)
                return nullable ? null : Activator.CreateInstance(type);

            // Fast path: an int value for an int or int? property, or a DateTime for a DateTime
            // property, is returned unchanged.
            if (target.IsInstanceOfType(value)) return value;

            // Text targets get fixed, culture-free forms: bytes decode as UTF-8, dates as
            // "yyyy-MM-dd HH:mm:ss", bools as "1"/"0", and decimal 1.5 as "1.5" whatever the
            // thread culture.
            if (target == typeof(string))
            {
                if (value is byte[]) return Encoding.UTF8.GetString((byte[])value);
                if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                if (value is bool) return (bool)value ? "1" : "0";
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }

            string s = value as string;
            // Whitespace-only text counts as NULL: "  " gives null for int? and 0 for int.
            if (s != null && s.Trim().Length == 0)
                return nullable ? null : Activator.CreateInstance(type);

            if (target == typeof(bool))
            {
                if (s != null)
                {
                    string t = s.Trim();
                    // Case-insensitive, after trimming: " Y " gives true and "n" gives false.
                    if (t == "1" || t.Equals("true", StringComparison.OrdinalIgnoreCase) || t.Equals("y", StringComparison.OrdinalIgnoreCase)) return true;
                    if (t == "0" || t.Equals("false", StringComparison.OrdinalIgnoreCase) || t.Equals("n", StringComparison.OrdinalIgnoreCase)) return false;
                }
                // A byte array, such as a BIT value, is true when any byte is non-zero. Numbers go
                // to Convert.ToBoolean, where 0 is false and anything else is true, and other
                // strings throw FormatException.
                if (value is byte[]) return ((byte[])value).Any(b => b != 0);
                return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
            }
            if (target.IsEnum)
            {
                // Enum.Parse accepts a member name or a numeric string, ignoring case.
                if (s != null) return Enum.Parse(target, s.Trim(), true);
                // A number is first cast to the enum's underlying type, so 2 becomes the enum
                // value 2 even when no member is defined for it.
                return Enum.ToObject(target, Convert.ChangeType(value, Enum.GetUnderlyingType(target), CultureInfo.InvariantCulture));
            }
            if (target == typeof(DateTime))
            {
                if (s != null) return DateTime.Parse(s, CultureInfo.InvariantCulture);
                // A DateTimeOffset keeps its clock time and drops the offset; other inputs fall
                // through to ChangeType.
                if (value is DateTimeOffset) return ((DateTimeOffset)value).DateTime;
            }
            // Only strings are parsed here, because a TimeSpan value already returned at the fast
            // path.
            if (target == typeof(TimeSpan) && s != null) return TimeSpan.Parse(s, CultureInfo.InvariantCulture);
            if (target == typeof(Guid))
            {
                if (s != null) return Guid.Parse(s);
                // The Guid constructor requires exactly 16 bytes and throws otherwise.
                if (value is byte[]) return new Guid((byte[])value);
            }
            // true becomes 1 and false becomes 0 before the numeric conversion below.
            if (value is bool && IsNumeric(target))
                value = (bool)value ? 1 : 0;
            if (value is byte[] && target != typeof(byte[]))
                value = Encoding.UTF8.GetString((byte[])value);
            if (value is string && IsNumeric(target))
                value = ((string)value).Trim();

            // Culture-invariant, so "1.5" is read with a dot. Text that cannot be converted throws
            // FormatException, InvalidCastException or OverflowException back to the caller.
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        private static bool IsNumeric(Type t)
        {
            // Char, Boolean, DateTime and String are not numeric here; the caller passes the type
            // with Nullable already stripped.
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        private static MySqlCommand Command(MySqlConnection conn, string sql, object[] args)
        {
            // The command is returned undisposed, and every caller wraps it in its own using
            // block.
            MySqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            if (args != null)
            {
                // Positional binding: args[0] is @p0. A null argument is sent as DBNull, and
                // AddWithValue infers the parameter type from each value.
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            }
            return cmd;
        }

        // Values written by Insert/Update: null and an unset DateTime (MinValue) become NULL; enums become numbers.
        private static object ToParameter(object value)
        {
            if (value == null) return DBNull.Value;
            // A DateTime? holding MinValue arrives boxed as a plain DateTime, so it also becomes
            // NULL.
            if (value is DateTime && (DateTime)value == DateTime.MinValue) return DBNull.Value;
            // An int-backed enum value 3 is sent as the int 3, not as its name.
            if (value is Enum) return Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);
            return value;
        }

        private static string Match(string[] columns, string propertyName)
        {
            // Linear and case-insensitive; the first column in ordinal order that matches wins.
            foreach (string c in columns)
                if (string.Equals(c, propertyName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        /// <summary>The columns of a table or view of the current database (read once per table, then cached).</summary>
        public static string[] ColumnsOf(string table)
        {
            // Including the connection string keeps column lists of different databases apart
            // within one process.
            string key = ConnectionString + "|" + table;
            string[] cols;
            // Two threads that miss at the same time both query, and the second write overwrites
            // an identical array.
            if (TableColumns.TryGetValue(key, out cols)) return cols;

            List<string> list = new List<string>();
            // The table name is bound as a value and matched against DATABASE(), the connection's
            // default schema, so only a plain name in that schema is found.
            using (MySqlConnection conn = Open())
            using (MySqlCommand cmd = Command(conn,
                "SELECT `COLUMN_NAME` FROM `INFORMATION_SCHEMA`.`COLUMNS` WHERE `TABLE_SCHEMA` = DATABASE() AND `TABLE_NAME` = @p0 ORDER BY `ORDINAL_POSITION`",
                new object[] { table }))
            using (MySqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read()) list.Add(reader.GetString(0));
            }
            // Nothing is cached on failure, so a table created later is found on the next call.
            if (list.Count == 0)
                throw new InvalidOperationException("Table " + table + " has no columns in the current database (does it exist?).");
            cols = list.ToArray();
            TableColumns[key] = cols;
            return cols;
        }

        private static Dictionary<string, PropertyInfo> WritableProperties(Type type)
        {
            // Under contention GetOrAdd may run the factory more than once, but every run builds
            // an equivalent dictionary.
            return Writable.GetOrAdd(type, t =>
            {
                Dictionary<string, PropertyInfo> d = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
                foreach (PropertyInfo pi in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    // Drops read-only properties, private setters (GetSetMethod() returns null for
                    // them) and indexers.
                    if (!pi.CanWrite || pi.GetSetMethod() == null || pi.GetIndexParameters().Length > 0) continue;
                    // Among names that differ only by case, the first property from GetProperties
                    // wins.
                    if (!d.ContainsKey(pi.Name)) d[pi.Name] = pi;
                }
                return d;
            });
        }

        private static PropertyInfo[] ReadableProperties(Type type)
        {
            // Only public getters without index parameters are kept; this array supplies both the
            // INSERT columns and the Update key lookup.
            return Readable.GetOrAdd(type, t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(pi => pi.CanRead && pi.GetGetMethod() != null && pi.GetIndexParameters().Length == 0)
                .ToArray());
        }
    }
}
