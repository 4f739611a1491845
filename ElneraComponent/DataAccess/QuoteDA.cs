using System.Collections.Generic;
using ElneraComponent.Database;
using ElneraComponent.Model;

namespace ElneraComponent.DataAccess
{
    /// <summary>
    /// Quotes: headers (EPMS_QuoteHeader) and their lines (EPMS_QuoteLine), both found by Quote_Code.
    /// The quotes of a project are listed by ProjectDA.GetQuoteHeaderFK.
    /// </summary>
    /// <remarks>
    /// An instance remembers the lines passed to UpdateQuoteLine (see there), so use one instance for one save.
    /// </remarks>
    public class QuoteDA
    {
        private const string Header = "EPMS_QuoteHeader";
        private const string Line = "EPMS_QuoteLine";

        private readonly ProjectLineSet<EPMS_QuoteLine> lines = new ProjectLineSet<EPMS_QuoteLine>(
            Line, "Quote_Code", Header, l => l.Quote_Code, (l, code) => l.Quote_Code = code);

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
        /// When it matched, lines held back by UpdateQuoteLine on this instance become the quote's lines.
        /// </summary>
        public int UpdateQuoteHeader(EPMS_QuoteHeader header)
        {
            int rows = ProjectRecords.Update(Header, header, "Quote_Code", ProjectRecords.None, "Project_Id", "Customer_Code", "Contact_Code");
            if (rows > 0)
                lines.Flush(header.Quote_Code);
            return rows;
        }

        /// <summary>Adds a line to a quote; returns the rows added.</summary>
        public int AddQuoteLine(EPMS_QuoteLine line)
        {
            return Db.Insert(Line, line);
        }

        /// <summary>
        /// One line of the new content of a quote's sheet: the first call for a Quote_Code on this instance
        /// removes that quote's stored lines, and every call adds its line, so the quote ends up with exactly
        /// the lines passed, in the order passed. A line whose Quote_Code is no stored quote is held back and
        /// saved by the next successful UpdateQuoteHeader on this instance, under that header's code.
        /// Returns the rows written now (0 when held back).
        /// </summary>
        public int UpdateQuoteLine(EPMS_QuoteLine line)
        {
            return lines.Write(line);
        }
    }
}
