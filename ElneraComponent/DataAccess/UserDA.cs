using System.Collections.Generic;
using System.Text;
using ElneraComponent.Database;
using ElneraComponent.Model;

namespace ElneraComponent.DataAccess
{
    /// <summary>
    /// Users, departments and roles for the business pages (the administration tables X_User, X_Dept, X_Role
    /// and the views EPMS_User, EPMS_Depart over them), plus uploaded files (EPMS_Download) and a contact lookup.
    /// </summary>
    public class UserDA
    {
        private const string UserColumns = "`Id`, `Name`, `RealName`, `DeptId`";

        // ---- X_Dept ----

        /// <summary>Every department, in sort order.</summary>
        public List<X_Dept> GetDept()
        {
            return Db.Query<X_Dept>("SELECT `Id`, `Name` FROM `X_Dept` ORDER BY `SortIndex`, `Id`");
        }

        /// <summary>The departments whose name contains the text (empty: all).</summary>
        public List<X_Dept> GetDept(string name)
        {
            if (string.IsNullOrEmpty(name)) return GetDept();
            return Db.Query<X_Dept>("SELECT `Id`, `Name` FROM `X_Dept` WHERE `Name` LIKE @p0 ORDER BY `SortIndex`, `Id`",
                Db.LikeContains(name));
        }

        // ---- X_Role ----

        /// <summary>Every role.</summary>
        public List<X_Role> GetRole()
        {
            return Db.Query<X_Role>("SELECT `Id`, `Name` FROM `X_Role` ORDER BY `Id`");
        }

        /// <summary>The roles whose name contains the text (empty: all).</summary>
        public List<X_Role> GetRole(string name)
        {
            if (string.IsNullOrEmpty(name)) return GetRole();
            return Db.Query<X_Role>("SELECT `Id`, `Name` FROM `X_Role` WHERE `Name` LIKE @p0 ORDER BY `Id`", Db.LikeContains(name));
        }

        // ---- X_User ----

        /// <summary>Every user.</summary>
        public List<X_User> GetXUser()
        {
            return Db.Query<X_User>("SELECT " + UserColumns + " FROM `X_User` ORDER BY `Id`");
        }

        /// <summary>The users whose login name or real name contains the text (empty: all).</summary>
        public List<X_User> GetXUser(string name)
        {
            return GetXUser(name, "-1");
        }

        /// <summary>
        /// The users whose login name or real name contains the keyword (empty: any), in the department
        /// deptId ("-1" or empty: any department).
        /// </summary>
        public List<X_User> GetXUser(string keyword, string deptId)
        {
            StringBuilder sql = new StringBuilder("SELECT " + UserColumns + " FROM `X_User` WHERE 1 = 1");
            List<object> args = new List<object>();
            if (!string.IsNullOrEmpty(keyword))
            {
                sql.Append(" AND (`Name` LIKE @p").Append(args.Count).Append(" OR `RealName` LIKE @p").Append(args.Count).Append(")");
                args.Add(Db.LikeContains(keyword));
            }
            int dept;
            if (!string.IsNullOrEmpty(deptId) && deptId != "-1" && int.TryParse(deptId.Trim(), out dept))
            {
                sql.Append(" AND `DeptId` = @p").Append(args.Count);
                args.Add(dept);
            }
            sql.Append(" ORDER BY `Id`");
            return Db.Query<X_User>(sql.ToString(), args.ToArray());
        }

        /// <summary>The user with this Id (zero or one row).</summary>
        public List<X_User> GetXUserById(int id)
        {
            return Db.Query<X_User>("SELECT " + UserColumns + " FROM `X_User` WHERE `Id` = @p0", id);
        }

        // ---- EPMS_User / EPMS_Depart (views) ----

        /// <summary>Every user.</summary>
        public List<EPMS_User> GetUser()
        {
            return Db.Query<EPMS_User>("SELECT * FROM `EPMS_User` ORDER BY `User_ID`");
        }

        /// <summary>The users whose Chinese name or login name contains the text (empty: all).</summary>
        public List<EPMS_User> GetUser(string query)
        {
            if (string.IsNullOrEmpty(query)) return GetUser();
            return Db.Query<EPMS_User>(
                "SELECT * FROM `EPMS_User` WHERE `Chs_Name` LIKE @p0 OR `Login_Name` LIKE @p0 ORDER BY `User_ID`",
                Db.LikeContains(query));
        }

        /// <summary>Every user (the pickers bind Chs_Name as text, Login_Name as value).</summary>
        public List<EPMS_User> GetUserChsName()
        {
            return GetUser();
        }

        /// <summary>The user with this login name (zero or one row).</summary>
        public List<EPMS_User> GetUserLogin(string loginName)
        {
            return Db.Query<EPMS_User>("SELECT * FROM `EPMS_User` WHERE `Login_Name` = @p0", loginName);
        }

        /// <summary>The department with this id (zero or one row; none for null).</summary>
        public List<EPMS_Depart> GetDepartId(int? departId)
        {
            return Db.Query<EPMS_Depart>("SELECT * FROM `EPMS_Depart` WHERE `Depart_ID` = @p0", departId);
        }

        // ---- EPMS_Download ----

        /// <summary>Records an uploaded file; returns the rows added.</summary>
        public int AddDownload(EPMS_Download download)
        {
            return Db.Insert("EPMS_Download", download, "Download_ID");
        }

        /// <summary>The uploaded file with this Download_Code (zero or one row).</summary>
        public List<EPMS_Download> GetDownload(string code)
        {
            return Db.Query<EPMS_Download>("SELECT * FROM `EPMS_Download` WHERE `Download_Code` = @p0", code);
        }

        // ---- EPMS_Contact ----

        /// <summary>
        /// The customer contact with this Contact_ID (zero or one row): a complaint stores the chosen
        /// contact's id in Complain_CustomerUserCode and shows the contact's name.
        /// </summary>
        public List<EPMS_Contact> GetContact_NameByCustomer_Code(int contactId)
        {
            return Db.Query<EPMS_Contact>("SELECT * FROM `EPMS_Contact` WHERE `Contact_ID` = @p0", contactId);
        }
    }
}
