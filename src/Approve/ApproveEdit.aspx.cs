using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls; 

namespace PelriBex.Approve
{
    public partial class ApproveEdit : System.Web.UI.Page
    {
        private ElneraComponent.DataAccess.AdminDA da = new ElneraComponent.DataAccess.AdminDA();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["del"] != null && Request.HttpMethod == "POST" && da.GetApproveId(Convert.ToInt32(Request.QueryString["del"])).Any())
                {
                    var approve_main = from c in da.GetApproveId(Convert.ToInt32(Request.QueryString["del"])) select c;
                    var approve1 = from c in da.GetApprove(approve_main.ToList()[0].Approve_Parent) select c;

                    if (approve1.ToList().Count > 1)
                    {
                        da.DeleteApprove(Convert.ToInt32(Request.QueryString["del"]));
                    }
                    else
                    {
                        ElneraComponent.Model.EPMS_Approve approvem = new ElneraComponent.Model.EPMS_Approve();
                        var approve0 = from c in da.GetApprove(approve1.ToList()[0].Approve_Code) select c;
                        foreach (ElneraComponent.Model.EPMS_Approve approve in approve0)
                        {
                            approvem.Approve_ID = approve.Approve_ID;
                            approvem.Approve_Parent = approve_main.ToList()[0].Approve_Parent;
                            da.UpdateApprove(approvem);
                        }

                        da.DeleteApprove(Convert.ToInt32(Request.QueryString["del"]));
                    }
                }

                if (Request.QueryString["uid"] != null)
                {
                    if (Request.QueryString["s"] == "t")
                    {
                        string code = DateTime.Now.ToString("yyyyMMddHHmmss");
                        ElneraComponent.Model.EPMS_Approve approve = new ElneraComponent.Model.EPMS_Approve();

                        var app = from c in da.GetApproveCode(Request.QueryString["id"]) select c;
                        approve.Approve_Parent = app.ToList()[0].Approve_Parent;
                        approve.Approve_Code = code;
                        approve.Approve_Examine = "0";
                        approve.Login_Name = Request.QueryString["uid"];
                        da.AddApprove(approve);

                        var approve1 = from c in da.GetApproveCode(Request.QueryString["id"]) select c;
                        foreach (ElneraComponent.Model.EPMS_Approve d in approve1)
                        {
                            approve.Approve_ID = d.Approve_ID;
                            approve.Approve_Parent = code;
                            da.UpdateApprove(approve);
                        }
                    }

                    if (Request.QueryString["s"] == "r")
                    {
                        ElneraComponent.Model.EPMS_Approve approve = new ElneraComponent.Model.EPMS_Approve();
                        var app = from c in da.GetApproveCode(Request.QueryString["id"]) select c;
                        approve.Approve_Parent = app.ToList()[0].Approve_Parent;
                        approve.Approve_Code = Request.QueryString["id"];
                        approve.Approve_Examine = "0";
                        approve.Login_Name = Request.QueryString["uid"];
                        da.AddApprove(approve);

                    }
                    if (Request.QueryString["s"] == "y")
                    {
                        ElneraComponent.Model.EPMS_Approve approve = new ElneraComponent.Model.EPMS_Approve();
                        approve.Approve_Parent =Request.QueryString["id"];
                        approve.Approve_Code = DateTime.Now.ToString("yyyyMMddHHmmss");
                        approve.Approve_Examine = "0";
                        approve.Login_Name = Request.QueryString["uid"];
                        da.AddApprove(approve);

                    }
                }

                Divadd("1");
            }
        }

        protected void Divadd(string Approve_Code)
        {
            this.Button1.OnClientClick = this.Window1.GetShowReference("UserSelect.aspx?id=" + Approve_Code + "&s=y");

            ElneraComponent.DataAccess.UserDA da = new ElneraComponent.DataAccess.UserDA();
            string parent = "0";

            var approve1 = from c in new ElneraComponent.DataAccess.AdminDA().GetApprove(Approve_Code) select c;

            if (approve1.Count() > 0)
            {
                Literal lit = new Literal();
                lit.Text = "<div style='text-align:center'>";

                foreach (ElneraComponent.Model.EPMS_Approve a in approve1.ToList())
                {
                    ElneraComponent.Model.EPMS_User user = (from c in da.GetUserLogin(a.Login_Name) select c).ToList()[0];
                    lit.Text = lit.Text + @"<input name='btn' title='上级添加' type='button' class='ButtonTop' onClick='up(" + a.Approve_Code + @",""t"")' />&nbsp;<input name='btn'  title='同级添加' type='button' class='ButtonRight' onClick='row(" + a.Approve_Code + @",""r"")' />&nbsp;<input name='btn' type='button'  title='删除' class='ButtonDelete' onClick='del(" + a.Approve_ID + @")' />【" + (from c in da.GetDepartId(user.Depart_ID) select c.Depart_Name).FirstOrDefault() + "】--" + user.Chs_Name;

                    parent = a.Approve_Code;
                }

                lit.Text = lit.Text + "</div><div style='text-align:center'>|</div>";
                container.Controls.Add(lit);
            }

            if (parent != "0")
            {
                this.Divadd(parent);
            }
        }
    }
}
