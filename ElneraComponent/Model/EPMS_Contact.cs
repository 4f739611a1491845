/*
 * Holds one contact row for Db's case-insensitive name mapping; Customer_Code ties it to
 * EPMS_Customer, and the lower-case Contact_department still matches its column.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A customer's contact (table EPMS_Contact), linked by Customer_Code.</summary>
    public class EPMS_Contact
    {
        public int Contact_ID { get; set; }
        public string Customer_Code { get; set; }
        public string Contact_Code { get; set; }
        public string Contact_Name { get; set; }
        public string Contact_Sex { get; set; }
        /// <summary>
        /// Not nullable, so a NULL column value reads as 0, and Insert and Update send 0 rather
        /// than NULL.
        /// </summary>
        public int Contact_Classify { get; set; }
        public string Contact_Charged { get; set; }
        public string Contact_Appellation { get; set; }
        public int Contact_Category { get; set; }
        public string Contact_department { get; set; }
        public string Contact_Job { get; set; }
        public string Contact_CallNumber { get; set; }
        public string Contact_Email { get; set; }
        public string Contact_Telephone { get; set; }
        public string Contact_MSN { get; set; }
        public string Contact_QQ { get; set; }
        public string Contact_Skype { get; set; }
        public string Contact_WangWang { get; set; }
        public string Contact_FamilyPhoneCall { get; set; }
        public string Contact_FaxNumber { get; set; }
        public string Zip_code { get; set; }
        public string Contact_Address { get; set; }
        public string Contact_Note { get; set; }
    }
}
