using System;

namespace ElneraComponent.Model
{
    /// <summary>A product line of an outsourcing contract (table EPMS_OutsourcingDetail), linked by Outsourcing_Code.</summary>
    public class EPMS_OutsourcingDetail
    {
        public string Outsourcing_Code { get; set; }
        public string Product_Name { get; set; }
        public int Product_Quantity { get; set; }
        public decimal Product_Cost { get; set; }
        public decimal Product_Price { get; set; }
        public int Product_Number { get; set; }
        public int Quote_ID { get; set; }
    }
}
