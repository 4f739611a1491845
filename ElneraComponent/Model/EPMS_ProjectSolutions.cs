/*
 * Holds one proposed solution as plain properties with no logic. Project_ID holds the id of the
 * project it belongs to, and the audit fields record who created and last changed it, and when.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A solution proposed for a project (table EPMS_ProjectSolutions).</summary>
    public class EPMS_ProjectSolutions
    {
        public int ProjectSolutions_ID { get; set; }
        public int Project_ID { get; set; }
        public string ProjectSolutions_Name { get; set; }
        public string ProjectSolutions_Content { get; set; }
        public string ProjectSolutions_Feedback { get; set; }
        public string Download_Code { get; set; }
        public string Created_By { get; set; }
        public DateTime? Created_Date { get; set; }
        public string Modified_By { get; set; }
        public DateTime? Modified_Date { get; set; }
    }
}
