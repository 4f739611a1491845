/*
 * A script-callable web service that suggests customer data. Each method loads customers through
 * CustomerDA and keeps those whose name or keyword contains the given text. It then takes the
 * first count matches and returns only that field as a string array.
 */
using ElneraComponent.DataAccess;
using System.Linq;
using System.Web.Script.Serialization;
using System;
using System.Data;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;


using Ext.Net;
using ElneraComponent.Model;

namespace PelriBex.Customer
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class CustomerWebService : System.Web.Services.WebService
    {

        [WebMethod]
        public string[] CustomerNameWords(string prefixText, int count)
        {
            CustomerDA da = new CustomerDA();
            // Results are not deduplicated, so two customers with the same name give two entries.
            // A count of zero gives an empty array.
            return da.GetCustomer().Where(p => p.Customer_Name.Contains(prefixText)).Take(count).Select(p => p.Customer_Name).ToArray();
        }

        [WebMethod]
        public string[] CustomerKeyWords(string prefixText, int count)
        {
            CustomerDA da = new CustomerDA();
            // This works like the name lookup but matches and returns the Keyword field.
            return da.GetCustomer().Where(p => p.Keyword.Contains(prefixText)).Take(count).Select(p => p.Keyword).ToArray();
        }
    }
}
