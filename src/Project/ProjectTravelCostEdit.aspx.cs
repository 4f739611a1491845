/*
 * Hosts travel-cost inputs next to a FarPoint Spread sheet. It asks the sheet's first page to
 * recompute its formulas on the first request, when the test button is clicked, and whenever the
 * Project_Id box raises TextChanged.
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

namespace PelriBex.Project
{
    public class ProjectTravelCostEdit : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form2;
        protected ExtAspNet.PageManager PageManager1;
        protected ExtAspNet.Form Form1;
        protected ExtAspNet.TextBox Project_Id;
        protected ExtAspNet.TextBox Project_Size;
        protected ExtAspNet.TextBox PlannedWorkerNumber;
        protected ExtAspNet.TextBox TextBox1;
        protected ExtAspNet.TextBox Project_Name;
        protected ExtAspNet.TextBox ApplyBy;
        protected ExtAspNet.DatePicker PlannedStartDate;
        protected ExtAspNet.DatePicker PlannedEndDate;
        protected ExtAspNet.TextBox Project_Place;
        protected ExtAspNet.DatePicker CreatedDate;
        protected ExtAspNet.DatePicker ActualStartDate;
        protected ExtAspNet.DatePicker ActualEndDate;
        protected ExtAspNet.TextBox Project_Manager;
        protected ExtAspNet.TextBox MoneyDate;
        protected ExtAspNet.TextBox PlannedDays;
        protected ExtAspNet.TextBox ActualDays;
        protected ExtAspNet.ContentPanel ContentPanel1;
        protected FarPoint.Web.Spread.FpSpread FpSpread1;
        protected ExtAspNet.Panel Panel1;
        protected ExtAspNet.Button btnSubmitForm1;
        protected ExtAspNet.Button btnSubmitForm2;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Recalculating on the first GET makes formula cells show computed values before the
            // user edits anything.
            if (!IsPostBack)
            {
                FpSpread1.Sheets[0].Recalculate();
            }
        }

        protected void save_Click(object sender, EventArgs e)
        {
        }

        protected void test_Click(object sender, EventArgs e)
        {
            // Recalculate re-evaluates the formulas on the first sheet, so cells that depend on
            // edited inputs show fresh results after this postback.
            FpSpread1.Sheets[0].Recalculate();
        }

        protected void Project_Id_TextChanged(object sender, EventArgs e)
        {
            // Handling the project id's TextChanged event refreshes the sheet's formulas in the
            // same way as the test button.
            FpSpread1.Sheets[0].Recalculate();
        }
    }
}
