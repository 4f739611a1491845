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
    public class ToDoEdit : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form2;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Form Form3;
        protected ExtAspNet.FormRow FormRow1;
        protected ExtAspNet.TextBox txtToDoName;
        protected ExtAspNet.FormRow FormRow2;
        protected ExtAspNet.DropDownList dpdChsName;
        protected ExtAspNet.FormRow FormRow10;
        protected ExtAspNet.DatePicker DPStartDate;
        protected ExtAspNet.DropDownList dpdStartTime;
        protected ExtAspNet.FormRow FormRow3;
        protected ExtAspNet.DatePicker DPToDoDate;
        protected ExtAspNet.DropDownList dpdToDoTime;
        protected ExtAspNet.FormRow FormRow9;
        protected ExtAspNet.RadioButtonList rtbUrgent;
        protected ExtAspNet.FormRow FormRow4;
        protected ExtAspNet.RadioButtonList rtbStatus;
        protected ExtAspNet.FormRow FormRow5;
        protected ExtAspNet.TextBox txtToDoLoginName;
        protected ExtAspNet.FormRow FormRow6;
        protected ExtAspNet.DropDownList dpdType;
        protected ExtAspNet.Label xxx;
        protected ExtAspNet.DropDownList DDL1;
        protected ExtAspNet.HiddenField HiddenField1;
        protected ExtAspNet.TextArea DPDstage;
        protected ExtAspNet.FormRow FormRow7;
        protected ExtAspNet.TextArea txtNote;
        protected ExtAspNet.FormRow FormRow8;
        protected ExtAspNet.Button btnSave;
        protected ExtAspNet.Window Window1;

        /// <summary>
        /// Data-access helpers created with each page instance: ud supplies assignee names for
        /// dpdChsName, and DDL supplies the stage list for BindDDL1.
        /// </summary>
        UserDA ud = new UserDA();
        ProjectDA pd = new ProjectDA();
        DropdownListDA DDL = new DropdownListDA();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The stage list must be bound before the modify branch below can select a stored
                // stage in it.
                BindDDL1();
                dpdChsName.DataSource = ud.GetUserChsName().ToList();
                dpdChsName.DataBind();
                // The creator box always shows the signed-in user name; a missing session entry
                // throws here.
                txtToDoLoginName.Text = Session["UserName"].ToString();
                // New to-dos default to the second status and urgency options. The modify branch
                // changes these only when the stored code is 0, 1 or 2.
                rtbStatus.Items[1].Selected = true;
                rtbUrgent.Items[1].Selected = true;
                // The stage text area stays hidden until a record is loaded for editing or a stage
                // is picked in Changed.
                DPDstage.Hidden = true;
                ProjectAfterSalesDA afterSalesDA;
                // The query key is spelled "staus" and compared with "jump". Any other value,
                // including none, takes the edit path, and without action=modify plus an id the
                // form stays blank for a new entry.
                if (Request.QueryString["staus"] != "jump")
                {
                    //修改操作
                    if ((Request.QueryString["action"] == "modify"))
                    {

                        if (Request.QueryString["id"] != null)
                        {

                            DPDstage.Hidden = false;
                            afterSalesDA = new ProjectAfterSalesDA();
                            // The id is known to be present here, but an id with no matching
                            // record makes the index throw.
                            EPMS_ToDo ett = afterSalesDA.GetToDoId(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];
                            if (ett.ToDo_Name != null)
                            {
                                txtToDoName.Text = ett.ToDo_Name;
                            }
                            else
                            {
                                txtToDoName.Text = " ";
                            }
                            // The assignee is chosen by matching the stored name against the
                            // values of the user list bound above.
                            if (ett.User_ChsName != null)
                            {
                                dpdChsName.SelectedValue = ett.User_ChsName;
                            }
                            else
                            {
                                // A null assignee selects by a fixed placeholder text instead of a
                                // user name.
                                dpdChsName.SelectedValue = "暂无";
                            }
                            // Only the date part goes into the picker, because the time slot is
                            // kept in a separate dropdown.
                            DPStartDate.SelectedDate = ett.ToDo_StartDate.Date;
                            // Start slots 0 to 47 select the item whose value is the number as
                            // text; other values keep the default.
                            for (int i = 0; i < 48; i++)
                            {
                                if (ett.ToDo_StartTime == i)
                                {
                                    dpdStartTime.SelectedValue = i.ToString();
                                }
                            }
                            DPToDoDate.SelectedDate = ett.ToDo_Date.Date;

                            // Each slot number n maps to the clock time n × 30 minutes, written as
                            // two-digit hour and minute with a full-width colon. For example, 3
                            // gives 90 minutes, "01：30", and 47 gives 1410 minutes, "23：30". A
                            // number outside 0 to 47 leaves the dropdown unchanged.
                            if (ett.ToDo_Time == 0)
                            {
                                dpdToDoTime.SelectedValue = "00：00";
                            }
                            if (ett.ToDo_Time == 1)
                            {
                                dpdToDoTime.SelectedValue = "00：30";
                            }
                            if (ett.ToDo_Time == 2)
                            {
                                dpdToDoTime.SelectedValue = "01：00";
                            }
                            if (ett.ToDo_Time == 3)
                            {
                                dpdToDoTime.SelectedValue = "01：30";

                            }
                            if (ett.ToDo_Time == 4)
                            {
                                dpdToDoTime.SelectedValue = "02：00";

                            }
                            if (ett.ToDo_Time == 5)
                            {
                                dpdToDoTime.SelectedValue = "02：30";
                            }
                            if (ett.ToDo_Time == 6)
                            {
                                dpdToDoTime.SelectedValue = "03：00";
                            }
                            if (ett.ToDo_Time == 7)
                            {
                                dpdToDoTime.SelectedValue = "03：30";
                            }
                            if (ett.ToDo_Time == 8)
                            {
                                dpdToDoTime.SelectedValue = "04：00";
                            }
                            if (ett.ToDo_Time == 9)
                            {
                                dpdToDoTime.SelectedValue = "04：30";
                            }
                            if (ett.ToDo_Time == 10)
                            {
                                dpdToDoTime.SelectedValue = "05：00";
                            }
                            if (ett.ToDo_Time == 11)
                            {
                                // 11 × 30 = 330 minutes, which is 5 hours 30 minutes, so this slot
                                // shows "05：30".
                                dpdToDoTime.SelectedValue = "05：30";
                            }
                            if (ett.ToDo_Time == 12)
                            {
                                dpdToDoTime.SelectedValue = "06：00";
                            }
                            if (ett.ToDo_Time == 13)
                            {
                                dpdToDoTime.SelectedValue = "06：30";
                            }
                            if (ett.ToDo_Time == 14)
                            {
                                dpdToDoTime.SelectedValue = "07：00";
                            }
                            if (ett.ToDo_Time == 15)
                            {
                                dpdToDoTime.SelectedValue = "07：30";
                            }
                            if (ett.ToDo_Time == 16)
                            {
                                dpdToDoTime.SelectedValue = "08：00";
                            }
                            if (ett.ToDo_Time == 17)
                            {
                                dpdToDoTime.SelectedValue = "08：30";
                            }
                            if (ett.ToDo_Time == 18)
                            {
                                dpdToDoTime.SelectedValue = "09：00";
                            }
                            if (ett.ToDo_Time == 19)
                            {
                                dpdToDoTime.SelectedValue = "09：30";
                            }
                            if (ett.ToDo_Time == 20)
                            {
                                dpdToDoTime.SelectedValue = "10：00";
                            }
                            if (ett.ToDo_Time == 21)
                            {
                                dpdToDoTime.SelectedValue = "10：30";
                            }
                            if (ett.ToDo_Time == 22)
                            {
                                dpdToDoTime.SelectedValue = "11：00";
                            }
                            if (ett.ToDo_Time == 23)
                            {
                                dpdToDoTime.SelectedValue = "11：30";
                            }
                            if (ett.ToDo_Time == 24)
                            {
                                // Twenty-four half-hour slots reach noon, so slot 24 gives
                                // "12：00".
                                dpdToDoTime.SelectedValue = "12：00";
                            }
                            if (ett.ToDo_Time == 25)
                            {
                                dpdToDoTime.SelectedValue = "12：30";
                            }
                            if (ett.ToDo_Time == 26)
                            {
                                dpdToDoTime.SelectedValue = "13：00";
                            }
                            if (ett.ToDo_Time == 27)
                            {
                                dpdToDoTime.SelectedValue = "13：30";
                            }
                            if (ett.ToDo_Time == 28)
                            {
                                dpdToDoTime.SelectedValue = "14：00";
                            }
                            if (ett.ToDo_Time == 29)
                            {
                                dpdToDoTime.SelectedValue = "14：30";
                            }
                            if (ett.ToDo_Time == 30)
                            {
                                dpdToDoTime.SelectedValue = "15：00";
                            }
                            if (ett.ToDo_Time == 31)
                            {
                                dpdToDoTime.SelectedValue = "15：30";
                            }
                            if (ett.ToDo_Time == 32)
                            {
                                dpdToDoTime.SelectedValue = "16：00";
                            }
                            if (ett.ToDo_Time == 33)
                            {
                                dpdToDoTime.SelectedValue = "16：30";
                            }
                            if (ett.ToDo_Time == 34)
                            {
                                dpdToDoTime.SelectedValue = "17：00";
                            }
                            if (ett.ToDo_Time == 35)
                            {
                                dpdToDoTime.SelectedValue = "17：30";
                            }
                            if (ett.ToDo_Time == 36)
                            {
                                dpdToDoTime.SelectedValue = "18：00";
                            }
                            if (ett.ToDo_Time == 37)
                            {
                                dpdToDoTime.SelectedValue = "18：30";
                            }
                            if (ett.ToDo_Time == 38)
                            {
                                dpdToDoTime.SelectedValue = "19：00";
                            }
                            if (ett.ToDo_Time == 39)
                            {
                                dpdToDoTime.SelectedValue = "19：30";
                            }
                            if (ett.ToDo_Time == 40)
                            {
                                dpdToDoTime.SelectedValue = "20：00";
                            }
                            if (ett.ToDo_Time == 41)
                            {
                                dpdToDoTime.SelectedValue = "20：30";
                            }
                            if (ett.ToDo_Time == 42)
                            {
                                dpdToDoTime.SelectedValue = "21：00";
                            }
                            if (ett.ToDo_Time == 43)
                            {
                                dpdToDoTime.SelectedValue = "21：30";
                            }
                            if (ett.ToDo_Time == 44)
                            {
                                dpdToDoTime.SelectedValue = "22：00";
                            }
                            if (ett.ToDo_Time == 45)
                            {
                                dpdToDoTime.SelectedValue = "22：30";
                            }
                            if (ett.ToDo_Time == 46)
                            {
                                dpdToDoTime.SelectedValue = "23：00";
                            }
                            // Slot 47 is the last mapped value, so the mapping ends at "23：30".
                            if (ett.ToDo_Time == 47)
                            {
                                dpdToDoTime.SelectedValue = "23：30";
                            }



                            // Urgency codes select radio items by position, so code 0 selects the
                            // first item; any other code keeps the default second item set
                            // earlier.
                            if (ett.ToDo_Urgent == 0)
                            {
                                rtbUrgent.Items[0].Selected = true;
                            }
                            if (ett.ToDo_Urgent == 1)
                            {
                                rtbUrgent.Items[1].Selected = true;
                            }
                            if (ett.ToDo_Urgent == 2)
                            {
                                rtbUrgent.Items[2].Selected = true;
                            }

                            // Status codes 0 to 2 select by position in the same way; any other
                            // code keeps the default second item.
                            if (ett.ToDo_Status == 0)
                            {
                                rtbStatus.Items[0].Selected = true;
                            }
                            if (ett.ToDo_Status == 1)
                            {
                                rtbStatus.Items[1].Selected = true;
                            }
                            if (ett.ToDo_Status == 2)
                            {
                                rtbStatus.Items[2].Selected = true;
                            }
                            // Type codes select an item by its fixed text value.
                            if (ett.ToDo_Type == 0)
                            {
                                dpdType.SelectedValue = "实现需求";
                            }
                            if (ett.ToDo_Type == 1)
                            {
                                dpdType.SelectedValue = "报价跟进";
                            }
                            if (ett.ToDo_Type == 2)
                            {
                                dpdType.SelectedValue = "投诉处理";
                            }
                            if (ett.ToDo_Note != null)
                            {
                                txtNote.Text = ett.ToDo_Note;
                            }
                            else
                            {
                                txtNote.Text = "";
                            }
                            // BindDDL1 has already filled the stage dropdown, so the stored stage
                            // id can be matched against its values.
                            DDL1.SelectedValue = ett.ToDo_ProjectStage.ToString();
                            // The stage text is shown exactly as stored, and the area is visible
                            // because it was unhidden at the start of this branch.
                            DPDstage.Text = ett.ToDo_StageText;
                        }
                    }
                }
                else
                {
                    // Reached only when staus is "jump". The form is seeded as a new entry, and
                    // the tittle parameter must be present because ToString runs on it without a
                    // check.
                    afterSalesDA = new ProjectAfterSalesDA();
                    //从项目详情跳转过来时初始化一条信息
                    txtToDoName.Text = Request.QueryString["tittle"].ToString();
                    // The jump path preselects the type item whose value is "0".
                    dpdType.SelectedValue = "0";
                }


            }
        }

        /// <summary>
        /// Builds a new entity from the control values on each click rather than loading the stored
        /// record, so fields that are not on the form keep whatever the EPMS_ToDo constructor gives
        /// them.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            ProjectAfterSalesDA afterSalesDA = new ProjectAfterSalesDA();
            EPMS_ToDo ett = new EPMS_ToDo();
            // A missing Pid converts to 0.
            ett.Project_Id = Convert.ToInt32(Request.QueryString["Pid"]);
            ett.ToDo_Name = txtToDoName.Text.ToString();
            ett.User_ChsName = dpdChsName.SelectedText.ToString();
            // If the picker returns no date, Convert.ToDateTime on a null value yields
            // DateTime.MinValue instead of throwing.
            ett.ToDo_StartDate = Convert.ToDateTime(DPStartDate.SelectedDate);
            // Slot values are parsed as integers, so the start-time items must carry numeric
            // values.
            ett.ToDo_StartTime = Convert.ToInt32(dpdStartTime.SelectedValue);

            ett.ToDo_Date = Convert.ToDateTime(DPToDoDate.SelectedDate);
            ett.ToDo_Time = Convert.ToInt32(dpdToDoTime.SelectedValue);

            // If the placeholder is still selected, stage -1 is stored.
            ett.ToDo_ProjectStage = Convert.ToInt32(DDL1.SelectedValue);
            // The fallback text is used only when the area's Text is null.
            if (DPDstage.Text != null)
                ett.ToDo_StageText = DPDstage.Text;
            else
                ett.ToDo_StageText = "暂无";
            // With no radio choice, status and urgency stay at the entity's defaults.
            if (rtbStatus.SelectedValue != null)
            {
                ett.ToDo_Status = Convert.ToInt32(rtbStatus.SelectedValue);
            }
            if (rtbUrgent.SelectedValue != null)
            {
                ett.ToDo_Urgent = Convert.ToInt32(rtbUrgent.SelectedValue);
            }
            // Audit fields are filled here for both paths and set again in each branch below.
            ett.Created_Date = DateTime.Now;
            ett.Modified_Date = DateTime.Now;
            ett.Created_By = Session["UserName"].ToString();
            ett.Modified_By = Session["UserName"].ToString();
            ett.ToDo_Type = Convert.ToInt32(dpdType.SelectedValue);
            ett.ToDo_Note = txtNote.Text;

            // Project_Id was just filled from the same Pid value, so which branch runs depends on
            // action being "modify".
            if ((Request.QueryString["action"] == "modify") && (ett.Project_Id == Convert.ToInt32(Request.QueryString["Pid"])))
            {
                // The id query value picks the row that UpdateToDo changes.
                ett.ToDo_Id = Convert.ToInt32(Request.QueryString["id"]);
                ett.Project_Id = Convert.ToInt32(Request.QueryString["Pid"]);
                ett.Modified_By = Session["UserName"].ToString();
                ett.Modified_Date = DateTime.Now;
                ett.ToDo_Clicks = ett.ToDo_Clicks;
                // Success is judged by the number of affected rows. With zero rows no message
                // appears and the window stays open.
                int rows = afterSalesDA.UpdateToDo(ett);
                if (rows > 0)
                {
                    // The hide-refresh script is passed as the message box's callback, so the
                    // window closes and its parent reloads after the user dismisses the message.
                    Alert.ShowInTop("修改成功!", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());
                }
            }
            else
            {
                ett.Project_Id = Convert.ToInt32(Request.QueryString["pid"]);
                ett.Created_By = Session["UserName"].ToString();
                ett.Created_Date = DateTime.Now;
                ett.Modified_By = Session["UserName"].ToString();
                ett.Modified_Date = DateTime.Now;
                ett.ToDo_Clicks = 0;

                // As with the update, a zero row count shows nothing and leaves the window open.
                int rows = afterSalesDA.AddTodo(ett);
                if (rows > 0)
                {
                    Alert.ShowInTop("添加成功!", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());
                }
            }

        }
        /// <summary>
        /// Runs when the stage dropdown changes, and does nothing while the "-1" placeholder is
        /// selected.
        /// </summary>
        protected void Changed(object sender, System.EventArgs e)
        {
            if (DDL1.SelectedValue != "-1")
            {
                // One startup script first saves DPDstage's client state through Window1 and then
                // opens the stage page, passing the chosen stage value as count.
                PageContext.RegisterStartupScript(
                    Window1.GetSaveStateReference(new string[]
                    {
                        DPDstage.ClientID
                    }) + Window1.GetShowReference("../Project/ToDoEditDropdownList.aspx?count=" + DDL1.SelectedValue)
                    );
                // DPDstage is shown so the stage text is visible once the window closes.
                DPDstage.Hidden = false;
            }
        }

        /// <summary>
        /// Binds the stage list and then inserts the placeholder at index 0; the insertion comes
        /// after DataBind because binding replaces all items.
        /// </summary>
        private void BindDDL1()
        {
            DDL1.DataSource = DDL.GetDropdownList("Activity");
            DDL1.DataBind();
            DDL1.Items.Insert(0, new ExtAspNet.ListItem("--请选择项目阶段--", "-1"));
        }

    }
}
