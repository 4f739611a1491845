/*
 * Displays one outsourcing order on first load: the order named by the "code" query string fills
 * the labels, the status drop-down and the note, and each of its detail rows fills one spread row
 * in columns 0, 1, 2, 4 and 5. Postbacks reload nothing, and test_Click only makes sheet 0
 * recompute.
 */
using System;
using ExtAspNet;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ElneraComponent;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
namespace PelriBex.Project
{
    public partial class OutsourcingDetail : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                FpSpread1.Sheets[0].Recalculate();
                // With no code nothing loads; a code that matches no order makes [0] throw
                // ArgumentOutOfRangeException.
                if (Request.QueryString["code"] != null)
                {
                    ProjectDA p = new ProjectDA();
                    EPMS_Outsourcing s = p.GetOutsourcingByCode(Request.QueryString["code"]).ToList<EPMS_Outsourcing>()[0];
                    Outsourcing_Name.Text = s.Outsourcing_Name;
                    Outsourcing_Number.Text = s.Outsourcing_Number;
                    User_LoginName.Text = s.User_LoginName;
                    Delivery_Address.Text = s.Delivery_Address;
                    Delivery_Mail.Text = s.Delivery_Mail.ToString();
                    Delivery_Date.Text = s.Delivery_Date.ToString();
                    Outsourcing_Status.SelectedValue = s.Outsourcing_Status.ToString();
                    Outsourcing_Note.Text = s.Outsourcing_Note;
                    // The detail query runs here for the count and again on each pass, so three
                    // details cost four queries; row i gets the i-th item of that query.
                    int count = p.GetOutsourcingDetailByCode(Request.QueryString["code"]).Count();
                    for (int i = 0; i < count; i++)
                    {
                        EPMS_OutsourcingDetail detail = p.GetOutsourcingDetailByCode(Request.QueryString["code"]).ToList<EPMS_OutsourcingDetail>()[i];
                        FpSpread1.Cells[i, 0].Text = detail.Product_Name;
                        FpSpread1.Cells[i, 1].Value = detail.Product_Quantity;
                        FpSpread1.Cells[i, 2].Value = detail.Product_Cost;
                        FpSpread1.Cells[i, 4].Value = detail.Outsourcing_Code;
                        FpSpread1.Cells[i, 5].Value = detail.Product_Price;
                    }
                }
            }
        }
        /// <summary>
        /// Recalculation only; cell values are not reloaded from the database.
        /// </summary>
        protected void test_Click(object sender, EventArgs e)
        {
            FpSpread1.Sheets[0].Recalculate();
        }
    }
}
