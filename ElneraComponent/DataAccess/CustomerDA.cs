using System.Collections.Generic;
using System.Text;
using ElneraComponent.Database;
using ElneraComponent.Model;

namespace ElneraComponent.DataAccess
{
    /// <summary>Customers (EPMS_Customer) and their contacts (EPMS_Contact).</summary>
    public class CustomerDA
    {
        private const string Customer = "EPMS_Customer";
        private const string Contact = "EPMS_Contact";

        /// <summary>Every customer, newest first.</summary>
        public List<EPMS_Customer> GetCustomer()
        {
            return Db.Query<EPMS_Customer>("SELECT * FROM `EPMS_Customer` ORDER BY `Customer_ID` DESC");
        }

        /// <summary>The customer with this Customer_Code (zero or one row).</summary>
        public List<EPMS_Customer> GetCustomer(string code)
        {
            return Db.Query<EPMS_Customer>("SELECT * FROM `EPMS_Customer` WHERE `Customer_Code` = @p0", code);
        }

        /// <summary>
        /// Customers filtered by category ("-1" or empty: any), name and keyword (each a "contains" match; empty: any).
        /// </summary>
        public List<EPMS_Customer> GetCustomer(string category, string name, string keyword)
        {
            StringBuilder sql = new StringBuilder("SELECT * FROM `EPMS_Customer` WHERE 1 = 1");
            List<object> args = new List<object>();
            int cat;
            if (!string.IsNullOrEmpty(category) && category != "-1" && int.TryParse(category.Trim(), out cat))
            {
                sql.Append(" AND `Customer_Category` = @p").Append(args.Count);
                args.Add(cat);
            }
            if (!string.IsNullOrEmpty(name))
            {
                sql.Append(" AND `Customer_Name` LIKE @p").Append(args.Count);
                args.Add(Db.LikeContains(name));
            }
            if (!string.IsNullOrEmpty(keyword))
            {
                sql.Append(" AND `Keyword` LIKE @p").Append(args.Count);
                args.Add(Db.LikeContains(keyword));
            }
            sql.Append(" ORDER BY `Customer_ID` DESC");
            return Db.Query<EPMS_Customer>(sql.ToString(), args.ToArray());
        }

        /// <summary>The customer with this Customer_Code (the Project pages' name for GetCustomer(code)).</summary>
        public List<EPMS_Customer> GetCustomerCode(string code)
        {
            return GetCustomer(code);
        }

        /// <summary>Adds a customer; returns the rows added.</summary>
        public int AddCustomer(EPMS_Customer customer)
        {
            return Db.Insert(Customer, customer, "Customer_ID");
        }

        /// <summary>Writes every field of the customer with this Customer_Code; returns the rows matched.</summary>
        public int UpdateCustomer(EPMS_Customer customer)
        {
            return Db.Update(Customer, customer, "Customer_Code",
                "Customer_Name", "Customer_ShortName", "Customer_Category", "Customer_Valuation", "Customer_Credit",
                "Customer_Source", "Customer_Industry", "Staff_size", "Keyword", "Company_Profile", "Customer_PhoneNumber",
                "Customer_FaxNumber", "Company_Website", "Customer_Email", "Zip_code", "Company_Address", "Customer_Note",
                "User_LoginName");
        }

        /// <summary>Deletes the customer with this Customer_ID; returns the rows deleted.</summary>
        public int DeleteCustomer(int id)
        {
            return Db.Execute("DELETE FROM `EPMS_Customer` WHERE `Customer_ID` = @p0", id);
        }

        /// <summary>The contacts of the customer with this Customer_Code.</summary>
        public List<EPMS_Contact> GetContact(string customerCode)
        {
            return Db.Query<EPMS_Contact>("SELECT * FROM `EPMS_Contact` WHERE `Customer_Code` = @p0 ORDER BY `Contact_ID`", customerCode);
        }

        /// <summary>The contact with this Contact_Code (zero or one row).</summary>
        public List<EPMS_Contact> GetContactCode(string contactCode)
        {
            return Db.Query<EPMS_Contact>("SELECT * FROM `EPMS_Contact` WHERE `Contact_Code` = @p0", contactCode);
        }

        /// <summary>Adds a contact; returns the rows added.</summary>
        public int AddContact(EPMS_Contact contact)
        {
            return Db.Insert(Contact, contact, "Contact_ID");
        }

        /// <summary>Writes every field of the contact with this Contact_Code; returns the rows matched.</summary>
        public int UpdateContact(EPMS_Contact contact)
        {
            return Db.Update(Contact, contact, "Contact_Code",
                "Customer_Code", "Contact_Name", "Contact_Sex", "Contact_Classify", "Contact_Charged",
                "Contact_Appellation", "Contact_Category", "Contact_department", "Contact_Job", "Contact_CallNumber",
                "Contact_Email", "Contact_Telephone", "Contact_MSN", "Contact_QQ", "Contact_Skype", "Contact_WangWang",
                "Contact_FamilyPhoneCall", "Contact_FaxNumber", "Zip_code", "Contact_Address", "Contact_Note");
        }
    }
}
