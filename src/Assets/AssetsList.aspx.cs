/*
 * Lists asset records in a grid and deletes them, either one at a time through a "del"
 * query-string id on a first-load POST request or in bulk from the grid's selected rows. Each
 * asset deletion that reports affected rows is followed by deleting that asset's detail records
 * through AssetsDA. The grid is rebound from GetAssets after deleting so removed rows disappear.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
namespace PelriBex.Assets
{
    public class AssetsList : System.Web.UI.Page
    {
        #region Controls
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Panel Panel1;
        protected ExtAspNet.ToolbarSeparator ToolbarSeparator4;
        protected ExtAspNet.Button del;
        protected ExtAspNet.Grid Assets;
        protected ExtAspNet.Window Window1;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Both the del id and a POST method are required, so a GET carrying del only
                // rebinds the grid; a non-numeric id makes Convert.ToInt32 throw FormatException.
                if (Request.QueryString["del"] != null && Request.HttpMethod == "POST")
                {
                    int i = new AssetsDA().DeleteAssets(Convert.ToInt32(Request.QueryString["del"]));
                    // Details are removed only when the asset delete affected rows, so an unknown
                    // id leaves details untouched and shows no message.
                    if (i > 0)
                    {
                        new AssetsDA().DeleteAssetsDetailByAssetsId(Convert.ToInt32(Request.QueryString["del"]));
                        ExtAspNet.Alert.ShowInTop("删除成功!", "提示", ExtAspNet.MessageBoxIcon.Information);
                    }
                }
                this.Assets.DataSource = new AssetsDA().GetAssets();
                this.Assets.DataBind();
            }
        }

        protected void del_Click(object sender, EventArgs e)
        {
            // Each rendered row is matched against every selected index, and row.Values[4] is used
            // as the asset id to delete.
            foreach (ExtAspNet.GridRow row in this.Assets.Rows)
            {
                foreach (int rowIndex in this.Assets.SelectedRowIndexArray)
                {
                    if (rowIndex == row.RowIndex)
                    {
                        int i = new AssetsDA().DeleteAssets(Convert.ToInt32(row.Values[4]));
                        if (i > 0)
                        {
                            new AssetsDA().DeleteAssetsDetailByAssetsId(Convert.ToInt32(row.Values[4]));
                        }
                    }
                }
            }
            this.Assets.DataSource = new AssetsDA().GetAssets();
            this.Assets.DataBind();
        }
    }
}
