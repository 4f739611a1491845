/*
 * Holds one asset row for Db's column-name mapping; Assets_ServiceLife is kept as text, and null
 * purchase or use dates round-trip as SQL NULL.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>An asset (table EPMS_Assets).</summary>
    public class EPMS_Assets
    {
        public int Assets_ID { get; set; }
        public string Assets_Name { get; set; }
        public string Assets_Code { get; set; }
        public string Assets_Note { get; set; }
        public string Assets_ServiceLife { get; set; }
        public DateTime? Assets_PurchasingDate { get; set; }
        public DateTime? Assets_UseDate { get; set; }
    }
}
