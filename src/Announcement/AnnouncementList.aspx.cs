/*
 * Shows the announcements in a grid and wires the add button to open the edit page in Window1.
 */
using System;
using ElneraComponent.DataAccess;

namespace PelriBex.Announcement
{
    public partial class AnnouncementList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                btnAdd.OnClientClick = Window1.GetShowReference("~/Maintain/AnnouncementEdit.aspx");
                Grid1.DataSource = new AnnouncementDA().GetAnnouncement();
                Grid1.DataBind();
            }
        }

        /// <summary>
        /// Only records the new page index. This handler does not rebind the grid.
        /// </summary>
        protected void Grid1_PageIndexChange(object sender, ExtAspNet.GridPageEventArgs e)
        {
            Grid1.PageIndex = e.NewPageIndex;
        }
    }
}
