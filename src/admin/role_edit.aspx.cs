/*
 * Edits one role record chosen by the id query value. The first load fills the name and remark,
 * and makes the close button confirm before hiding with a postback. Save fetches the record again
 * by the same id, copies in the trimmed text, saves it under the current user's name and shows an
 * alert that hides the window with a postback. An unknown id shows an error alert instead.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ExtAspNet;

namespace PelriBex.admin
{
    public partial class role_edit : PageBase
    {
        /// <summary>
        /// Logger named after this class through the declaring type.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Event Hand

        protected void Page_Load(object sender, EventArgs e)
        {
            // Fields are filled only on the first request, so postbacks keep the user's edits.
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            btnClose.OnClientClick = ActiveWindow.GetConfirmHidePostBackReference();

            int id = GetQueryIntValue("id");
            // An id with no record gives null, which shows the alert and leaves the fields empty.
            XRole entity = XRole.FetchByID(id);
            if (entity == null)
            {
                Alert.Show("参数错误！", String.Empty, ActiveWindow.GetHideReference());
                return;
            }

            tbxName.Text = entity.Name;
            tbxRemark.Text = entity.Remark;
        }

        protected void btnSaveClose_Click(object sender, EventArgs e)
        {
            int id = GetQueryIntValue("id");
            // The record is fetched again on save, since the first-load instance is not kept
            // across postbacks.
            XRole entity = XRole.FetchByID(id);
            if (entity == null)
            {
                Alert.Show("参数错误！", String.Empty, ActiveWindow.GetHideReference());
                return;
            }

            entity.Name = tbxName.Text.Trim();
            entity.Remark = tbxRemark.Text.Trim();

            entity.Save(User.Identity.Name);
            Alert.Show("保存成功！", String.Empty, Alert.DefaultIcon, ActiveWindow.GetHidePostBackReference());
        }

        #endregion
    }
}
