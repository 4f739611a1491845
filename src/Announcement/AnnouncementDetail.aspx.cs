/*
 * Fills a read-only announcement view on the first request from the record whose id is in the
 * query string. Title, content and creation time go into text controls, and each stored audience
 * list is turned into names in lstPreContractUsers. The department, role, public and user checks
 * run in that order and each sets the Public dropdown, so when several are present the last one
 * wins. Panl is shown once any department, role or user list is found.
 */
using System;
using System.Linq;
using ExtAspNet;
using ElneraComponent.Model;

namespace PelriBex.Announcement
{
    public partial class AnnouncementDetail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
              // Runs only on the first request, so a postback does not fill the controls or add
              // list entries again.
              if (!IsPostBack)
                {
                    // Without an id nothing is loaded, and the controls keep their markup values.
                    if (Request.QueryString["id"] != null)
                    {
                        ElneraComponent.DataAccess.AnnouncementDA da=new  ElneraComponent.DataAccess.AnnouncementDA();
                        // Convert.ToInt32 throws FormatException on a non-numeric id such as
                        // "abc".
                        EPMS_Announcement item = da.GetAnnouncement(Convert.ToInt32(Request.QueryString["id"]));

                            this.Announcement_Title.Text = item.Announcement_Title;
                            this.Announcement_Content.Text = item.Announcement_Content;
                            // HH gives a 24-hour clock, so an afternoon time shows as 14:07:09
                            // rather than 02:07:09.
                            Announcement_CreateDate.Text = item.Announcement_CreateDate.ToString("yyyy-MM-dd HH:mm:ss");

                            if (item.Announcement_Department != null)
                            {
                                this.Panl.Hidden =false;
                                this.Public.SelectedValue = "1";
                                 // Split keeps empty pieces, so "3,,7" gives "3", "" and "7"; the
                                 // empty piece matches no department.
                                 string[] deptIds = item.Announcement_Department.Split(',');

                                 var deptView = from c in new ElneraComponent.DataAccess.UserDA().GetDept() select c;
                                 foreach (ElneraComponent.Model.X_Dept dept in deptView.ToArray())
                                 {
                                     foreach (string id in deptIds)
                                     {
                                         // Ids are compared as text, so dept.Id 7 matches "7" but
                                         // not " 7" or "07". Names appear in the order GetDept
                                         // returns them, not in the stored order.
                                         if (dept.Id + "" == id)
                                             lstPreContractUsers.Items.Add(new System.Web.UI.WebControls.ListItem(dept.Name, dept.Id.ToString()));
                                     }
                                 }
                            }

                            // Roles add to the same list, so a record with both departments and
                            // roles shows both kinds of name together, with Public set to "3".
                            if (item.Announcement_Role != null)
                            {
 							    this.Panl.Hidden =false;
                                this.Public.SelectedValue = "3";
                                string[] roleIds = item.Announcement_Role.Split(',');

                                var roleView = from c in new ElneraComponent.DataAccess.UserDA().GetRole() select c;
                                foreach (ElneraComponent.Model.X_Role role in roleView.ToArray())
                                {
                                    foreach (string id in roleIds)
                                    {
                                        if (role.Id + "" == id)
                                            lstPreContractUsers.Items.Add(new System.Web.UI.WebControls.ListItem(role.Name, role.Id.ToString()));
                                    }
                                }
                            }
                            

                            // A non-null public flag sets the selection to "0" without touching
                            // the list, which overrides a "1" or "3" chosen above.
                            if (item.Announcement_Public != null)
                            {
                                this.Public.SelectedValue = "0";
                            }

                            // This check comes last, so a stored user list leaves Public at "2"
                            // whatever was selected before.
                            if (item.Announcement_User != null)
                            {
                                this.Panl.Hidden = false;
                                this.Public.SelectedValue = "2";
                                string[] userIds = item.Announcement_User.Split(',');

                                var userView = from c in new ElneraComponent.DataAccess.UserDA().GetXUser() select c;
                                foreach (ElneraComponent.Model.X_User user in userView.ToArray())
                                {
                                    foreach (string id in userIds)
                                    {
                                        if (user.Id + "" == id)
                                            lstPreContractUsers.Items.Add(new System.Web.UI.WebControls.ListItem(user.Name, user.Id.ToString()));
                                    }
                                }
                            }
                    }
                }
        }
    }
}
