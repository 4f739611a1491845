using System.Collections.Generic;
using System.Linq;
using ElneraComponent.Database;
using ElneraComponent.Model;

namespace ElneraComponent.DataAccess
{
    /// <summary>
    /// The maintained dropdown lists (EPMS_DropdownList: entries grouped by List_Target) and the activity
    /// fields (EPMS_DropdownListHeader: fields grouped by ListHeader_Target, the activity's List_ID).
    /// </summary>
    public class DropdownListDA
    {
        private const string List = "EPMS_DropdownList";
        private const string Header = "EPMS_DropdownListHeader";

        /// <summary>The entries of one list, in the order they were added.</summary>
        public List<EPMS_DropdownList> GetDropdownList(string target)
        {
            return Db.Query<EPMS_DropdownList>(
                "SELECT * FROM `EPMS_DropdownList` WHERE `List_Target` = @p0 ORDER BY `List_ID`", target);
        }

        /// <summary>The entry with this List_ID, or null.</summary>
        public EPMS_DropdownList GetDropdownList(int id)
        {
            return Db.Query<EPMS_DropdownList>("SELECT * FROM `EPMS_DropdownList` WHERE `List_ID` = @p0", id).FirstOrDefault();
        }

        /// <summary>Adds an entry; returns the rows added.</summary>
        public int AddDropdownList(EPMS_DropdownList item)
        {
            return Db.Insert(List, item, "List_ID");
        }

        /// <summary>Renames the entry with this List_ID; returns the rows matched.</summary>
        public int UpdateDropdownList(EPMS_DropdownList item)
        {
            return Db.Update(List, item, "List_ID", "List_Name");
        }

        /// <summary>Deletes the entry with this List_ID; returns the rows deleted.</summary>
        public int DeleteDropdownList(int id)
        {
            return Db.Execute("DELETE FROM `EPMS_DropdownList` WHERE `List_ID` = @p0", id);
        }

        /// <summary>The fields of one activity (target = the activity's List_ID), in the order they were added.</summary>
        public List<EPMS_DropdownListHeader> GetDropdownListHeader(string target)
        {
            return Db.Query<EPMS_DropdownListHeader>(
                "SELECT * FROM `EPMS_DropdownListHeader` WHERE `ListHeader_Target` = @p0 ORDER BY `ListHeader_ID`", target);
        }

        /// <summary>The field with this ListHeader_ID, or null.</summary>
        public EPMS_DropdownListHeader GetDropdownListHeader(int id)
        {
            return Db.Query<EPMS_DropdownListHeader>(
                "SELECT * FROM `EPMS_DropdownListHeader` WHERE `ListHeader_ID` = @p0", id).FirstOrDefault();
        }

        /// <summary>Adds a field; returns the rows added.</summary>
        public int AddDropdownListHeader(EPMS_DropdownListHeader header)
        {
            return Db.Insert(Header, header, "ListHeader_ID");
        }

        /// <summary>Renames the field with this ListHeader_ID; returns the rows matched.</summary>
        public int UpdateDropdownListHeader(EPMS_DropdownListHeader header)
        {
            return Db.Update(Header, header, "ListHeader_ID", "ListHeader_Name");
        }

        /// <summary>Deletes the field with this ListHeader_ID; returns the rows deleted.</summary>
        public int DeleteDropdownListHeader(int id)
        {
            return Db.Execute("DELETE FROM `EPMS_DropdownListHeader` WHERE `ListHeader_ID` = @p0", id);
        }
    }
}
