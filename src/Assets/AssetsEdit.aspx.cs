/*
 * Edits or adds one asset in a dialog window. On the first request Page_Load fills the form from
 * the asset named by the id query value. Save_Click builds a new entity from the form. It updates
 * the row given by id when action is "modify" and adds a new one otherwise, then closes the window
 * and refreshes its parent on success.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Assets
{
    public partial class AssetsEdit : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["id"] != null)
                {
                    AssetsDA da = new AssetsDA();
                    // Only the first match is used, and an empty result makes [0] throw.
                    EPMS_Assets assets = da.GetAssets(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];
                    this.Assets_Name.Text = assets.Assets_Name;
                    this.Assets_Code.Text = assets.Assets_Code;
                    this.Assets_Note.Text = assets.Assets_Note;
                    this.Assets_ServiceLife.Text = assets.Assets_ServiceLife;
                    this.Assets_PurchasingDate.Text = Convert.ToDateTime(assets.Assets_PurchasingDate).ToString("yyyy-MM-dd");
                    this.Assets_UseDate.Text = Convert.ToDateTime(assets.Assets_UseDate).ToString("yyyy-MM-dd");
                }
            }
        }
        protected void Save_Click(object sender, EventArgs e)
        {

            // A fresh entity is filled from the form fields, and in modify mode only Assets_ID
            // comes from the query string.
            AssetsDA da = new AssetsDA();
            EPMS_Assets asset=new EPMS_Assets();
             asset.Assets_Name = this.Assets_Name.Text;
             asset.Assets_Code = this.Assets_Code.Text;
             asset .Assets_Note= this.Assets_Note.Text;
             asset .Assets_ServiceLife= this.Assets_ServiceLife.Text;
             // Convert.ToDateTime throws FormatException on empty or unparsable text, so both date
             // pickers must hold a value before saving.
             asset .Assets_PurchasingDate= Convert.ToDateTime(this.Assets_PurchasingDate.Text);
             asset.Assets_UseDate = Convert.ToDateTime(this.Assets_UseDate.Text);
            int affected;
             if (Request.QueryString["action"] == "modify")
             {
                 asset.Assets_ID = Convert.ToInt32(Request.QueryString["id"]);
                affected =da.UpdateAssets(asset);
                // When no row is affected, no message appears and the window stays open.
                if (affected > 0)
                {
                    ExtAspNet.Alert.ShowInTop("修改成功!", "提示", ExtAspNet.MessageBoxIcon.Information, ExtAspNet.ActiveWindow.GetHideRefreshReference());
                }
             }
             else
             {
                affected=da.AddAssets(asset);
                if (affected > 0)
                {
                    ExtAspNet.Alert.ShowInTop("添加成功!", "提示", ExtAspNet.MessageBoxIcon.Information, ExtAspNet.ActiveWindow.GetHideRefreshReference());
                }
             }
        }
    }
}
