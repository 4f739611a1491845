/*
 * Fills a read-only customer detail page on the first request, using the customer code from the
 * query string. Page_Load binds the category, source and industry lists and fills both project
 * grids. It then copies the customer's fields into labels and lists, and appends one HTML block
 * per contact to FormRow17. BindGrid and BindGrid2 split the customer's projects by stage
 * position. Stage gives that position; it loads the Project_Stage list once per page instance and
 * caches it in stages. Grid1_RowDataBound uses the same position to write a stage name into the
 * row's second value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace PelriBex.Customer
{
    public class CustomerDetail : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form2;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Form Form1;
        protected ExtAspNet.Label Customer_Code;
        protected ExtAspNet.DropDownList Charged;
        protected ExtAspNet.Label Customer_Name;
        protected ExtAspNet.Label Customer_ShortName;
        protected ExtAspNet.DropDownList Customer_Category;
        protected ExtAspNet.DropDownList Customers_Valuation;
        protected ExtAspNet.DropDownList Customer_Credit;
        protected ExtAspNet.TextBox xxx;
        protected ExtAspNet.DropDownList Customers_Source;
        protected ExtAspNet.DropDownList Customers_Industry;
        protected ExtAspNet.Label Keyword;
        protected ExtAspNet.DropDownList Staff_size;
        protected ExtAspNet.TextArea Customer_Profile;
        protected ExtAspNet.Label Customer_phoneNumber;
        protected ExtAspNet.Label Customer_FaxNumber;
        protected ExtAspNet.Label Company_Website;
        protected ExtAspNet.Label Customers_Email;
        protected ExtAspNet.DropDownList ddlSheng;
        protected ExtAspNet.DropDownList ddlShi;
        protected ExtAspNet.DropDownList ddlXian;
        protected ExtAspNet.NumberBox Zip_code;
        protected ExtAspNet.Label Customer_Address;
        protected ExtAspNet.TextArea Customer_Note;
        protected ExtAspNet.FormRow FormRow15;
        protected ExtAspNet.Label Created_Date;
        protected ExtAspNet.Label Modified_Date;
        protected ExtAspNet.FormRow FormRow16;
        protected ExtAspNet.Label Label4;
        protected ExtAspNet.FormRow FormRow17;
        protected ExtAspNet.Grid Project;
        protected ExtAspNet.Grid Project1;
        protected ExtAspNet.Window Window1;

        
        protected void Page_Load(object sender, EventArgs e)
        {
            // All binding and filling happens only on the first request and is not repeated on
            // postback.
            if (!IsPostBack)
            {
                // One DropdownListDA instance serves the three lookup lists bound below.
                ElneraComponent.DataAccess.DropdownListDA dda = new ElneraComponent.DataAccess.DropdownListDA();

                Customer_Category.DataSource = dda.GetDropdownList("Customer_Category");
                Customer_Category.DataBind();
                // The placeholder with value -1 is inserted after DataBind, which puts it at index
                // 0 ahead of the bound entries; the same pattern follows for source and industry.
                Customer_Category.Items.Insert(0, new ExtAspNet.ListItem("——请选择——", "-1"));

                Customers_Source.DataSource = dda.GetDropdownList("Customers_Source");
                Customers_Source.DataBind();
                Customers_Source.Items.Insert(0, new ExtAspNet.ListItem("——请选择——", "-1"));

                Customers_Industry.DataSource = dda.GetDropdownList("Customers_Industry"); ;
                Customers_Industry.DataBind();
                Customers_Industry.Items.Insert(0, new ExtAspNet.ListItem("——请选择——", "-1"));

                
                
                // The grids are bound before the customer fields; when no customer is found for
                // the code, both BindGrid methods return early and leave their grid unbound.
                BindGrid();
                BindGrid2();
                
                if (Request.QueryString["code"] != null)
                {
                    ElneraComponent.DataAccess.CustomerDA customerda = new ElneraComponent.DataAccess.CustomerDA();
                    // Only the first matching customer is used; with no match the method returns,
                    // leaving the detail fields empty although the lookup lists and grids are
                    // already bound.
                    ElneraComponent.Model.EPMS_Customer Customer = customerda.GetCustomer(Request.QueryString["code"]).FirstOrDefault();
                    if (Customer == null) return;
                    Customer_Name.Text = Customer.Customer_Name;
                    Customer_ShortName.Text = Customer.Customer_ShortName;
                    Keyword.Text = Customer.Keyword;
                    Customer_Profile.Text = Customer.Company_Profile;
                    Customer_phoneNumber.Text = Customer.Customer_PhoneNumber;
                    Customer_FaxNumber.Text = Customer.Customer_FaxNumber;
                    Company_Website.Text = Customer.Company_Website;
                    Customers_Email.Text = Customer.Customer_Email;
                    Zip_code.Text = Customer.Zip_code;
                    Customer_Address.Text = Customer.Company_Address;
                    Customer_Note.Text = Customer.Customer_Note;
                    Customer_Code.Text =Customer.Customer_Code;

                    
                    Customer_Code.Text = Customer.Customer_Code;
                    // The code label is shown but disabled.
                    Customer_Code.Enabled = false;
                   
                    Charged.SelectedValue = Customer.User_LoginName;
                    // Category, source and industry are selected by their numeric value as text,
                    // which must equal a value bound from the lookup lists above.
                    Customer_Category.SelectedValue = Customer.Customer_Category.ToString();
                    
                    // Valuation is selected only when it is 0 to 3: a valuation of 2 selects "2",
                    // while 5 matches no pass and the list keeps its existing selection.
                    for (int i = 0; i < 4; i++)
                    {
                        
                            if (Customer.Customer_Valuation == i) Customers_Valuation.SelectedValue = i.ToString();
                        
                     
                    }
                    // Credit follows the same rule as valuation, so only values 0 to 3 select an
                    // item.
                    for (int i = 0; i < 4; i++)
                    {

                        if (Customer.Customer_Credit == i) Customer_Credit.SelectedValue = i.ToString();
                    }

                    Customers_Source.SelectedValue = Customer.Customer_Source.ToString();
                    Customers_Industry.SelectedValue = Customer.Customer_Industry.ToString();
                    // Staff size is matched the same way but over 0 to 5.
                    for (int i = 0; i < 6; i++)
                    {
                        if (Customer.Staff_size == i) Staff_size.SelectedValue = i.ToString();
                     
                    }
                    // Charged is filled from the user name list returned by GetUserChsName.
                    ElneraComponent.DataAccess.UserDA uda = new ElneraComponent.DataAccess.UserDA();
                    Charged.DataSource = uda.GetUserChsName();
                    Charged.DataBind();
                    Keyword.Text = Customer.Keyword;
                    // Windows line breaks in the profile become <br> tags, replacing the plain
                    // text assigned earlier.
                    Customer_Profile.Text = Customer.Company_Profile.Replace("\r\n", "<br>");
                    Customer_phoneNumber.Text = Customer.Customer_PhoneNumber;
                    Customer_FaxNumber.Text = Customer.Customer_FaxNumber;
                    Company_Website.Text = Customer.Company_Website;
                    Customers_Email.Text = Customer.Customer_Email;
                    Zip_code.Text = Customer.Zip_code;

                    if (Request.QueryString["code"] != null)
                    {
                        // Contacts are read with the same query-string code and materialised with
                        // ToList before any controls are built.
                        List<ElneraComponent.Model.EPMS_Contact> contacts = customerda.GetContact(Request.QueryString["code"]).ToList();

                        foreach (ElneraComponent.Model.EPMS_Contact contact in contacts)
                        {
                            System.Web.UI.WebControls.Literal lit = new Literal();
                            // Each contact becomes a Literal with an icon, a link that calls the
                            // client-side Detail function with the contact code, the phone number,
                            // and tencent and msnim protocol links built from the QQ and MSN ids;
                            // the values are concatenated into the markup as stored.
                            lit.Text = "<br/>  <img src='../Images/Contact.png' /> <br/><a href='javascript:Detail(\"" + contact.Contact_Code + "\")'>Name:" + contact.Contact_Name + "</a><br/>Phone:" + contact.Contact_CallNumber + "<br/><a href='tencent://message/?uin=" + contact.Contact_QQ + "'>QQ:" + contact.Contact_QQ + "</a><br/><a href='msnim:chat?contact=" + contact.Contact_MSN + "'>MSN:" + contact.Contact_MSN + "</a>";
                            // Literals are appended in the order GetContact returns the contacts.
                            FormRow17.Controls.Add(lit);
                        
                        }

                    }

                  
                   
                }
            }
        }
        protected void Project1_DataBound(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Binds the Project grid with this customer's projects whose stage position is not 3; this
        /// includes projects whose stage id is missing from the Project_Stage list, since Stage
        /// gives -1 for them.
        /// </summary>
        private void BindGrid()
        {

            ElneraComponent.DataAccess.ProjectDA pda = new ElneraComponent.DataAccess.ProjectDA();
            ElneraComponent.DataAccess.CustomerDA cda = new ElneraComponent.DataAccess.CustomerDA();
            // The customer is looked up again by the query-string code, and each project is
            // compared with the record's Customer_Code rather than the raw query value.
            ElneraComponent.Model.EPMS_Customer Customer = cda.GetCustomer(Request.QueryString["code"]).FirstOrDefault();
            if (Customer == null) return;
       
            Project.DataSource = pda.GetProject()
                .Where(p => p.Customer_Code == Customer.Customer_Code && Stage(p.Project_Stage) != 3);
            Project.DataBind();
        }
        /// <summary>
        /// Binds Project1 with the customer's projects at stage position 3, the complement of
        /// BindGrid's filter over the same project source.
        /// </summary>
        private void BindGrid2()
        {

            ElneraComponent.DataAccess.ProjectDA pda = new ElneraComponent.DataAccess.ProjectDA();
            ElneraComponent.DataAccess.CustomerDA cda = new ElneraComponent.DataAccess.CustomerDA();
            ElneraComponent.Model.EPMS_Customer Customer = cda.GetCustomer(Request.QueryString["code"]).FirstOrDefault();
            if (Customer == null) return;

            Project1.DataSource = pda.GetProject()
                .Where(p => p.Customer_Code == Customer.Customer_Code && Stage(p.Project_Stage) == 3);
            Project1.DataBind();
        }

        // A project's stage is a List_ID of the Project_Stage list; its position there (0..3) is what counts, as ProjectList reads it.
        private List<ElneraComponent.Model.EPMS_DropdownList> stages;

        /// <summary>
        /// Returns the zero-based position of listId in the Project_Stage list, or -1 when no entry
        /// has that List_ID; the list is fetched on the first call and reused for later calls. For
        /// example, with List_IDs 7, 9, 12, 15 in that order, Stage(12) returns 2 and Stage(8)
        /// returns -1.
        /// </summary>
        private int Stage(int listId)
        {
            if (stages == null) stages = new ElneraComponent.DataAccess.DropdownListDA().GetDropdownList("Project_Stage");
            return stages.FindIndex(s => s.List_ID == listId);
        }

        protected void Grid1_RowDataBound(object sender, ExtAspNet.GridRowEventArgs e)
        {
            // The row item is cast directly to EPMS_Project, and a null item leaves the row
            // untouched.
            ElneraComponent.Model.EPMS_Project project = (ElneraComponent.Model.EPMS_Project)e.DataItem;
            if (project != null)
            {
                // Positions 0 to 3 select one of four stage names written to value index 1, so a
                // stage id at position 2 shows the third name; any other position, including -1,
                // leaves the bound value as it is.
                int stage = Stage(project.Project_Stage);

                if (stage == 0) e.Values[1] = "项目跟踪";
                if (stage == 1) e.Values[1] = "签约实施";
                if (stage == 2) e.Values[1] = "结项验收";
                if (stage == 3) e.Values[1] = "项目关闭";
            }
        }
    }
}
