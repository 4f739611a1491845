/*
 * Dialog page that adds a department. On the first request LoadData wires the close button and
 * fills the parent drop-down with all departments, shown as a tree through the TreeLevel field.
 * Saving builds a new XDept from the form and saves it under the current user's name. It then
 * shows an alert whose closing hides the window and posts back its opener.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using ExtAspNet;
using System.Reflection;
using log4net;
using SubSonic;
using System.Web.UI.WebControls;
namespace PelriBex.admin
{
    public partial class dept_new : PageBase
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
            BindDDL();
        }
        #region 绑定下拉列表 private void BindDDL()
        private void BindDDL()
        {
            // The departments are ordered by SortIndex before conversion, which sets the list
            // order, and GetMyDeptCollection yields the Name, Id and TreeLevel fields bound below.
            XDeptCollection deptCollection = new Select().From(XDept.Schema).OrderAsc(XDept.SortIndexColumn.ColumnName).ExecuteAsCollection<XDeptCollection>();
            List<MyDept> myDepts = XDeptHelper.GetMyDeptCollection(deptCollection);

            //无数据
            this.ResolveDDL<MyDept>(myDepts);

            //绑定到层次ddlParent下拉列表
            ddlParent.EnableSimulateTree = true;
            ddlParent.DataTextField = "Name";
            ddlParent.DataValueField = "Id";
            ddlParent.DataSimulateTreeLevelField = "TreeLevel";
            ddlParent.DataSource = myDepts;
            ddlParent.DataBind();
            ddlParent.SelectedValue = "0";
        }
        #endregion
        #region 保存 SaveItem
        private void SaveItem()
        {
            XDept item = new XDept();
            item.Name = this.tbxName.Text.Trim();
            // An empty or non-numeric sort index makes Convert.ToInt32 throw, so the save does not
            // happen.
            item.SortIndex = Convert.ToInt32(this.tbxSortIndex.Text.Trim());
            item.ParentDeptId = Convert.ToInt32(ddlParent.SelectedValue);
            item.Remark = this.tbxRemark.Text.Trim();
            item.Save(User.Identity.Name);

        }
        #endregion
        #region 保存 click 按钮 protected void btnSaveClose_Click(object sender, EventArgs e)
        //保存
        protected void btnSaveClose_Click(object sender, EventArgs e)
        {
            // The alert comes only after SaveItem returns, so a failed save shows no success
            // message.
            SaveItem();
            Alert.Show("添加成功！", string.Empty, ActiveWindow.GetHidePostBackReference());
        }

        #endregion
    }
}
