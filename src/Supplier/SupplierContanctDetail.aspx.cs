/*
 * Read-only detail view of a supplier contact. On every request the close button gets a client
 * script that hides the window and refreshes it. If a code query value is present, the first
 * contact returned for that code fills the labels and selectors. Coded values for sex, category
 * and classification are mapped to the options the controls hold.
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
using ExtAspNet;

namespace PelriBex.Supplier
{
    public partial class SupplierContanctDetail : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // This is set on every request, postbacks included, not just on the first load.
            this.blank.OnClientClick = ActiveWindow.GetHideRefreshReference();
            // Without a code the form stays blank.
            if (this.Request.QueryString["code"] != null)
            {
                SupplierDA sda = new SupplierDA();
                // Only the first match is shown, and an empty result throws at the [0] index.
                EPMS_SupplierContact Supdetail = sda.GetSupplierContactCode(this.Request.QueryString["code"]).ToList()[0];
                this.Supplier_Code.Text = Supdetail.Supplier_Code;
                this.SupplierContact_Name.Text = Supdetail.SupplierContact_Name;
                // "0" maps to 男 and "1" to 女; any other value leaves the radio list as it was.
                if (Supdetail.SupplierContact_Sex == "0")
                    this.SupplierContact_Sex.SelectedValue = "男";
                if (Supdetail.SupplierContact_Sex == "1")
                    this.SupplierContact_Sex.SelectedValue = "女";
                // The selection is set only when the classification is 0 to 4; for example 3
                // selects "3". Any other value leaves the drop-down unchanged.
                for (int i = 0; i < 5; i++)
                {
                    if (Supdetail.SupplierContact_Classify == i)
                        this.SupplierContact_Classify.SelectedValue = i.ToString();
                }
                this.SupplierContact_Charged.Text = Supdetail.SupplierContact_Charged;
                this.SupplierContact_Appellation.Text = Supdetail.SupplierContact_Appellation;
                // 0 maps to 主联系人 and 1 to 联系人; other values leave the choice unchanged.
                if (Supdetail.SupplierContact_Category == 0)
                    this.SupplierContact_Category.SelectedValue = "主联系人";
                if (Supdetail.SupplierContact_Category == 1)
                    this.SupplierContact_Category.SelectedValue = "联系人";
                this.SupplierContact_department.Text = Supdetail.SupplierContact_department;
                this.SupplierContact_Job.Text = Supdetail.SupplierContact_Job;
                this.SupplierContact_CallNumber.Text = Supdetail.SupplierContact_CallNumber;
                this.SupplierContact_Email.Text = Supdetail.SupplierContact_Email;
                this.SupplierContact_Telephone.Text = Supdetail.SupplierContact_Telephone;
                this.SupplierContact_MSN.Text = Supdetail.SupplierContact_MSN;
                this.SupplierContact_QQ.Text = Supdetail.SupplierContact_QQ;
                this.SupplierContact_Skype.Text = Supdetail.SupplierContact_Skype;
                this.SupplierContact_WangWang.Text = Supdetail.SupplierContact_WangWang;
                this.SupplierContact_FamilyPhoneCall.Text = Supdetail.SupplierContact_FamilyPhoneCall;
                this.SupplierContact_FaxNumber.Text = Supdetail.SupplierContact_FaxNumber;
                this.Zip_code.Text = Supdetail.Zip_code;
                this.SupplierContact_Address.Text = Supdetail.SupplierContact_Address;
                this.SupplierContact_Note.Text = Supdetail.SupplierContact_Note;

            }
        }
    }
}
