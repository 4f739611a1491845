using System;

namespace ElneraComponent.Model
{
    /// <summary>A to-do of a project (table EPMS_ToDo). Times are half-hour slots 0..47; ToDo_Status: 0 open, 1 done, 2 overdue, 3 cancelled; ToDo_Urgent 0..2; ToDo_Type 0..2.</summary>
    public class EPMS_ToDo
    {
        public int ToDo_Id { get; set; }
        public int Project_Id { get; set; }
        public string ToDo_Name { get; set; }
        public string User_ChsName { get; set; }
        public DateTime ToDo_StartDate { get; set; }
        /// <summary>
        /// A slot number times 30 minutes gives the time of day. For example, slot 19 is 9:30 and
        /// slot 47 is 23:30.
        /// </summary>
        public int ToDo_StartTime { get; set; }
        public DateTime ToDo_Date { get; set; }
        public int ToDo_Time { get; set; }
        public int ToDo_ProjectStage { get; set; }
        public string ToDo_StageText { get; set; }
        public int ToDo_Status { get; set; }
        public int ToDo_Urgent { get; set; }
        public int ToDo_Type { get; set; }
        public string ToDo_Note { get; set; }
        public int ToDo_Clicks { get; set; }
        public string Created_By { get; set; }
        /// <summary>
        /// Created and modified fields are nullable here, unlike in EPMS_Supplier.
        /// </summary>
        public DateTime? Created_Date { get; set; }
        public string Modified_By { get; set; }
        public DateTime? Modified_Date { get; set; }
    }
}
