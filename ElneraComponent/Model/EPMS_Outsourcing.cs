/*
 * Holds one outsourcing contract row for Db's name mapping. EPMS_OutsourcingDetail lines join it
 * on the text Outsourcing_Code, and Project_ID ties it to its project.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>An outsourcing contract (table EPMS_Outsourcing), found by Outsourcing_Code (a timestamp). Outsourcing_Status: 0 planned, 1 in progress, 2 done.</summary>
    public class EPMS_Outsourcing
    {
        public int Outsourcing_ID { get; set; }
        public string Outsourcing_Code { get; set; }
        public int Project_ID { get; set; }
        public string Outsourcing_Name { get; set; }
        public string Outsourcing_Number { get; set; }
        public string Delivery_Address { get; set; }
        public DateTime? Delivery_Date { get; set; }
        public int Delivery_Mail { get; set; }
        /// <summary>
        /// NULL reads as 0, which is the planned state.
        /// </summary>
        public int Outsourcing_Status { get; set; }
        public string Outsourcing_Note { get; set; }
        public string User_LoginName { get; set; }
        public string Created_By { get; set; }
        public DateTime? Created_Date { get; set; }
        public string Modified_By { get; set; }
        public DateTime? Modified_Date { get; set; }
    }
}
