/*
 * Edits the name and remark of one job title in a popup window. Both load and save take the id
 * from the query string. Save reads the record again instead of keeping the loaded one. If no
 * record matches, an error alert is shown and the window hides when the alert is dismissed.
 */
using System;
using System.Web.UI;

using log4net;
using ExtAspNet;

namespace PelriBex.admin
{
    /// <summary>
    /// 职称维护
    /// </summary>
    public partial class jobtitle_edit : PageBase
    {
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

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

            int id = GetQueryIntValue("id");

            XJobTitle model = XJobTitle.FetchByID(id);

            // A null model means no record has this id. The form stays empty and the window hides
            // once the alert is dismissed.
            if (model == null)
            {
                Alert.Show("参数错误！", String.Empty, ActiveWindow.GetHideReference());
                return;
            }

            tbxName.Text = model.Name;
            tbxRemark.Text = model.Remark;
        }

        protected void btnSaveClose_Click(object sender, EventArgs e)
        {
            int id = GetQueryIntValue("id");
            // The record is fetched again, so the save applies to the stored row as it is now.
            XJobTitle model = XJobTitle.FetchByID(id);
            if (model == null)
            {
                Alert.Show("参数错误！", String.Empty, ActiveWindow.GetHideReference());
                return;
            }
            // Both inputs are trimmed, and the logged-in user's name is passed to Save.
            model.Name = tbxName.Text.Trim();
            model.Remark = tbxRemark.Text.Trim();
            model.Save(User.Identity.Name);

            // After a save the window hides with a postback reference, while the error path uses a
            // plain hide.
            Alert.Show("保存成功！", String.Empty, Alert.DefaultIcon, ActiveWindow.GetHidePostBackReference());
        }
    }
}
