using System.Collections.Generic;
using ElneraComponent.Database;
using ElneraComponent.Model;

namespace ElneraComponent.DataAccess
{
    /// <summary>
    /// Quotes: headers (EPMS_QuoteHeader) and their lines (EPMS_QuoteLine), both found by Quote_Code.
    /// The quotes of a project are listed by ProjectDA.GetQuoteHeaderFK.
    /// </summary>
    public class QuoteDA
    {
        private const string Header = "EPMS_QuoteHeader";
        private const string Line = "EPMS_QuoteLine";

        /// <summary>The quote header with this Quote_Code (zero or one row; the first one added if the code was reused).</summary>
        public List<EPMS_QuoteHeader> GetHeaderByCode(string qcode)
        {
            return Db.Query<EPMS_QuoteHeader>("SELECT * FROM `EPMS_QuoteHeader` WHERE `Quote_Code` = @p0 ORDER BY `Quote_ID`", qcode);
        }

        /// <summary>The lines of the quote with this Quote_Code, in sheet order.</summary>
        public List<EPMS_QuoteLine> GetLineByCode(string qcode)
        {
            return Db.Query<EPMS_QuoteLine>("SELECT * FROM `EPMS_QuoteLine` WHERE `Quote_Code` = @p0 ORDER BY `QuoteLine_ID`", qcode);
        }

        /// <summary>Adds a quote header; returns the rows added.</summary>
        public int AddQuoteHeader(EPMS_QuoteHeader header)
        {
            return Db.Insert(Header, header, "Quote_ID");
        }

        /// <summary>
        /// Writes the quote header with this Quote_Code; returns the rows matched. The creation stamp is kept,
        /// and so are the project, customer and contact when the caller leaves them unset (0 / null / empty).
        /// </summary>
        public int UpdateQuoteHeader(EPMS_QuoteHeader header)
        {
            return ProjectRecords.Update(Header, header, "Quote_Code", ProjectRecords.None, "Project_Id", "Customer_Code", "Contact_Code");
        }

        /// <summary>Adds a line to a quote; returns the rows added.</summary>
        public int AddQuoteLine(EPMS_QuoteLine line)
        {
            return Db.Insert(Line, line);
        }

        /// <summary>
        /// Writes the line of the quote with this Quote_Code and QuoteLine_Number, adding it when the quote has
        /// no such line; returns the rows written.
        /// </summary>
        public int UpdateQuoteLine(EPMS_QuoteLine line)
        {
            int rows = Db.Execute("UPDATE `EPMS_QuoteLine` SET `QuoteCategory_Code1` = @p0, `QuoteCategory_Code2` = @p1, `QuoteCategory_Code3` = @p2, `Description` = @p3, `Unit` = @p4, `Quantity` = @p5, `Price` = @p6, `Amount` = @p7, `UnitQuoteforLastYear` = @p8, `UnitCost` = @p9, `CostAmount` = @p10, `Margin` = @p11, `Remarks` = @p12 WHERE `Quote_Code` = @p13 AND `QuoteLine_Number` = @p14",
                line.QuoteCategory_Code1, line.QuoteCategory_Code2, line.QuoteCategory_Code3, line.Description, line.Unit, line.Quantity, line.Price, line.Amount,
                line.UnitQuoteforLastYear, line.UnitCost, line.CostAmount, line.Margin, line.Remarks, line.Quote_Code, line.QuoteLine_Number);
            return rows > 0 ? rows : AddQuoteLine(line);
        }
    }
}
