/*
 * Shows one asset, picked by the id query value, with its detail rows in the Detail grid, and
 * deletes the selected detail rows. Page_Load fills the header fields and the grid on the first
 * request only. del_Click deletes rows and rebinds the grid from the same id, so both steps need
 * the id to stay in the query string across postbacks.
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
    public partial class AssetsDetail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // This is set on every request, postbacks included, so the Add button always opens
            // Window1 on the particulars page for this same asset id.
            this.Add.OnClientClick = Window1.GetShowReference("~/Assets/AssetsParticulars.aspx?id=" + Request.QueryString["id"]);
            if (!IsPostBack)
            {
                if (Request.QueryString["id"] != null)
                {
                    AssetsDA da = new AssetsDA();
                    // ToList()[0] takes the first match, so an id with no match makes the indexing
                    // throw.
                    EPMS_Assets assets = da.GetAssets(Convert.ToInt32(Request.QueryString["id"])).ToList()[0];
                    this.Assets_Name.Text = assets.Assets_Name;
                    this.Assets_Code.Text = assets.Assets_Code;
                    this.Assets_Note.Text = assets.Assets_Note;
                    this.Assets_ServiceLife.Text = assets.Assets_ServiceLife;
                    this.Assets_PurchasingDate.Text = Convert.ToDateTime(assets.Assets_PurchasingDate).ToString("yyyy-MM-dd");
                    this.Assets_UseDate.Text = Convert.ToDateTime(assets.Assets_UseDate).ToString("yyyy-MM-dd");
                    this.Detail.DataSource = da.GetAssetsDetail(Convert.ToInt32(Request.QueryString["id"])).ToList();
                    Detail.DataBind();
                }
            }
        }
        protected void del_Click(object sender, EventArgs e)
        {
            AssetsDA da = new AssetsDA();
            // A row is deleted when its RowIndex appears in SelectedRowIndexArray, and column 4 of
            // its values is passed to DeleteAssetsDetail as the key.
            foreach (ExtAspNet.GridRow row in Detail.Rows)
            {
                foreach (int rowIndex in Detail.SelectedRowIndexArray)
                {
                    if (rowIndex == row.RowIndex)
                    {
                        da.DeleteAssetsDetail(Convert.ToInt32(row.Values[4]));
                    }
                }
            }
            // The grid is rebound from the database so the deleted rows disappear from it.
            this.Detail.DataSource = da.GetAssetsDetail(Convert.ToInt32(Request.QueryString["id"])).ToList();
            Detail.DataBind();
        }
    }
}
