using System;

namespace ElneraComponent.Model
{
    /// <summary>A payment received on a project (table EPMS_ARPayment). Contract_ID is the contract number 0..7; ARPayment_InvoicedOrNot: 1 yes, 2 no, 3 no invoice needed.</summary>
    public class EPMS_ARPayment
    {
        public int ARPayment_ID { get; set; }
        public int Project_ID { get; set; }
        public int Contract_ID { get; set; }
        public DateTime? ARPayment_Date { get; set; }
        public int ARPayment_Number { get; set; }
        public decimal ARPayment_Amount { get; set; }
        public int ARPayment_Term { get; set; }
        public int ARPayment_Class { get; set; }
        public int ARPayment_InvoicedOrNot { get; set; }
        public string ARPayment_Note { get; set; }
        public string User_LoginName { get; set; }
        public string Created_By { get; set; }
        public DateTime? Created_Date { get; set; }
        public string Modified_By { get; set; }
        public DateTime? Modified_Date { get; set; }
    }
}
