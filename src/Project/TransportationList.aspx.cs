/*
 * Lists transport contracts in a grid, filtered by the status query parameter, with two
 * twin-trigger boxes that search by name and by number. One ProjectDA instance serves every
 * handler. Rows are deleted through a row command, and closing Window1 after adding a contract
 * rebinds the grid.
 */
using System;
namespace PelriBex.Project {
    public partial class TransportationList : PageBase {
        ElneraComponent.DataAccess.ProjectDA da = new ElneraComponent.DataAccess.ProjectDA();
        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                this.BindGrid();
                // The appended return false keeps the button from posting back after the window
                // opens.
                this.btnTransportationAdd.OnClientClick = Window1.GetShowReference("TransportationEdit.aspx") + "return false;";
            }
        }
        protected void Transportation_RowCommand(object sender, ExtAspNet.GridCommandEventArgs e) {
            if (e.CommandName == "删除") {
                // Takes the code from the first column value of the row, so that column must hold
                // Transportation_Code.
                string code = Transportation.Rows[e.RowIndex].Values[0];
                // Cargo lines are deleted first. The grid refreshes only when deleting the
                // contract affects a row.
                da.DeleteTransportationDetail(code);
                if (da.DeleteTransportation(code) > 0) {
                    ExtAspNet.Alert.ShowInTop("删除成功!", "提示", ExtAspNet.MessageBoxIcon.Information);
                    this.BindGrid();
                }
            }
        }
        private void BindGrid() {
            if (Request.QueryString["status"] == "0" || Request.QueryString["status"] == "1" || Request.QueryString["status"] == "2")
                this.Transportation.DataSource = da.GetTransportationByStatus(Convert.ToInt32(Request.QueryString["status"]));
            else
                this.Transportation.DataSource = da.GetTransportation();
            this.Transportation.DataBind();
        }
        protected void Window1_Close(object sender, ExtAspNet.WindowCloseEventArgs e) {
            this.BindGrid();
        }

        protected void Grid2_PageIndexChange(object sender, ExtAspNet.GridPageEventArgs e) {
            this.Transportation.PageIndex = e.NewPageIndex;
        }

        private void Search() {
            // Without a status parameter, -1 is passed. Otherwise the value is converted as given,
            // unlike BindGrid, which ignores values outside 0..2.
            Transportation.DataSource = da.GetTransportation(Convert.ToInt32(Request.QueryString["status"] ?? "-1"), Transportation_Name.Text, Transportation_Number.Text);
            Transportation.DataBind();
        }

        protected void TransportationName_Trigger1Click(object sender, EventArgs e) {
            // Trigger1 clears the box, searches and hides itself. Trigger2 searches and shows the
            // clear trigger.
            Transportation_Name.Text = "";
            Search();
            Transportation_Name.ShowTrigger1 = false;
        }

        protected void TransportationName_Trigger2Click(object sender, EventArgs e) {
            Search();
            Transportation_Name.ShowTrigger1 = true;
        }

        protected void TransportationNumber_Trigger1Click(object sender, EventArgs e) {
            Transportation_Number.Text = "";
            Search();
            Transportation_Number.ShowTrigger1 = false;
        }

        protected void TransportationNumber_Trigger2Click(object sender, EventArgs e) {
            Search();
            Transportation_Number.ShowTrigger1 = true;
        }

    }
}
