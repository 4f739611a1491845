/*
 * Holds one project requirement record as plain settable properties, with no logic or checks of
 * its own; the dates are nullable, so a record may carry no creation or change time.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A requirement of a project (table EPMS_ProjectRequirement). The Subject..AV fields hold the chosen item values as a comma list with a trailing comma.</summary>
    public class EPMS_ProjectRequirement
    {
        public int ProjectRequirement_ID { get; set; }
        public int Project_ID { get; set; }
        public string ProjectRequirement_Name { get; set; }
        public string ProjectRequirement_Note { get; set; }
        /// <summary>
        /// Because each list ends with a comma, a plain Split(',') gives a trailing empty entry:
        /// "a,b," yields "a", "b", "".
        /// </summary>
        public string ProjectRequirement_Subject { get; set; }
        public string ProjectRequirement_Style { get; set; }
        public string ProjectRequirement_Space { get; set; }
        public string ProjectRequirement_Features { get; set; }
        public string ProjectRequirement_Object { get; set; }
        public string ProjectRequirement_Color { get; set; }
        public string ProjectRequirement_Lighting { get; set; }
        public string ProjectRequirement_Material { get; set; }
        public string ProjectRequirement_AV { get; set; }
        /// <summary>
        /// Matches the Download_Code that identifies an EPMS_Download file record.
        /// </summary>
        public string Download_Code { get; set; }
        public string Created_By { get; set; }
        public DateTime? Created_Date { get; set; }
        public string Modified_By { get; set; }
        /// <summary>
        /// Null while the record has no stored change time.
        /// </summary>
        public DateTime? Modified_Date { get; set; }
    }
}
