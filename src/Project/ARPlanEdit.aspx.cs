/*
 * Creates or edits one receivable plan for the project given by the pid query value. On first load
 * it fills the person list and selects the session user. When an id query value is present, it
 * loads that plan into the controls and labels the button for editing. On click, the button builds
 * a plan from the controls, then updates or inserts it depending on the id, and on a positive
 * result redirects the parent to ProjectDetail.aspx.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ExtAspNet;
using ElneraComponent.DataAccess;
namespace PelriBex.Project
{
    public partial class ARPlanEdit : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) {
                #region 人员
                UserDA ud = new UserDA();
                User_LoginName.DataSource = ud.GetUserChsName().ToList();
                User_LoginName.DataBind();
                // Session["UserName"] must be set, or ToString throws here and again when saving.
                User_LoginName.SelectedValue  =  Session["UserName"].ToString();
                #endregion
                if (Request.QueryString["id"] != null)
                {
                    Button1.Text = "修改";
                    ARDA arDA = new ARDA();
                    // Takes the first plan with this id; an empty result throws.
                    var tbl = arDA.GetARPlanById(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];
               
                    // The value is selected only when Contrant_ID is 0 to 7. A value such as 9
                    // leaves the list at its default.
                    for (int i = 0; i < 8; i++)
                    {
                        if(tbl.Contrant_ID == i)
                            DropDownList2.SelectedValue  =  i.ToString();
                    }
                    Created_Date.SelectedDate  =  tbl.ARPlan_Date;
                    // Same pattern for ARPlan_Number, which only takes effect for values 0 to 12.
                    for (int i = 0; i < 13; i++)
                    {
                        if(tbl.ARPlan_Number == i)
                        {
                            DropDownList3.SelectedValue  =  i.ToString();
                        }
                    }
                    NumberBox1.Text = tbl.ARPlan_Amount.ToString();
                    // Same pattern for ARPlan_PayOrNot, which only takes effect for values 1 to 3.
                    for (int i = 1; i < 4; i++)
                    {
                        if (tbl.ARPlan_PayOrNot == i)
                        {
                            RadioButtonList1.SelectedValue = i.ToString();
                        }
                    }
                    // Replaces the session user chosen above with the person stored on the plan.
                    User_LoginName.SelectedValue  =  tbl.User_LoginName;
                    TextBox3.Text = tbl.ARPlan_Note;
                }
            }

        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            ARDA arDA = new ARDA();
            ElneraComponent.Model.EPMS_ARPlan arp = new ElneraComponent.Model.EPMS_ARPlan();
            // A missing pid turns into 0, because Convert.ToInt32 returns 0 for a null string.
            arp.Project_ID = Convert.ToInt32(Request.QueryString["pid"]);
            arp.Contrant_ID = Convert.ToInt32(DropDownList2.SelectedValue);
            // The date comes from the picker's text and is parsed with the current culture, so
            // empty text throws FormatException.
            arp.ARPlan_Date = Convert.ToDateTime(Created_Date.Text);
            arp.ARPlan_Number = Convert.ToInt32(DropDownList3.SelectedValue);
            arp.ARPlan_Amount = Convert.ToDecimal(NumberBox1.Text);
            arp.ARPlan_PayOrNot = Convert.ToInt32(RadioButtonList1.SelectedValue);
            arp.ARPlan_Note = TextBox3.Text;
            arp.Created_Date = System.DateTime.Now;
            arp.Modified_Date = System.DateTime.Now;
            arp.User_LoginName = User_LoginName.SelectedValue;
            arp.Created_By = Session["UserName"].ToString();
            arp.Modified_By = Session["UserName"].ToString();
            int nRet;
            // The presence of an id query value is the only thing that decides between update and
            // insert.
            if (Request.QueryString["id"] != null)
            {
                arp.ARPlan_ID = Convert.ToInt32(Request.QueryString["id"]);
                nRet = arDA.UpdateARPlan(arp);
                // The pid is URL-encoded and then JavaScript-string-encoded because it sits inside
                // a single-quoted script literal. When nRet is 0 or less, nothing is shown.
                if (nRet > 0)
                    Alert.ShowInParent("修改成功！", "提示", "self.location='ProjectDetail.aspx?pid=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(Request.QueryString["pid"])) + "';");
            }
            else
            {
                nRet = arDA.AddARPlan(arp);
                if (nRet > 0)
                    Alert.ShowInParent("添加成功！", "提示", "self.location='ProjectDetail.aspx?pid=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(Request.QueryString["pid"])) + "';");
            }
            
            
        }
    }
}
