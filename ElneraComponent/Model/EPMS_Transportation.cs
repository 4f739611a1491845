/*
 * Holds one transport contract as plain properties with no logic. Cargo lines refer to it by
 * Transportation_Code, and Transportation_ID is a separate int id.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A transport contract (table EPMS_Transportation), found by Transportation_Code (a timestamp). Desparture [sic].</summary>
    public class EPMS_Transportation
    {
        public int Transportation_ID { get; set; }
        public string Transportation_Code { get; set; }
        public int Project_ID { get; set; }
        public string Transportation_Name { get; set; }
        public string Transportation_Number { get; set; }
        /// <summary>
        /// TransportationList filters on the values 0, 1 and 2 taken from its status query
        /// parameter. Any other value there shows every contract.
        /// </summary>
        public int Transportation_Status { get; set; }
        public string User_LoginName { get; set; }
        public string Transportation_Company { get; set; }
        public string Transportation_Linkman { get; set; }
        /// <summary>
        /// An int, so an unset size reads 0.
        /// </summary>
        public int Truck_Size { get; set; }
        public string Transportation_Desparture { get; set; }
        /// <summary>
        /// The loading and unloading times are nullable and stay null until set.
        /// </summary>
        public DateTime? Transportation_LoadingTime { get; set; }
        public string Transportation_Destination { get; set; }
        public DateTime? Transportation_UnloadingTime { get; set; }
        public string Transportation_Note { get; set; }
        public string Created_By { get; set; }
        public DateTime? Created_Date { get; set; }
        public string Modified_By { get; set; }
        public DateTime? Modified_Date { get; set; }
    }
}
