using System;
using log4net;
using System.Reflection;

namespace PelriBex.admin {
    public partial class jobtitle_new : PageBase {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                LoadData();
            }
        }
        private void LoadData() {
            this.btnClose.OnClientClick = ExtAspNet.ActiveWindow.GetConfirmHidePostBackReference();
        }

        private void SaveItem() {
            XJobTitle item = new XJobTitle();
            item.Name = this.tbxName.Text.Trim();
            item.Remark = this.tbxRemark.Text.Trim();
            item.Save(User.Identity.Name);
        }

        protected void btnSaveClose_Click(object sender, EventArgs e) {
            SaveItem();
            ExtAspNet.Alert.Show("添加成功！", String.Empty, ExtAspNet.ActiveWindow.GetHidePostBackReference());
        }
    }
}
