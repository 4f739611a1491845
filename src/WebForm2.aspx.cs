/*
 * Builds one dropdown per header row returned for the count query value. On button click, it
 * reports each dropdown's label and selected value in alerts. It derives from the plain Page, so
 * PageBase's online tracking and title change do not apply here.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
using ExtAspNet;

namespace PelriBex
{
    public partial class WebForm2 : System.Web.UI.Page
    {             
        ElneraComponent.DataAccess.DropdownListDA DDL = new ElneraComponent.DataAccess.DropdownListDA();

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Dropdowns are created during init with IDs taken from the header IDs, so rebuilt
        /// controls match the posted form and keep their selections across postbacks. Each one is
        /// bound to its header's list, with text from List_Name and value from List_ID.
        /// </summary>
        protected void Panel1_Init(object sender, EventArgs e)
        {
            var DropdownListHeader = DDL.GetDropdownListHeader(Request.QueryString["count"]).ToList();

            foreach (EPMS_DropdownListHeader header in DropdownListHeader)
            {
                var DropDownList1 = new DropDownList();
                DropDownList1.Label = header.ListHeader_Name;
                DropDownList1.ID = "DropDownList" + header.ListHeader_ID;
                DropDownList1.DataTextField = "List_Name";
                DropDownList1.DataValueField = "List_ID";
                DropDownList1.Width = 120;
                DropDownList1.DataSource = DDL.GetDropdownList(header.ListHeader_ID.ToString());
                DropDownList1.DataBind();
                Panel1.Items.Add(DropDownList1);
            }
        }



        protected void Button1_Click(object sender, EventArgs e)
        {
            string selections = "";
            foreach (object item in Panel1.Items)
            {
                // Compares the exact runtime type name, so subclasses of the dropdown are skipped.
                if (item.GetType().ToString() == "ExtAspNet.DropDownList")
                {
                    DropDownList dropDownList = (DropDownList)item;
                    // Label and value are HTML-encoded because the summary is shown as markup with
                    // line breaks.
                    selections += HttpUtility.HtmlEncode(dropDownList.Label) + ":" + HttpUtility.HtmlEncode(dropDownList.SelectedValue) + ";<br />";
                    Alert.Show(HttpUtility.HtmlEncode(dropDownList.SelectedValue));
                }
            }
            
            Alert.Show(selections);
        }
    }
}
