/*
 * Holds one competitor entry as plain properties with no logic. ProjectCompetitors_ID identifies
 * the entry itself, while Project_ID holds the id of the project it is listed under.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A competitor on a project (table EPMS_ProjectCompetitors).</summary>
    public class EPMS_ProjectCompetitors
    {
        public int ProjectCompetitors_ID { get; set; }
        public int Project_ID { get; set; }
        public string ProjectCompetitors_CompanyName { get; set; }
        /// <summary>
        /// Not nullable, so an entry built without an amount holds 0 rather than null.
        /// </summary>
        public decimal ProjectCompetitors_Amount { get; set; }
        public int ProjectCompetitors_Competitiveness { get; set; }
        public string ProjectCompetitors_Advantages { get; set; }
        public string ProjectCompetitors_Inferior { get; set; }
        public string ProjectCompetitors_Content { get; set; }
        public string ProjectCompetitors_Strategy { get; set; }
        public string ProjectCompetitors_Remarks { get; set; }
        public string Created_By { get; set; }
        public DateTime? Created_Date { get; set; }
        public string Modified_By { get; set; }
        public DateTime? Modified_Date { get; set; }
    }
}
