/*
 * Holds one exhibition-hall row for Db's name mapping; EPMS_Exhibition refers to it by ExHall_ID.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>An exhibition hall (table EPMS_ExHall).</summary>
    public class EPMS_ExHall
    {
        public int ExHall_ID { get; set; }
        public string ExHall_Name { get; set; }
        public string ExHall_Introduction { get; set; }
        public string ExHall_Scale { get; set; }
        public string ExHall_Conference { get; set; }
        public string ExHall_Technology { get; set; }
        public string ExHall_Phone { get; set; }
        public string ExHall_MobilePhone { get; set; }
        public string ExHall_Fax { get; set; }
        public string ExHall_Address { get; set; }
        /// <summary>
        /// ConvertTo reads a numeric text value such as "200030" as 200030, and whitespace-only
        /// text as null.
        /// </summary>
        public int? ExHall_Zip { get; set; }
        public string User_LoginName { get; set; }
        public string ExHall_Email { get; set; }
        public string ExHall_Url { get; set; }
    }
}
