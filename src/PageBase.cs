/*
 * Base page for online-user tracking, title decoration, query-string reading, ViewState-backed
 * paging and sorting state, grid delete-button setup and preparing tree lists for dropdowns.
 * OnInit refreshes the caller's online record and appends the configured title before derived page
 * code runs. The online methods share one session key, OnlineUpdateTime. LoginOnlineUser creates
 * or refreshes the XOnline row and stamps that key. UpdateOnlineUser then rewrites UpdateTime at
 * most once per five minutes, and GetOnlineCount counts rows touched in the last fifteen minutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using ExtAspNet;
using SubSonic;

namespace PelriBex
{
    /// <summary>
    /// 网页基类
    /// </summary>
    public class PageBase : System.Web.UI.Page
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Runs on every request, postbacks included; the session timestamp inside
            // UpdateOnlineUser keeps most of these calls from touching the database.
            UpdateOnlineUser(this.User.Identity.Name);
            // For example, a page titled "Users" with a configured title "Admin" becomes "Users -
            // Admin".
            Page.Title = string.Format("{0} - {1}", Page.Title, XConfigHelper.Title);
        }

        /// <summary>
        /// 获取URL参数
        /// </summary>
        /// <param name="queryKey">参数名</param>
        /// <returns>参数值，如果不存在则返回NULL</returns>
        protected string GetQueryValue(string queryKey)
        {
            return Request.QueryString[queryKey];
        }

        /// <summary>
        /// 获取int类型的URL参数
        /// </summary>
        /// <param name="queryKey">参数名</param>
        /// <returns>参数值，如果不存在或非法或非int类型则返回-1</returns>
        protected int GetQueryIntValue(string queryKey)
        {
            // -1 is returned when the key is absent, empty-invalid or not an int: int.Parse throws
            // for each of them, a missing key's null included.
            int id = -1;
            try
            {
                id = int.Parse(Request.QueryString[queryKey]);
            }
            catch (Exception)
            {

            }
            return id;
        }

        /// <summary>
        /// 日志
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Each paging and sorting property stores its value in ViewState so it survives postbacks
        /// of the same page. On first read the getter writes its default into ViewState; here that
        /// is page 1, so pages count from 1.
        /// </summary>
        protected int PageIndex
        {
            get
            {
                if (ViewState["PageIndex"] == null)
                {
                    ViewState["PageIndex"] = 1;
                }
                return Convert.ToInt32(ViewState["PageIndex"]);
            }
            set { ViewState["PageIndex"] = value; }
        }

        protected int TotalCount
        {
            get
            {
                if (ViewState["TotalCount"] == null)
                {
                    ViewState["TotalCount"] = 0;
                }
                return Convert.ToInt32(ViewState["TotalCount"]);
            }
            set { ViewState["TotalCount"] = value; }
        }

        protected int PageSize
        {
            get
            {
                if (ViewState["PageSize"] == null)
                {
                    // The configured size is read once and then kept in this page's ViewState for
                    // later postbacks.
                    ViewState["PageSize"] = XConfigHelper.PageSize;
                }
                return Convert.ToInt32(ViewState["PageSize"]);
            }
            set { ViewState["PageSize"] = value; }
        }

        protected int PageCount
        {
            get
            {
                if (ViewState["PageCount"] == null)
                {
                    ViewState["PageCount"] = 1;
                }
                return Convert.ToInt32(ViewState["PageCount"]);
            }
            set { ViewState["PageCount"] = value; }
        }

        protected string SortField
        {
            get
            {
                if (ViewState["SortField"] == null)
                {
                    ViewState["SortField"] = "addtime";
                }
                return ViewState["SortField"].ToString();
            }
            set { ViewState["SortField"] = value; }
        }

        protected string SortDirection
        {
            get
            {
                if (ViewState["SortDirection"] == null)
                {
                    ViewState["SortDirection"] = "desc";
                }
                return ViewState["SortDirection"].ToString();
            }
            set { ViewState["SortDirection"] = value; }
        }

        /// <summary>
        /// Builds a sort expression from the grid's current sort column. The column's SortField
        /// holds a property name, GetTableColumnName maps it to the table column name, and a space
        /// and the grid's direction are appended.
        /// </summary>
        protected string GetSortExpression(ExtAspNet.Grid grid, TableSchema.Table schema)
        {
            GridColumn sortColumn = grid.Columns[grid.SortColumnIndex];
            string sortField = GetTableColumnName(schema, sortColumn.SortField);
            return string.Format("{0} {1}", sortField, grid.SortDirection);
        }

        /// <summary>
        /// Exact, case-sensitive match on PropertyName; the first match wins, and string.Empty
        /// means no column matched, leaving GetSortExpression with only a space and the direction.
        /// </summary>
        protected string GetTableColumnName(TableSchema.Table table, string propertyName)
        {
            foreach (TableSchema.TableColumn tc in table.Columns)
            {
                if (tc.PropertyName == propertyName)
                {
                    return tc.ColumnName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The client click shows an alert when no row is selected; otherwise a confirm box opens
        /// in the top window, with a script reference that renders the current selection count in
        /// the message.
        /// </summary>
        protected void ResolveDeleteGridItem(Button btn, Grid grid)
        {
            btn.OnClientClick = grid.GetNoSelectionAlertInParentReference("至少选中一项！");
            btn.ConfirmText = string.Format("确定要删除&nbsp;<span style=\"color:red;font-weight:bold;\"><script>{0}</script></span>&nbsp;项纪录吗？",
                grid.GetSelectCountReference());
            btn.ConfirmTarget = ExtAspNet.Target.Top;
        }

        /// <summary>
        /// 给树绑定数据做准备
        /// </summary>
        /// <param name="mys"></param>
        protected void ResolveDDL<T>(List<T> mys) where T : MyBaseClass, new()
        {
            // The overloads default to -1, meaning no node to disable, and to adding the root
            // node.
            this.ResolveDDL<T>(mys, -1);
        }

        protected void ResolveDDL<T>(List<T> mys, int currentId) where T : MyBaseClass, new()
        {
            this.ResolveDDL<T>(mys, currentId, true);
        }

        /// <summary>
        /// Mutates the list and its items in place. The list must be in depth-first order, with
        /// each node followed directly by its descendants, because the disabling pass relies on
        /// that order.
        /// </summary>
        protected void ResolveDDL<T>(List<T> mys, int currentId, bool addRootNode) where T : MyBaseClass, new()
        {
            if (addRootNode)
            {
                // Every level shifts down by one so the inserted root at level 0 sits above all
                // nodes; levels 0 and 1 become 1 and 2.
                foreach (T item in mys)
                {
                    item.TreeLevel = item.TreeLevel + 1;
                }

                T newNode = new T();
                newNode.Name = "--根节点--";
                newNode.Id = 0;
                newNode.TreeLevel = 0;

                mys.Insert(0, newNode);
            }

            // Disables the node with currentId and each following deeper node, stopping at the
            // first node at the same or a shallower level. With levels root 0, A(id 5) 1, B 2, C
            // 2, D 1 and currentId 5, A, B and C are disabled and D stays enabled.
            if (currentId != -1)
            {
                bool isHit = false;
                int level = 0;
                foreach (T item in mys)
                {
                    if (item.Id == currentId)
                    {
                        level = item.TreeLevel;
                        item.Enabled = false;
                        isHit = true;
                    }
                    else
                    {
                        if (isHit)
                        {
                            if (item.TreeLevel > level)
                            {
                                item.Enabled = false;
                            }
                            else
                            {
                                isHit = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新在线用户
        /// </summary>
        protected void UpdateOnlineUser(string username)
        {
            var timeNow = DateTime.Now;
            object obj = Session["OnlineUpdateTime"];

            if (obj == null || timeNow.Subtract(Convert.ToDateTime(obj)).TotalMinutes > 5)
            {
                // The stamp is set before the lookup, so even when no row matches, the next check
                // waits another five minutes.
                Session["OnlineUpdateTime"] = timeNow;
                // Only refreshes an existing row matched by user name; rows are created only in
                // LoginOnlineUser.
                XOnline xo = new Select().From<XOnline>().Where(XOnline.UserNameColumn).IsEqualTo(username)
                    .ExecuteSingle<XOnline>();
                if (xo != null)
                {
                    xo.UpdateTime = timeNow;
                    xo.Save();
                }
            }
        }

        /// <summary>
        /// 用户登陆之后更新在线用户
        /// </summary>
        protected void LoginOnlineUser(XUser user)
        {
            // Matches by user id and inserts a new row when none exists; each login resets
            // LoginTime and UpdateTime.
            XOnline xo = new Select().From<XOnline>().Where(XOnline.UserIdColumn).IsEqualTo(user.Id)
                .ExecuteSingle<XOnline>();
            if (xo == null)
            {
                xo = new XOnline();
            }
            var timeNow = DateTime.Now;
            xo.UserId = user.Id;
            xo.UserName = user.Name;
            xo.UserRealName = user.RealName;
            xo.IPAdddress = Request.UserHostAddress;
            xo.LoginTime = timeNow;
            xo.UpdateTime = timeNow;
            xo.Save();
            // Stamping the session here makes UpdateOnlineUser skip its write for the next five
            // minutes.
            Session["OnlineUpdateTime"] = timeNow;
        }

        /// <summary>
        /// 获取在线用户数
        /// </summary>
        /// <returns></returns>
        protected int GetOnlineCount()
        {
            // A user counts as online while UpdateTime is within 15 minutes. Because refreshes
            // come at most every five minutes, a user drops out 15 minutes after the last refresh,
            // which can be up to five minutes before their last request.
            return new Select().From<XOnline>().Where(XOnline.UpdateTimeColumn).IsGreaterThan(DateTime.Now.AddMinutes(-15))
               .GetRecordCount();
        }
    }
}
