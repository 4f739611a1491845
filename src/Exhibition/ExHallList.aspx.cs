/*
 * Shows the rows returned by ExhibitionDA.GetExHall in the ExHall grid and lets the user add,
 * delete and search them. The first load wires the add button to open Window1 and handles a delete
 * request. The grid is then rebound on every request. Postback handlers for closing the window and
 * for the search box run after Page_Load, so they either rebind again or rely on that bind.
 */
using ExtAspNet;
using ElneraComponent.DataAccess;
using System;

namespace PelriBex.Exhibition
{
    public partial class ExHallList : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ExhibitionDA ED = new ExhibitionDA();

            if (!IsPostBack)
            {

                // Appending "return false;" cancels the button's own postback, so a click only
                // opens the window.
                btnExhallAdd.OnClientClick =
        Window1.GetShowReference("ExhibitionHall.aspx") + "return false;";



                // A delete needs both a del query value and a POST request, and it runs only on a
                // first load. A non-numeric del value makes Convert.ToInt32 throw. The success
                // alert appears only when more than zero rows were affected.
                if (Request.QueryString["del"] != null && Request.HttpMethod == "POST")
                {
                    int Success = ED.DeleteExHall(Convert.ToInt32(Request.QueryString["del"]));
                    if (Success > 0) Alert.ShowInTop("删除成功!", "提示", MessageBoxIcon.Information);
                }
            }
            // This runs on postbacks too, so the clear trigger's handler needs no rebind: the
            // unfiltered list is already bound by the time it runs. The search trigger then
            // replaces this binding with the filtered list.
            BindGrid();

        }


        private void BindGrid()
        {
            ExhibitionDA ED = new ExhibitionDA();
            ExHall.DataSource = ED.GetExHall();
            ExHall.DataBind();

        }

        protected void Window1_Close(object sender, ExtAspNet.WindowCloseEventArgs e)
        {
            BindGrid();
        }

        protected void Grid2_PageIndexChange(object sender, GridPageEventArgs e)
        {
            ExHall.PageIndex = e.NewPageIndex;
        }

        protected void ttbSearch_Trigger1Click(object sender, EventArgs e)
        {
            ttbSearch_Name.Text = "";
            ttbSearch_Name.ShowTrigger1 = false;
        }
        protected void ttbSearch_Trigger2Click(object sender, EventArgs e)
        {
            ExhibitionDA ED = new ExhibitionDA();
            ExHall.DataSource = ED.GetExHall(ttbSearch_Name.Text);
            ExHall.DataBind();
            // Shows the clear trigger only once a filter is applied; the clear handler hides it
            // again.
            ttbSearch_Name.ShowTrigger1 = true;
        }

    }
}
