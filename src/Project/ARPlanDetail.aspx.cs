using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Project
{
    public partial class ARPlanDetail : PageBase
    {
        /// <summary>
        /// Runs only on the first request: loads the plan named by the id query value and copies it
        /// into the display controls; with no id, or no matching plan, the controls keep their
        /// markup defaults.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["id"] != null)
                {

                    ARDA arDA = new ARDA();
                    EPMS_ARPlan arPlan = arDA.GetARPlanById(Convert.ToInt32(Request.QueryString["id"])).FirstOrDefault();
                    if (arPlan == null) return;

                    ARPlan_Date.Text = arPlan.ARPlan_Date.ToString();

                    // Scans 0 to 12 for the value equal to ARPlan_Number, e.g. 5 selects "5"; a
                    // number outside that range leaves the dropdown as it was.
                    for (int i = 0; i < 13; i++)
                    {
                        if (arPlan.ARPlan_Number == i)
                        {
                            ARPlan_Number.SelectedValue = i.ToString();
                        }
                    }

                    ARPlan_Amount.Text = arPlan.ARPlan_Amount.ToString();

                    // Status codes 1, 2 and 3 each map to one label text; any other code leaves
                    // the label untouched.
                    if (arPlan.ARPlan_PayOrNot == 1) ARPlan_PayOrNot.Text = "已回";
                    if (arPlan.ARPlan_PayOrNot == 2) ARPlan_PayOrNot.Text = "未回";
                    if (arPlan.ARPlan_PayOrNot == 3) ARPlan_PayOrNot.Text = "不提醒";

                    User_LoginName.Text = arPlan.User_LoginName;
                    ARPlan_Note.Text = arPlan.ARPlan_Note;
                    Created_By.Text = arPlan.Created_By;
                    Modified_By.Text = arPlan.Modified_By;
                    // Same scan for the contract dropdown, but only ids 0 to 7 can be selected.
                    for (int i = 0; i < 8; i++)
                    {
                        if (arPlan.Contrant_ID == i)
                        {
                            Contract_ID.SelectedValue = i.ToString();
                        }
                    }
                    Created_Date.Text = arPlan.Created_Date.ToString();
                    Modified_Date.Text = arPlan.Modified_Date.ToString();
                }

            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Moves to the edit page, carrying the current id and pid along with action=modify.
            Response.Redirect("ARPlanEdit.aspx?id=" + Request.QueryString["id"] + "&pid=" + Request.QueryString["pid"] +"&action=modify");
        }
    }
}
