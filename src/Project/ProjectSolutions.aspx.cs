/*
 * Edits or adds a project solution. On first load, "action=modify" reads the solution named by the
 * "id" query string into the name, content and feedback fields and the date labels, and disables
 * the file upload; otherwise the labels show the current time. btnSave_Click builds a new entity
 * from the fields, saves an optional upload under a fresh download code, then updates by id or
 * inserts under "pid", showing an alert only when the data call returns a positive count.
 */
using System;
using ExtAspNet;
using SubSonic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Linq;
using ElneraComponent;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
namespace PelriBex.Project {
    public partial class ProjectSolutions : PageBase {
        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                if (Request.QueryString["action"] == "modify") {
                    ProjectDA p = new ProjectDA();
                    // A missing id converts to 0; an id with no row makes [0] throw
                    // ArgumentOutOfRangeException.
                    EPMS_ProjectSolutions s = p.GetProjectSolutionsId(Convert.ToInt32(Request.QueryString["id"])).ToList<EPMS_ProjectSolutions>()[0];
                    ProjectSolutions_Name.Text = s.ProjectSolutions_Name;
                    ProjectSolutions_Content.Text = s.ProjectSolutions_Content;
                    ProjectSolutions_Feedback.Text = s.ProjectSolutions_Feedback;
                    // Browsers do not submit a disabled file input, so in modify mode HasFile is
                    // false and the update carries no Download_Code.
                    ProjectSolutions_FileName.Enabled = false;
                    Created_Date.Text = Convert.ToDateTime(s.Created_Date).ToString("yyyy-MM-dd HH:mm:ss");
                    Modified_Date.Text = Convert.ToDateTime(s.Modified_Date).ToString("yyyy-MM-dd HH:mm:ss");
                } else {
                    Created_Date.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    Modified_Date.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
        }
        protected void btnSave_Click(object sender, EventArgs e) {
            ProjectDA p = new ProjectDA();
            EPMS_ProjectSolutions s = new EPMS_ProjectSolutions();
            s.ProjectSolutions_Name = ProjectSolutions_Name.Text;
            s.ProjectSolutions_Content = ProjectSolutions_Content.Text;
            s.ProjectSolutions_Feedback = ProjectSolutions_Feedback.Text;
            // Creator and modifier here take the session's UserID value; a missing entry makes
            // ToString throw NullReferenceException.
            s.Modified_By = Session["UserID"].ToString();
            s.Modified_Date = DateTime.Now;
            if (ProjectSolutions_FileName.HasFile) {
                string uploadFileName = ProjectSolutions_FileName.FileName;
                string uploadFileExt = Path.GetExtension(uploadFileName).ToLower();
                if (uploadFileExt != ".exe") {
                    // This is the same 19-character code as on the requirement page: 14 timestamp
                    // digits and a suffix from 10000 to 99998. The file is saved under that code
                    // with no extension.
                    string downloadCode = DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(10000, 99999);
                    string uploadPath = "~/Uploading/" + downloadCode;
                    UserDA userDA = new UserDA();
                    EPMS_Download download = new EPMS_Download();
                    download.Download_FilePath = uploadPath;
                    download.Download_FileName = uploadFileName;
                    download.Download_Code = downloadCode;
                    userDA.AddDownload(download);
                    s.Download_Code = downloadCode;
                    ProjectSolutions_FileName.SaveAs(Server.MapPath(uploadPath));
                }
            }
            if (Request.QueryString["action"] == "modify") {
                // Without an id, a modify save ends here with no message.
                if (Request.QueryString["id"] != null) {
                    s.ProjectSolutions_ID = Convert.ToInt32(Request.QueryString["id"]);
                    int result = p.UpdateProjectSolutions(s);
                    if (result > 0) {
                        Alert.ShowInTop("修改成功!", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());
                    }
                }
            } else {
                // Only new solutions get Project_ID, Created_By and Created_Date; pid converts to
                // 0 when absent.
                s.Project_ID = Convert.ToInt32(Request.QueryString["pid"]);
                s.Created_By = Session["UserID"].ToString();
                s.Created_Date = DateTime.Now;
                int result = p.AddProjectSolutions(s);
                if (result > 0) {
                    Alert.ShowInTop("添加成功!", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());
                }
            }
        }
    }
}
