using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using InfoworksComponent.DataAccess;
using InfoworksComponent.Model;
using ExtAspNet;


namespace PelriBex.Customer
{
    public partial class ContactDetail : PageBase
    {
          protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["code"] != null)
            {
                
            }
            
        }
    }
}
