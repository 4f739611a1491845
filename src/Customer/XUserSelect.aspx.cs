/*
 * Lets the user pick one user from a grid and sends that choice back to the window that opened
 * this page. On first load it fills the department list, puts an entry with value -1 at the top,
 * and fills the grid only when a count query value is given. The department-change, search and
 * clear handlers all rebind the grid from the keyword text and the selected department. The
 * confirm handler writes back the selected user's name and real name and hides the window, and row
 * binding shows department names in column 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ExtAspNet;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
namespace PelriBex.Customer
{
    public partial class XUserSelect : PageBase
    {
        /// <summary>
        /// Used by Page_Load and New1_Click; the search and filter handlers create their own UserDA
        /// instead.
        /// </summary>
        private UserDA da = new UserDA();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                DeptId.DataSource = da.GetDept();
                DeptId.DataBind();
                // Inserted after DataBind so that it becomes item 0. Its value "-1" reaches
                // GetXUser as the department filter whenever it stays selected.
                DeptId.Items.Insert(0, new ExtAspNet.ListItem("所有部门", "-1"));
                // Without a count value the grid stays empty until the user searches or changes
                // department.
                if (Request.QueryString["count"] != null)
                {
                    Grid1.DataSource = da.GetXUser(Request.QueryString["count"]);
                    Grid1.DataBind();
                }
            }
        }

        protected void New1_Click(object sender, EventArgs e)
        {
            foreach (GridRow row in Grid1.Rows)
            {
                // Each row is matched against every selected index, and each match registers its
                // own write-back script. For example, with rows 2 and 5 selected, two scripts are
                // registered.
                foreach (int nSelect in Grid1.SelectedRowIndexArray)
                {
                    if (nSelect == row.RowIndex)
                    {
                        // Column 0 of the row holds the user id. The first matching user is used,
                        // and an empty result makes ToList()[0] throw.
                        ElneraComponent.Model.X_User user = da.GetXUserById(Convert.ToInt32(row.Values[0])).ToList()[0];
                        PageContext.RegisterStartupScript(
                            ActiveWindow.GetWriteBackValueReference
                           (user.Name, user.RealName) + ActiveWindow.GetHideReference());
                    }
                }
            }
        }

        protected void Grid2_PageIndexChange(object sender, GridPageEventArgs e)
        {
            // This only sets the page index; the grid is not rebound here.
            Grid1.PageIndex = e.NewPageIndex;
        }
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UserDA dataDA = new UserDA();
            Grid1.DataSource = dataDA.GetXUser(ttbSearch_Keyword.Text, DeptId.SelectedValue);
            Grid1.DataBind();
        }
        protected void ttbSearch_Keyword_Trigger2Click(object sender, EventArgs e)
        {
            UserDA dataDA = new UserDA();
            Grid1.DataSource = dataDA.GetXUser(ttbSearch_Keyword.Text, DeptId.SelectedValue);
            Grid1.DataBind();
            // Shows the clear trigger once a keyword search has run.
            ttbSearch_Keyword.ShowTrigger1 = true;
        }

        protected void ttbSearch_Keyword_Trigger1Click(object sender, EventArgs e)
        {
            // The text is cleared before the query, so the rebind filters by department only.
            ttbSearch_Keyword.Text = "";
            ttbSearch_Keyword.ShowTrigger1 = false;
            UserDA dataDA = new UserDA();
            Grid1.DataSource = dataDA.GetXUser(ttbSearch_Keyword.Text, DeptId.SelectedValue);
            Grid1.DataBind();
        }

        protected void Grid1_RowDataBound(object sender, GridRowEventArgs e)
        {
            // GetDept runs again for each bound row, so a page of 20 rows causes 20 calls.
            List<X_Dept> deptlist = new UserDA().GetDept();
            X_User user = (X_User)e.DataItem;
            if (user != null)
            {
                foreach (X_Dept dept in deptlist)
                {
                    // When no department Id matches, column 3 keeps its bound value. When several
                    // match, the last one wins.
                    if (user.DeptId == dept.Id)
                        e.Values[3] = dept.Name;
                }
            }
        }
    }
}
