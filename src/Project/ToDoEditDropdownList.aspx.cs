/*
 * Builds one dropdown per header returned for the count query value and adds each one to Form2,
 * bound to its own items. On save, it collects each dropdown's label and selected text into a
 * single string. It writes that string back to the opener and hides the window.
 */
using ExtAspNet;
using ElneraComponent.DataAccess;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using ElneraComponent.Model;

namespace PelriBex.Project
{
    public partial class ToDoEditDropdownList : System.Web.UI.Page
    {
        DropdownListDA DDL = new DropdownListDA();

        protected void Page_Load(object sender, EventArgs e)
        {
  
        }

        /// <summary>
        /// The dropdowns are created in Init so they exist on every request before ASP.NET restores
        /// posted values, which lets the selections survive a postback.
        /// </summary>
        protected void Panel1_Init(object sender, EventArgs e)
        {
            List<EPMS_DropdownListHeader> list = DDL.GetDropdownListHeader(Request.QueryString["count"]).ToList();

            foreach (EPMS_DropdownListHeader item in list) 
            {
                ExtAspNet.DropDownList currentList = new ExtAspNet.DropDownList();
                currentList.Label = item.ListHeader_Name;
                // The ID comes from the header id, for example "DropDownList7" for header 7. This
                // keeps it the same across requests, so the posted selection finds its control.
                currentList.ID = "DropDownList" + item.ListHeader_ID;
                currentList.DataTextField = "List_Name";
                currentList.DataValueField = "List_ID";
                currentList.Width = 120;
                Form2.Items.Add(currentList);


                // Each dropdown is bound to the items for its own header id, showing List_Name and
                // posting List_ID.
                currentList.DataSource = DDL.GetDropdownList(item.ListHeader_ID.ToString());

                currentList.DataBind();


            }    

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            string redata = "";
            foreach (var item in Form2.Items)
            {
                // The comparison is on the exact type name, so subclasses of DropDownList and any
                // other items in Form2 are skipped.
                if (item.GetType().ToString() == "ExtAspNet.DropDownList")
                {
                    ExtAspNet.DropDownList currentlist = (ExtAspNet.DropDownList)item;

                    // Each entry reads "label 是 selected text。" followed by padding spaces, and
                    // entries are appended in Form2 order.
                    redata += currentlist.Label + " 是 " + currentlist.SelectedText + "。               ";
                    // Shows an alert with each dropdown's selected value, one per dropdown.
                    Alert.Show(currentlist.SelectedValue);
 
                }



            }

            // The collected text is written back before the hide script runs, and both go into a
            // single startup script.
            PageContext.RegisterStartupScript(ActiveWindow.GetWriteBackValueReference(redata) + ActiveWindow.GetHideReference());
        }
    }
}
