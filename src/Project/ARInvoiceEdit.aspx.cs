/*
 * Add-or-edit form for an accounts-receivable invoice belonging to a project. On first load it
 * fills the handler list from UserDA. When an "id" query value is present, it also loads that
 * invoice through ARDA and copies it into the controls. Saving builds a new EPMS_ARInvoice from
 * the controls, the "pid" query value and the session user, then updates when "id" is present and
 * adds otherwise. After a positive result, an alert in the parent page sends it to
 * ProjectDetail.aspx for the same project.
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
using ElneraComponent.Model;

namespace PelriBex.Project
{
    public partial class ARInvoiceEdit : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Limited to the first request so a postback keeps what the user typed before
            // btnSave_Click reads it.
            if (!IsPostBack)
            {
                var userDA = new UserDA();
                // The list is bound before edit data is loaded, so the stored login name can later
                // be selected from it.
                User_LoginName.DataSource = userDA.GetUserChsName().ToList();
                User_LoginName.DataBind();
                if (Request.QueryString["id"] != null)
                {
                    btnSave.Text = "修改";
                    var arDA = new ARDA();
                    // Only the first returned invoice is used; an empty result makes the indexing
                    // throw.
                    EPMS_ARInvoice m = arDA.GetARInvoiceById(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];
                    // Selects item i only when the contract id equals i, for 0 through 7; e.g. id
                    // 3 selects "3", while id 9 leaves the list's default.
                    for (int i = 0; i < 8; i++)
                    {
                        if (m.Contrant_ID==i)
                        Contract_ID.SelectedValue = i.ToString();
                    }
                    ARInvoice_Content.Text = m.ARInvoice_Content;
                    // Same pattern for invoice classes 1 through 5.
                    for (int i = 1; i < 6; i++)
                    {
                        if(m.ARInvoice_Class==i)
                        ARInvoice_Class.SelectedValue = i.ToString();
                    }
                    ARInvoice_Amount.Text = m.ARInvoice_Amount.ToString();
                    ARInvoice_InvoiceNo.Text = m.ARInvoice_InvoiceNo;
                    Created_Date.SelectedDate = m.ARInvoice_Date;
                    ARInvoice_Number.SelectedValue = m.ARInvoice_Number.ToString();
                    User_LoginName.SelectedValue = m.User_LoginName;
                    // Only 0 and 1 are mapped; any other paid flag keeps the default item.
                    if (m.ARInvoice_PayOrNot == 0)
                        ARInvoice_PayOrNot.SelectedValue = "0";
                    if (m.ARInvoice_PayOrNot == 1)
                        ARInvoice_PayOrNot.SelectedValue = "1";
                    ARInvoice_Note.Text = m.ARInvoice_Note;
                }
            }
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {

            var arDA = new ARDA();
            EPMS_ARInvoice m = new EPMS_ARInvoice();
            // Convert throws FormatException on empty or non-numeric list values or amount text.
            m.Contrant_ID = Convert.ToInt32(Contract_ID.SelectedValue);
            m.ARInvoice_Content = ARInvoice_Content.Text;
            m.ARInvoice_Class = Convert.ToInt32(ARInvoice_Class.SelectedValue);
            m.ARInvoice_Amount = Convert.ToDecimal(ARInvoice_Amount.Text);
            m.ARInvoice_InvoiceNo = ARInvoice_InvoiceNo.Text;
            m.ARInvoice_Date = Convert.ToDateTime(Created_Date.Text);
            m.ARInvoice_Number = Convert.ToInt32(ARInvoice_Number.SelectedValue);
            m.User_LoginName = User_LoginName.SelectedValue;
            m.ARInvoice_PayOrNot = Convert.ToInt32(ARInvoice_PayOrNot.SelectedValue);
            // Convert.ToInt32 returns 0 for a missing "pid", so the invoice would then carry
            // project 0.
            m.Project_ID = Convert.ToInt32(Request.QueryString["pid"]);
            m.ARInvoice_Note = ARInvoice_Note.Text;
            // Session["UserName"] must be set; a missing entry makes ToString throw.
            m.Created_By = Session["UserName"].ToString();
            m.Created_Date = DateTime.Now;
            m.Modified_By = Session["UserName"].ToString();
            m.Modified_Date = DateTime.Now;
            if (Request.QueryString["id"] != null)
            {
                m.ARInvoice_ID = Convert.ToInt32(Request.QueryString["id"]);
                int result = arDA.UpdateARInvoice(m);
                // A zero result shows nothing and leaves the form as it is.
                if (result > 0)
                    ExtAspNet.Alert.ShowInParent("修改成功！", "提示", "self.location='ProjectDetail.aspx?pid=" + m.Project_ID.ToString() + "';");
            }
            else
            {
                int result = arDA.AddARInvoice(m);
                if (result > 0)
                    ExtAspNet.Alert.ShowInParent("添加成功！", "提示", "self.location='ProjectDetail.aspx?pid=" + m.Project_ID.ToString() + "';");
            }
        }
    }
}
