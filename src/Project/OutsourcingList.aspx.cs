/*
 * Code-behind for a list page of outsourcing records. When the status query-string value is 0, 1
 * or 2, each BindGrid limits the grid to that status. The name and number search triggers instead
 * call a combined query that takes the status, or -1 when it is absent, together with both text
 * boxes. Row deletes remove the record and its detail rows.
 */
using System;
namespace PelriBex.Project {
    public partial class OutsourcingList : PageBase {
        /// <summary>
        /// Shared by the binds and searches; the delete handler creates its own instances.
        /// </summary>
        ElneraComponent.DataAccess.ProjectDA da = new ElneraComponent.DataAccess.ProjectDA();
        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                this.BindGrid();
                this.btnOutsourcingAdd.OnClientClick = Window1.GetShowReference("OutsourcingEdit.aspx") + "return false;";

            }
        }
        protected void Outsourcing_RowCommand(object sender, ExtAspNet.GridCommandEventArgs e) {
            // Both deletes use the key from the row's first column. The alert and rebind happen
            // only when each delete reports at least one affected row; if either returns 0, the
            // grid is left as it was.
            if (e.CommandName == "删除") {
                foreach (ExtAspNet.GridRow gr in Outsourcing.Rows) {
                    if (gr.RowIndex == e.RowIndex) {
                        int result = new ElneraComponent.DataAccess.ProjectDA().DeleteOutsourcing(gr.Values[0]);
                        int resultDetail = new ElneraComponent.DataAccess.ProjectDA().DeleteOutsourcingDetail(gr.Values[0]);
                        if (result > 0 && resultDetail > 0) {
                            ExtAspNet.Alert.ShowInTop("删除成功!", "提示", ExtAspNet.MessageBoxIcon.Information);
                            this.BindGrid();
                        }
                    }
                }
            }
        }
        private void BindGrid() {
            // Any other status value, including a missing one, binds the full list.
            if (Request.QueryString["status"] == "0")
                this.Outsourcing.DataSource = da.GetOutsourcingByStatus(0);
            else if (Request.QueryString["status"] == "1")
                this.Outsourcing.DataSource = da.GetOutsourcingByStatus(1);
            else if (Request.QueryString["status"] == "2")
                this.Outsourcing.DataSource = da.GetOutsourcingByStatus(2);
            else
                this.Outsourcing.DataSource = da.GetOutsourcing();
            this.Outsourcing.DataBind();
        }
        protected void Window1_Close(object sender, ExtAspNet.WindowCloseEventArgs e) {
            this.BindGrid();
        }

        protected void Grid2_PageIndexChange(object sender, ExtAspNet.GridPageEventArgs e) {
            this.Outsourcing.PageIndex = e.NewPageIndex;
        }



        protected void OutsourcingName_Trigger1Click(object sender, EventArgs e) {
            Outsourcing_Name.Text = "";
            // A missing status becomes -1, while a present but non-numeric status makes
            // Convert.ToInt32 throw. The cleared name is sent as an empty string along with the
            // number box's current text.
            Outsourcing.DataSource = da.GetOutsourcing(Convert.ToInt32(Request.QueryString["status"] ?? "-1"), Outsourcing_Name.Text,Outsourcing_Number.Text);
            Outsourcing.DataBind();
            Outsourcing_Name.ShowTrigger1 = false;
        }

        protected void OutsourcingName_Trigger2Click(object sender, EventArgs e) {
            Outsourcing.DataSource = da.GetOutsourcing(Convert.ToInt32(Request.QueryString["status"] ?? "-1"), Outsourcing_Name.Text, Outsourcing_Number.Text);
            Outsourcing.DataBind();
            Outsourcing_Name.ShowTrigger1 = true;
        }

        protected void OutsourcingNumber_Trigger1Click(object sender, EventArgs e) {
            Outsourcing_Number.Text = "";
            Outsourcing.DataSource = da.GetOutsourcing(Convert.ToInt32(Request.QueryString["status"] ?? "-1"), Outsourcing_Name.Text, Outsourcing_Number.Text);
            Outsourcing.DataBind();
            Outsourcing_Number.ShowTrigger1 = false;
        }

        protected void OutsourcingNumber_Trigger2Click(object sender, EventArgs e) {
            Outsourcing.DataSource = da.GetOutsourcing(Convert.ToInt32(Request.QueryString["status"] ?? "-1"), Outsourcing_Name.Text, Outsourcing_Number.Text);
            Outsourcing.DataBind();
            Outsourcing_Number.ShowTrigger1 = true;
        }

    }
}
