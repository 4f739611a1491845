/*
 * Shows a supplier in read-only form on the first request, using the code in the query string. The
 * industry dropdown is bound from the Customers_Industry list with a -1 placeholder, and the
 * record's fields are copied into labels and dropdowns. Each contact is added to FormRow17 as an
 * HTML block. The submit button only runs ActiveWindow's hide-and-refresh client script.
 */
using System.Linq;
using System.Web.UI.WebControls;

using ExtAspNet;
using System;

namespace PelriBex.Supplier
{
    public partial class SupplierDetail : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ElneraComponent.DataAccess.DropdownListDA da = new ElneraComponent.DataAccess.DropdownListDA();
                Supplier_Industry.DataSource = da.GetDropdownList("Customers_Industry");
                Supplier_Industry.DataBind();
                // The placeholder is inserted after binding so DataBind does not drop it; -1 marks
                // no choice.
                Supplier_Industry.Items.Insert(0, new ExtAspNet.ListItem("——请选择——", "-1"));

                btnSubmitForm1.OnClientClick = ActiveWindow.GetHideRefreshReference();

                if (Request.QueryString["code"] != null)
                {
                    ElneraComponent.DataAccess.SupplierDA supplierDA = new ElneraComponent.DataAccess.SupplierDA();
                    ElneraComponent.Model.EPMS_Supplier supplier = (from c in supplierDA.GetSupplier(Request.QueryString["code"]) select c).FirstOrDefault();
                    // An unknown code leaves the form empty apart from the bound industry list.
                    if (supplier == null) return;
                    Supplier_Name.Text = supplier.Supplier_Name;
                    Supplier_ShortName.Text = supplier.Supplier_ShortName;
                    Company_Address.Text = supplier.Company_Address;
                    // Windows line breaks in the note become <br> for display.
                    this.Supplier_Note.Text = supplier.Supplier_Note.Replace("\r\n", "<br>");
                    this.Created_Date.Text = supplier.Created_Date.ToString("yyyy-MM-dd HH:mm:ss");
                    this.Modified_Date.Text = supplier.Modified_Date.ToString("yyyy-MM-dd HH:mm:ss");
                    Supplier_Code.Text = supplier.Supplier_Code;
                        // Shows "无" when no login name is stored.
                        if (supplier.User_LoginName != null)
                        {
                            this.Charged.Text = supplier.User_LoginName;
                        }
                        else {
                            this.Charged.Text = "无";
                        }

                    // Credit is selected only for values 0 to 4; a value such as 5 leaves the
                    // dropdown's default selection.
                    for (int i = 0; i < 5; i++)
                    {
                        if (supplier.Supplier_Credit == i)
                            Supplier_Credit.SelectedValue = i.ToString();
                    }

                    Supplier_Industry.SelectedValue = supplier.Supplier_Industry.ToString();

                    // Staff size works the same way for values 0 to 5.
                    for (int i = 0; i < 6; i++)
                    {
                        if (supplier.Staff_size == i)
                            Staff_size.SelectedValue = i.ToString();
                    }

                    Keyword.Text = supplier.Keyword;
                    this.Company_Profile.Text = supplier.Company_Profile.Replace("\r\n", "<br>");
                    Supplier_phoneNumber.Text = supplier.Supplier_PhoneNumber;
                    Supplier_FaxNumber.Text = supplier.Supplier_FaxNumber;
                    Company_Website.Text = supplier.Company_Website;
                    Supplier_Email.Text = supplier.Supplier_Email;
                    Zip_code.Text = supplier.Zip_code;

                    // Province, city and county values are set directly, with ddlXian taking
                    // Supplier_City1.
                    this.ddlSheng.SelectedValue = supplier.Supplier_Province;
                    this.ddlShi.SelectedValue = supplier.Supplier_City;
                    this.ddlXian.SelectedValue = supplier.Supplier_City1;

                    // This is always true here, because the outer branch has already checked code.
                    if (Request.QueryString["code"] != null)
                    {
                        var contacts = from c in supplierDA.GetSupplierContact(Request.QueryString["code"]) select c;
                        foreach (ElneraComponent.Model.EPMS_SupplierContact contact in contacts)
                        {
                            Literal lit = new Literal();
                            lit.Text = "<br/>  <img src='../Images/Contact.png' /> <br/><a href='javascript:Detail(\"" + contact.SupplierContact_Code + "\")'>Name:" + contact.SupplierContact_Name + "</a><br/>Phone:" + contact.SupplierContact_CallNumber + "<br/><a href='tencent://message/?uin=" + contact.SupplierContact_QQ + "'>QQ:" + contact.SupplierContact_QQ + "</a><br/><a href='msnim:chat?contact=" + contact.SupplierContact_MSN + "'>MSN:" + contact.SupplierContact_MSN + "</a>";
                            FormRow17.Controls.Add(lit);
                        }

                    }
                }
            }
        }

    }
}
