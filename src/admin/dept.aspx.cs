/*
 * Lists departments in Grid1, ordered by their sort index. A row's Delete command removes that
 * department, and the new button opens dept_new.aspx in Window1 to add one. After a delete or when
 * Window1 closes, BindGrid runs again, so the grid is rebuilt from the database each time.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ExtAspNet;
using SubSonic;
using System.Reflection;



namespace PelriBex.admin
{
    public partial class dept : PageBase
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            this.btnNew.OnClientClick = Window1.GetShowReference("~/admin/dept_new.aspx", "新增部门");
            BindGrid();
        }

        private void BindGrid()
        {
            SqlQuery query = new Select().From<XDept>();
            query.OrderAsc(XDept.SortIndexColumn.ColumnName);
            XDeptCollection depts = query.ExecuteAsCollection<XDeptCollection>();

            List<MyDept> deptList = XDeptHelper.GetMyDeptCollection(depts);

            this.Grid1.DataSource = deptList;
            this.Grid1.DataBind();
        }

        protected void Grid1_RowCommand(object sender, GridCommandEventArgs e)
        {
            // The row's first data key is its department id. It is read before the command name is
            // checked, so any row command reads it.
            int deptId = Convert.ToInt32(Grid1.DataKeys[e.RowIndex][0]);
            if (e.CommandName == "Delete")
            {
                XDept.Delete(deptId);
                BindGrid();
            }
        }


        protected void Window1_Close(object sender, EventArgs e)
        {
            BindGrid();
        }
    }
}
