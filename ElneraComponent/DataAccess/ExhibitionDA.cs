using System.Collections.Generic;
using System.Text;
using ElneraComponent.Database;
using ElneraComponent.Model;

namespace ElneraComponent.DataAccess
{
    /// <summary>Exhibition halls (EPMS_ExHall) and exhibitions (EPMS_Exhibition).</summary>
    public class ExhibitionDA
    {
        private const string ExHall = "EPMS_ExHall";
        private const string Exhibition = "EPMS_Exhibition";

        // The columns searched by an exhibition keyword.
        private static readonly string[] KeywordColumns =
        {
            "Ex_Name", "Ex_Organizer", "Ex_Sponsors", "Ex_Sector", "EX_Industry", "Ex_Region",
            "Ex_Description", "Ex_Range", "Ex_Scale", "Ex_Note", "Ex_Contact"
        };

        // ---- halls ----

        /// <summary>Every hall.</summary>
        public List<EPMS_ExHall> GetExHall()
        {
            return Db.Query<EPMS_ExHall>("SELECT * FROM `EPMS_ExHall` ORDER BY `ExHall_ID`");
        }

        /// <summary>The halls whose name contains the text (empty: all).</summary>
        public List<EPMS_ExHall> GetExHall(string name)
        {
            if (string.IsNullOrEmpty(name)) return GetExHall();
            return Db.Query<EPMS_ExHall>("SELECT * FROM `EPMS_ExHall` WHERE `ExHall_Name` LIKE @p0 ORDER BY `ExHall_ID`",
                Db.LikeContains(name));
        }

        /// <summary>The hall with this ExHall_ID (zero or one row).</summary>
        public List<EPMS_ExHall> GetExHallById(int id)
        {
            return Db.Query<EPMS_ExHall>("SELECT * FROM `EPMS_ExHall` WHERE `ExHall_ID` = @p0", id);
        }

        /// <summary>Adds a hall; returns the rows added.</summary>
        public int AddExHall(EPMS_ExHall hall)
        {
            return Db.Insert(ExHall, hall, "ExHall_ID");
        }

        /// <summary>Writes every field of the hall with this ExHall_ID; returns the rows matched.</summary>
        public int UpdateExHall(EPMS_ExHall hall)
        {
            return Db.Update(ExHall, hall, "ExHall_ID");
        }

        /// <summary>Deletes the hall with this ExHall_ID; returns the rows deleted.</summary>
        public int DeleteExHall(int id)
        {
            return Db.Execute("DELETE FROM `EPMS_ExHall` WHERE `ExHall_ID` = @p0", id);
        }

        // ---- exhibitions ----

        /// <summary>Every exhibition.</summary>
        public List<EPMS_Exhibition> GetExhibition()
        {
            return Db.Query<EPMS_Exhibition>("SELECT * FROM `EPMS_Exhibition` ORDER BY `Ex_ID`");
        }

        /// <summary>The exhibitions whose name contains the text (empty: all).</summary>
        public List<EPMS_Exhibition> GetExhibition(string name)
        {
            return GetExhibition("0", name, null);
        }

        /// <summary>The exhibitions whose name contains the name and whose text fields contain the keyword (empty: any).</summary>
        public List<EPMS_Exhibition> GetExhibition(string name, string keyword)
        {
            return GetExhibition("0", name, keyword);
        }

        /// <summary>
        /// The exhibitions in the hall hallId ("0", "-1" or empty: any hall) whose name contains the name and whose
        /// text fields contain the keyword (empty: any).
        /// </summary>
        public List<EPMS_Exhibition> GetExhibition(string hallId, string name, string keyword)
        {
            StringBuilder sql = new StringBuilder("SELECT * FROM `EPMS_Exhibition` WHERE 1 = 1");
            List<object> args = new List<object>();
            int hall;
            if (!string.IsNullOrEmpty(hallId) && hallId != "0" && hallId != "-1" && int.TryParse(hallId.Trim(), out hall))
            {
                sql.Append(" AND `ExHall_ID` = @p").Append(args.Count);
                args.Add(hall);
            }
            if (!string.IsNullOrEmpty(name))
            {
                sql.Append(" AND `Ex_Name` LIKE @p").Append(args.Count);
                args.Add(Db.LikeContains(name));
            }
            if (!string.IsNullOrEmpty(keyword))
            {
                string p = "@p" + args.Count;
                sql.Append(" AND (");
                for (int i = 0; i < KeywordColumns.Length; i++)
                {
                    if (i > 0) sql.Append(" OR ");
                    sql.Append(Db.Quote(KeywordColumns[i])).Append(" LIKE ").Append(p);
                }
                sql.Append(")");
                args.Add(Db.LikeContains(keyword));
            }
            sql.Append(" ORDER BY `Ex_ID`");
            return Db.Query<EPMS_Exhibition>(sql.ToString(), args.ToArray());
        }

        /// <summary>The exhibition with this Ex_ID (zero or one row).</summary>
        public List<EPMS_Exhibition> GetExhibitionById(int id)
        {
            return Db.Query<EPMS_Exhibition>("SELECT * FROM `EPMS_Exhibition` WHERE `Ex_ID` = @p0", id);
        }

        /// <summary>The exhibitions named exactly so (the name the exhibition picker writes back).</summary>
        public List<EPMS_Exhibition> GetExhibitionByName(string name)
        {
            return Db.Query<EPMS_Exhibition>("SELECT * FROM `EPMS_Exhibition` WHERE `Ex_Name` = @p0 ORDER BY `Ex_ID`", name);
        }

        /// <summary>Adds an exhibition; returns the rows added.</summary>
        public int AddExhibition(EPMS_Exhibition exhibition)
        {
            return Db.Insert(Exhibition, exhibition, "Ex_ID");
        }

        /// <summary>Writes every field of the exhibition with this Ex_ID; returns the rows matched.</summary>
        public int UpdateExhibition(EPMS_Exhibition exhibition)
        {
            return Db.Update(Exhibition, exhibition, "Ex_ID");
        }

        /// <summary>Deletes the exhibition with this Ex_ID; returns the rows deleted.</summary>
        public int DeleteExhibition(int id)
        {
            return Db.Execute("DELETE FROM `EPMS_Exhibition` WHERE `Ex_ID` = @p0", id);
        }
    }
}
