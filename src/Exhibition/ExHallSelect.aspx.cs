/*
 * Picker page that lists exhibitions in Grid1 and writes the selected one's name, hall name and
 * hall address back to the opening window. On first load a non-empty "count" query value is parsed
 * as an exhibition id; otherwise GetExhibition is given that missing value. Both search boxes
 * share BindGrid, which filters by name and keyword together; trigger 1 clears its box and hides
 * itself, trigger 2 searches and shows the clear trigger. New1_Click looks up the chosen
 * exhibition and then its hall to build the returned values.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PelriBex;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Exhibition
{
    public class ExHallSelect : PageBase
    {
        #region Controls
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Panel Panel1;
        protected ExtAspNet.Form Form5;
        protected ExtAspNet.TwinTriggerBox ttbSearch_Name;
        protected ExtAspNet.TwinTriggerBox ttbSearch_Keyword;
        protected ExtAspNet.ContentPanel ContentPanel3;
        protected System.Web.UI.WebControls.Label Label2;
        protected ExtAspNet.Grid Grid1;
        protected ExtAspNet.Button New1;
        #endregion
        /// <summary>
        /// One data-access instance per page object, used by every handler below.
        /// </summary>
        private ExhibitionDA da = new ExhibitionDA();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(Request.QueryString["count"]))
                {
                    Grid1.DataSource = da.GetExhibitionById(Convert.ToInt32(Request.QueryString["count"]));
                    Grid1.DataBind();
                }
                else
                {
                    // Reached only when count is null or empty, so that null or empty value is
                    // what GetExhibition receives.
                    Grid1.DataSource = da.GetExhibition(Request.QueryString["count"]);
                    Grid1.DataBind();
                }
            }
        }
        private void BindGrid()
        {
            Grid1.DataSource = da.GetExhibition(ttbSearch_Name.Text, ttbSearch_Keyword.Text);
            Grid1.DataBind();
        }
        protected void ttbSearch_Trigger1Click(object sender, EventArgs e)
        {
            // The keyword is cleared before rebinding so BindGrid then filters by name alone.
            ttbSearch_Keyword.Text = string.Empty;
            BindGrid();
            // The clear trigger is hidden because the box is now empty.
            ttbSearch_Keyword.ShowTrigger1 = false;
        }

        protected void ttbSearch_Trigger2Click(object sender, EventArgs e)
        {
            BindGrid();
            ttbSearch_Keyword.ShowTrigger1 = true;
        }

        protected void ttbSearchName_Trigger1Click(object sender, EventArgs e)
        {
            ttbSearch_Name.Text = string.Empty;
            BindGrid();
            ttbSearch_Name.ShowTrigger1 = false;
        }

        protected void ttbSearchName_Trigger2Click(object sender, EventArgs e)
        {
            BindGrid();
            ttbSearch_Name.ShowTrigger1 = true;
        }
        protected void New1_Click(object sender, EventArgs e)
        {
            foreach (ExtAspNet.GridRow row in Grid1.Rows)
            {
                foreach (int rowIndex in Grid1.SelectedRowIndexArray)
                {
                    if (rowIndex == row.RowIndex)
                    {
                        // row.Values[0] holds the exhibition id; the [0] index throws
                        // ArgumentOutOfRangeException when no exhibition or hall matches.
                        EPMS_Exhibition exmodel = da.GetExhibitionById(Convert.ToInt32(row.Values[0])).ToList<EPMS_Exhibition>()[0];
                        EPMS_ExHall exhallmodel = da.GetExHallById(exmodel.ExHall_ID).ToList<EPMS_ExHall>()[0];
                        //Name[0],场地[1],地址[2]
                        ExtAspNet.PageContext.RegisterStartupScript(ExtAspNet.ActiveWindow.GetWriteBackValueReference(new string[] { exmodel.Ex_Name, exhallmodel.ExHall_Name, exhallmodel.ExHall_Address }) + ExtAspNet.ActiveWindow.GetHideReference());
                    }
                }
            }
        }

        /// <summary>
        /// Only the page index is changed here; the grid is not rebound in this handler.
        /// </summary>
        protected void Grid2_PageIndexChange(object sender, ExtAspNet.GridPageEventArgs e)
        {
            Grid1.PageIndex = e.NewPageIndex;
        }
    }
}
