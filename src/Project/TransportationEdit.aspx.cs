/*
 * Creates or edits a shipment and its item lines. On the first request with a code in the query
 * string, it fills the form fields and the spreadsheet rows from the stored shipment and its
 * details. On submit, it builds a shipment from the form. With a code, it updates the details and
 * then the shipment under that code. Without one, it adds them under a new time-based code. It
 * then shows an alert that redirects to the detail page.
 */
using System;
using System.Linq;
using System.Web;
using ExtAspNet;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Project
{
    public partial class TransportationEdit : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            // Filling only on the first request keeps the user's edits from being replaced when
            // the form posts back.
            if (!IsPostBack)
            {
                //修改
                if(Request.QueryString["code"]!=null)
                {
                    ProjectDA pd = new ProjectDA();
                    // Only the first match is used, so the code must exist. An empty result makes
                    // the [0] index throw.
                    EPMS_Transportation transportation = pd.GetTransportationByCode(Request.QueryString["code"]).ToList()[0];

                    Transportation_Name.Text = transportation.Transportation_Name;
                    Transportation_Number.Text = transportation.Transportation_Number;
                    Transportation_Status.SelectedValue = transportation.Transportation_Status.ToString();
                    User_LoginName.Text = transportation.User_LoginName;
                    Transportation_Company.Text = transportation.Transportation_Company;
                    Transportation_Linkman.Text = transportation.Transportation_Linkman;
                    // The stored truck size, as text, has to match the value of one of the
                    // dropdown's items.
                    Truck_Size.SelectedValue = transportation.Truck_Size.ToString();
                    Transportation_Desparture.Text = transportation.Transportation_Desparture;
                    // The pickers get the stored DateTime directly, while submit reads their Text
                    // back through Convert.ToDateTime.
                    Transportation_LoadingTime.SelectedDate = transportation.Transportation_LoadingTime;
                    Transportation_Destination.Text = transportation.Transportation_Destination;
                    Transportation_UnloadingTime.SelectedDate = transportation.Transportation_UnloadingTime;
                    Transportation_Note.Text = transportation.Transportation_Note;

                    // The count sets how many spreadsheet rows are filled. Row i takes the i-th
                    // detail in the order the query returns them.
                    int num = pd.GetTransportationDetailByCode(Request.QueryString["code"]).Count();

                    for (int i = 0; i < num; i++)
                    {
                        EPMS_TransportationDetail v = pd.GetTransportationDetailByCode(Request.QueryString["code"]).ToList()[i];
                        // Column 4 is left unfilled and column 5 holds the shipment code.
                        FpSpread1.Cells[i, 0].Text = v.TransportationDetail_Product;
                        FpSpread1.Cells[i, 1].Value = v.TransportationDetail_Quantity;
                        FpSpread1.Cells[i, 2].Value = v.TransportationDetail_Cost;
                        FpSpread1.Cells[i, 3].Value = v.TransportationDetail_Insurance;
                        FpSpread1.Cells[i, 5].Value = v.Transportation_Code;
                    }
                }
            }
        }

        protected void test_Click(object sender, EventArgs e)
        {

        }

        protected void btnSubmitForm1_Click(object sender, EventArgs e)
        {
            ProjectDA pd = new ProjectDA();
            EPMS_Transportation ts = new EPMS_Transportation();
            EPMS_TransportationDetail td = new EPMS_TransportationDetail();

            // This is seventeen digits, from year through millisecond. It becomes the code of a new
            // shipment and of its detail lines.
            string time = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");

            ts.Transportation_Name = Transportation_Name.Text;
            ts.Transportation_Number = Transportation_Number.Text;
            ts.Transportation_Status = Convert.ToInt32(Transportation_Status.SelectedValue);
            ts.User_LoginName = User_LoginName.Text;
            ts.Transportation_Company = Transportation_Company.Text;
            ts.Transportation_Linkman = Transportation_Linkman.Text;
            ts.Truck_Size = Convert.ToInt32(Truck_Size.SelectedValue);
            ts.Transportation_Desparture = Transportation_Desparture.Text;
            ts.Transportation_Destination = Transportation_Destination.Text;
            ts.Transportation_LoadingTime = Convert.ToDateTime(Transportation_LoadingTime.Text);
            ts.Transportation_UnloadingTime = Convert.ToDateTime(Transportation_UnloadingTime.Text);
            ts.Transportation_Code = time;
            ts.Transportation_Note = Transportation_Note.Text;
            // Convert.ToInt32 turns a missing pid into 0 and throws on non-numeric text.
            ts.Project_ID = Convert.ToInt32(Request.QueryString["pid"]);
            // The session needs a UserName entry; if it is missing, ToString throws.
            ts.Created_By = Session["UserName"].ToString();
            ts.Modified_By = Session["UserName"].ToString();
            ts.Created_Date = System.DateTime.Now;
            ts.Modified_Date = System.DateTime.Now;

            // Every row of the active sheet is scanned. Rows whose first cell is empty are
            // skipped, so blank grid rows produce no detail line.
            int num = FpSpread1.ActiveSheetView.RowCount;


            //修改
            if (Request.QueryString["code"] != null)
            {
                for (int i = 0; i < num; i++)
                {
                    if (FpSpread1.Cells[i, 0].Text != "")
                    {
                        td.TransportationDetail_Product = FpSpread1.Cells[i, 0].Text;
                        td.TransportationDetail_Quantity = Convert.ToInt32(FpSpread1.Cells[i, 1].Value);
                        td.TransportationDetail_Cost = Convert.ToDecimal(FpSpread1.Cells[i, 2].Value);
                        td.TransportationDetail_Insurance = Convert.ToDecimal(FpSpread1.Cells[i, 3].Value);
                        // Item numbers follow the grid row, not the count of saved lines. For
                        // example, a line in the third row gets 3 even when the second row was
                        // blank.
                        td.TransportationDetail_Item = i + 1;
                        td.Transportation_Code = Request.QueryString["code"];
                        pd.UpdateTransportationDetail(td);
                    }
                }

                // The code from the query string replaces the fresh time code set above, so an
                // edit keeps the shipment's existing code.
                ts.Transportation_Code = Request.QueryString["code"];
                int update = pd.UpdateTransportation(ts);

                // The alert and redirect appear only when the update reports a positive count. The
                // code is URL-encoded and then script-string-encoded because it is placed inside a
                // quoted script literal.
                if (update > 0)
                    Alert.ShowInParent("修改成功！", "提示", "self.location='TransportationDetail.aspx?code=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(Request.QueryString["code"])) + "';");
            }

            //新增
            else
            {
                // In the add path, the detail lines are added under the new time code before the
                // shipment row itself.
                for (int i = 0; i < num; i++)
                {
                    if (FpSpread1.Cells[i, 0].Text != "")
                    {
                        td.TransportationDetail_Product = FpSpread1.Cells[i, 0].Text;
                        td.TransportationDetail_Quantity = Convert.ToInt32(FpSpread1.Cells[i, 1].Value);
                        td.TransportationDetail_Cost = Convert.ToDecimal(FpSpread1.Cells[i, 2].Value);
                        td.TransportationDetail_Insurance = Convert.ToDecimal(FpSpread1.Cells[i, 3].Value);
                        td.TransportationDetail_Item = i + 1;
                        td.Transportation_Code = time;
                        pd.AddTransportationDetail(td);
                    }
                }

                // The details were already added before this call, and only this call's result
                // decides whether the alert appears.
                int insert = pd.AddTransportation(ts);

                // The time code holds only digits, so it goes into the script without encoding.
                if (insert > 0)
                    Alert.ShowInParent("添加成功！", "提示", "self.location='TransportationDetail.aspx?code=" + time + "';");
            }
        }
    }
}
