/*
 * Holds one quote line as plain properties with no logic.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A line of a quote (table EPMS_QuoteLine), linked to its header by Quote_Code.</summary>
    public class EPMS_QuoteLine
    {
        public string Quote_Code { get; set; }
        public string QuoteCategory_Code1 { get; set; }
        public string QuoteCategory_Code2 { get; set; }
        public string QuoteCategory_Code3 { get; set; }
        public string QuoteLine_Number { get; set; }
        public string Description { get; set; }
        public string Unit { get; set; }
        public int Quantity { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// Amount, CostAmount and Margin are stored as given. Nothing here derives them from
        /// Quantity, Price or UnitCost, so whoever fills a line must keep them consistent.
        /// </summary>
        public decimal Amount { get; set; }
        public decimal UnitQuoteforLastYear { get; set; }
        public decimal UnitCost { get; set; }
        public decimal CostAmount { get; set; }
        public decimal Margin { get; set; }
        public string Remarks { get; set; }
    }
}
