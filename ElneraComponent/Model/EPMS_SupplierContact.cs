/*
 * Holds one supplier contact as plain properties with no logic. SupplierContact_ID and
 * SupplierContact_Code each identify the contact itself, while Supplier_Code ties it to its
 * supplier. The class has no audit fields.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A supplier's contact (table EPMS_SupplierContact), linked by Supplier_Code.</summary>
    public class EPMS_SupplierContact
    {
        public int SupplierContact_ID { get; set; }
        public string Supplier_Code { get; set; }
        public string SupplierContact_Code { get; set; }
        public string SupplierContact_Name { get; set; }
        public string SupplierContact_Sex { get; set; }
        /// <summary>
        /// Classify and Category are int codes that read 0 when unset. Sex, Charged and Appellation
        /// are free strings.
        /// </summary>
        public int SupplierContact_Classify { get; set; }
        public string SupplierContact_Charged { get; set; }
        public string SupplierContact_Appellation { get; set; }
        public int SupplierContact_Category { get; set; }
        public string SupplierContact_department { get; set; }
        public string SupplierContact_Job { get; set; }
        public string SupplierContact_CallNumber { get; set; }
        public string SupplierContact_Email { get; set; }
        /// <summary>
        /// Each phone, fax and messenger handle is its own string and stays null until set.
        /// </summary>
        public string SupplierContact_Telephone { get; set; }
        public string SupplierContact_MSN { get; set; }
        public string SupplierContact_QQ { get; set; }
        public string SupplierContact_Skype { get; set; }
        public string SupplierContact_WangWang { get; set; }
        public string SupplierContact_FamilyPhoneCall { get; set; }
        public string SupplierContact_FaxNumber { get; set; }
        public string Zip_code { get; set; }
        public string SupplierContact_Address { get; set; }
        public string SupplierContact_Note { get; set; }
    }
}
