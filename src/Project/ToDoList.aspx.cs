using System;
using System.Linq;
using ElneraComponent.DataAccess;

namespace PelriBex.Project
{
    /// <summary>
    /// 我的任务: the signed-in user's to-dos; page=1 not started (open, starting later), page=2 in progress
    /// (open, started), page=3 finished.
    /// </summary>
    public partial class ToDoList : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string page = Request.QueryString["page"];
                Grid1.DataSource = new ProjectAfterSalesDA().GetToDoByUser(Session["UserName"].ToString(), page == "3" ? 1 : 0)
                    .Where(t => page == "3" || (t.ToDo_StartDate.AddMinutes(30 * t.ToDo_StartTime) > DateTime.Now) == (page == "1"))
                    .ToList();
                Grid1.DataBind();
            }
        }
    }
}
