/*
 * Edits a quotation made of one header plus lines shown in the FpSpread grid, one line per row in
 * columns 0 to 13. On first load, a qcode query value selects an existing quote whose header fills
 * the form and whose lines fill the grid. Saving reads the same columns back, sends each non-blank
 * row as an update when qcode is present or as an insert otherwise, and then writes the header. A
 * successful header write alerts and reloads with the quote code, so a newly added quote reopens
 * in edit mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using SubSonic;
using ExtAspNet;
using ElneraComponent.DataAccess;
using ElneraComponent.Model;

namespace PelriBex.Project
{
    public partial class ProjectQuotationEdit : PageBase
    {
        /// <summary>
        /// Recalculating before anything is loaded makes formula cells show computed values even
        /// when no quote is opened.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                FpSpread1.Sheets[0].Recalculate();

                if (Request.QueryString["qcode"] != null)
                {
                    QuoteDA qDA = new QuoteDA();
                    EPMS_QuoteHeader query_qHeader = qDA.GetHeaderByCode(Request.QueryString["qcode"]).FirstOrDefault();
                    // An unknown code stops loading, leaving the form and grid empty.
                    if (query_qHeader == null) return;
                    List<EPMS_QuoteLine> qLines = qDA.GetLineByCode(Request.QueryString["qcode"]).ToList();
                    EPMS_QuoteLine query_qLine;

                    Quote_Title.Text = query_qHeader.Quote_Title;
                    Quote_Code.Text = query_qHeader.Quote_Code;
                    Created_By.Text = query_qHeader.Created_By;
                    Contact_Code.SelectedValue = query_qHeader.Contact_Code;
                    Quote_Amount.Text = query_qHeader.Quote_Amount.ToString();
                    Quote_toOrder.SelectedValue = query_qHeader.Quote_toOrder.ToString();
                    Quote_Note.Text = query_qHeader.Quote_Note;


                    // Line i goes to row i in the order returned; column positions must stay in
                    // step with both save loops, e.g. column 8 is Amount and 12 is Margin.
                    int count = qLines.Count;
                    for (int i = 0; i < count; i++)
                    {
                        query_qLine = qLines[i];
                        FpSpread1.Cells[i, 0].Text = query_qLine.QuoteCategory_Code1;
                        FpSpread1.Cells[i, 1].Text = query_qLine.QuoteCategory_Code2;
                        FpSpread1.Cells[i, 2].Text = query_qLine.QuoteCategory_Code3;
                        FpSpread1.Cells[i, 3].Text = query_qLine.QuoteLine_Number;
                        FpSpread1.Cells[i, 4].Text = query_qLine.Description;
                        FpSpread1.Cells[i, 5].Text = query_qLine.Unit;
                        FpSpread1.Cells[i, 6].Text = query_qLine.Quantity.ToString();
                        FpSpread1.Cells[i, 7].Text = query_qLine.Price.ToString();
                        FpSpread1.Cells[i, 8].Text = query_qLine.Amount.ToString();
                        FpSpread1.Cells[i, 9].Text = query_qLine.UnitQuoteforLastYear.ToString();
                        FpSpread1.Cells[i, 10].Text = query_qLine.UnitCost.ToString();
                        FpSpread1.Cells[i, 11].Text = query_qLine.CostAmount.ToString();
                        FpSpread1.Cells[i, 12].Text = query_qLine.Margin.ToString();
                        FpSpread1.Cells[i, 13].Text = query_qLine.Remarks;

                    }
                }

            }
        }



        /// <summary>
        /// Header values come from the form and the session user, with project id and customer code
        /// taken from the pid and code query values; creation and modification stamps are both set
        /// to now on every save.
        /// </summary>
        protected void save_Click(object sender, EventArgs e)
        {
            ElneraComponent.DataAccess.QuoteDA da = new ElneraComponent.DataAccess.QuoteDA();

            EPMS_QuoteHeader qHeader = new EPMS_QuoteHeader();
            EPMS_QuoteLine qLine = new EPMS_QuoteLine();

            qHeader.Quote_Title = Quote_Title.Text;
            qHeader.Quote_Code = Quote_Code.Text;
            // The session user is also shown in the Created_By box; Session["UserName"] must be
            // set, or ToString throws here before anything is saved.
            Created_By.Text = Session["UserName"].ToString();
            qHeader.Created_By = Created_By.Text;
            qHeader.Project_Id = Convert.ToInt32(Request.QueryString["pid"]);
            qHeader.Customer_Code = Request.QueryString["code"];
            qHeader.Contact_Code = Contact_Code.SelectedValue;
            qHeader.Quote_Amount = Convert.ToDecimal(Quote_Amount.Text);
            qHeader.Quote_toOrder = Convert.ToInt32(Quote_toOrder.SelectedValue);
            qHeader.Quote_Note = Quote_Note.Text;
            qHeader.Created_Date = DateTime.Now;
            qHeader.Modified_By = Session["UserName"].ToString();
            qHeader.Modified_Date = DateTime.Now;

            // The active sheet view may hold more rows than lines entered; blank rows are skipped
            // by the column 0 test below.
            int spreadRowCount = FpSpread1.ActiveSheetView.RowCount;

            if (Request.QueryString["qcode"] != null)
            {
                for (int i = 0; i < spreadRowCount; i++)
                {
                    // A row counts only when its first category cell is non-empty; its columns 6
                    // to 12 must then parse as numbers, e.g. "3" gives Quantity 3, while "" or
                    // "abc" throws after earlier rows were already sent.
                    if (FpSpread1.Cells[i, 0].Text != "")
                    {
                        // One EPMS_QuoteLine object is refilled for each row before its call, and
                        // every line is tied to the header through the code in the Quote_Code box.
                        qLine.Quote_Code = Quote_Code.Text;
                        qLine.QuoteCategory_Code1 = FpSpread1.Cells[i, 0].Text;
                        qLine.QuoteCategory_Code2 = FpSpread1.Cells[i, 1].Text;
                        qLine.QuoteCategory_Code3 = FpSpread1.Cells[i, 2].Text;
                        qLine.QuoteLine_Number = FpSpread1.Cells[i, 3].Text;
                        qLine.Description = FpSpread1.Cells[i, 4].Text;
                        qLine.Unit = FpSpread1.Cells[i, 5].Text;
                        qLine.Quantity = Convert.ToInt32(FpSpread1.Cells[i, 6].Text);
                        qLine.Price = Convert.ToDecimal(FpSpread1.Cells[i, 7].Text);
                        qLine.Amount = Convert.ToDecimal(FpSpread1.Cells[i, 8].Text);
                        qLine.UnitQuoteforLastYear = Convert.ToDecimal(FpSpread1.Cells[i, 9].Text);
                        qLine.UnitCost = Convert.ToDecimal(FpSpread1.Cells[i, 10].Text);
                        qLine.CostAmount = Convert.ToDecimal(FpSpread1.Cells[i, 11].Text);
                        qLine.Margin = Convert.ToDecimal(FpSpread1.Cells[i, 12].Text);
                        qLine.Remarks = FpSpread1.Cells[i, 13].Text;

                        da.UpdateQuoteLine(qLine);

                    }
                }

                // The header is written only after all lines; zero affected rows produces no
                // message.
                int headerRowCount  = da.UpdateQuoteHeader(qHeader);
                if (headerRowCount > 0)
                {
                    // The code is URL-encoded for the query string and then escaped for the
                    // single-quoted script string, so the reload reopens this quote.
                    Alert.ShowInParent("修改成功！", "提示", "self.location='ProjectQuotationEdit.aspx?qcode=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(Quote_Code.Text)) + "';");
                }

            }
            else
            {
                // Mirrors the update loop column for column, adding each non-blank row as a new
                // line.
                for (int i = 0; i < spreadRowCount; i++)
                {
                    if (FpSpread1.Cells[i, 0].Text != "")
                    {
                        qLine.Quote_Code = Quote_Code.Text;
                        qLine.QuoteCategory_Code1 = FpSpread1.Cells[i, 0].Text;
                        qLine.QuoteCategory_Code2 = FpSpread1.Cells[i, 1].Text;
                        qLine.QuoteCategory_Code3 = FpSpread1.Cells[i, 2].Text;
                        qLine.QuoteLine_Number = FpSpread1.Cells[i, 3].Text;
                        qLine.Description = FpSpread1.Cells[i, 4].Text;
                        qLine.Unit = FpSpread1.Cells[i, 5].Text;
                        qLine.Quantity = Convert.ToInt32(FpSpread1.Cells[i, 6].Text);
                        qLine.Price = Convert.ToDecimal(FpSpread1.Cells[i, 7].Text);
                        qLine.Amount = Convert.ToDecimal(FpSpread1.Cells[i, 8].Text);
                        qLine.UnitQuoteforLastYear = Convert.ToDecimal(FpSpread1.Cells[i, 9].Text);
                        qLine.UnitCost = Convert.ToDecimal(FpSpread1.Cells[i, 10].Text);
                        qLine.CostAmount = Convert.ToDecimal(FpSpread1.Cells[i, 11].Text);
                        qLine.Margin = Convert.ToDecimal(FpSpread1.Cells[i, 12].Text);
                        qLine.Remarks = FpSpread1.Cells[i, 13].Text;

                        da.AddQuoteLine(qLine);

                    }
                }
                
                int headerRowCount  = da.AddQuoteHeader(qHeader);
                if (headerRowCount > 0)
                {
                    Alert.ShowInParent("添加成功！", "提示", "self.location='ProjectQuotationEdit.aspx?qcode=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(Quote_Code.Text)) + "';");

                }
            }
        }


        /// <summary>
        /// Recomputes the sheet's formulas on demand without saving.
        /// </summary>
        protected void test_Click(object sender, EventArgs e)
        {
            FpSpread1.Sheets[0].Recalculate();
            
        }

    }
}
