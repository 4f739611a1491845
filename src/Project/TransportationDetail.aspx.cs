/*
 * Displays one shipment looked up by the code query parameter. Header values go into labels and
 * dropdowns, and each detail row is written into the spreadsheet in fixed columns. Nothing loads
 * when code is absent or no shipment matches. The first load and the test button both ask the
 * sheet to recompute its formulas.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
using System.Linq;

namespace PelriBex.Project
{
    public class TransportationDetail : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form2;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Form Form1;
        protected ExtAspNet.Label Transportation_Name;
        protected ExtAspNet.Label Transportation_Number;
        protected ExtAspNet.Label User_LoginName;
        protected ExtAspNet.Label Transportation_Company;
        protected ExtAspNet.Label Transportation_Linkman;
        protected ExtAspNet.DropDownList Truck_Size;
        protected ExtAspNet.DropDownList Transportation_Status;
        protected ExtAspNet.Label Transportation_Desparture;
        protected ExtAspNet.Label Transportation_LoadingTime;
        protected ExtAspNet.Label Transportation_Destination;
        protected ExtAspNet.Label Transportation_UnloadingTime;
        protected ExtAspNet.TextArea Transportation_Note;
        protected ExtAspNet.ContentPanel ContentPanel1;
        protected FarPoint.Web.Spread.FpSpread FpSpread1;
        protected ExtAspNet.Panel Panel1;
        protected ExtAspNet.Button btnSubmitForm2;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // This recalculation runs before the detail rows below are written into the cells.
                FpSpread1.Sheets[0].Recalculate();
                if (Request.QueryString["code"] != null)
                {
                    ProjectDA pda = new ProjectDA();
                    // FirstOrDefault gives null when no shipment has this code, and the early
                    // return leaves every control empty.
                    EPMS_Transportation ept = pda.GetTransportationByCode(Request.QueryString["code"]).FirstOrDefault();
                    if (ept == null) return;

                    Transportation_Name.Text = ept.Transportation_Name;
                    Transportation_Number.Text = ept.Transportation_Number;
                    // Status and truck size are selected by their stored values converted to text.
                    Transportation_Status.SelectedValue = ept.Transportation_Status.ToString();
                    User_LoginName.Text = ept.User_LoginName;
                    Transportation_Company.Text = ept.Transportation_Company;
                    Transportation_Linkman.Text = ept.Transportation_Linkman;

                    Truck_Size.SelectedValue = ept.Truck_Size.ToString();

                    Transportation_Desparture.Text = ept.Transportation_Desparture;
                    // Loading and unloading times use the default ToString, so their format
                    // follows the server culture.
                    Transportation_LoadingTime.Text = ept.Transportation_LoadingTime.ToString();
                    Transportation_Destination.Text = ept.Transportation_Destination;
                    Transportation_UnloadingTime.Text = ept.Transportation_UnloadingTime.ToString();
                    Transportation_Note.Text = ept.Transportation_Note;

                    // The detail count sets how many spreadsheet rows are filled, starting at row
                    // 0; for example, three details fill rows 0, 1 and 2.
                    int count = pda.GetTransportationDetailByCode(Request.QueryString["code"]).Count();
                    for (int i = 0; i < count; i++)
                    {
                        // Each pass runs the detail query again and takes element i, so rows
                        // follow the order that query returns.
                        EPMS_TransportationDetail eptd = pda.GetTransportationDetailByCode(Request.QueryString["code"]).ToList()[i];
                        // Columns 0 to 3 take product, quantity, cost and insurance, column 4 is
                        // not written here, and column 5 receives the code.
                        FpSpread1.Cells[i, 0].Text = eptd.TransportationDetail_Product;
                        FpSpread1.Cells[i, 1].Value = eptd.TransportationDetail_Quantity;
                        FpSpread1.Cells[i, 2].Value = eptd.TransportationDetail_Cost;
                        FpSpread1.Cells[i, 3].Value = eptd.TransportationDetail_Insurance;
                        //总价通过计算得到
                        FpSpread1.Cells[i, 5].Value = eptd.Transportation_Code;
                    }
                }
            }
        }

        protected void test_Click(object sender, EventArgs e)
        {
            // Recomputes the first sheet's formulas on demand, for example after cells have been
            // edited.
            FpSpread1.Sheets[0].Recalculate();
        }
    }
}
