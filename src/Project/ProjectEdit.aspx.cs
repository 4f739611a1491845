/*
 * Creates or edits a project. Page_Load fills the customer list, either from comma-separated codes
 * in "count" or from all customers, then fills three lookup dropdowns. With "pid" it also loads
 * the project together with its exhibition and hall. btnSave_Click builds a new project from the
 * controls. With "count" it adds one project per listed customer; otherwise it adds or, for
 * action=modify, updates the selected customer's project. The key buttons open picker pages in
 * Window1 and tell it which controls should receive the chosen values.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Project
{
    public partial class ProjectEdit : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CustomerDA cda = new CustomerDA();
                ProjectDA pda = new ProjectDA();

                //客户
                if (Request.QueryString["count"] != null)
                {
                    // A "-1" heading item goes first, and the listed customers are appended after
                    // it.
                    Customer_Name.Items.Insert(0, new ExtAspNet.ListItem("——下列为选中的客户——", "-1"));
                    string[] customerCodes = Request.QueryString["count"].Split(new char[] { ',' });
                    // The loop stops one element short, so it expects a trailing comma. For
                    // example, "A01,B02," splits into "A01", "B02" and "", and only the first two
                    // are added.
                    for (int i = 0; i < customerCodes.ToList<string>().Count() - 1; i++)
                    {
                        // Each code is looked up and its first customer supplies the item text,
                        // with the code as the value. An unknown code throws.
                        Customer_Name.Items.Add(cda.GetCustomerCode(customerCodes.ToList<string>()[i]).ToList()[0].Customer_Name, customerCodes.ToList<string>()[i]);
                    }
                    Customer_Name.DataBind();
                }
                else
                {
                    Customer_Name.DataSource = cda.GetCustomer().ToList();
                    Customer_Name.DataBind();
                    // A blank item with value "" is put at index 0 of the full customer list.
                    Customer_Name.Items.Insert(0, new ExtAspNet.ListItem("", ""));
                }
              

          
                ExhibitionDA eda= new ExhibitionDA();

                DropdownListDA dda = new DropdownListDA();
                // Each lookup list gets a blank item with value "0", so an untouched dropdown
                // saves as 0 through Convert.ToInt32 in btnSave_Click.
                Project_Status.DataSource = dda.GetDropdownList("Project_Status");
                Project_Status.DataBind();
                Project_Status.Items.Insert(0, new ExtAspNet.ListItem("", "0"));

                Project_Stage.DataSource = dda.GetDropdownList("Project_Stage");
                Project_Stage.DataBind();
                Project_Stage.Items.Insert(0, new ExtAspNet.ListItem("", "0"));

                Project_PresalesStage.DataSource = dda.GetDropdownList("Project_PresalesStage");
                Project_PresalesStage.DataBind();
                Project_PresalesStage.Items.Insert(0, new ExtAspNet.ListItem("", "0"));


                if (Request.QueryString["pid"] != null)
                {
                    // Follows a chain: the project by "pid", then its exhibition by exhibition
                    // name, then that exhibition's hall by ID. Each step takes the first result
                    // and throws if there is none.
                    EPMS_Project epms_project = pda.GetProjectId(Convert.ToInt32(Request.QueryString["pid"])).ToList()[0];
                    EPMS_Exhibition epms_exhibition = eda.GetExhibitionByName(epms_project.Exhibition_Name).ToList()[0];
                    EPMS_ExHall epms_exhall = eda.GetExHallById(epms_exhibition.ExHall_ID).ToList()[0];
                    Exhibition_Address.Text =epms_exhall.ExHall_Address;
                    ExHall_Name.Text=epms_exhall.ExHall_Name;
                    // The ?? fallback gives an empty customer with a null code instead of an
                    // exception when the stored code has no match.
                    EPMS_Customer epms_customer = cda.GetCustomerCode(epms_project.Customer_Code).FirstOrDefault() ?? new EPMS_Customer();
                    Customer_Name.SelectedValue = epms_customer.Customer_Code;
                    Project_Date.SelectedDate = epms_project.Project_Date;
                    Project_StartDate.SelectedDate = epms_project.Project_StartDate;
                    Project_EndDate.SelectedDate = epms_project.Project_EndDate;
                    Exhibition_Name.Text = epms_project.Exhibition_Name;
                    Exhibition_Position.Text = epms_project.Exhibition_Position;
                    Project_Note.Text = epms_project.Project_Note;
                    Project_EstimatedSignDate.SelectedDate = epms_project.Project_EstimatedSignDate;
                    Project_EstimatedSignAmount.Text = epms_project.Project_EstimatedSignAmount.ToString();
                    Project_StageNote.Text = epms_project.Project_StageNote;
              
                    Project_Name.Text=epms_project.Project_Name;
                    Project_SalesLoginName.Text= epms_project.Project_SalesLoginName;
                    Project_Manager.Text=epms_project.Project_Manager;

                    // Stored integers become dropdown values through ToString, so a stage of 2
                    // selects the item with value "2".
                    Project_Stage.SelectedValue = epms_project.Project_Stage.ToString();
                    Project_Status.SelectedValue = epms_project.Project_Status.ToString();
                    Project_PresalesStage.SelectedValue = epms_project.Project_PresalesStage.ToString();
                    Project_Possibility.SelectedValue = epms_project.Project_Possibility.ToString();
                


                }
            }
        }

        protected void CustomerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            CustomerDA cda = new CustomerDA();
            EPMS_Customer epms_customer = cda.GetCustomerCode(Customer_Name.SelectedValue).FirstOrDefault() ?? new EPMS_Customer();
           
            EPMS_Project epms_project=new EPMS_Project{ Customer_Code=epms_customer.Customer_Code};
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {

            ProjectDA pda = new ProjectDA();
            // The project is always built fresh from the form. In modify mode only Project_ID
            // comes from the query, and fields not on the form keep their defaults.
            EPMS_Project epms_project = new EPMS_Project();

            #region 日期
            // Blank date and amount boxes are skipped so their properties keep their defaults.
            // Filled boxes are parsed with the current culture.
            if (this.Project_Date.Text !="") { epms_project.Project_Date = Convert.ToDateTime(this.Project_Date.Text); }
            if (this.Project_StartDate.Text != "") { epms_project.Project_StartDate = Convert.ToDateTime(this.Project_StartDate.Text); }
            if (this.Project_EndDate.Text != "") { epms_project.Project_EndDate = Convert.ToDateTime(this.Project_EndDate.Text); }
            if (this.Project_EstimatedSignAmount.Text != "") { epms_project.Project_EstimatedSignAmount = Convert.ToDecimal(this.Project_EstimatedSignAmount.Text); }
            if (this.Project_EstimatedSignDate.Text != "") { epms_project.Project_EstimatedSignDate = Convert.ToDateTime(this.Project_EstimatedSignDate.Text); }
            #endregion

            //下拉菜单
            epms_project.Project_Status = Convert.ToInt32(Project_Status.SelectedValue);
            epms_project.Project_Stage = Convert.ToInt32(Project_Stage.SelectedValue);
            epms_project.Project_PresalesStage = Convert.ToInt32(Project_PresalesStage.SelectedValue);
            epms_project.Project_Possibility = Convert.ToInt32(Project_Possibility.SelectedValue);//机会级别
   
            epms_project.Exhibition_Name = this.Exhibition_Name.Text;
            epms_project.Exhibition_Position = this.Exhibition_Position.Text;
            epms_project.Exhibition_Address = this.Exhibition_Address.Text;
            epms_project.Project_SalesLoginName = this.Project_SalesLoginName.Text;
            epms_project.Project_Note = this.Project_Note.Text;
            epms_project.Project_StageNote = this.Project_StageNote.Text;
            epms_project.Project_Name = this.Project_Name.Text;
            epms_project.Project_Manager = this.Project_Manager.Text;

            // Both timestamps are set to the current time on add and on update alike.
            epms_project.Created_Date = DateTime.Now;
            epms_project.Modified_Date = DateTime.Now;

            // One object is reused for every listed customer, with only Customer_Code changed
            // before each AddProject. The same trailing-comma rule drops the last element of the
            // split.
            if (Request.QueryString["count"] != null)
            {
                string[] customerCodes = Request.QueryString["count"].Split(new char[] { ',' });
                for (int i = 0; i < customerCodes.ToList<string>().Count() - 1; i++)
                {
                    epms_project.Customer_Code = customerCodes.ToList<string>()[i];
                    //客户代码
                    int rtn = pda.AddProject(epms_project);
                    if (rtn > 0)
                        ExtAspNet.Alert.ShowInTop("添加成功!", "提示", ExtAspNet.MessageBoxIcon.Information, ExtAspNet.ActiveWindow.GetHideRefreshReference());

                }
            }
            else
            {
            CustomerDA cda = new CustomerDA();
            // If the selected code matches no customer, for example the blank "" item, the
            // fallback leaves Customer_Code null.
            EPMS_Customer epms_customer = cda.GetCustomerCode(Customer_Name.SelectedValue).FirstOrDefault() ?? new EPMS_Customer();
            //客户代码
            epms_project.Customer_Code = epms_customer.Customer_Code;
            // Any action other than "modify", including no action at all, adds a new project.
            if (Request.QueryString["action"] != "modify")
            {
                int rtn = pda.AddProject(epms_project);
                if (rtn > 0)
                    ExtAspNet.Alert.ShowInTop("添加成功!", "提示", ExtAspNet.MessageBoxIcon.Information, ExtAspNet.ActiveWindow.GetHideRefreshReference());

            }

            else
            {
                // The key for the update comes from "pid", and a missing "pid" converts to 0.
                epms_project.Project_ID = Convert.ToInt32(Request.QueryString["pid"]);
                int rtn = pda.UpdateProject(epms_project);
                if (rtn > 0)
                    ExtAspNet.Alert.ShowInTop("修改成功!", "提示", ExtAspNet.MessageBoxIcon.Information, ExtAspNet.ActiveWindow.GetHideRefreshReference());
            }

        }
                 }

  

        protected void key1_Click(object sender, EventArgs e)
        {
            // Saves the client IDs of the manager box and its label so the picker can write its
            // choice back into them. The current text is passed as "count".
            ExtAspNet.PageContext.RegisterStartupScript(Window1.GetSaveStateReference(new string[] { Project_Manager.ClientID, Manager.ClientID }) + Window1.GetShowReference("../Customer/XUserSelect.aspx?count=" + Project_Manager.Text));
        }

        protected void Project_Manager_Trigger1Click(object sender, EventArgs e)
        {
            // Clears the chosen manager and hides the clear trigger.
            this.Project_Manager.Text = "";
            Project_Manager.ShowTrigger1 = false;
        }

        protected void key2_Click(object sender, EventArgs e)
        {
            // Same picker flow as key1, writing back into the sales login box and Label1.
            ExtAspNet.PageContext.RegisterStartupScript(Window1.GetSaveStateReference(new string[] { Project_SalesLoginName.ClientID, Label1.ClientID }) + Window1.GetShowReference("../Customer/XUserSelect.aspx?count=" + Project_SalesLoginName.Text));
        }

        protected void Project_SalesLoginName_Trigger1Click(object sender, EventArgs e)
        {
            // Clears the sales login name and hides its clear trigger.
            this.Project_SalesLoginName.Text = "";
            Project_SalesLoginName.ShowTrigger1 = false;
        }

        protected void key3_Click(object sender, EventArgs e)
        {
           ExhibitionDA eda=new ExhibitionDA ();
            // With a name entered, the exhibition is looked up (it must exist) and its Ex_ID goes
            // to the hall picker. Otherwise the empty text is passed. Either way the picker fills
            // the exhibition name, hall name and address boxes.
            if (Exhibition_Name.Text != "")
            {
            EPMS_Exhibition epms_exhibition = eda.GetExhibitionByName(Exhibition_Name.Text).ToList()[0];

            ExtAspNet.PageContext.RegisterStartupScript(Window1.GetSaveStateReference(new string[] { Exhibition_Name.ClientID, ExHall_Name.ClientID,Exhibition_Address.ClientID }) + Window1.GetShowReference("../Exhibition/ExHallSelect.aspx?count=" + epms_exhibition.Ex_ID));
            }
            else
            {
                ExtAspNet.PageContext.RegisterStartupScript(Window1.GetSaveStateReference(new string[] { Exhibition_Name.ClientID, ExHall_Name.ClientID, Exhibition_Address.ClientID }) + Window1.GetShowReference("../Exhibition/ExHallSelect.aspx?count=" + Exhibition_Name.Text));
            }
        }

        protected void Exhibition_Name_Trigger1Click(object sender, EventArgs e)
        {
            // Clears the exhibition name and hides its clear trigger. The hall name and address
            // boxes are left unchanged.
            this.Exhibition_Name.Text = "";
            Exhibition_Name.ShowTrigger1 = false;
        }
    }
}
