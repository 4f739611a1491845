/*
 * Holds one customer row mapped by Db's column-name matching; Customer_Code is the text key that
 * EPMS_Contact refers to.
 */
using System;

namespace ElneraComponent.Model
{
    /// <summary>A customer (table EPMS_Customer).</summary>
    public class EPMS_Customer
    {
        public int Customer_ID { get; set; }
        public string Customer_Code { get; set; }
        public string Customer_Name { get; set; }
        public string Customer_ShortName { get; set; }
        /// <summary>
        /// Nullable, so NULL reads as null. Insert then omits the column so its default applies,
        /// while Update writes NULL.
        /// </summary>
        public int? Customer_Category { get; set; }
        public int? Customer_Valuation { get; set; }
        public int? Customer_Credit { get; set; }
        public int? Customer_Source { get; set; }
        public int? Customer_Industry { get; set; }
        public int? Staff_size { get; set; }
        public string Keyword { get; set; }
        public string Company_Profile { get; set; }
        public string Customer_PhoneNumber { get; set; }
        public string Customer_FaxNumber { get; set; }
        public string Company_Website { get; set; }
        public string Customer_Email { get; set; }
        public string Zip_code { get; set; }
        public string Company_Address { get; set; }
        public string Customer_Note { get; set; }
        public string User_LoginName { get; set; }
    }
}
