/*
 * Edits an approval chain stored as EPMS_Approve rows, where each row's Approve_Parent holds
 * another row's Approve_Code and "1" is the root. On the first load it may delete a step (del) or
 * insert one above, beside or below another (uid with s set to t, r or y). It then draws the chain
 * with Divadd, which walks down one level at a time from the root. Edits go through AdminDA before
 * drawing, so the drawn chain already shows them in the same response.
 */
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
        /// <summary>
        /// Used by Page_Load's edits; Divadd makes its own AdminDA for reading.
        /// </summary>
        private ElneraComponent.DataAccess.AdminDA da = new ElneraComponent.DataAccess.AdminDA();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Deletion needs a del id, a POST request and an existing row. The row is fetched
                // again below instead of reusing this result.
                if (Request.QueryString["del"] != null && Request.HttpMethod == "POST" && da.GetApproveId(Convert.ToInt32(Request.QueryString["del"])).Any())
                {
                    var removed = from c in da.GetApproveId(Convert.ToInt32(Request.QueryString["del"])) select c;
                    var siblings = from c in da.GetApprove(removed.ToList()[0].Approve_Parent) select c;

                    // If other steps share the removed step's parent, the row is simply deleted.
                    if (siblings.ToList().Count > 1)
                    {
                        da.DeleteApprove(Convert.ToInt32(Request.QueryString["del"]));
                    }
                    else
                    {
                        // Otherwise the step is alone on its level. Rows under it are moved to its
                        // own parent before it is deleted, so the chain below stays attached. For
                        // example, with 1 → A → B, deleting A makes B's parent 1.
                        ElneraComponent.Model.EPMS_Approve moved = new ElneraComponent.Model.EPMS_Approve();
                        var children = from c in da.GetApprove(siblings.ToList()[0].Approve_Code) select c;
                        foreach (ElneraComponent.Model.EPMS_Approve approve in children)
                        {
                            // One object is reused and only its Approve_ID and Approve_Parent are
                            // set; its other fields keep their defaults.
                            moved.Approve_ID = approve.Approve_ID;
                            moved.Approve_Parent = removed.ToList()[0].Approve_Parent;
                            da.UpdateApprove(moved);
                        }

                        da.DeleteApprove(Convert.ToInt32(Request.QueryString["del"]));
                    }
                }

                if (Request.QueryString["uid"] != null)
                {
                    if (Request.QueryString["s"] == "t")
                    {
                        // s=t inserts a step above. The new step takes the clicked step's parent
                        // and a code made from the current time to the second, and the clicked
                        // step is then moved under it.
                        string code = DateTime.Now.ToString("yyyyMMddHHmmss");
                        ElneraComponent.Model.EPMS_Approve approve = new ElneraComponent.Model.EPMS_Approve();

                        var app = from c in da.GetApproveCode(Request.QueryString["id"]) select c;
                        approve.Approve_Parent = app.ToList()[0].Approve_Parent;
                        approve.Approve_Code = code;
                        approve.Approve_Examine = "0";
                        approve.Login_Name = Request.QueryString["uid"];
                        da.AddApprove(approve);

                        var clicked = from c in da.GetApproveCode(Request.QueryString["id"]) select c;
                        foreach (ElneraComponent.Model.EPMS_Approve step in clicked)
                        {
                            // The object just added is reused: its Approve_ID is pointed at each
                            // clicked row and its parent is set to the new code.
                            approve.Approve_ID = step.Approve_ID;
                            approve.Approve_Parent = code;
                            da.UpdateApprove(approve);
                        }
                    }

                    if (Request.QueryString["s"] == "r")
                    {
                        // s=r adds a sibling with the same parent, but its code is set to the
                        // clicked step's code, so both rows share one code and the steps below it.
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
                        // s=y adds below: the id becomes the parent, so id "1" puts the new step
                        // on the root level.
                        approve.Approve_Parent =Request.QueryString["id"];
                        approve.Approve_Code = DateTime.Now.ToString("yyyyMMddHHmmss");
                        approve.Approve_Examine = "0";
                        approve.Login_Name = Request.QueryString["uid"];
                        da.AddApprove(approve);

                    }
                }

                // Drawing starts at the root parent "1".
                Divadd("1");
            }
        }

        /// <summary>
        /// Draws one level: each step whose parent is parentCode becomes a row of up, beside and
        /// delete buttons followed by its department and name. It then recurses with the code of
        /// the last step on that level, so a level with several steps only continues below its last
        /// one. Each call overwrites Button1's click, so the button ends up adding below the
        /// deepest level drawn.
        /// </summary>
        protected void Divadd(string parentCode)
        {
            this.Button1.OnClientClick = this.Window1.GetShowReference("UserSelect.aspx?id=" + parentCode + "&s=y");

            ElneraComponent.DataAccess.UserDA userDA = new ElneraComponent.DataAccess.UserDA();
            string parent = "0";

            var steps = from c in new ElneraComponent.DataAccess.AdminDA().GetApprove(parentCode) select c;

            if (steps.Count() > 0)
            {
                Literal lit = new Literal();
                lit.Text = "<div style='text-align:center'>";

                foreach (ElneraComponent.Model.EPMS_Approve step in steps.ToList())
                {
                    // Takes the first user with the step's login name; ToList()[0] throws if none
                    // is found.
                    ElneraComponent.Model.EPMS_User user = (from c in userDA.GetUserLogin(step.Login_Name) select c).ToList()[0];
                    // The department name comes from FirstOrDefault, so a missing department shows
                    // empty brackets.
                    lit.Text = lit.Text + @"<input name='btn' title='上级添加' type='button' class='ButtonTop' onClick='up(" + step.Approve_Code + @",""t"")' />&nbsp;<input name='btn'  title='同级添加' type='button' class='ButtonRight' onClick='row(" + step.Approve_Code + @",""r"")' />&nbsp;<input name='btn' type='button'  title='删除' class='ButtonDelete' onClick='del(" + step.Approve_ID + @")' />【" + (from c in userDA.GetDepartId(user.Depart_ID) select c.Depart_Name).FirstOrDefault() + "】--" + user.Chs_Name;

                    parent = step.Approve_Code;
                }

                // A centred "|" is drawn after each level as a connector.
                lit.Text = lit.Text + "</div><div style='text-align:center'>|</div>";
                container.Controls.Add(lit);
            }

            // Recursion stops at a level with no steps, where parent is still "0".
            if (parent != "0")
            {
                this.Divadd(parent);
            }
        }
    }
}
