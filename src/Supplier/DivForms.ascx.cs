/*
 * Code-behind for a user control whose Page_Load does nothing; its markup holds two generic HTML
 * containers.
 */
using System;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace PelriBex.Supplier
{
    public partial class DivForms : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
