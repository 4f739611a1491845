/*
 * Fills a complaint form on first load. The complaint comes from the "id" query value, and the
 * contact list comes from the customer of the project given by "pid". Every dropdown and radio
 * list is bound before its selection is set, because SelectedValue can only match items that
 * already exist. The save button's client script hides the active window and refreshes its parent.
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
    public partial class ProjectComplainDetail : PageBase
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                btnsave.OnClientClick = ExtAspNet.ActiveWindow.GetHideRefreshReference();
                ProjectAfterSalesDA pda = new ProjectAfterSalesDA();
                UserDA uda = new UserDA();
                // Takes the first complaint for "id". An empty result throws, and a missing "id"
                // converts to 0.
                EPMS_Complain ec = pda.GetComplainId(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];
                txtLoginname.DataSource = uda.GetUserChsName();
                txtLoginname.DataBind();
                // Looks up the project by "pid", takes the customer code of its first match (null
                // if none), and binds that customer's contacts.
                dpdCustomerUserCode.DataSource = new CustomerDA().GetContact(new ProjectDA().GetProjectId(Convert.ToInt32(Request.QueryString["pid"])).Select(p => p.Customer_Code).FirstOrDefault());
                dpdCustomerUserCode.DataBind();
                // The anonymous entry is inserted after binding with value "0", which matches the
                // stored code meaning anonymous.
                dpdCustomerUserCode.Items.Insert(0, new ExtAspNet.ListItem("匿名", "0"));

                txtComplainName.Text = ec.Complain_Name;
                //问题检讨人姓名

                txtLoginname.SelectedValue = ec.User_LoginName;

                // Selects the topic item whose value equals the stored topic for topics 0 through
                // 6. For example, topic 3 selects "3", while a topic outside that range leaves the
                // default selection.
                for (int i = 0; i <= 6; i++)
                {
                    if (ec.Complain_Topics == i)
                        DropDownList2.SelectedValue = i.ToString();
                }

                txtComplainDetails.Text = ec.Complain_Details;
                txtComplainDate.Text = Convert.ToDateTime(ec.Complain_Date).ToString("yyyy-MM-dd");

                // Same mapping for the time slot, covering values 0 through 47.
                for (int i = 0; i < 48; i++)
                {
                    if (ec.Complain_Time == i)
                        dpdComplainTime.SelectedValue = i.ToString();
                }
                //匿名处理
                if (ec.Complain_CustomerUserCode != "0")
                {
                    // A non-"0" code is parsed as an integer and looked up. The first contact's
                    // name, not its code, becomes the selected value.
                    dpdCustomerUserCode.SelectedValue = uda.GetContact_NameByCustomer_Code(Convert.ToInt32(ec.Complain_CustomerUserCode)).ToList()[0].Contact_Name;
                }
                else
                {
                    dpdCustomerUserCode.SelectedValue = "张三";
                }
                // Levels 0, 1 and 2 select the radio item at that index. Any other level selects
                // none.
                if (ec.Complain_level == 0)
                {
                    Rbtnlevel.Items[0].Selected = true;
                }
                if (ec.Complain_level == 1)
                {
                    Rbtnlevel.Items[1].Selected = true;
                }
                if (ec.Complain_level == 2)
                {
                    Rbtnlevel.Items[2].Selected = true;
                }

               

                txtSolveDetails.Text = ec.Complain_SolveDetails;

                // Status maps to radio items by index in the same way, for values 0 to 2 only.
                if (ec.Complain_Status == 0)
                {
                    rbtComplainStatus.Items[0].Selected = true;
                }
                if (ec.Complain_Status == 1)
                {
                    rbtComplainStatus.Items[1].Selected = true;
                }
                if (ec.Complain_Status == 2)
                {
                    rbtComplainStatus.Items[2].Selected = true;
                }
                // The stored period is used directly as the dropdown value, so it must equal one
                // of the item values to be shown.
                dpdSolvePeriod.SelectedValue = ec.Complain_SolvePeriod.ToString();
                txtCustomerReply.Text = ec.Complain_CustomerReply;
                txtDoubleCheck.Text = ec.Complain_DoubleCheck;
                txtNote.Text = ec.Complain_Note;
            }
        }

        protected void btnsave_Click(object sender, EventArgs e)
        {

        }
    }
}
