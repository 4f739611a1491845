using System;
using System.Collections.Generic;
using ExtAspNet;
using System.Reflection;
using log4net;
using SubSonic;
namespace PelriBex.admin
{
    public partial class menu_new : PageBase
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
        private void BindDDL()
        {
            XMenuCollection menuCollection = new Select().From<XMenu>().OrderAsc(XMenu.SortIndexColumn.ColumnName).ExecuteAsCollection<XMenuCollection>();
            List<MyMenu> myMenus = XMenuHelper.GetMyMenuCollection(menuCollection);

            this.ResolveDDL<MyMenu>(myMenus);

            ddlParent.EnableSimulateTree = true;
            ddlParent.DataTextField = "Name";
            ddlParent.DataValueField = "Id";
            ddlParent.DataSimulateTreeLevelField = "TreeLevel";
            ddlParent.DataSource = myMenus;
            ddlParent.DataBind();
            ddlParent.SelectedValue = "0";
        }
        private void SaveItem()
        {
            XMenu item = new XMenu();
            item.Name = this.tbxName.Text.Trim();
            item.NavigateUrl = this.tbxNavigateUrl.Text.Trim();
            item.ImageUrl = this.tbxImageUrl.Text.Trim();
            item.SortIndex = Convert.ToInt32(this.tbxSortIndex.Text.Trim());
            item.ParentMenuId = Convert.ToInt32(ddlParent.SelectedValue);
            item.Save(User.Identity.Name);
        }
        //保存
        protected void btnSaveClose_Click(object sender, EventArgs e)
        {
            SaveItem();
            Alert.Show("添加成功！", string.Empty, ActiveWindow.GetHidePostBackReference());
        }
    }
}
