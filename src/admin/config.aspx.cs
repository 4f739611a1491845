using System;
using ExtAspNet;
using log4net;

namespace PelriBex.admin
{
    public partial class config : PageBase
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            tbxTitle.Text = XConfigHelper.Title;
            tbxPageSize.Text = XConfigHelper.PageSize.ToString();
            tbxHelpList.Text = XConfigHelper.HelpList;
        }

        protected void btnSave_OnClick(object sender, EventArgs e)
        {
            XConfigHelper.SetValue("Title", tbxTitle.Text.Trim());
            // The value round-trips through int, so "020" is saved as "20". Empty or non-numeric
            // text throws here, after Title is set but before SaveAll runs.
            XConfigHelper.SetValue("PageSize", Convert.ToInt32(tbxPageSize.Text.Trim()).ToString());
            XConfigHelper.SetValue("HelpList", tbxHelpList.Text.Trim());
            XConfigHelper.SaveAll();
            // Runs after SaveAll, so it reloads what was just written.
            XConfigHelper.ReloadColl();
            Alert.ShowInTop("修改系统配置成功！");
        }
    }
}
