/*
 * Code-behind for a customer list page on ExtAspNet controls. The first load fills the category
 * drop-down, binds the grid and wires the popup and confirm buttons. Later, filter changes, search
 * triggers, row deletes and the edit window closing all call BindGrid, which reads the filter
 * controls to choose a filtered or full query.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ElneraComponent.DataAccess;
using ExtAspNet;
using ElneraComponent.Model;
using System.Collections.Generic;
using System.Linq;

namespace PelriBex.Customer
{
    public partial class CustomerList : PageBase
    {

        private int InPageIndex;
        private readonly int InPageSize = 10;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Read on every request and defaults to 1 when the value is absent; a non-numeric
            // value makes Convert.ToInt32 throw.
            InPageIndex = Request.QueryString["page"] != null ? Convert.ToInt32(Request.QueryString["page"]) : 1;
            if (!IsPostBack)
            {
                DropdownListDA da = new DropdownListDA();
                this.Customer_Category.DataSource = da.GetDropdownList("Customer_Category");
                this.Customer_Category.DataBind();
                // Inserted after DataBind so the binding does not replace it; its value -1 is what
                // BindGrid treats as no category filter.
                this.Customer_Category.Items.Insert(0, new ExtAspNet.ListItem("——请选择——", "-1"));

                // Must follow the drop-down binding because BindGrid reads
                // Customer_Category.SelectedValue.
                this.BindGrid();
                // The appended return false stops the button's own postback, so only the
                // client-side window opens.
                this.btnPopupWindow.OnClientClick = Window1.GetShowReference("CustomerEdit.aspx") + "return false;";
                this.btnConfirmButton.ConfirmText = String.Format("Are you sure to delete <b><script>{0}</script></b> items?", Customer.GetSelectCountReference());

            }
        }
        protected void Customer_RowCommand(object sender, ExtAspNet.GridCommandEventArgs e)
        {
            // The matching row's first column is the key to delete. The grid is rebound even when
            // the delete affects no rows; only the alert depends on result > 0.
            if (e.CommandName == "删除")
            {
                foreach (ExtAspNet.GridRow gr in this.Customer.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        int result = new CustomerDA().DeleteCustomer(Convert.ToInt32(gr.Values[0]));
                        if (result > 0)
                            ExtAspNet.Alert.ShowInTop("删除成功!", "提示", ExtAspNet.MessageBoxIcon.Information);
                        this.BindGrid();
                    }
                }
            }
        }


        protected void btnIcon_Click(object sender, EventArgs e) 
        {
            Response.Redirect("~/Customer/CustomerAdvancedSearch.aspx");
        }

        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindGrid();
        }

        private void BindGrid()
        {
            CustomerDA da = new CustomerDA();
            // Any single non-default filter takes the filtered path. For example, category -1, an
            // empty name and keyword "abc" still call the three-argument query, with "-1" passed
            // through.
            if (this.Customer_Category.SelectedValue != "-1" || this.ttbSearch_Name.Text != "" || this.ttbSearch_Keyword.Text != "")
            {
                this.Customer.DataSource = da.GetCustomer(this.Customer_Category.SelectedValue, this.ttbSearch_Name.Text, this.ttbSearch_Keyword.Text);
            }
            else
            {
                this.Customer.DataSource = da.GetCustomer();
            }
            this.Customer.DataBind();
        }

        protected void Grid2_PageIndexChange(object sender, ExtAspNet.GridPageEventArgs e)
        {
            Customer.PageIndex = e.NewPageIndex;
        }

        protected void Window1_Close(object sender, WindowCloseEventArgs e)
        {
            BindGrid();
        }
        protected void ttbSearch_Trigger1Click(object sender, EventArgs e) 
        { this.ttbSearch_Name.Text = string.Empty;BindGrid();this.ttbSearch_Name.ShowTrigger1 = false; }
        protected void ttbSearch_Trigger2Click(object sender, EventArgs e)
        { BindGrid(); this.ttbSearch_Keyword.ShowTrigger1 = true; }

        /// <summary>
        /// Column 4 gets the category's display name. An id of -1 gets the fixed unselected text, a
        /// matching List_ID gets that item's List_Name, and an id with no match keeps the bound
        /// value.
        /// </summary>
        protected void Grid1_RowDataBound(object sender, ExtAspNet.GridRowEventArgs e)
        {
            DropdownListDA ddlda = new DropdownListDA();
            List<EPMS_DropdownList> list = ddlda.GetDropdownList("Customer_Category");
            EPMS_Customer model = (EPMS_Customer)e.DataItem;
            if (model != null)
            {
                foreach (EPMS_DropdownList item in list)
                {
                    if (model.Customer_Category == -1 && model.Customer_Category != null)
                    {
                        e.Values[4] = "未选择";
                    }
                    if (model.Customer_Category == item.List_ID && model.Customer_Category != null)
                    {
                        e.Values[4] = item.List_Name;
                    }
                }
            }
        }
        protected string GetEditUrl(object value)
        {
            return "javascript:" + Window1.GetShowReference("CustomerEdit.aspx?code=" + value, "客户修改页面");
        }

        protected void TallSearch_Click(object sender, EventArgs e) 
        {
            Response.Redirect("CustomerAdvancedSearch.aspx"); 
        }
        /// <summary>
        /// Joins column 1 of each selected row, each followed by a comma, in grid order. For
        /// example, selected rows holding A and C give "A,C,", which is passed as the count
        /// parameter.
        /// </summary>
        protected void btnCheckSelection1_Click(object sender, EventArgs e)
        {
            string codes = "";
            foreach (ExtAspNet.GridRow gr in this.Customer.Rows)
            {
                foreach (int item in this.Customer.SelectedRowIndexArray)
                {
                    if (item == gr.RowIndex)
                    {
                        codes = codes + gr.Values[1] + ",";
                    }
                }
            }
            PageContext.RegisterStartupScript(Window1.GetShowReference("../Project/ProjectEdit.aspx" + "?count=" + codes));
        }
    }
}
