/*
 * Edits an announcement's title, content, creation time and audience. The Public drop-down picks
 * the audience: "0" public, "1" departments, "2" users, "3" roles. A non-public choice fills grid
 * List with candidates, and the search trigger filters it. Row command "选中" copies a row's id and
 * name into lstPreContractUsers, and Delete removes the selected entry. On first load with an id,
 * stored comma-separated ids are matched against the grid to rebuild that list. Save_Click joins
 * the list back into a string for the chosen audience, then updates or inserts depending on the
 * id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
using ExtAspNet;
using ListItem = System.Web.UI.WebControls.ListItem;


namespace PelriBex.Maintain
{
    public partial class AnnouncementEdit : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // An id in the query means an existing announcement is edited; without one, only
                // the creation time is prefilled.
                if (Request.QueryString["id"] != null)
                {
                    AnnouncementDA da = new AnnouncementDA();
                    EPMS_Announcement detail = da.GetAnnouncement(Convert.ToInt32(Request.QueryString["id"]));
                    Announcement_Title.Text = detail.Announcement_Title;
                    Announcement_Content.Text = detail.Announcement_Content;
                    // The label text is parsed back with Convert.ToDateTime in Save_Click, so this
                    // format has to stay parseable.
                    Announcement_CreateDate.Text = detail.Announcement_CreateDate.ToString("yyyy-MM-dd HH:mm:ss");
                    // The audience blocks run in the order department, role, public, user. If
                    // several fields are non-null, the last one run decides Public and List, while
                    // lstPreContractUsers keeps the entries each block added.
                    if (detail.Announcement_Department != null)
                    {
                        Panl.Hidden = false;
                        Public.SelectedValue = "1";
                        List.Hidden = false;
                        List.Title = "部门";
                        List.DataSource = new UserDA().GetDept();
                        List.DataBind();
                        // Saved strings end with a comma, so "3,7," splits into "3", "7" and "".
                        // The empty piece matches nothing unless a row's id is itself empty.
                        string[] sel = detail.Announcement_Department.Split(',');
                        // The first cell of each row is the id compared with the pieces. On a
                        // match, the second cell becomes the display text and the id becomes the
                        // value.
                        foreach (GridRow g in List.Rows)
                        {
                            foreach (string s in sel)
                            {
                                if (g.Values[0] == s)
                                    lstPreContractUsers.Items.Add(new ListItem(g.Values[1], g.Values[0]));
                            }
                        }
                    }
                    if (detail.Announcement_Role != null)
                    {
                        Panl.Hidden = false;
                        Public.SelectedValue = "3";
                        List.Hidden = false;
                        List.Title = "角色";
                        List.DataSource = new UserDA().GetRole();
                        List.DataBind();
                        string[] sel = detail.Announcement_Role.Split(',');
                        foreach (GridRow g in List.Rows)
                        {
                            foreach (string s in sel)
                            {
                                if (g.Values[0] == s)
                                    lstPreContractUsers.Items.Add(new ListItem(g.Values[1], g.Values[0]));
                            }
                        }
                    }
                    if (detail.Announcement_Public != null)
                    {
                        Public.SelectedValue = "0";
                    }
                    if (detail.Announcement_User != null)
                    {
                        Panl.Hidden = false;
                        Public.SelectedValue = "2";
                        List.Hidden = false;
                        List.Title = "个人";
                        List.DataSource = new UserDA().GetXUser();
                        List.DataBind();
                        string[] sel = detail.Announcement_User.Split(',');
                        foreach (GridRow g in List.Rows)
                        {
                            foreach (string s in sel)
                            {
                                if (g.Values[0] == s)
                                    lstPreContractUsers.Items.Add(new ListItem(g.Values[1], g.Values[0]));
                            }
                        }
                    }
                }
                else
                {
                    // A new announcement defaults to the current server time.
                    Announcement_CreateDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
        }
        protected void ttbSearch_Trigger1Click(object sender, EventArgs e)
        {
            // Only the search text is cleared; the grid is not rebound.
            Name.Text = "";
        }
        protected void ttbSearch_Trigger2Click(object sender, EventArgs e)
        {
            // An empty search does nothing, and the value "0" has no branch, so searching in
            // public mode leaves the grid unchanged.
            if (Name.Text != "")
            {
                UserDA UDA = new UserDA();
                if (Public.SelectedValue == "1")
                {
                    List.DataSource = UDA.GetDept(Name.Text);
                    List.DataBind();
                }
                if (Public.SelectedValue == "2")
                {
                    List.DataSource = UDA.GetXUser(Name.Text);
                    List.DataBind();
                }
                if (Public.SelectedValue == "3")
                {
                    List.DataSource = UDA.GetRole(Name.Text);
                    List.DataBind();
                }
            }
        }
        /// <summary>
        /// Every change of audience clears the chosen list, so earlier picks are discarded. "0"
        /// also hides the grid, search box and panel.
        /// </summary>
        protected void Public_SelectedIndexChanged(object sender, EventArgs e)
        {
            UserDA UDA = new UserDA();
            if (Public.SelectedValue == "0")
            {
                List.Hidden = true;
                Name.Hidden = true;
                Panl.Hidden = true;
                lstPreContractUsers.Items.Clear();
            }
            if (Public.SelectedValue == "1")
            {
                Panl.Hidden = false;
                Name.Hidden = false;
                List.Hidden = false;
                List.Title = "部门";
                List.DataSource = UDA.GetDept();
                List.DataBind();
                lstPreContractUsers.Items.Clear();
            }
            if (Public.SelectedValue == "2")
            {
                Panl.Hidden = false;
                Name.Hidden = false;
                List.Hidden = false;
                List.Title = "个人";
                List.DataSource = UDA.GetXUser();
                List.DataBind();
                lstPreContractUsers.Items.Clear();
            }
            if (Public.SelectedValue == "3")
            {
                Panl.Hidden = false;
                Name.Hidden = false;
                List.Hidden = false;
                List.Title = "角色";
                List.DataSource = UDA.GetRole();
                List.DataBind();
                lstPreContractUsers.Items.Clear();
            }
        }

        protected void List_PageIndexChange(object sender, GridPageEventArgs e)
        {
            // Only the page index is set; no data source is rebound here.
            List.PageIndex = e.NewPageIndex;
        }
        protected void List_RowCommand(object sender, GridCommandEventArgs e)
        {
            // The clicked row is found by its RowIndex. Its id is added only if no list item
            // already has that value; otherwise an alert is shown, so the list never holds
            // duplicates.
            if (e.CommandName == "选中")
            {
                foreach (GridRow g in List.Rows)
                {
                    if (g.RowIndex == e.RowIndex)
                    {
                        bool Selectstatus = true;
                        foreach (ListItem l in lstPreContractUsers.Items)
                        {
                            if (g.Values[0] == l.Value)
                            {
                                Selectstatus = false;
                                break;
                            }
                        }
                        if (Selectstatus)
                            lstPreContractUsers.Items.Add(new ListItem(g.Values[1], g.Values[0]));
                        else
                            Alert.ShowInParent("以选中过该项！", "提示", MessageBoxIcon.Information);
                    }
                }
            }
        }
        protected void Delete_Click(object sender, EventArgs e)
        {
            // A list box with nothing selected reports an empty SelectedValue, which triggers the
            // prompt instead of a removal.
            if (lstPreContractUsers.SelectedValue == "")
                Alert.ShowInParent("请选中删除项！", "提示", MessageBoxIcon.Information);
            else
                lstPreContractUsers.Items.Remove(lstPreContractUsers.SelectedItem);
        }
        protected void Save_Click(object sender, EventArgs e)
        {
            EPMS_Announcement Adetail = new EPMS_Announcement();
            AnnouncementDA sda = new AnnouncementDA();
            Adetail.Announcement_Title = Announcement_Title.Text;
            // The first user record for the logged-in name is used, and an empty result throws
            // here.
            Adetail.X_User = new UserDA().GetUserLogin(User.Identity.Name)[0].User_ID;
            Adetail.Announcement_Content = Announcement_Content.Text;
            Adetail.Announcement_CreateDate = Convert.ToDateTime(Announcement_CreateDate.Text);
            string PreContractUsers = "";
            // Each id is followed by a comma, so ids 3 and 7 give "3,7,", and an empty list gives
            // "".
            foreach (ListItem item in lstPreContractUsers.Items)
            {
                PreContractUsers += item.Value + ",";
            }
            // The object is built fresh, so only the field for the current audience is set and the
            // other three are left unset.
            if (Public.SelectedValue == "1")
            {
                Adetail.Announcement_Department = PreContractUsers;
            }
            if (Public.SelectedValue == "2")
            {
                Adetail.Announcement_User = PreContractUsers;
            }
            if (Public.SelectedValue == "3")
            {
                Adetail.Announcement_Role = PreContractUsers;
            }
            if (Public.SelectedValue == "0")
            {
                Adetail.Announcement_Public = "Public";
            }
            // With an id this is an update of that record; without one it is an insert. The
            // success alert, which hides and refreshes the window, appears only when the data call
            // returns a positive count.
            if (Request.QueryString["id"] != null)
            {
                Adetail.Announcement_ID = Convert.ToInt32(Request.QueryString["id"]);
                if (sda.UpdateAnnouncement(Adetail) > 0)
                    Alert.ShowInTop("修改成功!", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());
            }
            else
            {
                if (sda.AddAnnouncement(Adetail) > 0)
                    Alert.ShowInTop("添加成功!", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());
            }
        }
    }
}
