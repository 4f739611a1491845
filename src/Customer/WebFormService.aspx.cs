/*
 * Answers a lookup request with the users that UserDA.GetUser returns for the query request value.
 * The result is written straight into the response as a JavaScript object literal, with a result
 * array of key/value pairs built from User_ID and Chs_Name.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Customer
{
    public class WebFormService : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.Write(ToJson());
        }
        public string ToJson()
        {
            StringBuilder str = new StringBuilder();
            str.Append("{");
            str.Append("result:[");
            UserDA da = new UserDA();
            List<EPMS_User> users = da.GetUser(Request["query"]);
            // index counts down so the last user gets no trailing comma. With three users it goes
            // 2, 1, 0, and only the third item omits the comma.
            int index = users.Count;
            foreach (EPMS_User user in users)
            {
                index--;
                if (index == 0)
                {
                    str.Append("{ key:'" + EncodeJsString(Convert.ToString(user.User_ID)) + "',value:'" + EncodeJsString(user.Chs_Name) + "'}");
                }
                else
                {
                    str.Append("{ key:'" + EncodeJsString(Convert.ToString(user.User_ID)) + "',value:'" + EncodeJsString(user.Chs_Name) + "'},");
                }
            }
            str.Append("]");
            str.Append("}");
            return str.ToString();
        }
        private static string EncodeJsString(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c < 0x20 || c == '\'' || c == '"' || c == '\\' || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
                    sb.AppendFormat("\\u{0:x4}", (int)c);
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
