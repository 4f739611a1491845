/*
 * Edits one user, chosen by the "id" query value, in a popup window. On the first load, LoadData
 * fetches the user and fills the text fields, gender and enabled flag. It then binds the role list
 * and the department tree list, each with a "-1" placeholder. On save, the user is fetched again
 * by the same id and overwritten from the controls, then saved under the current login name. If no
 * user matches the id, both load and save show an error and hide the window.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Reflection;
using log4net;

using ExtAspNet;
using ElneraComponent; 
using SubSonic; 

namespace PelriBex.admin
{
    public partial class user_edit :PageBase
    {
        /// <summary>
        /// Class-wide logger named after the declaring type.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            // Close asks for confirmation before hiding the window.
            btnClose.OnClientClick = ActiveWindow.GetConfirmHidePostBackReference();
            int id = GetQueryIntValue("id");
            XUser current = XUser.FetchByID(id);
            if (current == null)
            {
                // With no matching user, the alert's callback hides the window, so no empty form
                // stays open.
                Alert.Show("参数错误！", String.Empty, ActiveWindow.GetHideReference());
            }
            else
            {
                tbxName.Text = current.Name;
                tbxRealName.Text = current.RealName;

                tbxEmail.Text = current.Email;
                tbxCellPhone.Text = current.CellPhone;
                tbxOfficePhone.Text = current.OfficePhone;
                tbxHomePhone.Text = current.HomePhone;
                tbxRemark.Text = current.Remark;

                cbxEnabled.Checked = current.Enabled;
                ddlGender.SelectedValue = current.Gender;

                // Called after the text fields are filled. Each list selects the user's current
                // role or department.
                BindDDLRole(current);
                BindDDLDept(current);

            }
        }

        private void BindDDLRole(XUser current)
        {
            XRoleCollection roleCollection = new Select()
                .From<XRole>()
                .ExecuteAsCollection<XRoleCollection>();

            ddlRole.DataTextField = "Name";
            ddlRole.DataValueField = "Id";
            ddlRole.DataSource = roleCollection;
            ddlRole.DataBind();
            // The placeholder is inserted after DataBind, so binding does not remove it. It is
            // selected when RoleId has no value.
            ddlRole.Items.Insert(0, new ExtAspNet.ListItem("--请选择--", "-1"));
            ddlRole.SelectedValue = !current.RoleId.HasValue ? "-1" : current.RoleId.ToString();
        }

        private void BindDDLDept(XUser current)
        {
            XDeptCollection deptCollection = new Select()
                .From<XDept>()
                .OrderAsc(XDept.SortIndexColumn.ColumnName)
                .ExecuteAsCollection<XDeptCollection>();

            // The helper turns the sorted departments into MyDept items. Their TreeLevel and
            // Enabled fields drive the simulated tree's indentation and which entries can be
            // selected.
            List<MyDept> myDeptCollection = XDeptHelper.GetMyDeptCollection(deptCollection);
            ddlDept.EnableSimulateTree = true;
            ddlDept.DataTextField = "Name";
            ddlDept.DataValueField = "Id";
            ddlDept.DataSimulateTreeLevelField = "TreeLevel";
            ddlDept.DataEnableSelectField = "Enabled";
            ddlDept.DataSource = myDeptCollection;
            ddlDept.DataBind();
            ddlDept.Items.Insert(0, new ExtAspNet.ListItem("--请选择--", "-1"));
            // Selects "-1" when DeptId is null, otherwise the user's department ID as a string.
            ddlDept.SelectedValue = !current.DeptId.HasValue ? "-1" : current.DeptId.ToString();
      
        }

        protected void btnSaveClose_Click(object sender, EventArgs e)
        {
            int id = GetQueryIntValue("id");
            // Fetches the user again from the query id instead of keeping state from the first
            // load, and stops if that user no longer exists.
            XUser current = XUser.FetchByID(id);
            if (current == null)
            {
                Alert.Show("参数错误！", String.Empty, ActiveWindow.GetHideReference());
                return;
            }

            // Text inputs are trimmed before they are stored.
            current.Name = tbxName.Text.Trim();
            current.RealName = tbxRealName.Text.Trim();
            current.Gender = ddlGender.SelectedValue;

            current.Email = tbxEmail.Text.Trim();
            current.CellPhone = tbxCellPhone.Text.Trim();
            current.OfficePhone = tbxOfficePhone.Text.Trim();
            current.HomePhone = tbxHomePhone.Text.Trim();
            current.Remark = tbxRemark.Text.Trim();

            current.Enabled = cbxEnabled.Checked;

            // The selected value is stored as is, so choosing the placeholder saves -1.
            current.RoleId = Convert.ToInt32(ddlRole.SelectedValue);
            current.DeptId = Convert.ToInt32(ddlDept.SelectedValue);

            // Passes the logged-in user's name to Save.
            current.Save(User.Identity.Name);

            // After saving, the alert hides the window and triggers a postback.
            Alert.Show("保存成功！", String.Empty, ExtAspNet.Alert.DefaultIcon, ActiveWindow.GetHidePostBackReference());
        }
    }
}
