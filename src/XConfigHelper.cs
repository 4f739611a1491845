/*
 * Keeps every XConfig row in a static in-memory collection that the static constructor loads once,
 * and serves key/value settings from it. GetValue and SetValue scan that collection linearly.
 * SetValue changes only the cached objects, and nothing is written to the database until SaveAll
 * runs. ReloadColl replaces the cache with a fresh query, dropping unsaved changes. The typed
 * properties wrap fixed keys.
 */
using System;
using System.Web;
using SubSonic;
using PelriBex;

namespace PelriBex
{
    public class XConfigHelper
    {
        static XConfigHelper()
        {
            configs = new XConfigCollection();
            ReloadColl();
        }
        public static void ReloadColl()
        {
            configs = new Select().From<XConfig>().ExecuteAsCollection<XConfigCollection>();
        }
        public static string GetValue(string key)
        {
            // GetValue returns the value of the first row whose key matches exactly, case
            // included.
            foreach (XConfig config in configs)
            {
                if (config.ConfigKey == key)
                {
                    return config.ConfigValue;
                }
            }

            // For a key with no row, GetValue returns string.Empty.
            return string.Empty;
        }

        public static void SetValue(string key, string value)
        {
            foreach (XConfig config in configs)
            {
                // The scan does not stop at the first match, so every row sharing the key is
                // updated. A key with no row is ignored; no new row is added.
                if (config.ConfigKey == key)
                {
                    config.ConfigValue = value;
                }
            }
        }

        public static void SaveAll()
        {
            configs.SaveAll();
        }

        #region properties
        public static string Title
        {
            get { return GetValue("Title"); }
            set { SetValue("Title", value); }
        }

        public static int PageSize
        {
            // When the "PageSize" row is missing or its value is not numeric, Convert.ToInt32
            // throws FormatException.
            get { return Convert.ToInt32(GetValue("PageSize")); }
            set { SetValue("PageSize", value.ToString()); }
        }

        public static string HelpList
        {
            get { return GetValue("HelpList"); }
            set { SetValue("HelpList", value); }
        }
        #endregion

        private static XConfigCollection configs;
    }
}
