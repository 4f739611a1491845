/*
 * Usage record tied to an asset through Assets_ID and to a user through Login_Name; a null begin
 * or end date maps to SQL NULL.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A usage record of an asset (table EPMS_AssetsDetail).</summary>
    public class EPMS_AssetsDetail
    {
        public int AssetsDetail_ID { get; set; }
        public int Assets_ID { get; set; }
        public string Login_Name { get; set; }
        public DateTime? AssetsDetail_BeginDate { get; set; }
        public DateTime? AssetsDetail_EndDate { get; set; }
        public string AssetsDetail_Note { get; set; }
    }
}
