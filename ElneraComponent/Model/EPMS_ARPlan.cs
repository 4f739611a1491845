using System;

namespace ElneraComponent.Model
{
    /// <summary>A planned receivable of a project (table EPMS_ARPlan). Contrant_ID [sic] is the contract number 0..7; ARPlan_PayOrNot: 1 received, 2 not received, 3 no reminder.</summary>
    public class EPMS_ARPlan
    {
        public int ARPlan_ID { get; set; }
        public int Project_ID { get; set; }
        public int Contrant_ID { get; set; }
        public DateTime? ARPlan_Date { get; set; }
        public int ARPlan_Number { get; set; }
        public decimal ARPlan_Amount { get; set; }
        public int ARPlan_PayOrNot { get; set; }
        public string ARPlan_Note { get; set; }
        public string User_LoginName { get; set; }
        public string Created_By { get; set; }
        public DateTime? Created_Date { get; set; }
        public string Modified_By { get; set; }
        public DateTime? Modified_Date { get; set; }
    }
}
