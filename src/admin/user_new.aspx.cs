using System;
using System.Collections.Generic;
using System.Reflection;
using log4net;

using ExtAspNet;
using SubSonic; 

namespace PelriBex.admin
{
    public partial class user_new :PageBase
    {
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
            btnClose.OnClientClick = ActiveWindow.GetConfirmHidePostBackReference();

            BindDDLRole();
            BindDDLDept();
        }

        private void BindDDLRole()
        {
            XRoleCollection roleCollection = new Select()
                .From<XRole>()
                .ExecuteAsCollection<XRoleCollection>();

            ddlRole.DataTextField = "Name";
            ddlRole.DataValueField = "Id";
            ddlRole.DataSource = roleCollection;
            ddlRole.DataBind();
            ddlRole.Items.Insert(0, new ExtAspNet.ListItem("--请选择--", "-1"));
        }

        private void BindDDLDept()
        {
            XDeptCollection deptCollection = new Select()
                .From<XDept>()
                .OrderAsc(XDept.SortIndexColumn.ColumnName)
                .ExecuteAsCollection<XDeptCollection>();

            List<MyDept> myDeptCollection = XDeptHelper.GetMyDeptCollection(deptCollection);
            ddlDept.EnableSimulateTree = true;
            ddlDept.DataTextField = "Name";
            ddlDept.DataValueField = "Id";
            ddlDept.DataSimulateTreeLevelField = "TreeLevel";
            ddlDept.DataEnableSelectField = "Enabled";
            ddlDept.DataSource = myDeptCollection;
            ddlDept.DataBind();
            ddlDept.Items.Insert(0, new ExtAspNet.ListItem("--请选择--", "-1"));
        }

        protected void btnSaveClose_Click(object sender, EventArgs e)
        {
            XUser item = new XUser();

            item.Name = tbxName.Text.Trim();
            item.RealName = tbxRealName.Text.Trim();
            item.Password = PasswordUtil.CreateDbPassword(tbxPassword.Text.Trim());
            item.Gender = ddlGender.SelectedValue;

            item.Email = tbxEmail.Text.Trim();
            item.CellPhone = tbxCellPhone.Text.Trim();
            item.OfficePhone = tbxOfficePhone.Text.Trim();
            item.HomePhone = tbxHomePhone.Text.Trim();
            item.Remark = tbxRemark.Text.Trim();

            item.Enabled = cbxEnabled.Checked;

            item.RoleId = Convert.ToInt32(ddlRole.SelectedValue);
            item.DeptId = Convert.ToInt32(ddlDept.SelectedValue);

            item.Save(User.Identity.Name);

            Alert.Show("添加成功！", String.Empty, ActiveWindow.GetHidePostBackReference());
        }
    }
}
