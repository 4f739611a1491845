/*
 * Lists roles in a paged, sortable, searchable grid, with per-row deletion and a popup for adding.
 * Each handler changes one grid or search setting and then calls BindGrid, which rebuilds the
 * query from the current search text, sort column and page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ExtAspNet;
using SubSonic;
namespace PelriBex.admin
{
    public partial class role : PageBase
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            // The New button opens role_new.aspx in Window1 on the client; when that window
            // closes, Window1_Close rebinds so the new role appears.
            btnNew.OnClientClick = Window1.GetShowReference("~/admin/role_new.aspx", "新增角色");
            this.Grid1.SortColumnIndex = 0;
            this.Grid1.SortDirection = "DESC";
            this.Grid1.PageSize = XConfigHelper.PageSize;
            BindGrid();
        }

        private void BindGrid()
        {
            SubSonic.SqlQuery query = new Select().From<XRole>();
            // The always-true condition lets the optional name filter be added with And.
            query.Where("1").IsEqualTo("1");
            string searchText = this.ttbSearchMessage.Text.Trim();
            if (!String.IsNullOrEmpty(searchText))
            {
                query.And(XRole.NameColumn).ContainsString(searchText);
            }

            // Counting before paging gives the grid its total for the page bar.
            this.Grid1.RecordCount = query.GetRecordCount();
            query.OrderBys.Add(GetSortExpression(this.Grid1, XRole.Schema));
            // Paged takes a 1-based page number, so grid PageIndex 0 requests page 1.
            query.Paged(Grid1.PageIndex + 1, Grid1.PageSize);
            XRoleCollection roles = query.ExecuteAsCollection<XRoleCollection>();
            this.Grid1.DataSource = roles;
            this.Grid1.DataBind();
        }

        protected void ttbSearchMessage_Trigger2Click(object sender, EventArgs e)
        {
            // Trigger 2 runs the search and shows trigger 1, which clears the text and hides
            // itself again.
            this.ttbSearchMessage.ShowTrigger1 = true;
            this.BindGrid();
        }

        protected void ttbSearchMessage_Trigger1Click(object sender, EventArgs e)
        {
            this.ttbSearchMessage.Text = String.Empty;
            this.ttbSearchMessage.ShowTrigger1 = false;
            this.BindGrid();
        }

        protected void Grid1_Sort(object sender, GridSortEventArgs e)
        {
            this.Grid1.SortColumnIndex = e.ColumnIndex;
            this.BindGrid();
        }

        protected void Grid1_PageIndexChange(object sender, GridPageEventArgs e)
        {
            this.Grid1.PageIndex = e.NewPageIndex;
            this.BindGrid();
        }


        protected void Grid1_RowCommand(object sender, GridCommandEventArgs e)
        {
            // The row's first data key is the role id; only the Delete command acts on it,
            // followed by a rebind.
            int id = Convert.ToInt32(Grid1.DataKeys[e.RowIndex][0]);
            if (e.CommandName == "Delete")
            {
                ActiveRecord<XRole>.Delete(id);
                this.BindGrid();
            }
        }

        protected void Window1_Close(object sender, EventArgs e)
        {
            this.BindGrid();
        }
    }
}
