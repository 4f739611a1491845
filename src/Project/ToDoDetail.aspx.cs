/*
 * Shows a single to-do record read-only. It loads the record named by the id query parameter and
 * counts the view when the signed-in user is the assignee. Stored codes for time slots, urgency,
 * status and type become dropdown selections or fixed label text. The project-stage dropdown is
 * rebound from the "Activity" list with a "-1" placeholder before the stored stage is selected,
 * and DPDstage shows the stage text or a fallback.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
using System.Linq;
using ExtAspNet;

namespace PelriBex.Project
{
    public class ToDoDetail : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form2;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Form Form3;
        protected ExtAspNet.FormRow FormRow1;
        protected ExtAspNet.TextBox txtToDoName;
        protected ExtAspNet.FormRow FormRow2;
        protected ExtAspNet.TextBox dpdChsName;
        protected ExtAspNet.FormRow FormRow10;
        protected ExtAspNet.TextBox DPStartDate;
        protected ExtAspNet.DropDownList dpdStartTime;
        protected ExtAspNet.FormRow FormRow3;
        protected ExtAspNet.TextBox DPToDoDate;
        protected ExtAspNet.DropDownList dpdToDoTime;
        protected ExtAspNet.FormRow FormRow4;
        protected ExtAspNet.Label rtbStatus;
        protected ExtAspNet.Label rtbUrgent;
        protected ExtAspNet.FormRow FormRow5;
        protected ExtAspNet.TextBox txtToDoLoginName;
        protected ExtAspNet.FormRow FormRow6;
        protected ExtAspNet.TextBox dpCreatedDate;
        protected ExtAspNet.TextBox dpdType;
        protected ExtAspNet.DropDownList DDL1;
        protected ExtAspNet.TextArea DPDstage;
        protected ExtAspNet.FormRow FormRow7;
        protected ExtAspNet.TextArea txtNote;
        protected ExtAspNet.FormRow FormRow8;
        protected ExtAspNet.Button btnSave;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading only on the first request means a postback neither reloads the record nor
            // counts another view.
            if (!IsPostBack)
            {
                btnSave.OnClientClick = ActiveWindow.GetHideRefreshReference();
                ProjectAfterSalesDA afterSalesDA = new ProjectAfterSalesDA();
                // A missing id is converted to 0 before the lookup, and ToList()[0] throws when no
                // to-do matches.
                EPMS_ToDo ett = afterSalesDA.GetToDoId(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];
                //更新详情点击数量
                if (Session["UserName"].ToString() == ett.User_ChsName)
                {
                    // The count grows by one only when Session["UserName"] equals the assignee
                    // name, so views by other users are not counted; a missing session entry
                    // throws on ToString. UpdateToDoClicks then writes the incremented record
                    // back.
                    ett.ToDo_Clicks = ett.ToDo_Clicks + 1;
                    afterSalesDA.UpdateToDoClicks(ett);
                }
                if (ett.ToDo_Name != null)
                {
                    txtToDoName.Text = ett.ToDo_Name;
                }
                else
                {
                    // A null name shows a single space rather than an empty box.
                    txtToDoName.Text = " ";
                }
                if (ett.User_ChsName != null)
                {
                    dpdChsName.Text = ett.User_ChsName;
                }
                else
                {
                    // A record with no assignee shows a fixed placeholder text.
                    dpdChsName.Text = "暂无";
                }
                // The date is written as four-digit year, two-digit month and two-digit day with
                // literal characters between them, so any time of day stored with it is not shown.
                DPStartDate.Text = ett.ToDo_StartDate.ToString("yyyy年MM月dd日");
                // Only stored slot numbers 0 to 47 select an item, whose value is that number as
                // text; any other value leaves the default item.
                for (int i = 0; i < 48; i++)
                {
                    if (ett.ToDo_StartTime == i)
                    {
                        dpdStartTime.SelectedValue = i.ToString();
                    }
                }
                DPToDoDate.Text = ett.ToDo_Date.ToString("yyyy年MM月dd日");
                for (int i = 0; i < 48; i++)
                {
                    if (ett.ToDo_Time == i)
                    {
                        dpdToDoTime.SelectedValue = i.ToString();
                    }
                }
                // Each urgency code maps to one fixed label. A code outside 0 to 2 leaves the
                // label with the text the markup gave it, and status codes 0 to 3 below work the
                // same way.
                if (ett.ToDo_Urgent == 0)
                    rtbUrgent.Text = "非常紧急";
                if (ett.ToDo_Urgent == 1)
                    rtbUrgent.Text = "紧急";
                if (ett.ToDo_Urgent == 2)
                    rtbUrgent.Text = "一般";
                if (ett.ToDo_Status == 0)
                    rtbStatus.Text = "未结束";
                if (ett.ToDo_Status == 1)
                    rtbStatus.Text = "已结束";
                if (ett.ToDo_Status == 2)
                    rtbStatus.Text = "超时";
                if (ett.ToDo_Status == 3)
                    rtbStatus.Text = "取消";

                txtToDoLoginName.Text = ett.Created_By.ToString();
                // Created_Date uses the default ToString, so its format follows the server
                // culture.
                dpCreatedDate.Text = ett.Created_Date.ToString();
                // Type codes 0, 1 and 2 each set one fixed text; any other code leaves the box as
                // declared.
                if (ett.ToDo_Type == 0)
                {
                    dpdType.Text = "实现需求";
                }
                if (ett.ToDo_Type == 1)
                {
                    dpdType.Text = "报价跟进";
                }
                if (ett.ToDo_Type == 2)
                {
                    dpdType.Text = "投诉处理";
                }
                if (ett.ToDo_Note != null)
                {
                    txtNote.Text = ett.ToDo_Note;
                }
                else
                {
                    // A null note shows an empty box.
                    txtNote.Text = "";
                }
                DDL1.DataSource = new DropdownListDA().GetDropdownList("Activity");
                DDL1.DataBind();
                // The placeholder is inserted after DataBind because binding replaces the item
                // list; "-1" marks that no stage is chosen.
                DDL1.Items.Insert(0, new ExtAspNet.ListItem("--请选择项目阶段--", "-1"));
                // The stored stage id is matched as text against the values of the bound items.
                DDL1.SelectedValue = ett.ToDo_ProjectStage.ToString();
                if (ett.ToDo_StageText != null)
                    DPDstage.Text = ett.ToDo_StageText;
                else
                    DPDstage.Text = "暂无";
            }

        }
    }
}
