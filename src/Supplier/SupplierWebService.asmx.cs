/*
 * Two web methods return supplier names or keywords matching a typed text. Each loads every
 * supplier, keeps those whose field contains prefixText anywhere (case-sensitive), takes at most
 * count matches and returns that field as a string array.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;


namespace PelriBex.Supplier
{
    /// <summary>
    /// WebService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class SupplierWebService : WebService
    {

        [WebMethod]
        public string[] SupplierNameWords(string prefixText, int count)
        {
            ElneraComponent.DataAccess.SupplierDA da = new ElneraComponent.DataAccess.SupplierDA();
            // A count of zero or less makes Take return nothing, giving an empty array.
            return (from p in da.GetSupplier() where p.Supplier_Name.Contains(prefixText) select p).Take(count).Select(p => p.Supplier_Name).ToArray();
        }
        [WebMethod]
        public string[] SupplierKeyWords(string prefixText, int count)
        {
            ElneraComponent.DataAccess.SupplierDA da = new ElneraComponent.DataAccess.SupplierDA();
            return (from p in da.GetSupplier() where p.Keyword.Contains(prefixText) select p).Take(count).Select(p => p.Keyword).ToArray();
        }
    }
}
