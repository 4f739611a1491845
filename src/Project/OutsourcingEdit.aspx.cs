/*
 * Creates or edits an EPMS_Outsourcing header and its detail rows, which are held in the FpSpread1
 * sheet and keyed by the code query value. The first load binds Supplier_ID from user names and
 * recalculates the sheet. With a code, it also fills the header controls and sheet columns 0, 1,
 * 2, 4 and 5 from the stored details. Saving builds the header from the controls and the session
 * user. It then either updates the rows and header under the existing code, or adds them under a
 * new timestamp code. Both paths finish by redirecting to OutsourcingDetail.aspx.
 */
using System;
using ExtAspNet;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;
using System.Linq;
using System.Web;

namespace PelriBex.Project
{
    public partial class OutsourcingEdit : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                UserDA UD = new UserDA();

                Supplier_ID.DataSource = UD.GetUserChsName().ToList();
                Supplier_ID.DataBind();

                FpSpread1.Sheets[0].Recalculate();

                if (Request.QueryString["code"] != null)
                {



                    ProjectDA PD = new ProjectDA();


                    // A code with no stored header makes ToList()[0] throw.
                    EPMS_Outsourcing outsourcing = PD.GetOutsourcingByCode(Request.QueryString["code"]).ToList()[0];

                    Outsourcing_Name.Text = outsourcing.Outsourcing_Name;
                    Outsourcing_Number.Text = outsourcing.Outsourcing_Number;
                    Delivery_Address.Text = outsourcing.Delivery_Address;
                    Delivery_Date.SelectedDate = outsourcing.Delivery_Date;
                    Delivery_Mail.Text = outsourcing.Delivery_Mail.ToString();
                    Outsourcing_Status.SelectedValue = outsourcing.Outsourcing_Status.ToString();
                    Outsourcing_Note.Text = outsourcing.Outsourcing_Note;

                    // The detail query runs once for the count and again for each row inside the
                    // loop. Row i is filled from the i-th element, so each call must return the
                    // rows in the same order.
                    int count = PD.GetOutsourcingDetailByCode(Request.QueryString["code"]).Count();

                    for (int i = 0; i < count; i++)
                    {

                        EPMS_OutsourcingDetail outsourcingDetail = PD.GetOutsourcingDetailByCode(Request.QueryString["code"]).ToList()[i];

                        this.FpSpread1.Cells[i, 0].Text = outsourcingDetail.Product_Name;

                        this.FpSpread1.Cells[i, 1].Value = outsourcingDetail.Product_Quantity;

                        this.FpSpread1.Cells[i, 2].Value = outsourcingDetail.Product_Cost;

                        this.FpSpread1.Cells[i, 4].Value = outsourcingDetail.Outsourcing_Code;

                        this.FpSpread1.Cells[i, 5].Value = outsourcingDetail.Product_Price;

                    }

                }
            }
        }

        protected void ttbSearch_Trigger1Click(object sender, EventArgs e)
        {
            
        }

        protected void save_Click(object sender, EventArgs e)
        {
            ProjectDA PD = new ProjectDA();


            EPMS_Outsourcing outsourcing = new EPMS_Outsourcing();


            // The format yyyyMMddHHmmssfff yields a 17-digit string, which differs between saves
            // only when they fall in different milliseconds.
            string unique = DateTime.Now.ToString("yyyyMMddHHmmssfff");

            outsourcing.Outsourcing_Name =Outsourcing_Name.Text;
            outsourcing.Outsourcing_Number = Outsourcing_Number.Text;
            outsourcing.Delivery_Address = Delivery_Address.Text;
            outsourcing.Delivery_Date = Convert.ToDateTime(Delivery_Date.Text);
            // In the edit path this is overwritten below with the existing code.
            outsourcing.Outsourcing_Code = unique;
            outsourcing.Outsourcing_Status = Convert.ToInt32(Outsourcing_Status.SelectedValue);
            outsourcing.Outsourcing_Note = Outsourcing_Note.Text;
            outsourcing.Project_ID = Convert.ToInt32(Request.QueryString["pid"]);
            // The mail box must hold an integer or Convert.ToInt32 throws.
            outsourcing.Delivery_Mail = Convert.ToInt32(Delivery_Mail.Text);
            // Session["UserName"] must be set; if it is null, ToString throws
            // NullReferenceException.
            outsourcing.Created_By = Session["UserName"].ToString();
            outsourcing.Modified_By = Session["UserName"].ToString();
            outsourcing.Created_Date = System.DateTime.Now;
            outsourcing.Modified_Date = System.DateTime.Now;
            outsourcing.User_LoginName = Session["UserName"].ToString();
            

            // A single instance is reused for every row. Each row overwrites all the fields it
            // sets before the instance is passed on.
            EPMS_OutsourcingDetail outsourcingDetail  = new EPMS_OutsourcingDetail();

            // RowCount covers every sheet row, including empty ones, which the name check below
            // skips.
            int count = this.FpSpread1.ActiveSheetView.RowCount;

            if (Request.QueryString["code"] != null)
            {

                for (int i = 0; i < count; i++)
                {
                    if (this.FpSpread1.Cells[i, 0].Text != "")
                    {
                        outsourcingDetail.Product_Name = this.FpSpread1.Cells[i, 0].Text;

                        outsourcingDetail.Product_Quantity = Convert.ToInt32(this.FpSpread1.Cells[i, 1].Value);

                        outsourcingDetail.Product_Cost = Convert.ToDecimal(this.FpSpread1.Cells[i, 2].Value);

                        outsourcingDetail.Product_Price = Convert.ToDecimal(this.FpSpread1.Cells[i, 5].Value);

                        // Numbers follow the sheet position, not the count of saved rows. If rows
                        // 0 and 2 are filled, they get 1 and 3.
                        outsourcingDetail.Product_Number = i + 1;

                        outsourcingDetail.Outsourcing_Code = Request.QueryString["code"];

                        // Quote_ID receives the total row count, not the row index. On a 10-row
                        // sheet, every row gets 10.
                        outsourcingDetail.Quote_ID = count;

                        PD.UpdateOutsourcingDetail(outsourcingDetail);
                    }

                }

                outsourcing.Outsourcing_Code = Request.QueryString["code"];

                // The detail rows are written before the header. The success message and redirect
                // depend only on the header update returning more than zero.
                int result = PD.UpdateOutsourcing(outsourcing);

                if (result > 0)
                {
                    // The code is URL-encoded for the query string, then JavaScript-encoded so it
                    // can sit safely inside the single-quoted script literal.
                    Alert.ShowInParent("修改成功！", "提示", "self.location='OutsourcingDetail.aspx?code=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(Request.QueryString["code"])) + "';");
                }

            }

            else
            {


                for (int i = 0; i < count; i++)
                {
                    if (this.FpSpread1.Cells[i, 0].Text != "")
                    {
                        outsourcingDetail.Product_Name = this.FpSpread1.Cells[i, 0].Text;

                        outsourcingDetail.Product_Quantity =Convert.ToInt32(this.FpSpread1.Cells[i, 1].Value);

                        outsourcingDetail.Product_Cost = Convert.ToDecimal(this.FpSpread1.Cells[i, 2].Value);

                        outsourcingDetail.Product_Price = Convert.ToDecimal(this.FpSpread1.Cells[i, 5].Value);

                        outsourcingDetail.Product_Number = i + 1;

                        outsourcingDetail.Outsourcing_Code = unique;

                        outsourcingDetail.Quote_ID = count;

                        PD.AddOutsourcingDetail(outsourcingDetail);
                    }

                }

                int result = PD.AddOutsourcing(outsourcing);

                if (result > 0)
                {
                    // The new code is all digits, so it goes into the URL without encoding.
                    Alert.ShowInParent("添加成功！", "提示", "self.location='OutsourcingDetail.aspx?code=" + unique + "';");
                }
                 
            }
        }

        protected void test_Click(object sender, EventArgs e)
        {

            // Re-evaluates the first sheet on demand, just as the first load does.
            FpSpread1.Sheets[0].Recalculate();
        }
    }
}
