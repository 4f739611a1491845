using System.Collections.Generic;
using ElneraComponent.Database;
using ElneraComponent.Model;

namespace ElneraComponent.DataAccess
{
    /// <summary>The approval chain (EPMS_Approve).</summary>
    public class AdminDA
    {
        private const string Approve = "EPMS_Approve";

        /// <summary>The step with this Approve_ID (zero or one row).</summary>
        public List<EPMS_Approve> GetApproveId(int id)
        {
            return Db.Query<EPMS_Approve>("SELECT * FROM `EPMS_Approve` WHERE `Approve_ID` = @p0", id);
        }

        /// <summary>The steps that follow the code parentCode (Approve_Parent = parentCode).</summary>
        public List<EPMS_Approve> GetApprove(string parentCode)
        {
            return Db.Query<EPMS_Approve>(
                "SELECT * FROM `EPMS_Approve` WHERE `Approve_Parent` = @p0 ORDER BY `Approve_ID`", parentCode);
        }

        /// <summary>The steps with this Approve_Code (siblings share a code).</summary>
        public List<EPMS_Approve> GetApproveCode(string code)
        {
            return Db.Query<EPMS_Approve>(
                "SELECT * FROM `EPMS_Approve` WHERE `Approve_Code` = @p0 ORDER BY `Approve_ID`", code);
        }

        /// <summary>Adds a step; returns the rows added.</summary>
        public int AddApprove(EPMS_Approve approve)
        {
            return Db.Insert(Approve, approve, "Approve_ID");
        }

        /// <summary>
        /// Moves the step with this Approve_ID under another parent: only Approve_Parent is written (the page
        /// passes partly filled or reused objects). Returns the rows matched.
        /// </summary>
        public int UpdateApprove(EPMS_Approve approve)
        {
            return Db.Update(Approve, approve, "Approve_ID", "Approve_Parent");
        }

        /// <summary>Deletes the step with this Approve_ID; returns the rows deleted.</summary>
        public int DeleteApprove(int id)
        {
            return Db.Execute("DELETE FROM `EPMS_Approve` WHERE `Approve_ID` = @p0", id);
        }
    }
}
