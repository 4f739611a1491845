/*
 * Adds or edits one EPMS_ARPayment record for a project. On the first request Page_Load binds the
 * user list. When an id query value is present it loads that payment through ARDA and selects each
 * list item from the stored numeric codes. btnSave_Click builds a new model from the controls,
 * then updates the record when id is present or adds one otherwise. On success it shows an alert
 * in the parent whose script returns the frame to ProjectDetail.aspx for the pid query value.
 */
using System;
using System.Linq;
namespace PelriBex.Project
{
    public class ARPaymentEdit : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form2;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Form Form1;
        protected ExtAspNet.DropDownList dlContract_ID;
        protected ExtAspNet.DropDownList ARPayment_Number;
        protected ExtAspNet.DatePicker Created_Date;
        protected ExtAspNet.NumberBox txtMoney;
        protected ExtAspNet.RadioButtonList ARPayment_InvoicedOrNot;
        protected ExtAspNet.DropDownList dlPay;
        protected ExtAspNet.DropDownList User_LoginName;
        protected ExtAspNet.DropDownList DropDownList5;
        protected ExtAspNet.TextArea TextBox3;
        protected ExtAspNet.Button btnSave;
        protected ExtAspNet.Label Label2;
        protected ExtAspNet.Label Label1;
        protected ExtAspNet.Label Label3;

        public  ARPaymentEdit()
        {
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                //填充下拉框
                ElneraComponent.DataAccess.UserDA udal = new ElneraComponent.DataAccess.UserDA();
                // The user list is bound before the edit branch so that
                // User_LoginName.SelectedValue, set from the stored record further down, can match
                // a bound item.
                User_LoginName.DataSource = udal.GetUserChsName().ToList();
                User_LoginName.DataBind();
                //修改回款信息
                if (Request.QueryString["id"]!=null) 
                {
                    // Only the caption changes here. The click handler chooses between add and
                    // update from the id query value, not from this text.
                    btnSave.Text = "修改";
                    ElneraComponent.DataAccess.ARDA ardal = new ElneraComponent.DataAccess.ARDA();
                    // If no payment has this id, indexing [0] on the empty result throws.
                    ElneraComponent.Model.EPMS_ARPayment armodel = ardal.GetARPaymentById(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];

                    // Each loop sets the list value only when the stored code falls inside that
                    // loop's range. For example, Contract_ID 5 selects "5", but Contract_ID 9 is
                    // outside 0–7 and the list keeps its default item.
                    for (int i = 0; i < 8; i++) {
                        if (armodel.Contract_ID == i)
                            dlContract_ID.SelectedValue = i.ToString();
                    }
                    for (int i = 0; i < 13; i++)
                    {
                        if (armodel.ARPayment_Number == i)
                            ARPayment_Number.SelectedValue = i.ToString();
                    }
                    Created_Date.SelectedDate = armodel.ARPayment_Date;
                    txtMoney.Text = armodel.ARPayment_Amount.ToString();
                    // The invoiced codes are tried from 1 to 3, so a stored 0 selects nothing.
                    for (int i = 1; i < 4; i++) {
                        if (armodel.ARPayment_InvoicedOrNot == i)
                            ARPayment_InvoicedOrNot.SelectedValue = i.ToString();
                    }
                    for (int i = 0; i < 8; i++) {
                        if (armodel.ARPayment_Term == i)
                            dlPay.SelectedValue = i.ToString();
                    }
                    for (int i = 0; i < 10; i++) {
                        if (armodel.ARPayment_Class == i)
                            DropDownList5.SelectedValue = i.ToString();
                    }
                    User_LoginName.SelectedValue = armodel.User_LoginName;
                    TextBox3.Text = armodel.ARPayment_Note;
                }
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // A fresh model is built on every save, so any field not assigned here keeps its
            // default in what goes to ARDA. Created_By, for example, is assigned only in the add
            // branch.
            ElneraComponent.DataAccess.ARDA ardal=new ElneraComponent.DataAccess.ARDA();
            ElneraComponent.Model.EPMS_ARPayment armodel = new ElneraComponent.Model.EPMS_ARPayment();
            armodel.Contract_ID = Convert.ToInt32(dlContract_ID.SelectedValue);
            // When the pid query value is missing, Convert.ToInt32 of null gives 0.
            armodel.Project_ID = Convert.ToInt32(Request.QueryString["pid"]);
            // The date is parsed from the picker's text with the server's current culture, and an
            // empty picker makes Convert.ToDateTime throw.
            armodel.ARPayment_Date = Convert.ToDateTime(Created_Date.Text);
            armodel.ARPayment_Term = Convert.ToInt32(dlPay.SelectedValue);
            armodel.ARPayment_Class = Convert.ToInt32(DropDownList5.SelectedValue);
            // Convert.ToDecimal throws on an empty or non-numeric amount before anything is saved.
            armodel.ARPayment_Amount = Convert.ToDecimal(txtMoney.Text);
            armodel.ARPayment_Note = TextBox3.Text;
            armodel.ARPayment_Number = Convert.ToInt32(ARPayment_Number.SelectedValue);
            armodel.ARPayment_InvoicedOrNot = Convert.ToInt32(ARPayment_InvoicedOrNot.SelectedValue);
            armodel.User_LoginName = User_LoginName.SelectedValue;
            armodel.Created_Date = DateTime.Now;
            armodel.Modified_Date = DateTime.Now;
            // The login page puts the user's real name under Session["UserName"]. Without a
            // session entry, ToString throws here.
            armodel.Modified_By = Session["UserName"].ToString();
            int i;
            if (Request.QueryString["id"] != null)
            {
                armodel.ARPayment_ID = Convert.ToInt32(Request.QueryString["id"]);
                i = ardal.UpdateARPayment(armodel);
                // A count of 0 or less shows no message and leaves the page as it is.
                if (i > 0)
                {
                    // The third argument is script that runs when the alert closes. With pid=12 it
                    // sets the frame to ProjectDetail.aspx?pid=12.
                    ExtAspNet.Alert.ShowInParent("修改成功！", "提示", "self.location='ProjectDetail.aspx?pid="+armodel.Project_ID.ToString()+"';");                   
                }
            }
            else { 
            armodel.Created_By = Session["UserName"].ToString();
            armodel.Project_ID = Convert.ToInt32(Request.QueryString["pid"]);
            i = ardal.AddARPayment(armodel);
            if (i > 0) {
                ExtAspNet.Alert.ShowInParent("添加成功！", "提示", "self.location='ProjectDetail.aspx?pid="+armodel.Project_ID.ToString()+"';");
            }
          }
        }
    }
}
