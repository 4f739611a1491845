/*
 * Read-only view of one EPMS_ARInvoice selected by the id query value. The first load shows the
 * modify button and copies the record into the dropdowns and labels. The modify button redirects
 * to ARInvoiceEdit.aspx, carrying the same id and pid with action=modify.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;

using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Project
{
    public partial class ARInvoiceDetail : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["id"] != null)
                {

                    lbtnModfiy.Visible = true;

                    ARDA AD = new ARDA();
                    // A missing record makes ToList()[0] throw, and a non-numeric id makes
                    // Convert.ToInt32 throw.
                    EPMS_ARInvoice arinvoice = AD.GetARInvoiceById(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];

                    // The loop selects a value only when Contrant_ID lies in 0–7. For example, 3
                    // selects "3", while 9 leaves the dropdown's default selection.
                    for (int i = 0; i < 8; i++)
                    {
                        if (arinvoice.Contrant_ID == i) Contract_ID.SelectedValue = i.ToString();
                    }

                    ARInvoice_Content.Text = arinvoice.ARInvoice_Content;

                    // The same check for ARInvoice_Class accepts only 1–5, so 0 or 6 select
                    // nothing.
                    for (int i = 1; i < 6; i++)
                    {
                        if (arinvoice.ARInvoice_Class == i) ARInvoice_Class.SelectedValue = i.ToString();
                    }

                    // For ARInvoice_Number, only 0–12 are selected.
                    for (int i = 0; i < 13; i++)
                    {
                        if (arinvoice.ARInvoice_Number == i) ARInvoice_Number.SelectedValue = i.ToString();
                    }

                    ARInvoice_Amount.Text = arinvoice.ARInvoice_Amount.ToString();

                    ARInvoice_InvoiceNo.Text = arinvoice.ARInvoice_InvoiceNo;

                    ARInvoice_Date.Text = arinvoice.ARInvoice_Date.ToString();

                    User_LoginName.Text = arinvoice.User_LoginName;

                    // Any ARInvoice_PayOrNot value other than 0 or 1 leaves the label's markup
                    // text unchanged.
                    if (arinvoice.ARInvoice_PayOrNot == 0) ARInvoice_PayOrNot.Text = "未回";
                    if (arinvoice.ARInvoice_PayOrNot == 1) ARInvoice_PayOrNot.Text = "已回";

                    ARInvoice_Note.Text = arinvoice.ARInvoice_Note;

                    Created_By.Text = arinvoice.Created_By;

                    Modified_By.Text = arinvoice.Modified_By;

                    Created_Date.Text = arinvoice.Created_Date.ToString();

                    Modified_Date.Text = arinvoice.Modified_Date.ToString();


                }
            }

        }
        protected void lbtnModfiy_Click(object sender, EventArgs e)
        {
            // id and pid are copied from the current query string. A missing pid becomes an empty
            // value, because concatenating null yields "".
            Response.Redirect("ARInvoiceEdit.aspx?id=" + Request.QueryString["id"] + "&pid=" + Request.QueryString["pid"] + "&action=modify");
        }
    }
}
