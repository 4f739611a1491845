/*
 * Holds one complaint row, mapped to the table's columns by Db's case-insensitive name matching,
 * so a column spelled complain_level still fills Complain_level. The int fields read NULL as 0;
 * the nullable dates keep NULL as null.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A customer complaint on a project (table EPMS_Complain). Complain_Time is a half-hour slot 0..47.</summary>
    public class EPMS_Complain
    {
        public int Complain_Id { get; set; }
        public int Project_Id { get; set; }
        public string Complain_Name { get; set; }
        public string User_LoginName { get; set; }
        public int Complain_Topics { get; set; }
        public string Complain_Details { get; set; }
        public DateTime? Complain_Date { get; set; }
        /// <summary>
        /// As a half-hour slot, 19 means 19 × 30 minutes, which is 09:30.
        /// </summary>
        public int Complain_Time { get; set; }
        public string Complain_CustomerUserCode { get; set; }
        public int Complain_level { get; set; }
        public string Complain_SolveDetails { get; set; }
        public int Complain_Status { get; set; }
        public int Complain_SolvePeriod { get; set; }
        public string Complain_CustomerReply { get; set; }
        public string Complain_DoubleCheck { get; set; }
        public string Complain_Note { get; set; }
        public string Created_By { get; set; }
        public DateTime? Created_Date { get; set; }
        public string Modified_By { get; set; }
        public DateTime? Modified_Date { get; set; }
    }
}
