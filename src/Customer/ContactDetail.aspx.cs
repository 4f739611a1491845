/*
 * Shows one contact read-only in an ExtAspNet window. Page_Load looks the contact up by the "code"
 * query value through CustomerDA and copies each field into the matching designer control. Text
 * fields go to labels, while sex, classify and category pick items in choice lists by value.
 * Loading runs on every request, postbacks included, and the close button works only in the
 * browser.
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


namespace PelriBex.Customer
{
    public partial class ContactDetail : PageBase
    {
          protected void Page_Load(object sender, EventArgs e)
        {
            // The button hides the hosting window on the client, so clicking it needs no server
            // handler.
            this.blank.OnClientClick = ActiveWindow.GetHideReference();
            if (Request.QueryString["code"] != null)
            {
                // Only the first match is shown; when no contact has this code, indexing the empty
                // list throws ArgumentOutOfRangeException.
                EPMS_Contact contact = new CustomerDA().GetContactCode(Request.QueryString["code"]).ToList()[0];
                this.Customer_Code.Text = contact.Customer_Code;
                this.Contact_Name.Text = contact.Contact_Name;
                this.Contact_Sex.SelectedValue = contact.Contact_Sex;
                // Numeric fields are turned into strings because list items are matched by their
                // string value.
                this.Contact_Classify.SelectedValue = contact.Contact_Classify.ToString();
                this.Contact_Charged.Text = contact.Contact_Charged;
                this.Contact_Appellation.Text = contact.Contact_Appellation;
                this.Contact_Category.SelectedValue = contact.Contact_Category.ToString();
                this.Contact_department.Text = contact.Contact_department;
                this.Contact_Job.Text = contact.Contact_Job;
                this.Contact_CallNumber.Text = contact.Contact_CallNumber;
                this.Contact_Email.Text = contact.Contact_Email;
                this.Contact_Telephone.Text = contact.Contact_Telephone;
                this.Contact_MSN.Text = contact.Contact_MSN;
                this.Contact_QQ.Text = contact.Contact_QQ;
                this.Contact_Skype.Text = contact.Contact_Skype;
                this.Contact_WangWang.Text = contact.Contact_WangWang;
                this.Contact_FamilyPhoneCall.Text = contact.Contact_FamilyPhoneCall;
                this.Contact_FaxNumber.Text = contact.Contact_FaxNumber;
                this.Zip_code.Text = contact.Zip_code;
                this.Contact_Address.Text = contact.Contact_Address;
                this.Contact_Note.Text = contact.Contact_Note;
            }
            
        }
    }
}
