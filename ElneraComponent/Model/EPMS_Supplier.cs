/*
 * Holds one supplier's row as plain properties with no logic. Contacts refer to it through
 * Supplier_Code, not through Supplier_ID.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A supplier (table EPMS_Supplier).</summary>
    public class EPMS_Supplier
    {
        public int Supplier_ID { get; set; }
        public string Supplier_Code { get; set; }
        public string Supplier_Name { get; set; }
        public string Supplier_ShortName { get; set; }
        /// <summary>
        /// Supplier_Credit and Staff_size are plain ints that read 0 when unset, while
        /// Supplier_Industry is nullable and stays null.
        /// </summary>
        public int Supplier_Credit { get; set; }
        public int? Supplier_Industry { get; set; }
        public int Staff_size { get; set; }
        public string Keyword { get; set; }
        public string Company_Profile { get; set; }
        public string Supplier_PhoneNumber { get; set; }
        public string Supplier_FaxNumber { get; set; }
        public string Company_Website { get; set; }
        public string Supplier_Email { get; set; }
        public string Zip_code { get; set; }
        public string Supplier_Province { get; set; }
        public string Supplier_City { get; set; }
        public string Supplier_City1 { get; set; }
        public string Company_Address { get; set; }
        public string Supplier_Note { get; set; }
        public string User_LoginName { get; set; }
        /// <summary>
        /// Unlike the audit dates of the other models, these are not nullable, so an unset date
        /// reads DateTime.MinValue.
        /// </summary>
        public DateTime Created_Date { get; set; }
        public DateTime Modified_Date { get; set; }
    }
}
