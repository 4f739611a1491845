/*
 * Lists the users in a grid whose rows link to ApproveEdit.aspx through GetUrl.
 */
using System;
using System.Web;

namespace PelriBex.Approve
{
    public partial class UserSelect : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Grid1.DataSource = new ElneraComponent.DataAccess.UserDA().GetUser();
                Grid1.DataBind();
            }
        }

        /// <summary>
        /// Carries s and id over from this page's query and URL-encodes each part. A missing
        /// parameter adds an empty value.
        /// </summary>
        protected string GetUrl(object loginName)
        {
            return "ApproveEdit.aspx?uid=" + HttpUtility.UrlEncode(Convert.ToString(loginName)) + "&s=" + HttpUtility.UrlEncode(Request.QueryString["s"]) + "&id=" + HttpUtility.UrlEncode(Request.QueryString["id"]);
        }
    }
}
