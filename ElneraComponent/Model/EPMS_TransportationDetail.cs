using System;

namespace ElneraComponent.Model
{
    /// <summary>A cargo line of a transport contract (table EPMS_TransportationDetail), linked by Transportation_Code.</summary>
    public class EPMS_TransportationDetail
    {
        public string Transportation_Code { get; set; }
        public string TransportationDetail_Product { get; set; }
        public int TransportationDetail_Quantity { get; set; }
        public decimal TransportationDetail_Cost { get; set; }
        public decimal TransportationDetail_Insurance { get; set; }
        public int TransportationDetail_Item { get; set; }
    }
}
