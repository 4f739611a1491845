using System.Collections.Generic;
using ElneraComponent.Database;
using ElneraComponent.Model;

namespace ElneraComponent.DataAccess
{
    /// <summary>
    /// After-sales records of a project: complaints (EPMS_Complain), summaries (EPMS_Summary) and to-dos
    /// (EPMS_ToDo). Updates keep the creation stamp, and keep the project when the caller leaves
    /// Project_Id at 0.
    /// </summary>
    public class ProjectAfterSalesDA
    {
        private const string Complain = "EPMS_Complain";
        private const string Summary = "EPMS_Summary";
        private const string ToDo = "EPMS_ToDo";

        private static readonly string[] ClicksKept = { "ToDo_Clicks" };

        // ------------------------------------------------------------ complaints

        /// <summary>The complaints of a project, in the order they were added.</summary>
        public List<EPMS_Complain> GetComplainFK(int pid)
        {
            return Db.Query<EPMS_Complain>("SELECT * FROM `EPMS_Complain` WHERE `Project_Id` = @p0 ORDER BY `Complain_Id`", pid);
        }

        /// <summary>The complaint with this Complain_Id (zero or one row).</summary>
        public List<EPMS_Complain> GetComplainId(int id)
        {
            return Db.Query<EPMS_Complain>("SELECT * FROM `EPMS_Complain` WHERE `Complain_Id` = @p0", id);
        }

        /// <summary>Adds a complaint; returns the rows added.</summary>
        public int AddComplain(EPMS_Complain complain)
        {
            return Db.Insert(Complain, complain, "Complain_Id");
        }

        /// <summary>Writes the complaint with this Complain_Id; returns the rows matched.</summary>
        public int UpdateComplain(EPMS_Complain complain)
        {
            return ProjectRecords.Update(Complain, complain, "Complain_Id", ProjectRecords.None, "Project_Id");
        }

        // ------------------------------------------------------------ summaries

        /// <summary>The summaries of a project, in the order they were added (so [0] is the first one).</summary>
        public List<EPMS_Summary> GetSummaryFK(int pid)
        {
            return Db.Query<EPMS_Summary>("SELECT * FROM `EPMS_Summary` WHERE `Project_Id` = @p0 ORDER BY `Summary_Id`", pid);
        }

        /// <summary>The summary with this Summary_Id (zero or one row).</summary>
        public List<EPMS_Summary> GetSummaryID(int id)
        {
            return Db.Query<EPMS_Summary>("SELECT * FROM `EPMS_Summary` WHERE `Summary_Id` = @p0", id);
        }

        /// <summary>Adds a summary; returns the rows added.</summary>
        public int AddSummary(EPMS_Summary summary)
        {
            return Db.Insert(Summary, summary, "Summary_Id");
        }

        /// <summary>Writes the summary with this Summary_Id; returns the rows matched.</summary>
        public int UpSummary(EPMS_Summary summary)
        {
            return ProjectRecords.Update(Summary, summary, "Summary_Id", ProjectRecords.None, "Project_Id");
        }

        // ------------------------------------------------------------ to-dos

        /// <summary>The to-dos of a project, in the order they were added.</summary>
        public List<EPMS_ToDo> GetToDoFK(int pid)
        {
            return Db.Query<EPMS_ToDo>("SELECT * FROM `EPMS_ToDo` WHERE `Project_Id` = @p0 ORDER BY `ToDo_Id`", pid);
        }

        /// <summary>The to-dos of one person (User_ChsName) with this ToDo_Status, by start.</summary>
        public List<EPMS_ToDo> GetToDoByUser(string chsName, int status)
        {
            return Db.Query<EPMS_ToDo>("SELECT * FROM `EPMS_ToDo` WHERE `User_ChsName` = @p0 AND `ToDo_Status` = @p1 ORDER BY `ToDo_StartDate`, `ToDo_StartTime`, `ToDo_Id`", chsName, status);
        }

        /// <summary>The to-do with this ToDo_Id (zero or one row).</summary>
        public List<EPMS_ToDo> GetToDoId(int id)
        {
            return Db.Query<EPMS_ToDo>("SELECT * FROM `EPMS_ToDo` WHERE `ToDo_Id` = @p0", id);
        }

        /// <summary>Adds a to-do; returns the rows added.</summary>
        public int AddTodo(EPMS_ToDo todo)
        {
            return Db.Insert(ToDo, todo, "ToDo_Id");
        }

        /// <summary>
        /// Writes the to-do with this ToDo_Id; returns the rows matched (0 when ToDo_Id is not set).
        /// The view count (ToDo_Clicks) is kept: UpdateToDoClicks maintains it.
        /// </summary>
        public int UpdateToDo(EPMS_ToDo todo)
        {
            return ProjectRecords.Update(ToDo, todo, "ToDo_Id", ClicksKept, "Project_Id");
        }

        /// <summary>Writes only ToDo_Clicks of the to-do with this ToDo_Id; returns the rows matched.</summary>
        public int UpdateToDoClicks(EPMS_ToDo todo)
        {
            if (todo == null) return 0;
            return Db.Execute("UPDATE `EPMS_ToDo` SET `ToDo_Clicks` = @p0 WHERE `ToDo_Id` = @p1", todo.ToDo_Clicks, todo.ToDo_Id);
        }
    }
}
