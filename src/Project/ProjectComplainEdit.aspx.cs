/*
 * Add-or-edit form for a complaint attached to a project. On first load it sets the default
 * handler, level and status, and fills the handler list from UserDA. It also fills the recipient
 * list with the contacts of the project's customer, plus an anonymous entry. When action is
 * "modify" with an "id", it loads the complaint through ProjectAfterSalesDA and maps each stored
 * code onto a list item. Saving builds a fresh EPMS_Complain from the controls, the "pid" query
 * value and the session user, calling UpdateComplain for "modify" and AddComplain otherwise.
 * Success shows an alert in the top window and then hides this window with a refresh.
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
using ElneraComponent;

namespace PelriBex.Project
{
    public partial class ProjectComplainEdit : PageBase
    {
        UserDA ud = new UserDA();
        /// <summary>
        /// Used on first load to find the project's customer.
        /// </summary>
        ProjectDA pd = new ProjectDA();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Defaults and lists are set only on the first request, so a postback keeps the user's
            // choices for btnsave_Click. The handler default is assigned before the handler list
            // is bound.
            if (!IsPostBack)
            {
                //默认设置--以登录人的身份作为
                txtLoginname.SelectedValue = Session["UserName"].ToString();

                //默认判断情况
                Rbtnlevel.Items[1].Selected = true;
                // Both defaults select the second item by index, so each radio list needs at least
                // two items in the markup.
                rbtComplainStatus.Items[1].Selected = true;

                var userDA = new UserDA();
                // In edit mode the stored handler is selected from this bound list afterwards.
                txtLoginname.DataSource = userDA.GetUserChsName().ToList();
                txtLoginname.DataBind();
                // The project is found by "pid". The first Customer_Code of the result, or null
                // when no project matches, is passed to CustomerDA.GetContact to get the recipient
                // candidates.
                dpdCustomerUserCode.DataSource = new CustomerDA().GetContact(pd.GetProjectId(Convert.ToInt32(Request.QueryString["pid"])).Select(p => p.Customer_Code).FirstOrDefault());
                dpdCustomerUserCode.DataBind();
                // The anonymous entry with value "0" is inserted after DataBind so binding does
                // not remove it, and it sits at the top of the list.
                dpdCustomerUserCode.Items.Insert(0, new ExtAspNet.ListItem("匿名", "0"));


                // Edit mode needs both action=modify and an id; otherwise the form stays blank for
                // a new complaint.
                if (Request.QueryString["action"] == "modify")
                {
                    if (Request.QueryString["id"] != null)
                    {

                        var afterSalesDA = new ProjectAfterSalesDA();

                        // Only the first matching complaint is used; an unknown id gives an empty
                        // list, and indexing it throws.
                        EPMS_Complain model = afterSalesDA.GetComplainId(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];

                        //投诉题目
                        txtComplainName.Text = model.Complain_Name;

                        //经办人
                        txtLoginname.SelectedValue = model.User_LoginName;

                        //投诉主题
                        if (model.Complain_Topics == 0) { DropDownList2.SelectedValue = "未选"; }
                        // Topic codes 0 to 6 each select the item whose value is the matching
                        // label text; a code outside that range leaves the list's default.
                        if (model.Complain_Topics == 1) { DropDownList2.SelectedValue = "产品投诉"; }
                        if (model.Complain_Topics == 2) { DropDownList2.SelectedValue = "服务投诉"; }
                        if (model.Complain_Topics == 3) { DropDownList2.SelectedValue = "供应商投诉"; }
                        if (model.Complain_Topics == 4) { DropDownList2.SelectedValue = "物流公司投诉"; }
                        if (model.Complain_Topics == 5) { DropDownList2.SelectedValue = "客户意见"; }
                        if (model.Complain_Topics == 6) { DropDownList2.SelectedValue = "其他"; }

                        //投诉内容
                        txtComplainDetails.Text = model.Complain_Details;

                        //日期
                        txtComplainDate.Text = Convert.ToDateTime(model.Complain_Date).ToString("yyyy-MM-dd");

                        //接收投诉时间
                        if (model.Complain_Time == 0) { dpdComplainTime.SelectedValue = "00：00"; }
                        // The time code is a half-hour slot: code n selects the slot starting n ×
                        // 30 minutes after midnight, e.g. 5 → 150 minutes → "02：30". The item
                        // values must match these strings exactly, including the colon character
                        // used here.
                        if (model.Complain_Time == 1) { dpdComplainTime.SelectedValue = "00：30"; }
                        if (model.Complain_Time == 2) { dpdComplainTime.SelectedValue = "01：00"; }
                        if (model.Complain_Time == 3) { dpdComplainTime.SelectedValue = "01：30"; }
                        if (model.Complain_Time == 4) { dpdComplainTime.SelectedValue = "02：00"; }
                        if (model.Complain_Time == 5) { dpdComplainTime.SelectedValue = "02：30"; }
                        if (model.Complain_Time == 6) { dpdComplainTime.SelectedValue = "03：00"; }
                        if (model.Complain_Time == 7) { dpdComplainTime.SelectedValue = "03：30"; }
                        if (model.Complain_Time == 8) { dpdComplainTime.SelectedValue = "04：00"; }
                        if (model.Complain_Time == 9) { dpdComplainTime.SelectedValue = "04：30"; }
                        if (model.Complain_Time == 10) { dpdComplainTime.SelectedValue = "05：00"; }
                        if (model.Complain_Time == 11) { dpdComplainTime.SelectedValue = "05：30"; }
                        if (model.Complain_Time == 12) { dpdComplainTime.SelectedValue = "06：00"; }
                        if (model.Complain_Time == 13) { dpdComplainTime.SelectedValue = "06：30"; }
                        if (model.Complain_Time == 14) { dpdComplainTime.SelectedValue = "07：00"; }
                        if (model.Complain_Time == 15) { dpdComplainTime.SelectedValue = "07：30"; }
                        if (model.Complain_Time == 16) { dpdComplainTime.SelectedValue = "08：00"; }
                        if (model.Complain_Time == 17) { dpdComplainTime.SelectedValue = "08：30"; }
                        if (model.Complain_Time == 18) { dpdComplainTime.SelectedValue = "09：00"; }
                        if (model.Complain_Time == 19) { dpdComplainTime.SelectedValue = "09：30"; }
                        if (model.Complain_Time == 20) { dpdComplainTime.SelectedValue = "10：00"; }
                        if (model.Complain_Time == 21) { dpdComplainTime.SelectedValue = "10：30"; }
                        if (model.Complain_Time == 22) { dpdComplainTime.SelectedValue = "11：00"; }
                        if (model.Complain_Time == 23) { dpdComplainTime.SelectedValue = "11：30"; }
                        // Code 24 is 24 × 30 = 720 minutes, the noon slot.
                        if (model.Complain_Time == 24) { dpdComplainTime.SelectedValue = "12：00"; }
                        if (model.Complain_Time == 25) { dpdComplainTime.SelectedValue = "12：30"; }
                        if (model.Complain_Time == 26) { dpdComplainTime.SelectedValue = "13：00"; }
                        if (model.Complain_Time == 27) { dpdComplainTime.SelectedValue = "13：30"; }
                        if (model.Complain_Time == 28) { dpdComplainTime.SelectedValue = "14：00"; }
                        if (model.Complain_Time == 29) { dpdComplainTime.SelectedValue = "14：30"; }
                        if (model.Complain_Time == 30) { dpdComplainTime.SelectedValue = "15：00"; }
                        if (model.Complain_Time == 31) { dpdComplainTime.SelectedValue = "15：30"; }
                        if (model.Complain_Time == 32) { dpdComplainTime.SelectedValue = "16：00"; }
                        if (model.Complain_Time == 33) { dpdComplainTime.SelectedValue = "16：30"; }
                        if (model.Complain_Time == 34) { dpdComplainTime.SelectedValue = "17：00"; }
                        if (model.Complain_Time == 35) { dpdComplainTime.SelectedValue = "17：30"; }
                        if (model.Complain_Time == 36) { dpdComplainTime.SelectedValue = "18：00"; }
                        if (model.Complain_Time == 37) { dpdComplainTime.SelectedValue = "18：30"; }
                        if (model.Complain_Time == 38) { dpdComplainTime.SelectedValue = "19：00"; }
                        if (model.Complain_Time == 39) { dpdComplainTime.SelectedValue = "19：30"; }
                        if (model.Complain_Time == 40) { dpdComplainTime.SelectedValue = "20：00"; }
                        if (model.Complain_Time == 41) { dpdComplainTime.SelectedValue = "20：30"; }
                        if (model.Complain_Time == 42) { dpdComplainTime.SelectedValue = "21：00"; }
                        if (model.Complain_Time == 43) { dpdComplainTime.SelectedValue = "21：30"; }
                        if (model.Complain_Time == 44) { dpdComplainTime.SelectedValue = "22：00"; }
                        if (model.Complain_Time == 45) { dpdComplainTime.SelectedValue = "22：30"; }
                        if (model.Complain_Time == 46) { dpdComplainTime.SelectedValue = "23：00"; }
                        // Code 47 is the last slot; codes above 47 or below 0 select nothing here,
                        // and the list keeps its default.
                        if (model.Complain_Time == 47) { dpdComplainTime.SelectedValue = "23：30"; }
                        
                        //投诉客户接收人
                        dpdCustomerUserCode.SelectedValue = model.Complain_CustomerUserCode;
                        
                        //投诉等级
                        if (model.Complain_level == 0) { Rbtnlevel.Items[0].Selected = true; }
                        // Level codes 0 to 2 select the radio item at the same index; other codes
                        // keep the default second item set earlier.
                        if (model.Complain_level == 1) { Rbtnlevel.Items[1].Selected = true; }
                        if (model.Complain_level == 2) { Rbtnlevel.Items[2].Selected = true; }

                        //解决办法
                        txtSolveDetails.Text = model.Complain_SolveDetails;

                        //状态
                        if (model.Complain_Status == 0) { rbtComplainStatus.Items[0].Selected = true; }
                        // Status uses the same index mapping as level, with the same default.
                        if (model.Complain_Status == 1) { rbtComplainStatus.Items[1].Selected = true; }
                        if (model.Complain_Status == 2) { rbtComplainStatus.Items[2].Selected = true; }

                        //解决时间
                        dpdSolvePeriod.SelectedValue = model.Complain_SolvePeriod.ToString();
                        //客户回复
                        txtCustomerReply.Text = model.Complain_CustomerReply;

                        //复查
                        txtDoubleCheck.Text = model.Complain_DoubleCheck;

                        //备注
                        txtNote.Text = model.Complain_Note;
                    }
                }
            }
        }
        /// <summary>
        /// Builds a new complaint entirely from the form with no stored record read, so any field
        /// not in the form stays at its type default.
        /// </summary>
        protected void btnsave_Click(object sender, EventArgs e)
        {
            var afterSalesDA = new ProjectAfterSalesDA();

            EPMS_Complain model = new EPMS_Complain();

            //投诉题目
            model.Complain_Name = txtComplainName.Text.Trim();
            //项目id
            model.Project_Id = Convert.ToInt32(Request.QueryString["pid"]);
            //经办人
            model.User_LoginName = txtLoginname.SelectedValue.ToString();

            //投诉主题
            model.Complain_Topics = Convert.ToInt32(DropDownList2.SelectedValue);
            //投诉内容
            model.Complain_Details = txtComplainDetails.Text.Trim();
            //日期
            model.Complain_Date = Convert.ToDateTime(txtComplainDate.Text);
            //接收投诉时间
            model.Complain_Time = Convert.ToInt32(dpdComplainTime.SelectedValue);
            //投诉客户接收人
            model.Complain_CustomerUserCode = dpdCustomerUserCode.SelectedValue;

            //投诉等级
            model.Complain_level = Convert.ToInt32(Rbtnlevel.SelectedValue);
            //解决办法
            model.Complain_SolveDetails = txtSolveDetails.Text.Trim();
            //状态
            model.Complain_Status = Convert.ToInt32(rbtComplainStatus.SelectedValue);
            //解决时间
            model.Complain_SolvePeriod = Convert.ToInt32(dpdSolvePeriod.SelectedValue);
            //客户回复
            model.Complain_CustomerReply = txtCustomerReply.Text.Trim();
            //复查
            model.Complain_DoubleCheck = txtDoubleCheck.Text.Trim();
            //备注
            model.Complain_Note = txtNote.Text.Trim();


            // Audit fields are filled for both paths before branching; each branch then sets them
            // again.
            model.Created_Date = DateTime.Now;

            model.Modified_Date = DateTime.Now;

            model.Created_By = Session["UserName"].ToString();

            model.Modified_By = Session["UserName"].ToString();

            // The action query value, not the presence of an id, chooses update over add.
            if (Request.QueryString["action"] == "modify")
            {
                // A missing id converts to 0.
                model.Complain_Id = Convert.ToInt32(Request.QueryString["id"]);
                model.Modified_By = Session["UserName"].ToString();
                model.Modified_Date = DateTime.Now;
                // result > 0 is the only success check; zero shows no message and keeps the window
                // open.
                int result = afterSalesDA.UpdateComplain(model);
                if (result > 0)
                {
                    // The alert appears in the top-level window; dismissing it runs the script
                    // that hides this active window with a refresh.
                    ExtAspNet.Alert.ShowInTop("修改成功!", "提示", ExtAspNet.MessageBoxIcon.Information, ExtAspNet.ActiveWindow.GetHideRefreshReference()); }
            }
            else
            {
                //关联项目订单的id
                model.Project_Id = Convert.ToInt32(Request.QueryString["pid"]);

                ///创建者
                model.Created_By = Session["UserName"].ToString();
                //创建时间
                model.Created_Date = DateTime.Now;
                //修改人
                model.Modified_By = Session["UserName"].ToString();
                //修改时间
                model.Modified_Date = DateTime.Now;

                // The add path shows the same message text as the update path on success.
                int result = afterSalesDA.AddComplain(model);
                if (result > 0)
                { ExtAspNet.Alert.ShowInTop("修改成功!", "提示", ExtAspNet.MessageBoxIcon.Information, ExtAspNet.ActiveWindow.GetHideRefreshReference()); }

            }
        }
    }
}
