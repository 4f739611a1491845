/*
 * Shows exhibitions in a grid that can be filtered by hall, by name and by keyword. Every filter
 * change, row delete or closing of the edit window calls BindGrid. BindGrid reads the current
 * values of the three filter controls, so the grid always matches what they show. On the first
 * request the hall list is filled and a "0" prompt item is added in front. BindGrid treats that
 * prompt as "no hall filter". The add button opens the edit page in Window1 entirely on the
 * client.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Exhibition
{
    public partial class ExhibitionList : PageBase
    {
      
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                
                ExhibitionDA eda=new ExhibitionDA ();
          
                BindGrid();
                // Appending "return false;" cancels the button's normal postback, so the click
                // only opens ExhibitionEdit.aspx inside Window1.
                btnExAdd.OnClientClick  = Window1.GetShowReference("ExhibitionEdit.aspx")  + "return false;";
                ExHall_ID.DataSource = eda.GetExHall().ToList();
                ExHall_ID.DataBind();
                // The prompt has value "0", which is the exact value BindGrid checks to decide
                // that no hall is selected.
                ExHall_ID.Items.Insert(0, new ExtAspNet.ListItem("请选择展馆", "0"));
                
            }
        }

        protected void Exhibition_RowCommand(object sender, ExtAspNet.GridCommandEventArgs e)
        {
            if (e.CommandName == "删除")
            {
                // Scans the rows for the one whose index equals the clicked row index, then
                // deletes by that row's first value.
                foreach (ExtAspNet.GridRow gr in Exhibition.Rows)
                {
                    if (gr.RowIndex == e.RowIndex)
                    {
                        
                        ExhibitionDA eda = new ExhibitionDA();
                        // Values[0] must hold a numeric exhibition ID, since Convert.ToInt32
                        // throws FormatException on other text.
                        int rtn = eda.DeleteExhibition(Convert.ToInt32(gr.Values[0]));
                        if (rtn > 0)
                            ExtAspNet.Alert.ShowInTop("删除成功!", "提示", ExtAspNet.MessageBoxIcon.Information);


                    }
                }
                // Rebinds whether or not the delete reported any affected rows, so the grid
                // reflects the database after the click.
                BindGrid();
            }
        }
        /// <summary>
        /// Trigger1 clears the keyword, rebinds, and hides itself until a new search shows it
        /// again.
        /// </summary>
        protected void ttbSearch_Trigger1Click(object sender, EventArgs e)
        {
            ttbSearch_Keyword.Text = string.Empty;
            BindGrid();
            ttbSearch_Keyword.ShowTrigger1 = false;

        }
        /// <summary>
        /// Trigger2 runs the search with the typed keyword and reveals Trigger1 so the filter can
        /// be cleared.
        /// </summary>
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

        private void BindGrid()
        {
            ExhibitionDA eda = new ExhibitionDA();
               // The unfiltered overload is used only when all three filters are empty or "0".
               // Otherwise all three are passed even if some are blank. For example, hall "3" with
               // empty name and keyword calls GetExhibition("3", "", "").
               if (ExHall_ID.SelectedValue == "0" && ttbSearch_Name.Text == "" && ttbSearch_Keyword.Text == "")
                {
                    Exhibition.DataSource = eda.GetExhibition();
                }
               else  {
                   Exhibition.DataSource = eda.GetExhibition(ExHall_ID.SelectedValue,ttbSearch_Name.Text,ttbSearch_Keyword.Text);
                }
               this.Exhibition.DataBind();         
        }

       

        protected void ExHall_ID_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindGrid();
        }


        protected void Window1_Close(object sender, ExtAspNet.WindowCloseEventArgs e)
        {
            BindGrid();
        }

        protected void Grid2_PageIndexChange(object sender, ExtAspNet.GridPageEventArgs e)
        {
            // Only records the new page index on the grid.
            this.Exhibition.PageIndex = e.NewPageIndex;
        }

     




    }

}
