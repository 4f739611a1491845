/*
 * Holds one invoice row for Db's name matching: Query fills each property from the same-named
 * column, and Insert and Update write properties back to matching columns.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>An invoice issued on a project (table EPMS_ARInvoice). Contrant_ID [sic] is the contract number 0..7; ARInvoice_PayOrNot: 0 not received, 1 received.</summary>
    public class EPMS_ARInvoice
    {
        public int ARInvoice_ID { get; set; }
        public int Project_ID { get; set; }
        public int Contrant_ID { get; set; }
        public string ARInvoice_Content { get; set; }
        public int ARInvoice_Class { get; set; }
        public decimal ARInvoice_Amount { get; set; }
        public string ARInvoice_InvoiceNo { get; set; }
        /// <summary>
        /// A null date is left out of INSERT so the column default applies; Update writes it as
        /// NULL.
        /// </summary>
        public DateTime? ARInvoice_Date { get; set; }
        public int ARInvoice_Number { get; set; }
        /// <summary>
        /// NULL read into this int becomes 0.
        /// </summary>
        public int ARInvoice_PayOrNot { get; set; }
        public string ARInvoice_Note { get; set; }
        public string User_LoginName { get; set; }
        public string Created_By { get; set; }
        public DateTime? Created_Date { get; set; }
        public string Modified_By { get; set; }
        public DateTime? Modified_Date { get; set; }
    }
}
