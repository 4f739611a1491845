/*
 * Edits or adds a project requirement. On first load, "action=modify" reads the requirement named
 * by the "id" query string into the text fields, the two date labels and nine multi-choice lists,
 * whose stored comma-joined values are split back into item selections; any other action only
 * stamps the date labels with the current time. Save_Click joins each list's selected values with
 * trailing commas, optionally saves an uploaded file under a new download code, then updates by id
 * or inserts under "pid". Button2_Click always inserts and then redirects to the to-do editor for
 * the same project.
 */
using System;
using System.Linq;
using SubSonic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography.X509Certificates;
using ExtAspNet;
using System.IO;
using ElneraComponent;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
using ListItem = System.Web.UI.WebControls.ListItem;
namespace PelriBex.Project {
    public partial class ProjectRequirementEdit : PageBase {
        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                // Only the exact lowercase value "modify" takes this branch; a missing action, or
                // any other value, is treated as a new requirement.
                if (Request.QueryString["action"] == "modify") {
                    ProjectDA p = new ProjectDA();
                    // A missing id converts to 0 and non-numeric text throws FormatException; if
                    // no requirement has the id, [0] on the empty list throws
                    // ArgumentOutOfRangeException.
                    EPMS_ProjectRequirement s = p.GetProjectRequirementId(Convert.ToInt32(Request.QueryString["id"])).ToList<EPMS_ProjectRequirement>()[0];
                    ProjectRequirement_Name.Text = s.ProjectRequirement_Name;
                    ProjectDetails_Note.Text = s.ProjectRequirement_Note;
                    // If the stored date is null, Convert.ToDateTime gives DateTime.MinValue; the
                    // format uses a 24-hour clock with seconds.
                    Created_Date.Text = Convert.ToDateTime(s.Created_Date).ToString("yyyy-MM-dd HH:mm:ss");
                    Modified_Date.Text = Convert.ToDateTime(s.Modified_Date).ToString("yyyy-MM-dd HH:mm:ss");
                    // Values were saved as "a,b," with a trailing comma, so Split gives "a", "b"
                    // and a final empty string, which matches no item unless an item has an empty
                    // value. Each piece is compared against every item, so a list of 10 items with
                    // that stored string costs 30 comparisons. A null field makes Split throw
                    // NullReferenceException.
                    foreach (string requirement in s.ProjectRequirement_Subject.Split(','))
                    {
                        // Matching is exact and case-sensitive; a stored value with extra spaces,
                        // such as " b", selects nothing.
                        foreach (ListItem oLi in ProjectRequirement_Subject.Items)
                        {
                            // 如果循环到列表值等于传过来循环的值
                            if (oLi.Value == requirement)
                            {
                                // 前台设置颜色
                                oLi.Attributes.CssStyle.Add("color", "blue");
                                // Items not named in the stored string keep whatever selection the
                                // markup gave them; nothing is cleared first.
                                oLi.Selected = true;
                            }
                        }
                    }
                    // The same split-and-select step repeats for each remaining list, each reading
                    // its own column; a stored value with no matching item is dropped without
                    // notice.
                    foreach (string requirement in s.ProjectRequirement_Style.Split(','))
                    {
                        foreach (ListItem oLi in ProjectRequirement_Style.Items)
                        {
                            // 如果循环到列表值等于传过来循环的值
                            if (oLi.Value == requirement)
                            {
                                // 前台设置颜色
                                oLi.Attributes.CssStyle.Add("color", "blue");
                                oLi.Selected = true;
                            }
                        }
                    }
                    // The lists share no state, so the order of these blocks does not affect which
                    // items end up selected.
                    foreach (string requirement in s.ProjectRequirement_Space.Split(','))
                    {
                        foreach (ListItem oLi in ProjectRequirement_Space.Items)
                        {
                            // 如果循环到列表值等于传过来循环的值
                            if (oLi.Value == requirement)
                            {
                                // 前台设置颜色
                                oLi.Attributes.CssStyle.Add("color", "blue");
                                oLi.Selected = true;
                            }
                        }
                    }
                    foreach (string requirement in s.ProjectRequirement_Features.Split(','))
                    {
                        foreach (ListItem oLi in ProjectRequirement_Features.Items)
                        {
                            // 如果循环到列表值等于传过来循环的值
                            if (oLi.Value == requirement)
                            {
                                // 前台设置颜色
                                oLi.Attributes.CssStyle.Add("color", "blue");
                                oLi.Selected = true;
                            }
                        }
                    }
                    // A value repeated in the stored string just selects the same item again.
                    foreach (string requirement in s.ProjectRequirement_Object.Split(','))
                    {
                        foreach (ListItem oLi in ProjectRequirement_Object.Items)
                        {
                            // 如果循环到列表值等于传过来循环的值
                            if (oLi.Value == requirement)
                            {
                                // 前台设置颜色
                                oLi.Attributes.CssStyle.Add("color", "blue");
                                oLi.Selected = true;
                            }
                        }
                    }
                    foreach (string requirement in s.ProjectRequirement_Color.Split(','))
                    {
                        foreach (ListItem oLi in ProjectRequirement_Color.Items)
                        {
                            // 如果循环到列表值等于传过来循环的值
                            if (oLi.Value == requirement)
                            {
                                // 前台设置颜色
                                oLi.Attributes.CssStyle.Add("color", "blue");
                                oLi.Selected = true;
                            }
                        }
                    }
                    foreach (string requirement in s.ProjectRequirement_Lighting.Split(','))
                    {
                        foreach (ListItem oLi in ProjectRequirement_Lighting.Items)
                        {
                            // 如果循环到列表值等于传过来循环的值
                            if (oLi.Value == requirement)
                            {
                                // 前台设置颜色
                                oLi.Attributes.CssStyle.Add("color", "blue");
                                oLi.Selected = true;
                            }
                        }
                    }
                    foreach (string requirement in s.ProjectRequirement_Material.Split(','))
                    {
                        foreach (ListItem oLi in ProjectRequirement_Material.Items)
                        {
                            // 如果循环到列表值等于传过来循环的值
                            if (oLi.Value == requirement)
                            {
                                // 前台设置颜色
                                oLi.Attributes.CssStyle.Add("color", "blue");
                                oLi.Selected = true;
                            }
                        }
                    }
                    foreach (string requirement in s.ProjectRequirement_AV.Split(','))
                    {
                        foreach (ListItem oLi in ProjectRequirement_AV.Items)
                        {
                            // 如果循环到列表值等于传过来循环的值
                            if (oLi.Value == requirement)
                            {
                                // 前台设置颜色
                                oLi.Attributes.CssStyle.Add("color", "blue");
                                oLi.Selected = true;
                            }
                        }
                    }
                } else {
                    // For a new requirement these labels only show the load time; Save_Click
                    // stamps its own DateTime.Now values and never reads the labels.
                    Created_Date.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    Modified_Date.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
        }
        /// <summary>
        /// A new entity is built from the form on every click rather than the loaded one being
        /// changed, so only the fields set below carry values into the update or insert.
        /// </summary>
        protected void Save_Click(object sender, EventArgs e) {
            ProjectDA p = new ProjectDA();
            EPMS_ProjectRequirement s = new EPMS_ProjectRequirement();
            // Each list's selected values are concatenated in item order with a comma after every
            // value: selecting items "a" and "c" yields "a,c,", and selecting none yields the
            // empty string, which Page_Load later splits into one empty piece.
            string subject = "";
            foreach (ListItem li in ProjectRequirement_Subject.Items)
            {
                if (li.Selected)
                    subject = subject + li.Value + ",";
            }
            string style = "";
            foreach (ListItem li in ProjectRequirement_Style.Items)
            {
                if (li.Selected)
                    style = style + li.Value + ",";
            }
            string space = "";
            foreach (ListItem li in ProjectRequirement_Space.Items)
            {
                if (li.Selected)
                    space = space + li.Value + ",";
            }
            string features = "";
            foreach (ListItem li in ProjectRequirement_Features.Items)
            {
                if (li.Selected)
                    features = features + li.Value + ",";
            }
            string obj = "";
            foreach (ListItem li in ProjectRequirement_Object.Items)
            {
                if (li.Selected)
                    obj = obj + li.Value + ",";
            }
            string color = "";
            foreach (ListItem li in ProjectRequirement_Color.Items)
            {
                if (li.Selected)
                    color = color + li.Value + ",";
            }
            string light = "";
            foreach (ListItem li in ProjectRequirement_Lighting.Items)
            {
                if (li.Selected)
                    light = light + li.Value + ",";
            }
            string material = "";
            foreach (ListItem li in ProjectRequirement_Material.Items)
            {
                if (li.Selected)
                    material = material + li.Value + ",";
            }
            string av = "";
            foreach (ListItem li in ProjectRequirement_AV.Items)
            {
                if (li.Selected)
                    av = av + li.Value + ",";
            }
            s.ProjectRequirement_Note = ProjectDetails_Note.Text;
            s.ProjectRequirement_Name = ProjectRequirement_Name.Text;
            s.ProjectRequirement_Subject = subject;
            s.ProjectRequirement_Style = style;
            s.ProjectRequirement_Space = space;
            s.ProjectRequirement_Features = features;
            s.ProjectRequirement_Object = obj;
            s.ProjectRequirement_Color = color;
            s.ProjectRequirement_Lighting = light;
            s.ProjectRequirement_Material = material;
            s.ProjectRequirement_AV = av;
            // The upload is optional; without a file, Download_Code stays unset on the new entity.
            if (ProjectRequirement_FileName.HasFile)
            {
                string fileName = ProjectRequirement_FileName.FileName;
                // Path.GetExtension keeps the dot and ToLower makes the check case-insensitive, so
                // "SETUP.EXE" is also skipped, leaving no download record and no saved file.
                string fileExt = Path.GetExtension(fileName).ToLower();
                if (fileExt != ".exe")
                {
                    // The code is 14 timestamp digits plus a number from Random.Next(10000,
                    // 99999), whose upper bound is exclusive, so the suffix runs from 10000 to
                    // 99998 and the whole code is 19 characters.
                    string downloadCode = DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(10000, 99999);
                    // The stored path is app-relative and has no extension; the uploaded file's
                    // name is kept only in the download record.
                    string filePath = "~/Uploading/" + downloadCode;
                    UserDA userDA = new UserDA();
                    EPMS_Download download = new EPMS_Download();
                    download.Download_FilePath = filePath;
                    download.Download_FileName = fileName;
                    download.Download_Code = downloadCode;
                    // The download row is added before the file is written, and the requirement
                    // stores the same code as its link to that row.
                    userDA.AddDownload(download);
                    s.Download_Code = downloadCode;
                    // MapPath turns the app-relative path into a physical path under the site's
                    // Uploading folder, which SaveAs then writes to.
                    filePath = Server.MapPath(filePath);
                    ProjectRequirement_FileName.SaveAs(filePath);
                }
            }
            s.Modified_Date = DateTime.Now;
            // If the session has no UserName, ToString throws NullReferenceException here, after
            // any upload above has already been recorded and saved.
            s.Modified_By = Session["UserName"].ToString();
            if (Request.QueryString["action"] == "modify")
            {
                // Without an id, a modify postback does nothing further and shows no message.
                if (Request.QueryString["id"] != null)
                {
                    s.ProjectRequirement_ID = Convert.ToInt32(Request.QueryString["id"]);
                    int result = p.UpdateProjectRequirement(s);
                    // Only a positive result from UpdateProjectRequirement shows the alert; a
                    // result of zero or less leaves the page silent.
                    if (result > 0)
                    {
                        Alert.ShowInTop("修改成功!", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());
                    }
                }
            }
            else
            {
                // A missing pid converts to 0, so the requirement is inserted with Project_ID 0;
                // Created_By and Created_Date are set only on this path.
                s.Project_ID = Convert.ToInt32(Request.QueryString["pid"]);
                s.Created_By = Session["UserName"].ToString();
                s.Created_Date = DateTime.Now;
                int result = p.AddProjectRequirement(s);
                if (result > 0)
                {
                    // After adding, the alert's script navigates to the detail page of the same
                    // project, for example location='ProjectDetail.aspx?pid=7' for pid 7.
                    Alert.ShowInTop("添加成功!", "提示", MessageBoxIcon.Information, "location='ProjectDetail.aspx?pid=" + s.Project_ID + "'");
                }
            }
        }
        /// <summary>
        /// Repeats Save_Click's collection and upload steps but ignores action and id, so it always
        /// inserts a new requirement with both creator and modifier set, even when the page was
        /// opened to modify one.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e) {
            ProjectDA p = new ProjectDA();
            EPMS_ProjectRequirement s = new EPMS_ProjectRequirement();
            string subject = "";
            foreach (ListItem li in ProjectRequirement_Subject.Items)
            {
                if (li.Selected)
                    subject = subject + li.Value + ",";
            }
            string style = "";
            foreach (ListItem li in ProjectRequirement_Style.Items)
            {
                if (li.Selected)
                    style = style + li.Value + ",";
            }
            string space = "";
            foreach (ListItem li in ProjectRequirement_Space.Items)
            {
                if (li.Selected)
                    space = space + li.Value + ",";
            }
            string features = "";
            foreach (ListItem li in ProjectRequirement_Features.Items)
            {
                if (li.Selected)
                    features = features + li.Value + ",";
            }
            string obj = "";
            foreach (ListItem li in ProjectRequirement_Object.Items)
            {
                if (li.Selected)
                    obj = obj + li.Value + ",";
            }
            string color = "";
            foreach (ListItem li in ProjectRequirement_Color.Items)
            {
                if (li.Selected)
                    color = color + li.Value + ",";
            }
            string light = "";
            foreach (ListItem li in ProjectRequirement_Lighting.Items)
            {
                if (li.Selected)
                    light = light + li.Value + ",";
            }
            string material = "";
            foreach (ListItem li in ProjectRequirement_Material.Items)
            {
                if (li.Selected)
                    material = material + li.Value + ",";
            }
            string av = "";
            foreach (ListItem li in ProjectRequirement_AV.Items)
            {
                if (li.Selected)
                    av = av + li.Value + ",";
            }
            s.ProjectRequirement_Note = ProjectDetails_Note.Text;
            s.ProjectRequirement_Name = ProjectRequirement_Name.Text;
            s.ProjectRequirement_Subject = subject;
            s.ProjectRequirement_Style = style;
            s.ProjectRequirement_Space = space;
            s.ProjectRequirement_Features = features;
            s.ProjectRequirement_Object = obj;
            s.ProjectRequirement_Color = color;
            s.ProjectRequirement_Lighting = light;
            s.ProjectRequirement_Material = material;
            s.ProjectRequirement_AV = av;
            if (ProjectRequirement_FileName.HasFile)
            {
                string fileName = ProjectRequirement_FileName.FileName;
                string fileExt = Path.GetExtension(fileName).ToLower();
                if (fileExt != ".exe")
                {
                    string downloadCode = DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(10000, 99999);
                    string filePath = "~/Uploading/" + downloadCode;
                    UserDA userDA = new UserDA();
                    EPMS_Download download = new EPMS_Download();
                    download.Download_FilePath = filePath;
                    download.Download_FileName = fileName;
                    download.Download_Code = downloadCode;
                    userDA.AddDownload(download);
                    s.Download_Code = downloadCode;
                    filePath = Server.MapPath(filePath);
                    ProjectRequirement_FileName.SaveAs(filePath);
                }
            }
            // Project_ID comes from pid as on Save_Click's add path, and is 0 when pid is absent.
            s.Project_ID = Convert.ToInt32(Request.QueryString["pid"]);
            s.Created_Date = DateTime.Now;
            s.Modified_Date = DateTime.Now;
            s.Created_By = Session["UserName"].ToString();
            s.Modified_By = Session["UserName"].ToString();
            int result = p.AddProjectRequirement(s);
            if (result > 0)
            {
                // On success the redirect passes the project id, the fixed flag staus=jump and the
                // requirement name as tittle.
                PageContext.Redirect("ToDoEdit.aspx?pid=" + Request.QueryString["pid"] + "&staus=jump&tittle=" + ProjectRequirement_Name.Text);
            }
        }
    }
}
