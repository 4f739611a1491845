/*
 * Holds one project's row as plain properties with no logic, and ProjectList binds lists of it to
 * its grid and filters them by Project_Stage. The nullable dates and the nullable estimated amount
 * stay null when no value is set, while the int codes default to 0.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A project (table EPMS_Project). Exhibition_Name holds what ProjectEdit writes into its exhibition field.</summary>
    public class EPMS_Project
    {
        public int Project_ID { get; set; }
        public string Project_Name { get; set; }
        public string Customer_Code { get; set; }
        public DateTime? Project_Date { get; set; }
        public DateTime? Project_StartDate { get; set; }
        public DateTime? Project_EndDate { get; set; }
        public DateTime? Project_EstimatedSignDate { get; set; }
        public decimal? Project_EstimatedSignAmount { get; set; }
        public int Project_Status { get; set; }
        /// <summary>
        /// Compared with the List_ID of an entry in the Project_Stage drop-down list, so it holds
        /// such an id rather than a position in that list.
        /// </summary>
        public int Project_Stage { get; set; }
        public int Project_PresalesStage { get; set; }
        public int Project_Possibility { get; set; }
        public string Exhibition_Name { get; set; }
        public string Exhibition_Position { get; set; }
        public string Exhibition_Address { get; set; }
        public string Project_SalesLoginName { get; set; }
        public string Project_Manager { get; set; }
        public string Project_Note { get; set; }
        public string Project_StageNote { get; set; }
        public DateTime? Created_Date { get; set; }
        public DateTime? Modified_Date { get; set; }
    }
}
