using System.Collections.Generic;
using System.Text;
using ElneraComponent.Database;
using ElneraComponent.Model;

namespace ElneraComponent.DataAccess
{
    /// <summary>Suppliers (EPMS_Supplier) and their contacts (EPMS_SupplierContact).</summary>
    public class SupplierDA
    {
        private const string SupplierContact = "EPMS_SupplierContact";

        /// <summary>Every supplier, newest first.</summary>
        public List<EPMS_Supplier> GetSupplier()
        {
            return Db.Query<EPMS_Supplier>("SELECT * FROM `EPMS_Supplier` ORDER BY `Supplier_ID` DESC");
        }

        /// <summary>The supplier with this Supplier_Code (zero or one row).</summary>
        public List<EPMS_Supplier> GetSupplier(string code)
        {
            return Db.Query<EPMS_Supplier>("SELECT * FROM `EPMS_Supplier` WHERE `Supplier_Code` = @p0", code);
        }

        /// <summary>
        /// Suppliers filtered by credit ("0" or empty: any), name and keyword (each a "contains" match; empty: any).
        /// </summary>
        public List<EPMS_Supplier> GetSupplier(string credit, string name, string keyword)
        {
            StringBuilder sql = new StringBuilder("SELECT * FROM `EPMS_Supplier` WHERE 1 = 1");
            List<object> args = new List<object>();
            int c;
            if (!string.IsNullOrEmpty(credit) && credit != "0" && int.TryParse(credit.Trim(), out c))
            {
                sql.Append(" AND `Supplier_Credit` = @p").Append(args.Count);
                args.Add(c);
            }
            if (!string.IsNullOrEmpty(name))
            {
                sql.Append(" AND `Supplier_Name` LIKE @p").Append(args.Count);
                args.Add(Db.LikeContains(name));
            }
            if (!string.IsNullOrEmpty(keyword))
            {
                sql.Append(" AND `Keyword` LIKE @p").Append(args.Count);
                args.Add(Db.LikeContains(keyword));
            }
            sql.Append(" ORDER BY `Supplier_ID` DESC");
            return Db.Query<EPMS_Supplier>(sql.ToString(), args.ToArray());
        }

        /// <summary>Adds a supplier (the dates take their defaults); returns the rows added.</summary>
        public int AddSupplier(EPMS_Supplier supplier)
        {
            return Db.Insert("EPMS_Supplier", supplier, "Supplier_ID");
        }

        /// <summary>Writes the fields of the supplier with this Supplier_Code (not its dates); returns the rows matched.</summary>
        public int UpdateSupplier(EPMS_Supplier supplier)
        {
            return Db.Update("EPMS_Supplier", supplier, "Supplier_Code",
                "Supplier_Name", "Supplier_ShortName", "Supplier_Credit", "Supplier_Industry", "Staff_size", "Keyword",
                "Company_Profile", "Supplier_PhoneNumber", "Supplier_FaxNumber", "Company_Website", "Supplier_Email",
                "Zip_code", "Company_Address", "Supplier_Note", "User_LoginName");
        }

        /// <summary>Deletes the supplier with this Supplier_ID; returns the rows deleted.</summary>
        public int DeleteSupplier(int id)
        {
            return Db.Execute("DELETE FROM `EPMS_Supplier` WHERE `Supplier_ID` = @p0", id);
        }

        /// <summary>The contacts of the supplier with this Supplier_Code.</summary>
        public List<EPMS_SupplierContact> GetSupplierContact(string supplierCode)
        {
            return Db.Query<EPMS_SupplierContact>(
                "SELECT * FROM `EPMS_SupplierContact` WHERE `Supplier_Code` = @p0 ORDER BY `SupplierContact_ID`", supplierCode);
        }

        /// <summary>The supplier contact with this SupplierContact_Code (zero or one row).</summary>
        public List<EPMS_SupplierContact> GetSupplierContactCode(string contactCode)
        {
            return Db.Query<EPMS_SupplierContact>(
                "SELECT * FROM `EPMS_SupplierContact` WHERE `SupplierContact_Code` = @p0", contactCode);
        }

        /// <summary>Adds a supplier contact; returns the rows added.</summary>
        public int AddSupplierContact(EPMS_SupplierContact contact)
        {
            return Db.Insert(SupplierContact, contact, "SupplierContact_ID");
        }

        /// <summary>
        /// Writes the fields of the supplier contact with this SupplierContact_Code; returns the rows matched.
        /// The contact stays with its supplier: Supplier_Code is not written.
        /// </summary>
        public int UpdateSupplierContact(EPMS_SupplierContact contact)
        {
            return Db.Update(SupplierContact, contact, "SupplierContact_Code",
                "SupplierContact_Name", "SupplierContact_Sex", "SupplierContact_Classify", "SupplierContact_Charged",
                "SupplierContact_Appellation", "SupplierContact_Category", "SupplierContact_department", "SupplierContact_Job",
                "SupplierContact_CallNumber", "SupplierContact_Email", "SupplierContact_Telephone", "SupplierContact_MSN",
                "SupplierContact_QQ", "SupplierContact_Skype", "SupplierContact_WangWang", "SupplierContact_FamilyPhoneCall",
                "SupplierContact_FaxNumber", "Zip_code", "SupplierContact_Address", "SupplierContact_Note");
        }
    }
}
