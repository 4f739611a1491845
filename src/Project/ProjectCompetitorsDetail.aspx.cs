/*
 * Shows one competitor record, identified by the "id" query value, in read-only labels and text
 * areas on first load.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Project
{
    public partial class ProjectCompetitorsDetail : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, so the back button always hides the active window and
            // refreshes its parent.
            black.OnClientClick = ExtAspNet.ActiveWindow.GetHideRefreshReference();
            if (!IsPostBack)
            {
                ProjectDA pda = new ProjectDA();
                // A missing "id" converts to 0. The page uses the first matching record, and an
                // empty result throws ArgumentOutOfRangeException.
                EPMS_ProjectCompetitors epc = pda.GetProjectCompetitorsId(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];
                ProjectCompetitors_CompanyName.Text = epc.ProjectCompetitors_CompanyName;
                ProjectCompetitors_Amount.Text = epc.ProjectCompetitors_Amount.ToString();
                ProjectCompetitors_Competitiveness.SelectedValue = epc.ProjectCompetitors_Competitiveness.ToString();

                // Stored CRLF line breaks become <br> so multi-line text keeps its breaks when
                // rendered as HTML.
                ProjectCompetitors_Advantages.Text = epc.ProjectCompetitors_Advantages.Replace("\r\n", "<br>");
                ProjectCompetitors_Inferior.Text = epc.ProjectCompetitors_Inferior.Replace("\r\n", "<br>");
                ProjectCompetitors_Content.Text = epc.ProjectCompetitors_Content.Replace("\r\n", "<br>");
                ProjectCompetitors_Strategy.Text = epc.ProjectCompetitors_Strategy.Replace("\r\n", "<br>");
                ProjectCompetitors_Remarks.Text = epc.ProjectCompetitors_Remarks.Replace("\r\n", "<br>");
                // Both timestamps use a fixed 24-hour format, for example 2013-05-07 14:03:09. A
                // null value converts to DateTime.MinValue.
                Created_Date.Text = Convert.ToDateTime(epc.Created_Date).ToString("yyyy-MM-dd HH:mm:ss");
                Modified_Date.Text = Convert.ToDateTime(epc.Modified_Date).ToString("yyyy-MM-dd HH:mm:ss");
               

            }
        }
    }
}
