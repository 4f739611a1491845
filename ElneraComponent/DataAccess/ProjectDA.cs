using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using ElneraComponent.Database;
using ElneraComponent.Model;

namespace ElneraComponent.DataAccess
{
    /// <summary>
    /// Projects and what hangs off a project: requirements, solutions, quote headers (by project),
    /// competitors, outsourcing contracts and transport contracts with their lines.
    /// </summary>
    /// <remarks>
    /// Updates never touch the creation stamp (Created_By, Created_Date), and leave the project link
    /// (Project_ID) and the attachment (Download_Code) as stored when the caller leaves them unset
    /// (0 / null): the edit pages build a fresh entity from the form and do not carry those over.
    /// </remarks>
    public class ProjectDA
    {
        private const string Project = "EPMS_Project";
        private const string Requirement = "EPMS_ProjectRequirement";
        private const string Solutions = "EPMS_ProjectSolutions";
        private const string Competitors = "EPMS_ProjectCompetitors";
        private const string Outsourcing = "EPMS_Outsourcing";
        private const string OutsourcingDetail = "EPMS_OutsourcingDetail";
        private const string Transportation = "EPMS_Transportation";
        private const string TransportationDetail = "EPMS_TransportationDetail";

        // ------------------------------------------------------------ projects

        /// <summary>Every project, newest first.</summary>
        public List<EPMS_Project> GetProject()
        {
            return Db.Query<EPMS_Project>("SELECT * FROM `EPMS_Project` ORDER BY `Project_ID` DESC");
        }

        /// <summary>The project with this Project_ID (zero or one row).</summary>
        public List<EPMS_Project> GetProjectId(int pid)
        {
            return Db.Query<EPMS_Project>("SELECT * FROM `EPMS_Project` WHERE `Project_ID` = @p0", pid);
        }

        /// <summary>Adds a project (its new Project_ID is set on the entity); returns the rows added.</summary>
        public int AddProject(EPMS_Project project)
        {
            return Db.Insert(Project, project, "Project_ID");
        }

        /// <summary>Writes the project with this Project_ID; returns the rows matched.</summary>
        public int UpdateProject(EPMS_Project project)
        {
            return ProjectRecords.Update(Project, project, "Project_ID", ProjectRecords.None);
        }

        // ------------------------------------------------------------ requirements

        /// <summary>The requirements of a project, in the order they were added.</summary>
        public List<EPMS_ProjectRequirement> GetProjectRequirementFK(int pid)
        {
            return Db.Query<EPMS_ProjectRequirement>(
                "SELECT * FROM `EPMS_ProjectRequirement` WHERE `Project_ID` = @p0 ORDER BY `ProjectRequirement_ID`", pid);
        }

        /// <summary>The requirement with this ProjectRequirement_ID (zero or one row).</summary>
        public List<EPMS_ProjectRequirement> GetProjectRequirementId(int id)
        {
            return Db.Query<EPMS_ProjectRequirement>(
                "SELECT * FROM `EPMS_ProjectRequirement` WHERE `ProjectRequirement_ID` = @p0", id);
        }

        /// <summary>Adds a requirement; returns the rows added.</summary>
        public int AddProjectRequirement(EPMS_ProjectRequirement requirement)
        {
            return Db.Insert(Requirement, requirement, "ProjectRequirement_ID");
        }

        /// <summary>Writes the requirement with this ProjectRequirement_ID (an unset Project_ID or Download_Code keeps the stored one); returns the rows matched.</summary>
        public int UpdateProjectRequirement(EPMS_ProjectRequirement requirement)
        {
            return ProjectRecords.Update(Requirement, requirement, "ProjectRequirement_ID", ProjectRecords.None, "Project_ID", "Download_Code");
        }

        // ------------------------------------------------------------ solutions

        /// <summary>The solutions of a project, in the order they were added.</summary>
        public List<EPMS_ProjectSolutions> GetProjectSolutionsFK(int pid)
        {
            return Db.Query<EPMS_ProjectSolutions>(
                "SELECT * FROM `EPMS_ProjectSolutions` WHERE `Project_ID` = @p0 ORDER BY `ProjectSolutions_ID`", pid);
        }

        /// <summary>The solution with this ProjectSolutions_ID (zero or one row).</summary>
        public List<EPMS_ProjectSolutions> GetProjectSolutionsId(int id)
        {
            return Db.Query<EPMS_ProjectSolutions>(
                "SELECT * FROM `EPMS_ProjectSolutions` WHERE `ProjectSolutions_ID` = @p0", id);
        }

        /// <summary>Adds a solution; returns the rows added.</summary>
        public int AddProjectSolutions(EPMS_ProjectSolutions solutions)
        {
            return Db.Insert(Solutions, solutions, "ProjectSolutions_ID");
        }

        /// <summary>Writes the solution with this ProjectSolutions_ID (an unset Project_ID or Download_Code keeps the stored one); returns the rows matched.</summary>
        public int UpdateProjectSolutions(EPMS_ProjectSolutions solutions)
        {
            return ProjectRecords.Update(Solutions, solutions, "ProjectSolutions_ID", ProjectRecords.None, "Project_ID", "Download_Code");
        }

        // ------------------------------------------------------------ quotes (by project; the rest is QuoteDA)

        /// <summary>The quote headers of a project, in the order they were added.</summary>
        public List<EPMS_QuoteHeader> GetQuoteHeaderFK(int pid)
        {
            return Db.Query<EPMS_QuoteHeader>(
                "SELECT * FROM `EPMS_QuoteHeader` WHERE `Project_Id` = @p0 ORDER BY `Quote_ID`", pid);
        }

        // ------------------------------------------------------------ competitors

        /// <summary>The competitors of a project (a lookup by project, despite the name), in the order they were added.</summary>
        public List<EPMS_ProjectCompetitors> GetProjectCompetitorsPK(int pid)
        {
            return Db.Query<EPMS_ProjectCompetitors>(
                "SELECT * FROM `EPMS_ProjectCompetitors` WHERE `Project_ID` = @p0 ORDER BY `ProjectCompetitors_ID`", pid);
        }

        /// <summary>The competitor with this ProjectCompetitors_ID (zero or one row).</summary>
        public List<EPMS_ProjectCompetitors> GetProjectCompetitorsId(int id)
        {
            return Db.Query<EPMS_ProjectCompetitors>(
                "SELECT * FROM `EPMS_ProjectCompetitors` WHERE `ProjectCompetitors_ID` = @p0", id);
        }

        /// <summary>Adds a competitor; returns the rows added.</summary>
        public int AddProjectCompetitors(EPMS_ProjectCompetitors competitors)
        {
            return Db.Insert(Competitors, competitors, "ProjectCompetitors_ID");
        }

        /// <summary>Writes the competitor with this ProjectCompetitors_ID (an unset Project_ID keeps the stored one); returns the rows matched.</summary>
        public int UpdateProjectCompetitors(EPMS_ProjectCompetitors competitors)
        {
            return ProjectRecords.Update(Competitors, competitors, "ProjectCompetitors_ID", ProjectRecords.None, "Project_ID");
        }

        // ------------------------------------------------------------ outsourcing contracts

        /// <summary>The outsourcing contracts of a project (a lookup by project, despite the name), in the order they were added.</summary>
        public List<EPMS_Outsourcing> GetOutsourcingById(int pid)
        {
            return Db.Query<EPMS_Outsourcing>(
                "SELECT * FROM `EPMS_Outsourcing` WHERE `Project_ID` = @p0 ORDER BY `Outsourcing_ID`", pid);
        }

        /// <summary>Every outsourcing contract, newest first.</summary>
        public List<EPMS_Outsourcing> GetOutsourcing()
        {
            return Db.Query<EPMS_Outsourcing>("SELECT * FROM `EPMS_Outsourcing` ORDER BY `Outsourcing_ID` DESC");
        }

        /// <summary>The outsourcing contracts with this Outsourcing_Status (0 planned, 1 in progress, 2 done), newest first.</summary>
        public List<EPMS_Outsourcing> GetOutsourcingByStatus(int status)
        {
            return Db.Query<EPMS_Outsourcing>(
                "SELECT * FROM `EPMS_Outsourcing` WHERE `Outsourcing_Status` = @p0 ORDER BY `Outsourcing_ID` DESC", status);
        }

        /// <summary>
        /// Outsourcing contracts with this status (a negative status: any) whose name and number contain
        /// the given texts (null or empty: any), newest first.
        /// </summary>
        public List<EPMS_Outsourcing> GetOutsourcing(int status, string name, string number)
        {
            return Search<EPMS_Outsourcing>(Outsourcing, "Outsourcing_Status", status,
                "Outsourcing_Name", name, "Outsourcing_Number", number, "Outsourcing_ID");
        }

        /// <summary>The outsourcing contract with this Outsourcing_Code (zero or one row).</summary>
        public List<EPMS_Outsourcing> GetOutsourcingByCode(string code)
        {
            return Db.Query<EPMS_Outsourcing>(
                "SELECT * FROM `EPMS_Outsourcing` WHERE `Outsourcing_Code` = @p0 ORDER BY `Outsourcing_ID`", code);
        }

        /// <summary>The lines of the outsourcing contract with this code, in sheet order.</summary>
        public List<EPMS_OutsourcingDetail> GetOutsourcingDetailByCode(string code)
        {
            return Db.Query<EPMS_OutsourcingDetail>(
                "SELECT * FROM `EPMS_OutsourcingDetail` WHERE `Outsourcing_Code` = @p0 ORDER BY `Product_Number`, `OutsourcingDetail_ID`", code);
        }

        /// <summary>Adds an outsourcing contract; returns the rows added.</summary>
        public int AddOutsourcing(EPMS_Outsourcing outsourcing)
        {
            return Db.Insert(Outsourcing, outsourcing, "Outsourcing_ID");
        }

        /// <summary>Writes the outsourcing contract with this Outsourcing_Code (an unset Project_ID keeps the stored one); returns the rows matched.</summary>
        public int UpdateOutsourcing(EPMS_Outsourcing outsourcing)
        {
            return ProjectRecords.Update(Outsourcing, outsourcing, "Outsourcing_Code", new[] { "Outsourcing_ID" }, "Project_ID");
        }

        /// <summary>Adds a line to an outsourcing contract; returns the rows added.</summary>
        public int AddOutsourcingDetail(EPMS_OutsourcingDetail detail)
        {
            return Db.Insert(OutsourcingDetail, detail);
        }

        /// <summary>
        /// Writes the line of the contract with this Outsourcing_Code and Product_Number (its sheet row),
        /// adding it when the contract has no such line; returns the rows written.
        /// </summary>
        public int UpdateOutsourcingDetail(EPMS_OutsourcingDetail detail)
        {
            int rows = Db.Execute("UPDATE `EPMS_OutsourcingDetail` SET `Product_Name` = @p0, `Product_Quantity` = @p1, `Product_Cost` = @p2, `Product_Price` = @p3, `Quote_ID` = @p4 WHERE `Outsourcing_Code` = @p5 AND `Product_Number` = @p6",
                detail.Product_Name, detail.Product_Quantity, detail.Product_Cost, detail.Product_Price, detail.Quote_ID, detail.Outsourcing_Code, detail.Product_Number);
            return rows > 0 ? rows : AddOutsourcingDetail(detail);
        }

        /// <summary>Deletes the outsourcing contract with this code; returns the rows deleted.</summary>
        public int DeleteOutsourcing(string code)
        {
            return Db.Execute("DELETE FROM `EPMS_Outsourcing` WHERE `Outsourcing_Code` = @p0", code);
        }

        /// <summary>Deletes the lines of the outsourcing contract with this code; returns the rows deleted.</summary>
        public int DeleteOutsourcingDetail(string code)
        {
            return Db.Execute("DELETE FROM `EPMS_OutsourcingDetail` WHERE `Outsourcing_Code` = @p0", code);
        }

        // ------------------------------------------------------------ transport contracts

        /// <summary>The transport contracts of a project (a lookup by project, despite the name), in the order they were added.</summary>
        public List<EPMS_Transportation> GetTransportationById(int pid)
        {
            return Db.Query<EPMS_Transportation>(
                "SELECT * FROM `EPMS_Transportation` WHERE `Project_ID` = @p0 ORDER BY `Transportation_ID`", pid);
        }

        /// <summary>Every transport contract, newest first.</summary>
        public List<EPMS_Transportation> GetTransportation()
        {
            return Db.Query<EPMS_Transportation>("SELECT * FROM `EPMS_Transportation` ORDER BY `Transportation_ID` DESC");
        }

        /// <summary>The transport contracts with this Transportation_Status, newest first.</summary>
        public List<EPMS_Transportation> GetTransportationByStatus(int status)
        {
            return Db.Query<EPMS_Transportation>(
                "SELECT * FROM `EPMS_Transportation` WHERE `Transportation_Status` = @p0 ORDER BY `Transportation_ID` DESC", status);
        }

        /// <summary>
        /// Transport contracts with this status (a negative status: any) whose name and number contain
        /// the given texts (null or empty: any), newest first.
        /// </summary>
        public List<EPMS_Transportation> GetTransportation(int status, string name, string number)
        {
            return Search<EPMS_Transportation>(Transportation, "Transportation_Status", status,
                "Transportation_Name", name, "Transportation_Number", number, "Transportation_ID");
        }

        /// <summary>The transport contract with this Transportation_Code (zero or one row).</summary>
        public List<EPMS_Transportation> GetTransportationByCode(string code)
        {
            return Db.Query<EPMS_Transportation>(
                "SELECT * FROM `EPMS_Transportation` WHERE `Transportation_Code` = @p0 ORDER BY `Transportation_ID`", code);
        }

        /// <summary>The lines of the transport contract with this code, in sheet order.</summary>
        public List<EPMS_TransportationDetail> GetTransportationDetailByCode(string code)
        {
            return Db.Query<EPMS_TransportationDetail>(
                "SELECT * FROM `EPMS_TransportationDetail` WHERE `Transportation_Code` = @p0 ORDER BY `TransportationDetail_Item`, `TransportationDetail_ID`", code);
        }

        /// <summary>Adds a transport contract; returns the rows added.</summary>
        public int AddTransportation(EPMS_Transportation transportation)
        {
            return Db.Insert(Transportation, transportation, "Transportation_ID");
        }

        /// <summary>Writes the transport contract with this Transportation_Code (an unset Project_ID keeps the stored one); returns the rows matched.</summary>
        public int UpdateTransportation(EPMS_Transportation transportation)
        {
            return ProjectRecords.Update(Transportation, transportation, "Transportation_Code", new[] { "Transportation_ID" }, "Project_ID");
        }

        /// <summary>Adds a line to a transport contract; returns the rows added.</summary>
        public int AddTransportationDetail(EPMS_TransportationDetail detail)
        {
            return Db.Insert(TransportationDetail, detail);
        }

        /// <summary>
        /// Writes the line of the transport contract with this Transportation_Code and TransportationDetail_Item
        /// (its sheet row), adding it when the contract has no such line; returns the rows written.
        /// </summary>
        public int UpdateTransportationDetail(EPMS_TransportationDetail detail)
        {
            int rows = Db.Execute("UPDATE `EPMS_TransportationDetail` SET `TransportationDetail_Product` = @p0, `TransportationDetail_Quantity` = @p1, `TransportationDetail_Cost` = @p2, `TransportationDetail_Insurance` = @p3 WHERE `Transportation_Code` = @p4 AND `TransportationDetail_Item` = @p5",
                detail.TransportationDetail_Product, detail.TransportationDetail_Quantity, detail.TransportationDetail_Cost, detail.TransportationDetail_Insurance, detail.Transportation_Code, detail.TransportationDetail_Item);
            return rows > 0 ? rows : AddTransportationDetail(detail);
        }

        /// <summary>Deletes the transport contract with this code; returns the rows deleted.</summary>
        public int DeleteTransportation(string code)
        {
            return Db.Execute("DELETE FROM `EPMS_Transportation` WHERE `Transportation_Code` = @p0", code);
        }

        /// <summary>Deletes the lines of the transport contract with this code; returns the rows deleted.</summary>
        public int DeleteTransportationDetail(string code)
        {
            return Db.Execute("DELETE FROM `EPMS_TransportationDetail` WHERE `Transportation_Code` = @p0", code);
        }

        // ------------------------------------------------------------ shared

        private static List<T> Search<T>(string table, string statusColumn, int status,
            string nameColumn, string name, string numberColumn, string number, string idColumn) where T : new()
        {
            StringBuilder sql = new StringBuilder("SELECT * FROM ").Append(Db.Quote(table)).Append(" WHERE 1 = 1");
            List<object> args = new List<object>();
            if (status >= 0)
            {
                sql.Append(" AND ").Append(Db.Quote(statusColumn)).Append(" = @p").Append(args.Count);
                args.Add(status);
            }
            if (!string.IsNullOrEmpty(name))
            {
                sql.Append(" AND ").Append(Db.Quote(nameColumn)).Append(" LIKE @p").Append(args.Count);
                args.Add(Db.LikeContains(name));
            }
            if (!string.IsNullOrEmpty(number))
            {
                sql.Append(" AND ").Append(Db.Quote(numberColumn)).Append(" LIKE @p").Append(args.Count);
                args.Add(Db.LikeContains(number));
            }
            sql.Append(" ORDER BY ").Append(Db.Quote(idColumn)).Append(" DESC");
            return Db.Query<T>(sql.ToString(), args.ToArray());
        }
    }

    /// <summary>Update rules shared by the project-side DA classes.</summary>
    internal static class ProjectRecords
    {
        /// <summary>No property is left out beyond the key and the creation stamp.</summary>
        internal static readonly string[] None = new string[0];

        /// <summary>
        /// UPDATEs the row whose key column equals the entity's key: every property of the entity except the
        /// key, Created_By, Created_Date and those in <paramref name="never"/>; a property named in
        /// <paramref name="keepWhenUnset"/> is written only when it is set (not null, not 0).
        /// Returns the rows matched.
        /// </summary>
        internal static int Update<T>(string table, T entity, string key, string[] never, params string[] keepWhenUnset)
        {
            List<string> only = new List<string>();
            foreach (PropertyInfo pi in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!pi.CanRead || pi.GetIndexParameters().Length > 0) continue;
                string n = pi.Name;
                if (Is(n, key) || Is(n, "Created_By") || Is(n, "Created_Date")) continue;
                if (never.Any(x => Is(n, x))) continue;
                if (keepWhenUnset.Any(x => Is(n, x)) && IsUnset(pi.GetValue(entity, null))) continue;
                only.Add(n);
            }
            if (only.Count == 0) return 0;
            return Db.Update(table, entity, key, only.ToArray());
        }

        internal static bool IsUnset(object value)
        {
            if (value == null) return true;
            if (value is int) return (int)value == 0;
            if (value is string) return ((string)value).Length == 0;
            return false;
        }

        internal static bool Is(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
