/*
 * Edits or adds one contact of a customer, with the action and code query values choosing the
 * mode. With action "modify", code names the contact, which is loaded on the first request and
 * written back by UpdateContact. Otherwise code, when given, is a customer code placed in the
 * form, and a new contact is added under a generated code. The radio and drop-down lists are
 * selected by comparing each item's value with the stored field, so those item values must match
 * what is stored.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Customer
{
    public partial class ContactEdit : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["action"] == "modify")
                {
                    if (Request.QueryString["code"] != null)
                    {
                        CustomerDA da = new CustomerDA();
                        // The contact is looked up by its own code, so an unknown code leaves
                        // ToList() empty and [0] throws.
                        EPMS_Contact contact = da.GetContactCode(Request.QueryString["code"]).ToList()[0];
                        this.Customer_Code.Text = contact.Customer_Code;
                        this.Contact_Name.Text = contact.Contact_Name;
                        foreach (ExtAspNet.RadioItem item in this.Contact_Sex.Items)
                        {
                            // Sex is compared as text, but the classify and category items are
                            // parsed with Convert.ToInt32 and compared as numbers, so their item
                            // values must be numeric or the parse throws.
                            if (item.Value == contact.Contact_Sex)
                                item.Selected = true;
                        }
                        foreach (ExtAspNet.ListItem item in this.Contact_Classify.Items)
                        {
                            if (Convert.ToInt32(item.Value) == contact.Contact_Classify)
                                item.Selected = true;
                        }
                        this.Contact_Charged.Text = contact.Contact_Charged;
                        this.Contact_Appellation.Text = contact.Contact_Appellation;
                        foreach (ExtAspNet.RadioItem item in this.Contact_Category.Items)
                        {
                            if (Convert.ToInt32(item.Value) == contact.Contact_Category)
                                item.Selected = true;
                        }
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
                else
                {
                    if (Request.QueryString["code"] != null)
                    {
                        // In add mode the code query value is a customer code, not a contact code,
                        // and it only pre-fills the customer field.
                        this.Customer_Code.Text = Request.QueryString["code"];
                    }
                }
            }
        }
        protected void Save_Click(object sender, EventArgs e)
        {
            CustomerDA da = new CustomerDA();
            // Contact_Code is left unset here and assigned below according to the mode.
            EPMS_Contact contact = new EPMS_Contact()
            {
                Customer_Code = this.Customer_Code.Text,
                Contact_Name = this.Contact_Name.Text,
                Contact_Sex = this.Contact_Sex.SelectedValue,
                Contact_Classify = Convert.ToInt32(this.Contact_Classify.SelectedValue),
                Contact_Charged =this.Contact_Charged.Text,
                Contact_Appellation = this.Contact_Appellation.Text,
                Contact_Category = Convert.ToInt32(this.Contact_Category.SelectedValue),
                Contact_department = this.Contact_department.Text,
                Contact_Job = this.Contact_Job.Text,
                Contact_CallNumber = this.Contact_CallNumber.Text,
                Contact_Email = this.Contact_Email.Text,
                Contact_Telephone = this.Contact_Telephone.Text,
                Contact_MSN = this.Contact_MSN.Text,
                Contact_QQ = this.Contact_QQ.Text,
                Contact_Skype = this.Contact_Skype.Text,
                Contact_WangWang = this.Contact_WangWang.Text,
                Contact_FamilyPhoneCall = this.Contact_FamilyPhoneCall.Text,
                Contact_FaxNumber = this.Contact_FaxNumber.Text,
                Zip_code = this.Zip_code.Text,
                Contact_Address = this.Contact_Address.Text,
                Contact_Note = this.Contact_Note.Text
            };
            int index;
            // Modify without a code query value saves nothing and shows no message.
            if (Request.QueryString["action"] == "modify")
            {
                if (Request.QueryString["code"] != null)
                {
                    contact.Contact_Code = Request.QueryString["code"];
                    // UpdateContact gets the entity keyed by the code from the query string, and
                    // index holds the count it returns.
                    index = da.UpdateContact(contact);
                    if (index > 0)
                    {
                        // Unlike the asset dialog, this alert closes no window and refreshes
                        // nothing, so the form stays as filled.
                        ExtAspNet.Alert.ShowInTop("修改成功!", ExtAspNet.MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                // The new code is the current local time to the millisecond as 17 digits: year,
                // month, day, hour, minute, second and milliseconds.
                contact.Contact_Code = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                index = da.AddContact(contact);
                // If AddContact returns zero, no message is shown.
                if (index > 0)
                {
                    ExtAspNet.Alert.ShowInTop("添加成功!", ExtAspNet.MessageBoxIcon.Information);
                }
            }
        }

    }
}
