/*
 * Shows one EPMS_ProjectSolutions record chosen by the id query value. Button1 is wired on every
 * request to hide this window and refresh the parent. The first load fills the name, content and
 * feedback fields and formats both dates. When the record has a Download_Code, it also shows a
 * link to Download.aspx and the file name.
 */
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Linq;

namespace PelriBex.Project
{
    public partial class ProjectSolutionsDetail : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Button1.OnClientClick = ExtAspNet.ActiveWindow.GetHideRefreshReference();
            if (!IsPostBack)
            {
                #region 数据绑定

                ProjectDA PD = new ProjectDA();


                // A missing id converts to 0. If no record matches, ToList()[0] throws.
                EPMS_ProjectSolutions pros = PD.GetProjectSolutionsId(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];
                ProjectSolutions_Name.Text = pros.ProjectSolutions_Name;
                // CRLF line breaks become <br> tags. A null content or feedback value makes
                // Replace throw.
                ProjectSolutions_Content.Text = pros.ProjectSolutions_Content.Replace("\r\n", "<br>");
                ProjectSolutions_Feedback.Text = pros.ProjectSolutions_Feedback.Replace("\r\n", "<br>");



                // Convert.ToDateTime maps a null date to DateTime.MinValue, which displays as
                // "0001-01-01 00:00:00".
                Created_Date.Text = Convert.ToDateTime(pros.Created_Date).ToString("yyyy-MM-dd HH:mm:ss");
                Modified_Date.Text = Convert.ToDateTime(pros.Modified_Date).ToString("yyyy-MM-dd HH:mm:ss");

                //downland
                if(pros.Download_Code!=null)
                {
                    UserDA UD = new UserDA();

                    // A Download_Code with no matching download record makes ToList()[0] throw.
                    EPMS_Download download = UD.GetDownload(pros.Download_Code).ToList()[0];
                    HyperLink1.Visible = true;
                    HyperLink1.ToolTip = "下载";
                    HyperLink1.NavigateUrl = "~/Download.aspx?id=" + download.Download_Code;
                    ProjectSolutions_FileName.Text = download.Download_FileName;
                }
                #endregion
            }
        }
    }
}
