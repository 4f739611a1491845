/*
 * Adds a detail entry for the asset named by the "id" query string, assigning it to a user chosen
 * from a dropdown with begin and end dates and a note. The user list is bound only on first load.
 * Save_Click builds an EPMS_AssetsDetail from the form and passes it to AddAssetsDetail.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
namespace PelriBex.Assets
{
    public class AssetsParticulars : System.Web.UI.Page
    {
        #region Controls
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Form form2;
        protected ExtAspNet.DropDownList Login_Name;
        protected ExtAspNet.DatePicker AssetsDetail_BeginDate;
        protected ExtAspNet.DatePicker AssetsDetail_EndDate;
        protected ExtAspNet.TextArea AssetsDetail_Note;
        protected ExtAspNet.Button Save;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Login_Name.DataSource = new UserDA().GetUserChsName().ToList<EPMS_User>();
                Login_Name.DataBind();
            }
        }

        protected void Save_Click(object sender, EventArgs e)
        {
            // With no id nothing is saved and no message appears.
            if (Request.QueryString["id"] != null)
            {
                EPMS_AssetsDetail model = new EPMS_AssetsDetail();
                model.Assets_ID = Convert.ToInt32(Request.QueryString["id"]);
                model.Login_Name = Login_Name.SelectedValue;
                // Date text that cannot be parsed throws FormatException, so the save stops before
                // AddAssetsDetail is called.
                model.AssetsDetail_BeginDate = Convert.ToDateTime(AssetsDetail_BeginDate.Text);
                model.AssetsDetail_EndDate = Convert.ToDateTime(AssetsDetail_EndDate.Text);
                model.AssetsDetail_Note = AssetsDetail_Note.Text;
                int i = new AssetsDA().AddAssetsDetail(model);
                if (i > 0)
                {
                    // The hide-and-refresh reference is passed with the alert so the active window
                    // is closed and its opener refreshed.
                    ExtAspNet.Alert.ShowInTop("添加成功!", "提示", ExtAspNet.MessageBoxIcon.Information, ExtAspNet.ActiveWindow.GetHideRefreshReference());
                }

            }
        }
    }
}
