/*
 * Lists suppliers in a grid and lets users filter, add, edit and delete them. BindGrid is the one
 * path that loads data. It reads the credit drop-down and the two search boxes and picks either
 * the unfiltered or the filtered query. Page_Load, row deletion, filter changes, search triggers
 * and closing the edit window all rebind through it. Grid1_RowDataBound turns the stored credit
 * number into the same labels the drop-down offers. Editing and adding both open SupplierEdit.aspx
 * in Window1.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ElneraComponent.Model;
using ElneraComponent.DataAccess;

using ExtAspNet;

namespace PelriBex.Supplier
{
    public partial class SupplierList : PageBase
    {
        private int InPageIndex;
        private readonly int InPageSize = 10;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Reads the page number from the query string and uses 1 when it is absent. A
            // non-numeric value makes Convert.ToInt32 throw.
            InPageIndex = Request.QueryString["page"] != null ? Convert.ToInt32(Request.QueryString["page"]) : 1;

            if (!IsPostBack)
            {
                // Appending "return false;" keeps the button from posting back, so it only opens
                // the add window on the client.
                btnPopupWindow.OnClientClick = Window1.GetShowReference("SupplierEdit.aspx") + "return false;";
                // Embeds the grid's client-side selected-count reference, so the prompt can show
                // how many rows are selected.
                this.btnConfirmButton.ConfirmText = string.Format("Are you sure to delete <b><script>{0}</script></b> items?", this.Supplier.GetSelectCountReference());
                // Value "0" is the no-filter case that BindGrid checks for. Values 1–4 match the
                // Supplier_Credit codes mapped in Grid1_RowDataBound.
                this.DropDownList1.Items.Add(new ExtAspNet.ListItem("无", "0"));
                this.DropDownList1.Items.Add(new ExtAspNet.ListItem("优秀", "1"));
                this.DropDownList1.Items.Add(new ExtAspNet.ListItem("良好", "2"));
                this.DropDownList1.Items.Add(new ExtAspNet.ListItem("普通", "3"));
                this.DropDownList1.Items.Add(new ExtAspNet.ListItem("差", "4"));
                BindGrid();
            }
        }

        protected void Supplier_RowCommand(object sender, GridCommandEventArgs e)
        {

            if (e.CommandName == "删除")
            {
                int result;
                // Scans every row for the one whose index matches the command. Its first value is
                // used as the supplier ID to delete.
                foreach (GridRow row in this.Supplier.Rows)
                {
                    if (row.RowIndex == e.RowIndex)
                    {
                        result=new SupplierDA().DeleteSupplier(Convert.ToInt32(row.Values[0]));
                        // The success alert appears only when the delete reports more than zero
                        // affected rows.
                        if (result>0)
                        {
                            Alert.ShowInTop("删除成功!", "提示");
                        }
                    }
                }
                // Rebinds whether or not a delete succeeded, so the grid reflects the current
                // data.
                BindGrid();
            }
        }

        protected void btnIcon_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Supplier/SupplierAdvancedSearch.aspx");
        }
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindGrid();
        }
        private void BindGrid()
        {
            SupplierDA dao = new SupplierDA();
            // Uses the unfiltered query only when all three inputs are at their defaults. For
            // example, credit "2" with empty name and keyword still goes through the filtered
            // overload.
            if (DropDownList1.SelectedValue == "0" && ttbSearch_Name.Text == "" && ttbSearch_Keyword.Text == "")
                this.Supplier.DataSource =
                    dao.GetSupplier();
            else
                this.Supplier.DataSource =
                    dao.GetSupplier(DropDownList1.SelectedValue, ttbSearch_Name.Text, ttbSearch_Keyword.Text);

            this.Supplier.DataBind();
        }
        protected void Grid2_Sort(object sender, GridSortEventArgs e)
        {
        }


        protected void Grid2_PageIndexChange(object sender, GridPageEventArgs e)
        {
            // Only records the new index and does not call BindGrid.
            this.Supplier.PageIndex = e.NewPageIndex;
        }

        protected void Window1_Close(object sender, WindowCloseEventArgs e)
        {
            // Rebinds after the edit window closes, so added or changed suppliers show up.
            BindGrid();
        }

        protected void ttbSearch_Trigger1Click(object sender, EventArgs e)
        {
            // Clears the name filter and hides its first trigger before rebinding, so the grid
            // shows results without that filter.
            ttbSearch_Name.Text = string.Empty;
            ttbSearch_Name.ShowTrigger1 = false;
            BindGrid();
        }

        protected void ttbSearch_Trigger2Click(object sender, EventArgs e)
        {
            // Rebinds with the current keyword, then shows the keyword box's first trigger.
            BindGrid();
            ttbSearch_Keyword.ShowTrigger1 = true;
            
        }
        protected void Search_Click(object sender, EventArgs e)
        {

        }





        protected void Grid1_RowDataBound(object sender, GridRowEventArgs e)
        {
            EPMS_Supplier item = (EPMS_Supplier)e.DataItem;
            if (item != null)
            {
                // Writes a label into column 4 for credit codes 0–4. Any other code leaves that
                // cell as bound.
                if (item.Supplier_Credit == 0)
                    e.Values[4] = "无";
                if (item.Supplier_Credit == 1)
                    e.Values[4] = "优秀";
                if (item.Supplier_Credit == 2)
                    e.Values[4] = "良好";
                if (item.Supplier_Credit == 3)
                    e.Values[4] = "普通";
                if (item.Supplier_Credit == 4)
                    e.Values[4] = "差";
            }              
        }

        protected string GetEditUrl(object value)
        {
            // Builds a javascript: URL that opens Window1 on the edit page. For example, value 17
            // gives SupplierEdit.aspx?code=17.
            return "javascript:" + Window1.GetShowReference( "SupplierEdit.aspx?code=" + value,"供应商修改页面");
        }
        protected void TallSearch_Click(object sender, EventArgs e)
        {
            Response.Redirect("SupplierAdvancedSearch.aspx");
        }
    }
}
