/*
 * Edits a project's summary record. On first load with action=modify and a Pid, the form is filled
 * from the project's first summary, or from the summary named by id. Otherwise the form starts
 * empty. Button1_Click builds a new EPMS_Summary from the controls and either updates the row
 * chosen the same way or, without action=modify, adds a row for Pid. On success it shows a message
 * in the top window that hides and refreshes the active window.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ExtAspNet;
using ElneraComponent.Model;
using ElneraComponent.DataAccess;

namespace PelriBex.Project
{
    public partial class ProjectSummaryEdit : PageBase
    {


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                
                // Controls are filled only on the first request; on postbacks they keep the user's
                // edits.
                if (Request.QueryString["action"] == "modify")
                {
                
                    if (Request.QueryString["Pid"] != null)
                    {
                        ProjectAfterSalesDA afterSalesDA = new ProjectAfterSalesDA();

                        // Loads the project's first summary, or the one given by id; no row throws.
                        EPMS_Summary summary = afterSalesDA.GetSummaryFK(Convert.ToInt32(Request.QueryString["pid"])).ToList()[0];
                        // The id parameter overrides the project's first summary. GetSummaryFK
                        // still runs first, so a project with no summaries throws from ToList()[0]
                        // even when id is given. Query-string keys are matched without regard to
                        // case, so Pid and pid read the same value.
                        if (Request.QueryString["id"] != null) summary = afterSalesDA.GetSummaryID(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];
                        txtSumaryName.Text = summary.Summary_Name.ToString();
                        // Each rating loop selects the option whose value equals the stored score;
                        // a credit of 3 selects "3". A score outside 0 to 5 leaves the dropdown on
                        // its default item.
                        for (int i = 0; i < 6; i++)
                        {
                            if (summary.Summary_CustomerCredit == i)
                                ddlCustomerCredit.SelectedValue =i.ToString();
                        }
                        for (int i = 0; i < 6; i++)
                        {
                            if (summary.Summary_CustomerCorp == i)
                                ddlCustomerCorp.SelectedValue =i.ToString();
                        } 
                        txtCustomerDetails.Text=summary.Summary_CustomerDetails.ToString();
                        for (int i = 0; i < 6; i++)
                        {
                            if (summary.Summary_Design == i)
                                ddlDesign.SelectedValue =i.ToString();
                        }
                        for (int i = 0; i < 6; i++)
                        {
                            if (summary.Summary_Work == i)
                                ddlWork.SelectedValue =i.ToString();
                        }
                        taService.Text=summary.Summary_Service.ToString();
                        for (int i = 0; i < 6; i++)
                        {
                            if (summary.Summary_Product == i)
                                ddlProduct.SelectedValue =i.ToString();
                        }
                        for (int i = 0; i < 6; i++)
                        {
                            if (summary.Summary_Logistic == i)
                                ddlLogistic.SelectedValue =i.ToString();
                        }
                        taOutsourcing.Text=summary.Summary_Outsourcing.ToString();
                        taSummary.Text=summary.Summary_Note.ToString(); 

                    }
                    
                }
            }
        }


        protected void Button1_Click(object sender, EventArgs e)
        {
            ProjectAfterSalesDA afterSalesDA = new ProjectAfterSalesDA();

            EPMS_Summary summary = new EPMS_Summary();

            // Convert.ToInt32 turns a missing Pid into 0 and throws on non-numeric text.
            summary.Project_Id = Convert.ToInt32(Request.QueryString["Pid"]);          //项目ID
            summary.Summary_Name = txtSumaryName.Text;                                 //总结姓名
            summary.Summary_CustomerDetails = txtCustomerDetails.Text;                 //客户信袋详情
            summary.Summary_Service = taService.Text;                                    //服务
            summary.Summary_Outsourcing = taOutsourcing.Text;                            //外协
            summary.Summary_Note = taSummary.Text;                                     //备注

            // A rating is copied only when its dropdown reports a value; otherwise the new
            // object's default for that field is saved.
            if (ddlCustomerCredit.SelectedValue != null)
            {
                summary.Summary_CustomerCredit = Convert.ToInt32(ddlCustomerCredit.SelectedValue);     //客户信用度
            }
            if (ddlCustomerCorp.SelectedValue != null)
            {
                summary.Summary_CustomerCorp = Convert.ToInt32(ddlCustomerCorp.SelectedValue);       //客户合作度
            }
            if (ddlDesign.SelectedValue != null)
            {
                summary.Summary_Design = Convert.ToInt32(ddlDesign.SelectedValue);             //设计
            }
            if (ddlWork.SelectedValue != null)
            {
                summary.Summary_Work = Convert.ToInt32(ddlWork.SelectedValue);             //施工
            }
            if (ddlProduct.SelectedValue != null)
            {
                summary.Summary_Product = Convert.ToInt32(ddlProduct.SelectedValue);            //产品
            }
            if (ddlLogistic.SelectedValue != null)
            {
                summary.Summary_Logistic = Convert.ToInt32(ddlLogistic.SelectedValue);                //物流
            }
            if (Request.QueryString["action"] == "modify")
            {
                // With action=modify but no Pid, nothing is saved and no message appears.
                if (Request.QueryString["Pid"] != null)
                {                 
                    // Targets the same row Page_Load showed: the project's first summary, unless
                    // id names another one.
                    summary.Summary_Id = afterSalesDA.GetSummaryFK(summary.Project_Id).ToList()[0].Summary_Id;
                    if (Request.QueryString["id"] != null) summary.Summary_Id = Convert.ToInt32(Request.QueryString["id"]);
                    // Session["UserName"] must be set, or ToString throws before anything is
                    // saved.
                    summary.Modified_By = Session["UserName"].ToString();
                    summary.Modified_Date = DateTime.Now;
                    int result = afterSalesDA.UpSummary(summary);
                    // Only a positive affected-row count shows the message and closes the window;
                    // zero leaves the dialog open with no feedback.
                    if (result > 0)
                    {
                        ExtAspNet.Alert.ShowInTop("修改成功!", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());
                    } 

                }

            }
            else
            {
                // A new record gets the same user and time as both creator and last modifier.
                summary.Created_By = Session["UserName"].ToString();
                summary.Created_Date = DateTime.Now;
                summary.Modified_By = Session["UserName"].ToString();
                summary.Modified_Date = DateTime.Now;
                int result = afterSalesDA.AddSummary(summary);
                if (result > 0)
                {
                    ExtAspNet.Alert.ShowInTop("添加成功!", "提示", MessageBoxIcon.Information, ActiveWindow.GetHideRefreshReference());
                }              
            }          
        }     
    
    }
}
