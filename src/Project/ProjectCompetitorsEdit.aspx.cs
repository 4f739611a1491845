/*
 * Code-behind for a form that edits one project competitor record. The query value "action" picks
 * the mode in both handlers: with "modify", the first load fills the controls from the record
 * matching "id", and saving updates that record; otherwise saving adds a new record under the
 * project in "pid". After a successful save, a message is shown that hides and refreshes the
 * active window.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ElneraComponent;
using ExtAspNet;
using ElneraComponent.Model;
using ElneraComponent.DataAccess;
using log4net;

namespace PelriBex.Project
{
    public partial class ProjectCompetitorsEdit : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The form is filled only on the first request, so values the user typed are not
            // overwritten on postback.
            if (!IsPostBack)
            {

                if (Request.QueryString["action"] == "modify")
                {
                    ProjectDA pDal = new ProjectDA();
                    // The lookup's first match is used; if no record matches, indexing [0] throws.
                    EPMS_ProjectCompetitors model = pDal.GetProjectCompetitorsId(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];
                    ProjectCompetitors_CompanyName.Text = model.ProjectCompetitors_CompanyName;
                    ProjectCompetitors_Amount.Text = model.ProjectCompetitors_Amount.ToString();
                    // The stored integer, as text, must equal an item value in the list for a
                    // selection to show.
                    ProjectCompetitors_Competitiveness.SelectedValue = model.ProjectCompetitors_Competitiveness.ToString();
                    ProjectCompetitors_Advantages.Text = model.ProjectCompetitors_Advantages;
                    ProjectCompetitors_Inferior.Text = model.ProjectCompetitors_Inferior;
                    ProjectCompetitors_Content.Text = model.ProjectCompetitors_Content;
                    ProjectCompetitors_Strategy.Text = model.ProjectCompetitors_Strategy;
                    ProjectCompetitors_Remarks.Text = model.ProjectCompetitors_Remarks;
                }
                else
                {

                }

            }
        }
        protected void Save_Click(object sender, EventArgs e)
        {
            ProjectDA pd = new ProjectDA();
            EPMS_ProjectCompetitors model = new EPMS_ProjectCompetitors();

            model.ProjectCompetitors_CompanyName = ProjectCompetitors_CompanyName.Text;
            // Convert.ToDecimal throws on empty or non-numeric text, so the amount must be a
            // number.
            model.ProjectCompetitors_Amount = Convert.ToDecimal(ProjectCompetitors_Amount.Text);
            model.ProjectCompetitors_Competitiveness = Convert.ToInt32(ProjectCompetitors_Competitiveness.SelectedValue);
            model.ProjectCompetitors_Advantages= ProjectCompetitors_Advantages.Text;
            model.ProjectCompetitors_Inferior = ProjectCompetitors_Inferior.Text;
            model.ProjectCompetitors_Content = ProjectCompetitors_Content.Text;
            model.ProjectCompetitors_Strategy = ProjectCompetitors_Strategy.Text;
            model.ProjectCompetitors_Remarks = ProjectCompetitors_Remarks.Text;
            // A UserName value must exist in the session, or ToString fails on null.
            model.Modified_By = Session["UserName"].ToString();
            model.Modified_Date = DateTime.Now;

            // The modify path leaves Project_ID and the Created fields unset, so only the edited
            // columns and the Modified stamp come from this form.
            if (Request.QueryString["action"] == "modify")  ///修改
            {
                if (Request.QueryString["id"] != null)
                {
                    model.ProjectCompetitors_ID = Convert.ToInt32(Request.QueryString["id"]);

                    int result = pd.UpdateProjectCompetitors(model);
                    // A result of 0 or less shows no message and leaves the window open.
                    if (result > 0)
                    {
                        Alert.ShowInTop("修改成功!", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());
                    }
                }
            }
            else  ///****************新增
            {
                // A missing pid converts to 0, because Convert.ToInt32 returns 0 for a null
                // string.
                model.Project_ID = Convert.ToInt32(Request.QueryString["pid"]);
                model.Created_By = Session["UserName"].ToString();
                model.Created_Date = DateTime.Now;
                int result = pd.AddProjectCompetitors(model);

                if (result > 0)
                {
                    Alert.ShowInTop("添加成功!", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());
                }
            }
        }
    }
}
