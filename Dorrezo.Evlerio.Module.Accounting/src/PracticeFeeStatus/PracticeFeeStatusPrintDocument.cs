/*
 * Turns a copied grid table plus five filter texts into an A4 PDF through the ListDocument print
 * pipeline, using iTextSharp. The constructor shrinks the inherited fonts and fixes six relative
 * column widths. The header override builds a one-column title block with the cost center and,
 * under the 2010 print forms license, adds a logo at a fixed position. The footer carries the
 * creation date and a page label. Before the table, the accounting type, period and status are
 * written as a two-column info table, and the fee amount is drawn straight onto the page.
 * WriteDataTable renders column 0 as a status icon chosen by GetIconFromState and shortens column
 * 5 to the text before its first colon.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.IO;

using Dorrezo.Common.Print;
using iTextSharp.text;
using iTextSharp.text.pdf;
using AppRuntime = Dorrezo.Evlerio.Client.AppRuntime;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    /// <summary>
    ///  Custom print document for practice fee status.
    /// </summary>
    internal class PracticeFeeStatusPrintDocument : ListDocument
    {
        private string _CostCenter;
        private string _TimePeriod;
        private string _FeeAmount;
        private string _AccountingTyp;
        private string _SelectionStatus;

        /// <summary>
        ///  Constructor.
        /// </summary>
        public PracticeFeeStatusPrintDocument()
        {
            this.HeaderFooterOnFirstPage = true;

            // Reduce Table- and SubTable-Size to fit A4 Page
            this.TableContentFont.Size = this.TableContentFont.Size - 2;
            this.TableHeaderFont.Size = this.TableHeaderFont.Size - 2;
            // The default font, which sizes the info table labels, shrinks by the same two points.
            this.DefaultFont.Size = this.DefaultFont.Size - 2;


            this.PageSize = iTextSharp.text.PageSize.A4;
            // These are relative widths summing to 21, so the last column gets 8/21 of the table
            // width and the second column 1/21. The six entries line up with columns 0 to 5, of
            // which 0 and 5 get special handling in WriteDataTable.
            this.TableColumnWidths = new float[6] { 2, 1, 2, 5, 3, 8 };
        }


        /// <summary>
        ///  Constructor.
        /// </summary>
        /// <param name="table">Table content as copy of UIGrid.</param>
        /// <param name="costCenter">Cost center text.</param>
        /// <param name="timePeriod">Time period text.</param>
        /// <param name="feeAmount">Fee amount text.</param>
        /// <param name="accountingType">Accounting type text.</param>
        /// <param name="selectionStatus">State text.</param>
        public PracticeFeeStatusPrintDocument(
            DataTable table,
            string costCenter,
            string timePeriod,
            string feeAmount,
            string accountingType,
            string selectionStatus
            ) : this()
        {
            // This runs after the parameterless constructor through this(), so page size, fonts
            // and widths are already set when the table and texts are stored.
            this.Table = table;

            _CostCenter = costCenter;
            _TimePeriod = timePeriod;
            _FeeAmount = feeAmount;
            _AccountingTyp = accountingType;
            _SelectionStatus = selectionStatus;
        }

        /// <summary>
        /// Print Header.
        /// </summary>
        /// <param name="document">The PDF document.</param>
        /// <param name="pdfWriter">The iText PDF Writer.</param>
        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
            Paragraph paragraph = new Paragraph();

            //table for left aligned string and right aligned image
            PdfPTable headerTable = new PdfPTable(1);
            headerTable.SpacingAfter = 15;
            headerTable.WidthPercentage = 50;
            headerTable.HorizontalAlignment = Element.ALIGN_LEFT;
            headerTable.DefaultCell.BorderWidth = 0;

            // The title uses a fixed 16 pt bold font, while the cost center line below passes no
            // font and so uses the Phrase default.
            Font titleFonnt = new Font(DefaultFont.Family, 16.0F, Font.BOLD);
            Font labelFont = new Font(DefaultFont.Family, this.DefaultFont.Size, Font.BOLD);
            //TEXT
            headerTable.AddCell(new Phrase("Übersicht Praxisgebührstatus", titleFonnt));
            headerTable.AddCell(new Phrase(string.Format("Mandant: {0}", _CostCenter)));

            paragraph.Add(headerTable);

            // The logo is added only with the 2010 print forms license. The bitmap is saved to BMP
            // bytes because Image.GetInstance takes raw image data.
            if (AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.UsePrintforms2010))
            {
                // add image for 2010 print forms
                MemoryStream imgStream = new MemoryStream();
                DailyStatistic.SR.ShippingProtocolLogo1.Save(imgStream, ImageFormat.Bmp);
                byte[] imagedata = imgStream.ToArray();
                Image img = Image.GetInstance(imagedata);
                // Absolute coordinates are in points from the bottom-left corner. A4 is 595 by 842
                // points, so (415, 780) sits near the top right.
                img.SetAbsolutePosition(415, 780);
                paragraph.Add(img);
            }

            // The false argument leaves the header without a page number.
            HeaderFooter header = new HeaderFooter(paragraph, false);
            header.Border = Rectangle.NO_BORDER;

            document.Header = header;

        }

        /// <summary>
        /// Print Footer.
        /// </summary>
        /// <param name="document">The PDF document.</param>
        /// <param name="pdfWriter">The iText PDF Writer.</param>
        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            string footerText = string.Format("Praxisgebührstatus - erstellt am {0}", DateTime.Today.ToShortDateString());
            // The footer text holds today's date in the current culture's short date format; the
            // page label and numbering come from the inherited CreateFooter.
            HeaderFooter footer = CreateFooter(footerText, "Seite", true);

            footer.Border = Rectangle.NO_BORDER;
            document.Footer = footer;
        }

        /// <summary>
        /// Do Preliminary Content printing.
        /// </summary>
        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            // The info table is added to the document flow, while the amount text is drawn at
            // fixed page coordinates regardless of that flow.
            PrintInfoTable(document);

            //AMOUNTTEXT
            PrintAmountText(document);
        }

        /// <summary>
        /// Do Post Content printing.
        /// </summary>
        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
            // Calls the close-document callback of the inherited page event handler directly,
            // passing the writer and the document.
            PageEventHandler.OnCloseDocument(pdfWriter, document);
        }

        /// <summary>
        /// Do the printing process.
        /// </summary>
        /// <returns>PDF in byte stream.</returns>
        public override byte[] Print()
        {
            // The page count is discarded; callers that need it use the out overload.
            int dummyInt = 0;
            return Print(out dummyInt);
        }

        /// <summary>
        /// Do the printing process and return the number of printed pages.
        /// </summary>
        /// <returns>PDF in byte stream.</returns>
        public override byte[] Print(out int numberOfPages)
        {
            return base.Print(out numberOfPages);
        }

        /// <summary>
        ///  Write the table content.
        /// </summary>
        /// <param name="table">The table.</param>
        protected override void WriteDataTable(DataTable table)
        {

            //New iTextSharp.text.pdf.PdfPTable for the content table
            PdfPTable pdfTable = new PdfPTable(table.Columns.Count);

            //row width
            if (_tableColumnWidths == null)
            {
                // This is integer division, so 6 columns give 16 each. SetWidths treats the values
                // as relative, so all columns come out equal even though they sum to 96.
                float width = 100 / table.Columns.Count;
                float[] columnWidths = new float[table.Columns.Count];
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    columnWidths[i] = width;
                }
                pdfTable.SetWidths(columnWidths);
            }
            else
            {
                pdfTable.SetWidths(_tableColumnWidths);
            }
            pdfTable.WidthPercentage = 100;
            pdfTable.DefaultCell.BorderWidth = 0.5F;
            pdfTable.DefaultCell.HorizontalAlignment = _tableDefaultCellHorizontalAlignment;

            for (int i = 0; i < table.Columns.Count; i++)
            {
                DataColumn column = table.Columns[i];
                PdfPCell cell = new PdfPCell(new Phrase(column.Caption, TableHeaderFont));
                cell.BackgroundColor = _tableHeaderBackgroundColor;
                pdfTable.AddCell(cell);
            }

            // Marks the first row, the column captions, as a header row that iTextSharp repeats at
            // the top of every page the table spans.
            pdfTable.HeaderRows = 1;

            for (int j = 0; j < table.Rows.Count; j++)
            {
                DataRow row = table.Rows[j];
                for (int i = 0; i < row.ItemArray.Length; i++)
                {
                    // A DBNull value is not null, so it reaches the branches below, which turn
                    // DBNull into empty text or, in column 0, into the default icon.
                    if (row.ItemArray[i] != null)
                    {
                        PdfPCell cell = null;
                        if(i == 0)
                        {
                            // The status is read with as string, so a DBNull or non-string value
                            // becomes null. Null matches no case in GetIconFromState and yields
                            // the default icon.
                            cell = new PdfPCell(GetIconFromState(row.ItemArray[i] as string ));

                            cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        }
                        else if (i == 5)
                        {
                            // Only the part before the first colon is printed, so A:B prints A,
                            // and a value without a colon prints whole.
                            string state = row.ItemArray[i] is System.DBNull ? string.Empty : row.ItemArray[i] as string;
                            Phrase phrase = new Phrase(state.Split(':')[0].ToString(), TableContentFont);
                            cell = new PdfPCell(phrase);
                        }
                        else
                        {
                            string content = row.ItemArray[i] is System.DBNull ? string.Empty : row.ItemArray[i] as string;
                            Phrase phrase = new Phrase(content, TableContentFont);
                            cell = new PdfPCell(phrase);
                            // Per-column alignment applies only to plain text columns, and only
                            // when the alignment array has an entry for index i.
                            if(_tableCellAlignment != null && _tableCellAlignment.Length > i)
                            {
                                cell.HorizontalAlignment = _tableCellAlignment[i];
                            }
                        }

                        pdfTable.AddCell(cell);
                    }
                    else
                    {
                        // The empty cell keeps the number of cells per row equal to the column
                        // count, so later cells do not shift into the wrong column.
                        pdfTable.AddCell(new Phrase("", TableContentFont));
                    }
                }
            }
            _document.Add(pdfTable);

        }

        /// <summary>
        /// Maps a payment status name to one of four resource images, returned as an iTextSharp
        /// image. All open and demand states share SR.rot_ausrufezeichen, NotApplicable and Exempt
        /// share SR.praxisgb_entfaellt, and Unknown, null or any other name falls to
        /// SR.gelb_fragezeichen.
        /// </summary>
        private Image GetIconFromState(string state)
        {
            Image img = null;
            MemoryStream imgStream = new MemoryStream();
            switch (state)
            {
                case "Open":
                case "DemandBillExpired":
                case "DemandNotExpired":
                case "DemandBillNotExperid":
                case "DemandBillNotDeliverable":
                    SR.rot_ausrufezeichen.Save(imgStream, ImageFormat.Png);
                    break;
                case "PaidCash":
                    SR.Status_Present.Save(imgStream, ImageFormat.Png);
                    break;
                case "PaidRemittance":
                    SR.praxisgb_ueberweisung.Save(imgStream, ImageFormat.Png);
                    break;
                case "NotApplicable":
                case "Exempt":
                    SR.praxisgb_entfaellt.Save(imgStream, ImageFormat.Png);
                    break;
                case "Unknown":
                default:
                    SR.gelb_fragezeichen.Save(imgStream, ImageFormat.Png);
                    break;

            }
            // Each image is written as PNG bytes so that Image.GetInstance can read it back.
            byte[] imagedata = imgStream.ToArray();
            img = Image.GetInstance(imagedata);
            return img;
        }




        /// <summary>
        ///  Print info table.
        /// </summary>
        /// <param name="document">Print document.</param>
        private void PrintInfoTable(Document document)
        {
            // Two columns pair each label with its value for accounting type, period and status,
            // all in the bold label font.
            PdfPTable headerTable = new PdfPTable(2);
            headerTable.HorizontalAlignment = Element.ALIGN_LEFT;
            headerTable.SpacingAfter = 15;
            headerTable.WidthPercentage = 40;

            Font labelFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            headerTable.AddCell(new Phrase(string.Format("{0}: ", "Abrechnungsart"), labelFont));
            headerTable.AddCell(new Phrase(_AccountingTyp, labelFont));

            headerTable.AddCell(new Phrase(string.Format("{0}: ", "Zeitraum"), labelFont));
            headerTable.AddCell(new Phrase(_TimePeriod, labelFont));

            headerTable.AddCell(new Phrase(string.Format("{0}: ", "Status"), labelFont));
            headerTable.AddCell(new Phrase(_SelectionStatus, labelFont));


            document.Add(headerTable);
        }

        /// <summary>
        /// Print fee amount.
        /// </summary>
        /// <param name="document">The PDF document.</param>
        private void PrintAmountText(Document document)
        {
            Font feeFont = new Font(DefaultFont.Family, 12.0F, Font.BOLD);

            // Uses the writer held by the base class, because the method receives only the
            // document.
            PdfWriter writer = _pdfWriter;
            PdfContentByte contentByte = writer.DirectContent;
            ColumnText column = new ColumnText(contentByte);

            // The column rectangle runs from x 10 to 515 and y 10 to 715 points with right
            // alignment, so the text ends at x 515 and starts at the top of the rectangle. The
            // leading is 1 pt.
            column.SetSimpleColumn(new Phrase(
                string.Format("Einnahmen durch Barzahlung: {0}", _FeeAmount), feeFont), 10, 10, 515, 715,
                1.0F, Element.ALIGN_RIGHT);

            // Go lays the phrase out on the current page's direct content, outside the document's
            // text flow.
            column.Go();
        }

        /// <summary>
        /// Print creation date.
        /// </summary>
        /// <param name="document">The PDF document.</param>
        private void PrintCreationDateText(Document document)
        {
            Font feeFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);
            string pdfText = string.Format("Praxisgebührstatus - erstellt am {0}", DateTime.Today.ToShortDateString());

            BaseFont bf = DefaultFont.BaseFont;

            PdfWriter writer = _pdfWriter;
            PdfContentByte contentByte = writer.DirectContent;

            contentByte.BeginText();
            contentByte.SetFontAndSize(bf, 12);
            contentByte.SetTextMatrix(30, 36);
            contentByte.ShowText(pdfText);
            contentByte.EndText();
        }



    }   // Class PracticeFeeStatusPrintDocument
}   // Namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
