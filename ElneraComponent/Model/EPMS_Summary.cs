/*
 * Holds one project summary as plain properties with no logic. Project_Id holds the id of the
 * summarized project.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A closing summary of a project (table EPMS_Summary). The ratings are 0..5, null when not given.</summary>
    public class EPMS_Summary
    {
        /// <summary>
        /// Identifies the summary itself, separate from Project_Id.
        /// </summary>
        public int Summary_Id { get; set; }
        public int Project_Id { get; set; }
        public string Summary_Name { get; set; }
        public int? Summary_CustomerCredit { get; set; }
        public int? Summary_CustomerCorp { get; set; }
        /// <summary>
        /// Free-text details beside the two customer ratings. Summary_Service and
        /// Summary_Outsourcing are text as well, not ratings.
        /// </summary>
        public string Summary_CustomerDetails { get; set; }
        public int? Summary_Design { get; set; }
        public int? Summary_Work { get; set; }
        public string Summary_Service { get; set; }
        public int? Summary_Product { get; set; }
        public int? Summary_Logistic { get; set; }
        public string Summary_Outsourcing { get; set; }
        public string Summary_Note { get; set; }
        public string Created_By { get; set; }
        public DateTime? Created_Date { get; set; }
        public string Modified_By { get; set; }
        public DateTime? Modified_Date { get; set; }
    }
}
