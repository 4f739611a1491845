/*
 * On the first request, fills DDL1 with the "Activity" entries from DropdownListDA, preceded by a
 * placeholder item whose value is -1. When a real entry is chosen, Changed registers startup
 * script that opens Window1 on WebForm2.aspx, passing the selected value as the count query value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ExtAspNet;
using ElneraComponent.DataAccess;
namespace PelriBex
{
    public class WebForm1 : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.DropDownList DDL1;
        protected ExtAspNet.Window Window1;

        DropdownListDA DDL = new DropdownListDA();  
       

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {


                DDL1.DataSource = DDL.GetDropdownList("Activity");
                DDL1.DataBind();
                // The placeholder is inserted at index 0 after binding. Its -1 value is the one
                // that Changed ignores.
                DDL1.Items.Insert(0, new ExtAspNet.ListItem("--请选择项目阶段--", "-1"));

            }
        }

        protected void Changed(object sender, EventArgs e) {
            if (DDL1.SelectedValue != "-1") {
          
              ExtAspNet.PageContext.RegisterStartupScript(Window1.GetShowReference("WebForm2.aspx?count=" + DDL1.SelectedValue));
            
            }

        }
    }
}
