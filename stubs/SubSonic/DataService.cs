// Stand-in for SubSonic 2, written for this project (no registry serves it).
// Configuration, providers and the shared ADO.NET plumbing: the SubSonicService section of
// Web.config names the providers; each opens its connection from a named connection string.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace SubSonic
{
    /// <summary>The &lt;SubSonicService defaultProvider=".."&gt;&lt;providers&gt;&lt;add name type connectionStringName generatedNamespace/&gt; section.</summary>
    public class SubSonicSection : ConfigurationSection
    {
        [ConfigurationProperty("defaultProvider")]
        public string DefaultProvider
        {
            get { return (string)base["defaultProvider"]; }
            set { base["defaultProvider"] = value; }
        }

        /// <summary>Each entry is a ProviderSettings: name and type, the other attributes in Parameters.</summary>
        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers
        {
            get { return (ProviderSettingsCollection)base["providers"]; }
        }
    }

    /// <summary>A database reached through one connection string; holds the schemas the generated classes declare.</summary>
    public abstract class DataProvider : ProviderBase
    {
        private readonly Dictionary<string, TableSchema.Table> schemas =
            new Dictionary<string, TableSchema.Table>(StringComparer.OrdinalIgnoreCase);

        public string ConnectionString { get; set; }
        public string GeneratedNamespace { get; set; }

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            string csName = config["connectionStringName"];
            if (!string.IsNullOrEmpty(csName))
            {
                ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[csName];
                if (cs == null)
                    throw new ConfigurationErrorsException("SubSonic provider '" + name + "': connection string '" + csName + "' not found.");
                ConnectionString = cs.ConnectionString;
            }
            else
            {
                ConnectionString = config["connectionString"];
            }
            GeneratedNamespace = config["generatedNamespace"];
        }

        public abstract DbConnection CreateConnection();

        public void AddSchema(string tableName, TableSchema.Table schema)
        {
            lock (schemas) schemas[tableName] = schema;
        }

        public TableSchema.Table GetTableSchema(string tableName)
        {
            TableSchema.Table t;
            lock (schemas) return schemas.TryGetValue(tableName, out t) ? t : null;
        }
    }

    /// <summary>MariaDB / MySQL through MySqlConnector.</summary>
    public class MySqlDataProvider : DataProvider
    {
        public override DbConnection CreateConnection() { return new MySqlConnection(ConnectionString); }
    }

    public class DataProviderCollection : ProviderCollection
    {
        /// <summary>
        /// An unknown name throws ArgumentException here, whereas the ProviderCollection indexer
        /// that this one hides returns null for a name it does not hold.
        /// </summary>
        public new DataProvider this[string name]
        {
            get
            {
                DataProvider p = (DataProvider)base[name];
                if (p == null) throw new ArgumentException("No SubSonic provider named '" + name + "' is configured.");
                return p;
            }
        }
    }

    public static class DataService
    {
        private static readonly object sync = new object();
        private static DataProviderCollection providers;
        private static string defaultProviderName;

        public static DataProviderCollection Providers
        {
            get { EnsureLoaded(); return providers; }
        }

        public static DataProvider Provider
        {
            get { EnsureLoaded(); return providers[defaultProviderName]; }
        }

        public static DataProvider GetInstance(string providerName)
        {
            return string.IsNullOrEmpty(providerName) ? Provider : Providers[providerName];
        }

        public static TableSchema.Table GetSchema(string tableName, string providerName)
        {
            return GetInstance(providerName).GetTableSchema(tableName);
        }

        private static void EnsureLoaded()
        {
            if (providers != null) return;
            lock (sync)
            {
                if (providers != null) return;
                SubSonicSection section = ConfigurationManager.GetSection("SubSonicService") as SubSonicSection;
                if (section == null)
                    throw new ConfigurationErrorsException("The SubSonicService configuration section is missing.");
                DataProviderCollection coll = new DataProviderCollection();
                foreach (ProviderSettings ps in section.Providers)
                {
                    DataProvider p = (DataProvider)Activator.CreateInstance(Type.GetType(ps.Type, true));
                    NameValueCollection parameters = new NameValueCollection(ps.Parameters);
                    p.Initialize(ps.Name, parameters);
                    coll.Add(p);
                }
                defaultProviderName = string.IsNullOrEmpty(section.DefaultProvider) ? "Default" : section.DefaultProvider;
                providers = coll;
            }
        }
    }

    /// <summary>Shared SQL plumbing: identifier quoting and parameterized commands.</summary>
    internal static class Sql
    {
        public static string Quote(string identifier)
        {
            return "`" + identifier.Replace("`", "``") + "`";
        }

        private static DbCommand Command(DbConnection conn, string sql, IList<object> args)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Count; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = args[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        private static DbConnection Open(DataProvider provider)
        {
            DbConnection conn = provider.CreateConnection();
            conn.Open();
            return conn;
        }

        public static int NonQuery(DataProvider provider, string sql, IList<object> args)
        {
            using (DbConnection conn = Open(provider))
            using (DbCommand cmd = Command(conn, sql, args))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>Runs an INSERT and returns LAST_INSERT_ID() read on the same connection.</summary>
        public static object Insert(DataProvider provider, string sql, IList<object> args)
        {
            using (DbConnection conn = Open(provider))
            {
                using (DbCommand cmd = Command(conn, sql, args)) cmd.ExecuteNonQuery();
                using (DbCommand id = Command(conn, "SELECT LAST_INSERT_ID()", new object[0])) return id.ExecuteScalar();
            }
        }

        public static object Scalar(DataProvider provider, string sql, IList<object> args)
        {
            using (DbConnection conn = Open(provider))
            using (DbCommand cmd = Command(conn, sql, args))
                return cmd.ExecuteScalar();
        }

        /// <summary>The reader closes its connection when it is closed.</summary>
        public static IDataReader Reader(DataProvider provider, string sql, IList<object> args)
        {
            DbConnection conn = Open(provider);
            try
            {
                return Command(conn, sql, args).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Dispose();
                throw;
            }
        }
    }
}
