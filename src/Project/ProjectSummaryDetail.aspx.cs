/*
 * Shows one saved summary record in a form when the page first loads. The id from the query string
 * goes to ProjectAfterSalesDA.GetSummaryID, and the first result fills the text boxes and text
 * areas directly. Each numeric rating field is matched against the values 0 to 5 to choose a
 * dropdown item. Postbacks skip all of this, so the controls keep what was posted, and the save
 * button is wired to client script that closes the hosting window and refreshes the page beneath
 * it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
using System.Linq;
using ExtAspNet;

namespace PelriBex.Project
{
    /// <summary>
    /// 小结详情
    /// </summary>
    public class ProjectSummaryDetail : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Form Form2;
        protected ExtAspNet.FormRow FormRow1;
        protected ExtAspNet.TextBox txtSumaryName;
        protected ExtAspNet.FormRow FormRow2;
        protected ExtAspNet.DropDownList ddlCustomerCredit;
        protected ExtAspNet.DropDownList ddlCustomerCorp;
        protected ExtAspNet.FormRow FormRow3;
        protected ExtAspNet.TextArea txtCustomerDetails;
        protected ExtAspNet.FormRow FormRow4;
        protected ExtAspNet.DropDownList ddlDesign;
        protected ExtAspNet.DropDownList ddlWork;
        protected ExtAspNet.FormRow FormRow5;
        protected ExtAspNet.TextArea taService;
        protected ExtAspNet.FormRow FormRow6;
        protected ExtAspNet.DropDownList ddlProduct;
        protected ExtAspNet.DropDownList ddlLogistic;
        protected ExtAspNet.FormRow FormRow7;
        protected ExtAspNet.TextArea taOutsourcing;
        protected ExtAspNet.FormRow FormRow8;
        protected ExtAspNet.TextArea taSummary;
        protected ExtAspNet.FormRow FormRow12;
        protected ExtAspNet.Button btnsave;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Filling only on the first request stops the stored record from overwriting control
            // values that arrive with a postback.
            if (!IsPostBack)
            {
                // The script returned by ActiveWindow.GetHideRefreshReference hides the window
                // this page is shown in and refreshes its parent, so clicking the button dismisses
                // the dialog.
                btnsave.OnClientClick = ActiveWindow.GetHideRefreshReference();
                ProjectAfterSalesDA afterSalesDA = new ProjectAfterSalesDA();
                // A missing id converts to 0 and a non-numeric one throws. If GetSummaryID returns
                // no rows, taking element 0 of the list throws, so the page expects an id that
                // exists.
                EPMS_Summary es = afterSalesDA.GetSummaryID(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];
                txtSumaryName.Text = es.Summary_Name.ToString();


                // An item is selected only when the stored number is between 0 and 5, and the
                // selected value is that number as text. For example, a stored 3 selects "3",
                // while null or 7 leaves the dropdown on its default item. Each rating below
                // repeats this pattern.
                for (int i = 0; i < 6; i++)
                {
                    if (es.Summary_CustomerCredit == i && es.Summary_CustomerCredit != null)
                        ddlCustomerCredit.SelectedValue = i.ToString();
                }

                for (int i = 0; i < 6; i++)
                {
                    if (es.Summary_CustomerCorp == i && es.Summary_CustomerCorp != null)
                        ddlCustomerCorp.SelectedValue = i.ToString();
                }

                // The free-text fields are copied straight from the record, with no fallback text.
                txtCustomerDetails.Text = es.Summary_CustomerDetails.ToString();

                for (int i = 0; i < 6; i++)
                {
                    if (es.Summary_Design == i && es.Summary_Design != null)
                        ddlDesign.SelectedValue = i.ToString();
                }

                for (int i = 0; i < 6; i++)
                {
                    if (es.Summary_Work == i && es.Summary_Work != null)
                        ddlWork.SelectedValue = i.ToString();
                }

                taService.Text = es.Summary_Service.ToString();

                for (int i = 0; i < 6; i++)
                {
                    if (es.Summary_Product == i && es.Summary_Product != null)
                        ddlProduct.SelectedValue = i.ToString();
                }


                for (int i = 0; i < 6; i++)
                {
                    if (es.Summary_Logistic == i && es.Summary_Logistic != null)
                        ddlLogistic.SelectedValue = i.ToString();
                }

                taOutsourcing.Text = es.Summary_Outsourcing.ToString();
                taSummary.Text = es.Summary_Note.ToString();



            }

        }


        protected void Button1_Click(object sender, EventArgs e)
        {

        }

    }
}
