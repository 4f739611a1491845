/*
 * Edits one department record, chosen by the id query value. The first load fetches it through
 * SubSonic and fills name, sort index and remark. It also builds a tree-style parent drop-down
 * from all departments ordered by sort index, passed through ResolveDDL with the record's own id.
 * Save fetches the record again, copies in the trimmed form values and the chosen parent, and
 * saves under the current user's name. An unknown id shows an error alert that hides the window.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SubSonic;
using ExtAspNet;

namespace PelriBex.admin
{
    public partial class dept_edit : PageBase
    {
        /// <summary>
        /// Logger named after this class through the declaring type.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Event Handler

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request loads data, so a postback keeps what the user typed.
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            btnClose.OnClientClick = ActiveWindow.GetConfirmHidePostBackReference();

            int id = GetQueryIntValue("id");
            // An id with no record gives null, which shows the alert and stops before any field is
            // filled.
            XDept entity = XDept.FetchByID(id);
            if (entity == null)
            {
                Alert.Show("参数错误！", String.Empty, ActiveWindow.GetHideReference());
                return;
            }

            // 基本信息设置
            tbxName.Text = entity.Name;
            tbxSortIndex.Text = entity.SortIndex.ToString();
            tbxRemark.Text = entity.Remark;
            // 绑定父部门
            BindDDL(entity);

        }

        private void BindDDL(XDept current)
        {
            // All departments are read in ascending sort index and turned into MyDept items for
            // the drop-down.
            XDeptCollection depts = new Select().From(XDept.Schema).OrderAsc(XDept.Columns.SortIndex).ExecuteAsCollection<XDeptCollection>();
            List<MyDept> myDepts = XDeptHelper.GetMyDeptCollection(depts);
            // 解决不能选中自身的问题
            ResolveDDL<MyDept>(myDepts, current.Id);

            // 用于模拟树型显示
            ddlParent.EnableSimulateTree = true;
            // Binding reads these four field names from MyDept by name, so they must match its
            // properties.
            ddlParent.DataTextField = "Name";
            ddlParent.DataValueField = "Id";
            ddlParent.DataSimulateTreeLevelField = "TreeLevel";
            ddlParent.DataEnableSelectField = "Enabled";
            ddlParent.DataSource = myDepts;
            ddlParent.DataBind();

            // 设置当前选项
            ddlParent.SelectedValue = current.ParentDeptId.ToString();
        }

        protected void btnSaveClose_Click(object sender, EventArgs e)
        {
            // The record is fetched again because the one loaded on first request is not kept
            // across postbacks.
            int id = GetQueryIntValue("id");
            XDept entity = XDept.FetchByID(id);
            if (entity == null)
            {
                Alert.Show("参数错误！", String.Empty, ActiveWindow.GetHideReference());
                return;
            }

            entity.Name = tbxName.Text.Trim();
            // Empty or non-numeric text makes Convert.ToInt32 throw, and nothing is saved.
            entity.SortIndex = Convert.ToInt32(tbxSortIndex.Text.Trim());
            entity.Remark = tbxRemark.Text.Trim();
            entity.ParentDeptId = Convert.ToInt32(ddlParent.SelectedValue);

            // The current user's name is passed to Save along with the changed record.
            entity.Save(User.Identity.Name);
            Alert.Show("保存成功！", String.Empty, Alert.DefaultIcon, ActiveWindow.GetHidePostBackReference());
        }
        #endregion
    }
}
