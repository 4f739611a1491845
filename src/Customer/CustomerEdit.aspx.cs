/*
 * Lets a user create or edit a customer inside a dialog window, and the code query parameter
 * selects edit mode. On first load it fills three drop-downs from DropdownListDA, each with a
 * leading placeholder of value -1. In edit mode it then copies the stored customer into the
 * controls. Save_Click rebuilds an EPMS_Customer from the controls, then either updates the row
 * named by code or adds a row under a new timestamp code, and reports success, which closes the
 * window.
 */
using System;
using System.Linq;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Customer
{
    public partial class CustomerEdit : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Each list is bound first and then gets a placeholder inserted at index 0 with
                // value -1, so the placeholder sits above the loaded entries.
                DropdownListDA dda = new DropdownListDA();
                this.Customer_Category.DataSource = dda.GetDropdownList("Customer_Category");
                this.Customer_Category.DataBind();
                this.Customer_Category.Items.Insert(0, new ExtAspNet.ListItem("——请选择——", "-1"));
                this.Customers_Source.DataSource = dda.GetDropdownList("Customers_Source");
                this.Customers_Source.DataBind();
                this.Customers_Source.Items.Insert(0, new ExtAspNet.ListItem("——请选择——", "-1"));
                this.Customers_Industry.DataSource = dda.GetDropdownList("Customers_Industry");
                this.Customers_Industry.DataBind();
                this.Customers_Industry.Items.Insert(0, new ExtAspNet.ListItem("——请选择——", "-1"));

                if (Request.QueryString["code"] != null)
                {
                    CustomerDA da = new CustomerDA();
                    // Takes the first customer that matches the code. An empty result makes the
                    // index throw.
                    EPMS_Customer customer = da.GetCustomer(Request.QueryString["code"]).ToList()[0];
                    this.Customer_Code.Text = customer.Customer_Code;
                    this.Charged.Text = customer.User_LoginName;
                    this.Customer_Name.Text = customer.Customer_Name;
                    this.Customer_ShortName.Text = customer.Customer_ShortName;
                    // Selection uses the stored int as text. Customers_Valuation, Customer_Credit
                    // and Staff_size are not filled here, so their items must already hold
                    // matching values.
                    this.Customer_Category.SelectedValue = customer.Customer_Category.ToString();
                    this.Customers_Valuation.SelectedValue = customer.Customer_Valuation.ToString();
                    this.Customer_Credit.SelectedValue = customer.Customer_Credit.ToString();
                    this.Customers_Source.SelectedValue = customer.Customer_Source.ToString();
                    this.Customers_Industry.SelectedValue = customer.Customer_Industry.ToString();
                    this.Staff_size.SelectedValue = customer.Staff_size.ToString();
                    this.Keyword.Text = customer.Keyword;
                    this.Customer_Profile.Text = customer.Company_Profile;
                    this.Customer_phoneNumber.Text = customer.Customer_PhoneNumber;
                    this.Customer_FaxNumber.Text = customer.Customer_FaxNumber;
                    this.Company_Website.Text = customer.Company_Website;
                    this.Customers_Email.Text = customer.Customer_Email;
                    this.Zip_code.Text = customer.Zip_code;
                    this.Customer_Address.Text = customer.Company_Address;
                    this.Customer_Note.Text = customer.Customer_Note;
                }
            }
        }

        /// <summary>
        /// One handler serves both add and edit, and the presence of code chooses between them.
        /// </summary>
        protected void Save_Click(object sender, EventArgs e)
        {
            CustomerDA da = new CustomerDA();
            // Values are read fresh from the controls. An untouched placeholder saves as -1,
            // because Convert.ToInt32("-1") is -1.
            EPMS_Customer customer = new EPMS_Customer()
            {
                User_LoginName = this.Charged.Text,
                Customer_Name = this.Customer_Name.Text,
                Customer_ShortName = this.Customer_ShortName.Text,
                Customer_Category = Convert.ToInt32(this.Customer_Category.SelectedValue),
                Customer_Valuation = Convert.ToInt32(this.Customers_Valuation.SelectedValue),
                Customer_Credit = Convert.ToInt32(this.Customer_Credit.SelectedValue),
                Customer_Source = Convert.ToInt32(this.Customers_Source.SelectedValue),
                Customer_Industry = Convert.ToInt32(this.Customers_Industry.SelectedValue),
                Staff_size = Convert.ToInt32(this.Staff_size.SelectedValue),
                Keyword = this.Keyword.Text,
                Company_Profile = this.Customer_Profile.Text,
                Customer_PhoneNumber = this.Customer_phoneNumber.Text,
                Customer_FaxNumber = this.Customer_FaxNumber.Text,
                Company_Website = this.Company_Website.Text,
                Customer_Email = this.Customers_Email.Text,
                Zip_code = this.Zip_code.Text,
                Company_Address = this.Customer_Address.Text,
                Customer_Note = this.Customer_Note.Text
            };
            int index;
            if (Request.QueryString["code"] != null)
            {
                // The code from the query, not the label, names the row to update.
                customer.Customer_Code = Request.QueryString["code"];
                index = da.UpdateCustomer(customer);
                // The success alert appears only when a row changed. With 0, nothing is shown and
                // nothing in this handler closes the window.
                if (index > 0)
                {
                    ExtAspNet.Alert.ShowInTop("修改成功!", "提示", ExtAspNet.MessageBoxIcon.Information, ExtAspNet.ActiveWindow.GetHidePostBackReference());
                }
            }
            else
            {
                // A new code is the current time to the millisecond as 17 digits, year first.
                customer.Customer_Code = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                index = da.AddCustomer(customer);
                if (index > 0)
                {
                    // Dismissing the alert runs the active window's hide-postback reference, which
                    // closes this dialog with a postback to its host.
                    ExtAspNet.Alert.ShowInTop("添加成功!", "提示", ExtAspNet.MessageBoxIcon.Information, ExtAspNet.ActiveWindow.GetHidePostBackReference());
                }
            }
        }
    }
}
