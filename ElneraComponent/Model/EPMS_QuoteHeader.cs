/*
 * Holds one quote's header as plain properties with no logic. Its lines point back to it through
 * the same Quote_Code string, and Project_Id holds the owning project's id.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A quote of a project (table EPMS_QuoteHeader), found by its Quote_Code.</summary>
    public class EPMS_QuoteHeader
    {
        public string Quote_Code { get; set; }
        public string Quote_Title { get; set; }
        public int Project_Id { get; set; }
        public string Customer_Code { get; set; }
        public string Contact_Code { get; set; }
        /// <summary>
        /// Not nullable, so an unset amount reads 0.
        /// </summary>
        public decimal Quote_Amount { get; set; }
        public int Quote_toOrder { get; set; }
        public string Quote_Note { get; set; }
        public string Created_By { get; set; }
        public DateTime? Created_Date { get; set; }
        public string Modified_By { get; set; }
        public DateTime? Modified_Date { get; set; }
    }
}
