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
              if (!IsPostBack)
                {
                    if (Request.QueryString["id"] != null)
                    {
                        ElneraComponent.DataAccess.AnnouncementDA da=new  ElneraComponent.DataAccess.AnnouncementDA();
                        EPMS_Announcement item = da.GetAnnouncement(Convert.ToInt32(Request.QueryString["id"]));

                            this.Announcement_Title.Text = item.Announcement_Title;
                            this.Announcement_Content.Text = item.Announcement_Content;
                            Announcement_CreateDate.Text = item.Announcement_CreateDate.ToString("yyyy-MM-dd HH:mm:ss");

                            if (item.Announcement_Department != null)
                            {
                                this.Panl.Hidden =false;
                                this.Public.SelectedValue = "1";
                                 string[] a = item.Announcement_Department.Split(',');

                                 var deptView = from c in new ElneraComponent.DataAccess.UserDA().GetDept() select c;
                                 foreach (ElneraComponent.Model.X_Dept dept in deptView.ToArray())
                                 {
                                     foreach (string i in a)
                                     {
                                         if (dept.Id + "" == i)
                                             lstPreContractUsers.Items.Add(new System.Web.UI.WebControls.ListItem(dept.Name, dept.Id.ToString()));
                                     }
                                 }
                            }

                            if (item.Announcement_Role != null)
                            {
 							    this.Panl.Hidden =false;
                                this.Public.SelectedValue = "3";
                                string[] a = item.Announcement_Role.Split(',');

                                var deptView = from c in new ElneraComponent.DataAccess.UserDA().GetRole() select c;
                                foreach (ElneraComponent.Model.X_Role dept in deptView.ToArray())
                                {
                                    foreach (string i in a)
                                    {
                                        if (dept.Id + "" == i)
                                            lstPreContractUsers.Items.Add(new System.Web.UI.WebControls.ListItem(dept.Name, dept.Id.ToString()));
                                    }
                                }
                            }
                            

                            if (item.Announcement_Public != null)
                            {
                                this.Public.SelectedValue = "0";
                            }

                            if (item.Announcement_User != null)
                            {
                                this.Panl.Hidden = false;
                                this.Public.SelectedValue = "2";
                                string[] a = item.Announcement_User.Split(',');

                                var deptView = from c in new ElneraComponent.DataAccess.UserDA().GetXUser() select c;
                                foreach (ElneraComponent.Model.X_User dept in deptView.ToArray())
                                {
                                    foreach (string i in a)
                                    {
                                        if (dept.Id + "" == i)
                                            lstPreContractUsers.Items.Add(new System.Web.UI.WebControls.ListItem(dept.Name, dept.Id.ToString()));
                                    }
                                }
                            }
                    }
                }
        }
    }
}
