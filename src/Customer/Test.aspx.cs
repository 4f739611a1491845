/*
 * Code-behind for a page with an HTML root, a head, a form and four text boxes. Page_Load is
 * empty, so the page only renders its markup and runs no server-side logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace PelriBex.Customer
{
    public class Test : System.Web.UI.Page
    {
        /// <summary>
        /// ASP.NET fills these protected fields from the markup controls whose IDs match, so
        /// renaming a field means renaming that control's ID as well.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl Html1;
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.TextBox TextBox2;
        protected System.Web.UI.WebControls.TextBox TextBox3;
        protected System.Web.UI.WebControls.TextBox TextBox4;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
