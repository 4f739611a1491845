/*
 * Gives static access to SubSonic table schemas and query builders for the provider named Default.
 * Each Schemas property asks DataService for the named table's schema on every access, and
 * Databases holds the provider name as a constant. DB forwards each Select, Update, Insert, Delete
 * and Query call to its Repository, which wraps the Default provider unless another repository has
 * been assigned.
 */
using System.Linq;






using SubSonic;



using SubSonic.Utilities;
namespace PelriBex{
    /// <summary>
    /// Table Schemas
    /// </summary>
	public class Schemas {
        public static TableSchema.Table XConfig{
            get{ return DataService.GetSchema("X_Config", "Default"); }
        }

        public static TableSchema.Table XDept{
            get{ return DataService.GetSchema("X_Dept", "Default"); }
        }

        public static TableSchema.Table XJobTitle{
            get{ return DataService.GetSchema("X_JobTitle", "Default"); }
        }

        public static TableSchema.Table XLog{
            get{ return DataService.GetSchema("X_Log", "Default"); }
        }

        public static TableSchema.Table XMenu{
            get{ return DataService.GetSchema("X_Menu", "Default"); }
        }

        public static TableSchema.Table XOnline{
            get{ return DataService.GetSchema("X_Online", "Default"); }
        }

        public static TableSchema.Table XRole{
            get{ return DataService.GetSchema("X_Role", "Default"); }
        }

        public static TableSchema.Table XUser{
            get{ return DataService.GetSchema("X_User", "Default"); }
        }

    }
}
	
#region Databases
public struct Databases
{
	    public static readonly string Default = @"Default";
}	
#endregion

namespace PelriBex {
    /// <summary>
    /// A quick way to access the default data provider
    /// </summary>
    public static class DB {
        /// <summary>
        /// Resolved once, when DB is first used, from the provider collection; the key must match
        /// Databases.Default and the names in the Schemas calls.
        /// </summary>
        public static DataProvider _provider = DataService.Providers["Default"];
		
        static ISubSonicRepository _repository;
        /// <summary>
        /// When nothing has been assigned, each read builds a new SubSonicRepository over _provider
        /// without storing it. Only a repository set through the setter is reused across calls.
        /// </summary>
        public static ISubSonicRepository Repository {
           get{
                if(_repository==null)
                    return new SubSonicRepository(_provider);
                return _repository;
           }
           set{ _repository = value; }
        }
               
        /// <summary>
        /// T must be a SubSonic record type with a parameterless constructor; the select covers
        /// every column of T's table.
        /// </summary>
        public static Select SelectAllColumnsFrom<T>() where T : RecordBase<T>, new() {
            return Repository.SelectAllColumnsFrom<T>();
        }
        public static Select Select() {
            return Repository.Select();
        }
        public static Select Select(params string[] columns) {
            return Repository.Select(columns);
        }
        public static Select Select(params Aggregate[] aggregates) {
            return Repository.Select(aggregates);
        }
        public static Update Update<T>() where T : RecordBase<T>, new() {
            return Repository.Update<T>();
        }
        public static Insert Insert() {
            return Repository.Insert();
        }
        public static Delete Delete() {
            return Repository.Delete();
        }
        public static InlineQuery Query() {
            return Repository.Query();
        }

    }

}
