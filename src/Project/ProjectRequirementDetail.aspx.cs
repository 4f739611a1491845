/*
 * Shows one project requirement read-only, chosen by the integer id in the query string. On first
 * load, Page_Load fetches the record through ProjectDA and fills the text fields and dates. It
 * shows a download link when the record has an attachment, and it turns each comma-separated code
 * field into a row of numbered labels placed in its own div. Button1_Click fetches the same record
 * and its download entry again and streams the file to the browser. The two methods share no
 * state, and each rereads the record from the id.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Text;
using ExtAspNet;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Project
{
    public partial class ProjectRequirementDetail : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // This is set on every request, not only the first, so the back button always carries
            // client script that hides the active window and refreshes the page behind it.
            back.OnClientClick = ActiveWindow.GetHideRefreshReference();
            if (!IsPostBack)
            {
                ProjectDA project = new ProjectDA();
                // A missing id converts to 0. The result is indexed at [0], so an
                // ArgumentOutOfRangeException is thrown when no row matches, and only the first
                // row is used when several match.
                EPMS_ProjectRequirement projectRequirement = project.GetProjectRequirementId(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];


                this.ProjectRequirement_Name.Text = projectRequirement.ProjectRequirement_Name;
                this.ProjectDetails_Note.Text = projectRequirement.ProjectRequirement_Note;
                // HH:mm:ss gives 24-hour text, so a time of 2:05 pm renders as 14:05:00 after the
                // date.
                this.Created_Date.Text = Convert.ToDateTime(projectRequirement.Created_Date).ToString("yyyy-MM-dd HH:mm:ss");
                this.Modified_Date.Text = Convert.ToDateTime(projectRequirement.Modified_Date).ToString("yyyy-MM-dd HH:mm:ss");

                // The link and file name are filled only when the record carries a download code,
                // and the link passes that code to Download.aspx rather than a file path.
                if (projectRequirement.Download_Code != null)
                {
                    UserDA userDA = new UserDA();
                    EPMS_Download files = userDA.GetDownload(projectRequirement.Download_Code).ToList()[0];
                    this.HyperLink2.Visible = true;
                    this.HyperLink2.ToolTip = "下载";
                    this.HyperLink2.NavigateUrl = "~/Download.aspx?id=" + files.Download_Code;
                    this.download.Text = files.Download_FileName;
                }

                // Each code field holds comma-separated indexes, and index n prints the label
                // numbered n+1. For example, "1,3" yields labels 2 and 4 in that order. Codes that
                // match no case add nothing, and an empty field splits into one empty item, which
                // leaves the Literal empty. Matching is exact, so " 1" with a leading space is
                // ignored, and a null field makes Split throw.
                string[] subject = projectRequirement.ProjectRequirement_Subject.Split(',');
                // A single Literal collects the labels in stored order, so a repeated code repeats
                // its label. The text is written as raw HTML, which is why &nbsp; separates
                // entries.
                Literal liSubject = new Literal();
                foreach (string item in subject)
                {
                    if (item == "0") liSubject.Text += "1.突出公司形象&nbsp;&nbsp;";
                    if (item == "1") liSubject.Text += "2.突出产品展示&nbsp;&nbsp;";
                    if (item == "2") liSubject.Text += "3.突出品牌展示&nbsp;&nbsp;";
                    if (item == "3") liSubject.Text += "4.形象产品两者并重&nbsp;&nbsp;";
                }
                this.div1.Controls.Add(liSubject);
                
                // The style codes follow the same pattern, using indexes 0 to 7.
                string[] style = projectRequirement.ProjectRequirement_Style.Split(',');
                Literal liStyle = new Literal();
                foreach (string item in style)
                {
                    if (item == "0") liStyle.Text += "1.古典&nbsp;&nbsp;";
                    if (item == "1") liStyle.Text += "2.现代&nbsp;&nbsp;";
                    if (item == "2") liStyle.Text += "3.高科&nbsp;&nbsp;";
                    if (item == "3") liStyle.Text += "4.生态&nbsp;&nbsp;";
                    if (item == "4") liStyle.Text += "5.欧式&nbsp;&nbsp;";
                    if (item == "5") liStyle.Text += "6.使用&nbsp;&nbsp;";
                    if (item == "6") liStyle.Text += "7.简洁大方、时尚&nbsp;&nbsp;";
                    if (item == "7") liStyle.Text += "8.豪华气派&nbsp;&nbsp;";
                }
                this.div2.Controls.Add(liStyle);

                string[] space = projectRequirement.ProjectRequirement_Space.Split(',');
                Literal liSpace = new Literal();
                foreach (string item in space)
                {
                    if (item == "0") liSpace.Text += "1.开放&nbsp;&nbsp;";
                    if (item == "1") liSpace.Text += "2.封闭&nbsp;&nbsp;";
                    if (item == "2") liSpace.Text += "3.半封闭&nbsp;&nbsp;";
                    if (item == "3") liSpace.Text += "4.其他类型&nbsp;&nbsp;";
                }
                this.div3.Controls.Add(liSpace);

                // Features accept indexes 0 to 11. "10" and "11" are compared as whole strings, so
                // they never collide with "1".
                string[] features = projectRequirement.ProjectRequirement_Features.Split(',');
                Literal liFeatures = new Literal();
                foreach (string item in features)
                {
                    if (item == "0") liFeatures.Text += "1.接待区&nbsp;&nbsp;";
                    if (item == "1") liFeatures.Text += "2.独立会客区&nbsp;&nbsp;";
                    if (item == "2") liFeatures.Text += "3.表演区&nbsp;&nbsp;";
                    if (item == "3") liFeatures.Text += "4.形象区&nbsp;&nbsp;";
                    if (item == "4") liFeatures.Text += "5.洽谈区&nbsp;&nbsp;";
                    if (item == "5") liFeatures.Text += "6.储藏室&nbsp;&nbsp;";
                    if (item == "6") liFeatures.Text += "7.产品展示区&nbsp;&nbsp;";
                    if (item == "7") liFeatures.Text += "8.精品展示区&nbsp;&nbsp;";
                    if (item == "8") liFeatures.Text += "9.图文展示区&nbsp;&nbsp;";
                    if (item == "9") liFeatures.Text += "10.橱窗&nbsp;&nbsp;";
                    if (item == "10") liFeatures.Text += "11.休闲区&nbsp;&nbsp;";
                    if (item == "11") liFeatures.Text += "12.其他&nbsp;&nbsp;";
                }
                // Features go to div5 and the colour codes below go to div4, so the div numbers do
                // not follow the order in which the fields are processed.
                this.div5.Controls.Add(liFeatures);

                string[] obj = projectRequirement.ProjectRequirement_Object.Split(',');
                Literal liObj = new Literal();
                foreach (string item in obj)
                {
                    if (item == "0") liObj.Text += "1.接待台&nbsp;&nbsp;";
                    if (item == "1") liObj.Text += "2.洽谈桌椅&nbsp;&nbsp;";
                    if (item == "2") liObj.Text += "3.等离子电视&nbsp;&nbsp;";
                    if (item == "3") liObj.Text += "4.植物&nbsp;&nbsp;";
                }
                this.div6.Controls.Add(liObj);

                string[] color = projectRequirement.ProjectRequirement_Color.Split(',');
                Literal liColor = new Literal();
                foreach (string item in color)
                {
                    if (item == "0") liColor.Text += "1.主色调&nbsp;&nbsp;";
                    if (item == "1") liColor.Text += "2.辅色调&nbsp;&nbsp;";
                    if (item == "2") liColor.Text += "3.色彩无特定要求&nbsp;&nbsp;";
                    if (item == "3") liColor.Text += "4.其他&nbsp;&nbsp;";
                }
                this.div4.Controls.Add(liColor);

                string[] light = projectRequirement.ProjectRequirement_Lighting.Split(',');
                Literal liLight = new Literal();
                foreach (string item in light)
                {
                    if (item == "0") liLight.Text += "1.冷色灯光&nbsp;&nbsp;";
                    if (item == "1") liLight.Text += "2.暖色灯光&nbsp;&nbsp;";
                    if (item == "2") liLight.Text += "3.其他灯光要求&nbsp;&nbsp;";
                }
                this.div7.Controls.Add(liLight);

                string[] material = projectRequirement.ProjectRequirement_Material.Split(',');
                Literal liMaterial = new Literal();
                foreach (string item in material)
                {
                    if (item == "0") liMaterial.Text += "1.钢架结构&nbsp;&nbsp;";
                    if (item == "1") liMaterial.Text += "2.木质结构&nbsp;&nbsp;";
                    if (item == "2") liMaterial.Text += "3.金属材料结构&nbsp;&nbsp;";
                    if (item == "3") liMaterial.Text += "4.钢木结构&nbsp;&nbsp;";
                    if (item == "4") liMaterial.Text += "5.其他材质&nbsp;&nbsp;";
                }
                this.div8.Controls.Add(liMaterial);

                string[] av = projectRequirement.ProjectRequirement_AV.Split(',');
                Literal liAV = new Literal();
                foreach (string item in av)
                {
                    if (item == "0") liAV.Text += "1.AV设备&nbsp;&nbsp;";
                    if (item == "1") liAV.Text += "2.电视墙壁&nbsp;&nbsp;";
                    if (item == "2") liAV.Text += "3.等离子电视&nbsp;&nbsp;";
                    if (item == "3") liAV.Text += "4.现场推广&nbsp;&nbsp;";
                }
                this.div9.Controls.Add(liAV);
            }
        }

        /// <summary>
        /// Rereads the record and its download entry from the query-string id, maps the stored
        /// virtual path to a disk path and, if that file exists, sends it as an attachment. If the
        /// file is missing, nothing is written and the page renders as usual. When no download row
        /// matches the code, the [0] lookup throws.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            ProjectDA project = new ProjectDA();
            UserDA user = new UserDA();
            EPMS_ProjectRequirement projectRequirement = project.GetProjectRequirementId(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];
            EPMS_Download files = user.GetDownload(projectRequirement.Download_Code).ToList()[0];
            FileInfo f = new FileInfo(Server.MapPath(files.Download_FilePath));

            if (f.Exists)
            {
                string fileName = files.Download_FileName;
                Response.Clear();
                Response.Charset = "utf-8";
                this.EnableViewState = false;
                Response.ContentType = "application/octet-stream";
                // The name is URL-encoded as UTF-8 so that non-ASCII file names fit in the header.
                // HttpUtility.UrlEncode turns spaces into '+'.
                Response.AddHeader("Content-Disposition", "attachment; filename=" + HttpUtility.UrlEncode(fileName, Encoding.UTF8));
                Response.WriteFile(f.FullName);
                Response.Flush();
                Response.Close();
                // Clear above drops any buffered page output, and End stops the request so no page
                // markup follows the file bytes. End does this by throwing ThreadAbortException.
                Response.End();
            }
        }
    }
}
