/*
 * Manages users in a paged, sortable grid with a name search, a new-user dialog, and per-row
 * delete and enable commands. Each event stores its state on Grid1 or the search box and then
 * calls BindGrid, which rebuilds the query. Window1_Close also rebinds, so users added in the
 * dialog appear once it closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SubSonic;
using log4net;
using System.Reflection;
namespace PelriBex.admin
{
    public partial class user : PageBase
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region protected void Page_Load(object sender, EventArgs e)
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }
        #endregion

        #region LoadData
        private void LoadData()
        {
            // The new button opens user_new.aspx in Window1 on the client, and the grid refresh
            // comes later from Window1_Close.
            this.btnNew.OnClientClick = Window1.GetShowReference("~/admin/user_new.aspx", "新增用户");

            Grid1.SortColumnIndex = 0;
            Grid1.SortDirection = "DESC";
            Grid1.PageSize = XConfigHelper.PageSize;
            BindGrid();
        }
        #endregion

        #region protected void BindGrid()
        private void BindGrid()
        {
            SqlQuery query = new Select().From<XUser>();
            // The always-true "1" = "1" condition lets the optional And follow a Where.
            query.Where("1").IsEqualTo("1");

            // 其它查询条件...
            string searchMessage = this.ttbSearchMessage.Text.Trim();
            if (!String.IsNullOrEmpty(searchMessage))
            {
                query.And(XUser.NameColumn).ContainsString(searchMessage);

            }

            //记录数
            Grid1.RecordCount = query.GetRecordCount();

            // 排序和分页
            query.OrderBys.Add(GetSortExpression(this.Grid1, XUser.Schema));
            // PageIndex is zero-based and Paged is one-based, hence the + 1.
            query.Paged(Grid1.PageIndex + 1, Grid1.PageSize);

            // 绑定表格
            XUserCollection users = query.ExecuteAsCollection<XUserCollection>();
            Grid1.DataSource = users;
            Grid1.DataBind();
        }
        #endregion

        #region protected void ttbSearchMessage_Trigger2Click(object sender, EventArgs e)
        protected void ttbSearchMessage_Trigger2Click(object sender, EventArgs e)
        {
            this.ttbSearchMessage.ShowTrigger1 = true;
            BindGrid();
        }
        #endregion

        #region protected void ttbSearchMessage_Trigger1Click(object sender, EventArgs e)
        protected void ttbSearchMessage_Trigger1Click(object sender, EventArgs e)
        {
            this.ttbSearchMessage.Text = String.Empty;
            this.ttbSearchMessage.ShowTrigger1 = false;
            BindGrid();
        }
        #endregion

        #region protected void Grid1_Sort(object sender, GridSortEventArgs e)
        protected void Grid1_Sort(object sender, ExtAspNet.GridSortEventArgs e)
        {
            Grid1.SortColumnIndex = e.ColumnIndex;
            BindGrid();
        }
        #endregion

        #region protected void Grid1_PageIndexChange(object sender, GridPageEventArgs e)
        protected void Grid1_PageIndexChange(object sender, ExtAspNet.GridPageEventArgs e)
        {
            Grid1.PageIndex = e.NewPageIndex;
            BindGrid();
        }
        #endregion

        #region protected void Grid1_RowCommand(object sender, GridCommandEventArgs e)
        protected void Grid1_RowCommand(object sender, ExtAspNet.GridCommandEventArgs e)
        {
            // For the clicked row, the grid's data keys give the user id at position 0 and the
            // name at position 1.
            object[] rowKeys = this.Grid1.DataKeys[e.RowIndex];
            int id = Convert.ToInt32(rowKeys[0]);
            string name = System.Convert.ToString(rowKeys[1]);
            if (e.CommandName == "Delete")
            {
                // A user named exactly admin, compared case-sensitively, is never deleted; any
                // other user is deleted by id and the grid is rebound.
                if (name == "admin")
                {
                    ExtAspNet.Alert.ShowInTop("不能删除名为admin的用户，这是默认的系统管理员。");
                }
                else
                {
                    XUser.Delete(id);
                    BindGrid();
                }
            }//修改用户可用状态
            else if (e.CommandName == "Enabled")
            {
                // The new enabled value is read from the row's States array at the clicked column,
                // so the index of the Enabled column and its state entry must line up.
                Boolean enabled = Convert.ToBoolean(((object[])Grid1.Rows[e.RowIndex].States)[e.ColumnIndex]);

                XUser user = XUser.FetchByID(id);
                user.Enabled = enabled;
                // Save takes the current user's name, as the department save does.
                user.Save(this.User.Identity.Name);

                BindGrid();
            }
        }
        #endregion

        #region protected void Window1_Close(object sender, EventArgs e)
        protected void Window1_Close(object sender, EventArgs e)
        {
            // Rebinding on close keeps the current search text, sort and page.
            BindGrid();
        }
        #endregion
    }
}
