using System;
using System.Web;
using System.Web.UI;
using ExtAspNet;
using System.Reflection;
using log4net;
using SubSonic;
namespace PelriBex.admin
{
    public partial class log : PageBase
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }
        private void LoadData()
        {
            Grid1.SortColumnIndex = 0;
            Grid1.SortDirection = "DESC";
            Grid1.PageSize = XConfigHelper.PageSize;
            BindGrid();
        }
        private void BindGrid()
        {
            SqlQuery query = new Select().From<XLog>();
            query.Where("1").IsEqualTo("1");

            // 其它查询条件...
            string searchMessage = this.ttbSearchMessage.Text.Trim();
            if (!string.IsNullOrEmpty(searchMessage))
            {
                query.And(XLog.MessageColumn).ContainsString(searchMessage);
            }

            // 记录数
            Grid1.RecordCount = query.GetRecordCount();

            // 排序和分页
            query.OrderBys.Add(GetSortExpression(this.Grid1, XLog.Schema));
            query.Paged(Grid1.PageIndex + 1, Grid1.PageSize);

            // 绑定表格
            XLogCollection logs = query.ExecuteAsCollection<XLogCollection>();
            Grid1.DataSource = logs;
            Grid1.DataBind();
        }
        protected void ttbSearchMessage_Trigger2Click(object sender, EventArgs e)
        {
            this.ttbSearchMessage.ShowTrigger1 = true;
            BindGrid();
        }
        protected void ttbSearchMessage_Trigger1Click(object sender, EventArgs e)
        {
            this.ttbSearchMessage.Text = String.Empty;
            this.ttbSearchMessage.ShowTrigger1 = false;
            BindGrid();
        }
        protected void Grid1_Sort(object sender, GridSortEventArgs e)
        {
            Grid1.SortColumnIndex = e.ColumnIndex;
            BindGrid();
        }
        protected void Grid1_PageIndexChange(object sender, GridPageEventArgs e)
        {
            Grid1.PageIndex = e.NewPageIndex;
            BindGrid();
        }
    }
}
