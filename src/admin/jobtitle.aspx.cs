/*
 * Code-behind for a paged, sortable job title list. LoadData sets the first sort and the page
 * size. After that, each search trigger, sort, page change, row delete and window close rebinds
 * through BindGrid, which rebuilds the SubSonic query from the search box every time.
 */
using System;
using log4net;
using System.Reflection;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace PelriBex.admin {
    public partial class jobtitle : PageBase {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                LoadData();
            }
        }
        
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData() {
            btnNew.OnClientClick = Window1.GetShowReference("~/admin/jobtitle_new.aspx", "新增职务");
            
            // Starts descending on column 0; Grid1_Sort assigns only the column index, never the
            // direction.
            Grid1.SortColumnIndex = 0;
            Grid1.SortDirection = "DESC";
            Grid1.PageSize = XConfigHelper.PageSize;
            BindGrid();
        }

        private void BindGrid() {
            SubSonic.SqlQuery query = new SubSonic.Select().From<XJobTitle>();            
            // An always-true condition gives the query a Where clause, so the optional name filter
            // can be chained with And.
            query.Where("1").IsEqualTo("1");

            string searchMessage = ttbSearchMessage.Text.Trim();
            if (!String.IsNullOrEmpty(searchMessage)) {
                query.And(XJobTitle.NameColumn).ContainsString(searchMessage);
            }          
            
            // Counted before ordering and paging, so RecordCount covers every matching row, not
            // just one page.
            Grid1.RecordCount = query.GetRecordCount();
            query.OrderBys.Add(GetSortExpression(Grid1, XJobTitle.Schema));
            // SubSonic pages are 1-based and the grid index is 0-based. For example, PageIndex 2
            // with PageSize 20 fetches rows 41 to 60.
            query.Paged(Grid1.PageIndex + 1, Grid1.PageSize);

            XJobTitleCollection jobTitles = query.ExecuteAsCollection<XJobTitleCollection>();
            Grid1.DataSource = jobTitles;
            Grid1.DataBind();
        }

        protected void ttbSearchMessage_Trigger2Click(object sender, EventArgs e) {
            ttbSearchMessage.ShowTrigger1 = true;
            BindGrid();
        }

        protected void ttbSearchMessage_Trigger1Click(object sender, EventArgs e) {
            ttbSearchMessage.Text = String.Empty;
            ttbSearchMessage.ShowTrigger1 = false;
            BindGrid();
        }

        protected void Grid1_Sort(object sender, ExtAspNet.GridSortEventArgs e) {
            Grid1.SortColumnIndex = e.ColumnIndex;
            BindGrid();
        }

        protected void Grid1_PageIndexChange(object sender, ExtAspNet.GridPageEventArgs e) {
            Grid1.PageIndex = e.NewPageIndex;
            BindGrid();
        }

        protected void Grid1_RowCommand(object sender, ExtAspNet.GridCommandEventArgs e) {
            // Read for any command before the name is checked, using the row's first data key.
            Int32 id = Convert.ToInt32(Grid1.DataKeys[e.RowIndex][0]);

            if (e.CommandName == "Delete") {
                XJobTitle.Delete(id);
                BindGrid();
            } 
        }

        protected void Window1_Close(object sender, EventArgs e) {
            BindGrid();
        }
    }
}
