/*
 * Backs a page that edits one supplier record. When the query string carries a code, the first
 * load fills the form from that supplier and Save updates the row under the same code. Without a
 * code, Save inserts a new supplier under a code built from the current time. The industry
 * dropdown is filled from a lookup list before any saved value is selected in it.
 */
using System;
using System.Linq;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Supplier
{
    public partial class SupplierEdit : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Filling runs only on the first request; on a postback the controls keep the user's
            // edits, which Save_Click then reads back.
            if (!IsPostBack)
            {
                DropdownListDA dda = new DropdownListDA();
                this.Supplier_Industry.DataSource = dda.GetDropdownList("Customers_Industry");
                this.Supplier_Industry.DataBind();
                // Index 0 holds a placeholder with value -1; if it is still selected at save time,
                // Convert.ToInt32 stores -1 as the industry.
                this.Supplier_Industry.Items.Insert(0, new ExtAspNet.ListItem("——请选择——", "-1"));

                if (Request.QueryString["code"] != null)
                {
                    SupplierDA da = new SupplierDA();
                    // Indexing [0] needs at least one match; an empty result throws
                    // ArgumentOutOfRangeException before any field is set.
                    EPMS_Supplier supplier = da.GetSupplier(Request.QueryString["code"]).ToList()[0];
                    this.Supplier_Code.Text = supplier.Supplier_Code;
                    this.Charged.Text = supplier.User_LoginName;
                    this.Supplier_Name.Text = supplier.Supplier_Name;
                    this.Supplier_ShortName.Text = supplier.Supplier_ShortName;
                    this.Supplier_Credit.SelectedValue = supplier.Supplier_Credit.ToString();
                    // The industry items are bound above, so this saved value can match one of
                    // them.
                    this.Supplier_Industry.SelectedValue = supplier.Supplier_Industry.ToString();
                    this.Staff_size.SelectedValue = supplier.Staff_size.ToString();
                    this.Keyword.Text = supplier.Keyword;
                    this.Company_Profile.Text = supplier.Company_Profile;
                    this.Supplier_phoneNumber.Text = supplier.Supplier_PhoneNumber;
                    this.Supplier_FaxNumber.Text = supplier.Supplier_FaxNumber;
                    this.Company_Website.Text = supplier.Company_Website;
                    this.Supplier_Email.Text = supplier.Supplier_Email;
                    this.Zip_code.Text = supplier.Zip_code;
                    this.Company_Address.Text = supplier.Company_Address;
                    this.Supplier_Note.Text = supplier.Supplier_Note;
                }
            }
        }

        protected void Save_Click(object sender, EventArgs e)
        {
            SupplierDA da = new SupplierDA();
            // Every field is read back from the controls; the three dropdown values go through
            // Convert.ToInt32, which throws FormatException on a non-numeric value.
            EPMS_Supplier supplier = new EPMS_Supplier()
            {
                User_LoginName = this.Charged.Text,
                Supplier_Name = this.Supplier_Name.Text,
                Supplier_ShortName = this.Supplier_ShortName.Text,
                Supplier_Credit = Convert.ToInt32(this.Supplier_Credit.SelectedValue),
                Supplier_Industry = Convert.ToInt32(this.Supplier_Industry.SelectedValue),
                Staff_size = Convert.ToInt32(this.Staff_size.SelectedValue),
                Keyword = this.Keyword.Text,
                Company_Profile = this.Company_Profile.Text,
                Supplier_PhoneNumber = this.Supplier_phoneNumber.Text,
                Supplier_FaxNumber = this.Supplier_FaxNumber.Text,
                Company_Website = this.Company_Website.Text,
                Supplier_Email = this.Supplier_Email.Text,
                Zip_code = this.Zip_code.Text,
                Company_Address = this.Company_Address.Text,
                Supplier_Note = this.Supplier_Note.Text
            };
            int index;
            if (Request.QueryString["code"] != null)
            {
                // On update the key comes from the query string, not from the Supplier_Code label,
                // so the row written is the one the page was opened for.
                supplier.Supplier_Code = Request.QueryString["code"];
                index = da.UpdateSupplier(supplier);
                // A count of zero or less shows no alert, and the window stays open.
                if (index > 0)
                {
                    ExtAspNet.Alert.ShowInTop("修改成功!", "提示", ExtAspNet.MessageBoxIcon.Information, ExtAspNet.ActiveWindow.GetHidePostBackReference());
                }
            }
            else
            {
                // The code is the current local time to the millisecond as 17 digits: four-digit
                // year, month, day, 24-hour hour, minute, second, then three digits of
                // milliseconds.
                supplier.Supplier_Code = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                index = da.AddSupplier(supplier);
                if (index > 0)
                {
                    // The alert's close action uses the active window's hide-with-postback
                    // reference, which hides the window hosting this page.
                    ExtAspNet.Alert.ShowInTop("添加成功!", "提示", ExtAspNet.MessageBoxIcon.Information, ExtAspNet.ActiveWindow.GetHidePostBackReference());
                }
            }
        }
    }
}
