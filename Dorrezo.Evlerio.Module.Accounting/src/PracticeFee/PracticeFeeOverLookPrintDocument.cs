using iTextSharp.text;
using iTextSharp.text.pdf;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.Print;
using System.Data;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Prints a patient's practice fee overview as a PDF list: a patient block first, then the data
    /// table with a repeating header row.
    /// </summary>
    public class PracticeFeeOverLookPrintDocument : ListDocument
    {
        Patient _Patient;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of PracticeFeeOverLookPrintDocument with 
        /// static Column Widths.
        /// </summary>
        public PracticeFeeOverLookPrintDocument() : base()
        {
            base.HeaderFooterOnFirstPage = true;
            // The three fonts are each shrunk by two points so that the seven columns fit across
            // an A4 page.
            base.TableContentFont.Size = base.TableContentFont.Size - 2;
            base.TableHeaderFont.Size = base.TableHeaderFont.Size - 2;
            base.DefaultFont.Size = base.DefaultFont.Size - 2;
            base.PageSize = iTextSharp.text.PageSize.A4;
            // Relative weights, not absolute widths: the last column gets 8 of 21 parts, about 38%
            // of the table. The array must have as many entries as the printed table has columns,
            // or setting the widths fails.
            base.TableColumnWidths = new float[] { 2, 2, 2, 3, 2, 2, 8 };
        }

        /// <summary>
        /// Initializes a new instance of PracticeFeeOverLookPrintDocument.
        /// </summary>
        /// <param name="table">Data Table that must be printed.</param>
        /// <param name="patient">The patient whose data is printed.</param>
        public PracticeFeeOverLookPrintDocument(DataTable table, Patient patient): this()
        {
            // The patient must be set before printing, because PrintPreliminaryContent reads its
            // name and birth date without a null check.
            base.Table = table;
            _Patient = patient;
        }

        #endregion

        /// <summary>
        /// Print Footer.
        /// </summary>
        /// <param name="document">PDF Document Object</param>
        /// <param name="pdfWriter">PDF Writer Object</param>
        protected override void PrintFooter(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
            Phrase pFooter = new Phrase(string.Format("{0} ", "Seite"));
           
            // Passing true makes the page number follow the "Seite " text on every page.
            HeaderFooter footer = new HeaderFooter(pFooter, true);
            footer.Alignment = Element.ALIGN_RIGHT;
            footer.Border = 0;
            document.Footer = footer;
        }

        /// <summary>
        /// Print Header
        /// </summary>
        /// <param name="document">PDF Document Object</param>
        /// <param name="pdfWriter">PDF Writer Object</param>
        protected override void PrintHeader(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
            // This enlarged font is never passed to the header phrase, so the header text uses the
            // phrase's default font.
            Font defFont = new Font(base.DefaultFont);
            defFont.Size += 4;

            Phrase pHeader = new Phrase("Praxisgebühren Gesamtansicht");
            HeaderFooter header = new HeaderFooter(pHeader, false);
            header.Border = 0;
            document.Header = header;
        }

        /// <summary>
        /// Print custom data that will be printed after document content has been printed.
        /// </summary>
        /// <param name="document">PDF Document Object</param>
        /// <param name="pdfWriter">PDF Writer Object</param>
        protected override void PrintPostContent(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {

        }

        /// <summary>
        /// Print custom data that will be printed first before document content has been printed.
        /// </summary>
        /// <param name="document">PDF Document Object</param>
        /// <param name="pdfWriter">PDF Writer Object</param>
        protected override void PrintPreliminaryContent(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
            // A two-column label/value grid taking 40% of the page width, with 15 points of space
            // before the fee table.
            PdfPTable patientDataTable = new PdfPTable(2);
            patientDataTable.HorizontalAlignment = Element.ALIGN_LEFT;
            patientDataTable.SpacingAfter = 15;
            patientDataTable.WidthPercentage = 40;
            Font boldFont = new Font(base.DefaultFont.Family, base.DefaultFont.Size, Font.BOLD);

            patientDataTable.AddCell(new Phrase(string.Format("{0}: ", "Name"), boldFont));
            patientDataTable.AddCell(new Phrase(string.Format("{0}", _Patient.Name), boldFont));
            patientDataTable.AddCell(new Phrase(string.Format("{0}: ", "Vorname"), boldFont));
            patientDataTable.AddCell(new Phrase(string.Format("{0}", _Patient.FirstName), boldFont));
            patientDataTable.AddCell(new Phrase(string.Format("{0}: ", "Geburtsdatum"), boldFont));
            patientDataTable.AddCell(new Phrase(string.Format("{0}", _Patient.FormattedBirthDateYY), boldFont));

            document.Add(patientDataTable);
        }

        /// <summary>
        /// Write data table in PDF page.
        /// </summary>
        /// <param name="table">Data Table that must be printed.</param>
        protected override void WriteDataTable(DataTable table)
        {
            // The column count of the data table sets the PDF column count, so _tableColumnWidths
            // must have the same length when it is set.
            PdfPTable printTable = new PdfPTable(table.Columns.Count);

            // Set column widths if specfied else set widths of all coloumns equal.
            if (_tableColumnWidths == null)
            {
                // Integer division happens before the float conversion: with 7 columns each width
                // is 14, not 14.28. This is harmless here because the widths only act as relative
                // weights.
                float colWidth = 100 / table.Columns.Count;
                float[] colWidths = new float[table.Columns.Count];
                for (int Count = 0; Count <= table.Columns.Count - 1; Count++)
                {
                    colWidths[Count] = colWidth;
                }
                printTable.SetWidths(colWidths);
            }

            else
            {
                printTable.SetWidths(_tableColumnWidths);
            }
            printTable.WidthPercentage = 100;

            // Default Cell Properties.
            printTable.DefaultCell.BorderWidth = 0.5f;
            printTable.DefaultCell.HorizontalAlignment = _tableDefaultCellHorizontalAlignment;

            // Write the header row.
            for (int Count = 0; Count < table.Columns.Count; Count++)
            {
                DataColumn column = table.Columns[Count];

                PdfPCell cell = new PdfPCell(new Phrase(column.Caption, TableHeaderFont));
                cell.BackgroundColor = _tableHeaderBackgroundColor;
                printTable.AddCell(cell);
            }
            // Marks the first row as a header so it is repeated on every page the table spans.
            printTable.HeaderRows = 1;


            // Print the data rows.
            for (int rowCount = 0; rowCount < table.Rows.Count; rowCount++)
            {
                DataRow row = table.Rows[rowCount];
                for (int columnCount = 0; columnCount < row.ItemArray.Length; columnCount++)
                {
                    if (row.ItemArray[columnCount] != null)
                    {
                        PdfPCell cell = null;
                        // Only string values are printed. The "as string" cast turns numbers,
                        // dates and other non-string values into null, so those cells come out
                        // empty.
                        string tableCellData = row.ItemArray[columnCount] is System.DBNull ? string.Empty : row.ItemArray[columnCount] as string;
                        Phrase p = new Phrase(tableCellData, TableContentFont);
                        cell = new PdfPCell(p);
                        // set current cell's default cell alignment if specified. Pay attention that this alignment will have low priority than the cell alignment that may be set when converted to PDF.
                        if (_tableCellAlignment != null && _tableCellAlignment.Length > columnCount)
                            cell.HorizontalAlignment = _tableCellAlignment[columnCount];
                        printTable.AddCell(cell);
                    }
                    else
                    {
                        // Adds a placeholder cell so the following values stay in their own
                        // columns.
                        printTable.AddCell(new Phrase("", TableContentFont));
                    }

                }
            }

            this._document.Add(printTable);
        }
    }
}
