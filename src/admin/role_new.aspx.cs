/*
 * Code-behind for a pop-up form that adds a role. Saving stores a new XRole from the trimmed name
 * and remark under the current user's name. It then shows an alert that carries the window's
 * hide-with-postback reference, while the close button hides the window after a confirmation.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using log4net;
using System.Reflection;

namespace PelriBex.admin {
    public partial class role_new : PageBase {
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
            XRole newrole = new XRole();
            newrole.Name = this.tbxName.Text.Trim();
            newrole.Remark = this.tbxRemark.Text.Trim();
            newrole.Save(User.Identity.Name);
        }

        protected void btnSaveClose_Click(object sender, EventArgs e) {
            SaveItem();
            // The hide reference is passed as the alert's closing script, so the window hides only
            // after the alert is dismissed.
            ExtAspNet.Alert.Show("添加成功！", String.Empty, ExtAspNet.ActiveWindow.GetHidePostBackReference());
        }
    } 
}
