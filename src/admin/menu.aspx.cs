/*
 * Lists menu entries in Grid1 in ascending sort-index order, converted through XMenuHelper before
 * binding. The new button shows menu_new.aspx in Window1. Deleting a row, or closing that window,
 * calls BindGrid so the grid reloads from the database.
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
    public partial class menu : PageBase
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
            this.btnNew.OnClientClick = Window1.GetShowReference("~/admin/menu_new.aspx", "新增菜单");
            BindGrid();
        }

        private void BindGrid()
        {
            SqlQuery query = new Select().From<XMenu>();
            query.OrderAsc(XMenu.SortIndexColumn.ColumnName);
            XMenuCollection menus = query.ExecuteAsCollection<XMenuCollection>();

            List<MyMenu> menuList = XMenuHelper.GetMyMenuCollection(menus);

            this.Grid1.DataSource = menuList;
            this.Grid1.DataBind();
        }

        protected void Grid1_RowCommand(object sender, GridCommandEventArgs e)
        {
            // The first data key of the clicked row is taken as the menu id and is used only by
            // the Delete command.
            Int32 menuId = Convert.ToInt32(Grid1.DataKeys[e.RowIndex][0]);

            if (e.CommandName == "Delete")
            {
                XMenu.Delete(menuId);
                BindGrid();
            }
        }



        protected void Window1_Close(object sender, EventArgs e)
        {
            BindGrid();
        }
    }
}
