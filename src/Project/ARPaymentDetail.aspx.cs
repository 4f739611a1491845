/*
 * Shows one AR payment record read-only and hands off to a separate edit page. On the first
 * request, Page_Load reads the record id from the query string, loads the record through ARDA, and
 * copies its fields into labels and dropdowns. The modify button sends the same id and pid on to
 * ARPaymentEdit.aspx.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ElneraComponent.DataAccess;
using ElneraComponent;
using ElneraComponent.Model;

namespace PelriBex.Project
{
    public class ARPaymentDetail : PageBase
    {
        protected HtmlForm form2;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Form Form1;
        protected ExtAspNet.Label User_LoginName;
        protected ExtAspNet.DropDownList Contract_ID;
        protected ExtAspNet.DropDownList ARPayment_Number;
        protected ExtAspNet.Label ARPayment_Date;
        protected ExtAspNet.Label ARPayment_Amount;
        protected ExtAspNet.Label ARPayment_InvoicedOrNot;
        protected ExtAspNet.DropDownList ARPayment_Term;
        protected ExtAspNet.Label Created_By;
        protected ExtAspNet.DropDownList ARPayment_Class;
        protected ExtAspNet.Label Modified_By;
        protected ExtAspNet.Label ARPayment_Note;
        protected ExtAspNet.Label Created_Date;
        protected ExtAspNet.Label Modified_Date;
        protected ExtAspNet.Button lbtnModfiy;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The fields are filled only on the first request, so a postback such as the modify
            // click does not reload the record.
            if (!IsPostBack)
            {
                if (Request.QueryString["id"] != null)
                {
                    ARDA arda = new ARDA();
                    // Convert.ToInt32 throws if id is not numeric, and taking [0] needs the lookup
                    // to return at least one record.
                    EPMS_ARPayment _EPMS_ARPayment = arda.GetARPaymentById(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];
                    User_LoginName.Text = _EPMS_ARPayment.User_LoginName;
                    // A dropdown is selected only when the stored code falls inside the loop's
                    // range, so a Contract_ID of 3 selects "3". A Contract_ID of 9 leaves the
                    // dropdown at its default.
                    for (int i = 0; i < 8; i++ )
                        if(_EPMS_ARPayment.Contract_ID == i)Contract_ID.SelectedValue = i.ToString();
                    for (int i = 0; i < 13; i++ )
                    {
                        if (_EPMS_ARPayment.ARPayment_Number == i)
                        {
                            ARPayment_Number.SelectedValue = i.ToString();
                        }
                    }
                    ARPayment_Date.Text = _EPMS_ARPayment.ARPayment_Date.ToString();
                    ARPayment_Amount.Text = _EPMS_ARPayment.ARPayment_Amount.ToString();
                    // Codes 1, 2 and 3 each map to a fixed text. Any other value leaves the
                    // label's text unchanged.
                    if(_EPMS_ARPayment.ARPayment_InvoicedOrNot == 1)ARPayment_InvoicedOrNot.Text = "是";
                    if(_EPMS_ARPayment.ARPayment_InvoicedOrNot == 2)ARPayment_InvoicedOrNot.Text = "否";
                    if(_EPMS_ARPayment.ARPayment_InvoicedOrNot == 3)ARPayment_InvoicedOrNot.Text="无需开票";
                    for (int i = 0; i < 8; i++)
                        if (_EPMS_ARPayment.ARPayment_Term == i) ARPayment_Term.SelectedValue = i.ToString();
                    Created_By.Text = _EPMS_ARPayment.Created_By;
                    // ARPayment_Class accepts codes 0 to 9, a wider range than the contract and
                    // term loops.
                    for (int i = 0; i < 10; i++)
                        if (_EPMS_ARPayment.ARPayment_Class == i) ARPayment_Class.SelectedValue = i.ToString();
                    Modified_By.Text = _EPMS_ARPayment.Modified_By;
                    ARPayment_Note.Text = _EPMS_ARPayment.ARPayment_Note;
                    Created_Date.Text = _EPMS_ARPayment.Created_Date.ToString();
                    Modified_Date.Text = _EPMS_ARPayment.Modified_Date.ToString();                    
                }                
            }
        }
        protected void lbtnModfiy_Click(object sender, EventArgs e)
        {
            // The id and pid are passed through exactly as received, with action=modify added, so
            // the edit page opens the same record.
            Response.Redirect("ARPaymentEdit.aspx?id=" + Request.QueryString["id"] + "&pid=" + Request.QueryString["pid"] + "&action=modify");                
        }

    }
}
