/*
 * Builds a landscape A4 PDF listing benefits on top of ListDocument. The constructors set smaller
 * fonts, column widths, cell alignments and a logo page-event helper, then store the data table
 * plus the cost center and care provider names. The overridden hooks then add a title header and
 * footer on each page, a label table before the rows, and after the rows a block placed at a fixed
 * position that shows the sum of the Honorar column, an info text and an image under the total.
 */
namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    #region Using

    using System;
    using System.Data;
    using Dorrezo.Common.Print;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using Dorrezo.Evlerio.Module.Accounting;

    #endregion

    /// <summary>
    /// Print document to show all benefits in a daily list.    
    /// </summary>
    public class BenefitListPrintDocument : ListDocument
    {
        #region Fields

        /// <summary>
        /// Set only by the three-argument constructor and printed in PrintPreliminaryContent; the
        /// parameterless constructor leaves it null.
        /// </summary>
        private string _CostCenterName;
        private string _CareProviderName;

        #endregion

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="BenefitListPrintDocument"/> class.
        /// </summary>
        public BenefitListPrintDocument()
            : base()
        {
            // The header and footer hooks apply from the first page on, not only from the second.
            HeaderFooterOnFirstPage = true;
            // Each of the three base fonts is made two points smaller than the base default.
            TableContentFont.Size -= 2;
            TableHeaderFont.Size -= 2;
            DefaultFont.Size -= 2;
            // Rotate turns portrait A4 into landscape, so the twelve columns get the long page
            // edge.
            PageSize = iTextSharp.text.PageSize.A4.Rotate();
            // These are relative widths that add up to 100, so each one reads as a share of the
            // table width. This array and TableCellAlignment line up by index and have twelve
            // entries each.
            TableColumnWidths = new float[] { 6f, 4f, 10f, 10f, 10f, 10f, 10f, 9f, 10f, 9f, 6f, 6f };
            // The values are iTextSharp alignment codes: 0 is left, 1 is center and 2 is right.
            TableCellAlignment = new int[] { 1, 1, 0, 0, 2, 2, 2, 0, 2, 0, 2, 1 };
            // The helper draws the logo at 70 percent size, 25 points from the top and 35 from the
            // right.
            ListDocumentPageEventHelper pH = new ListDocumentPageEventHelper();
            pH.LogoZoomPercentage = 70;
            pH.LogoDistanceTop = 25;
            pH.LogoDistanceRight = 35;
            pH.Logo = SR.ShippingProtocolLogo1;
            PageEventHandler = pH;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BenefitListPrintDocument"/> class.        
        /// </summary>
        /// <param name="costCenterName">Cost center to print.</param>
        /// <param name="careProviderName">Care provider to print.</param>
        /// <param name="data">Data to print.</param>
        public BenefitListPrintDocument(string costCenterName, string careProviderName, DataTable data)
            : this()
        {
            _CostCenterName = costCenterName;
            _CareProviderName = careProviderName;
            // The base class prints this table as the document's rows, and PrintPostContent sums
            // it again, so it needs a Honorar column.
            Table = data;

            if (PageEventHandler is ListDocumentPageEventHelper)
            {
                ListDocumentPageEventHelper eh = (ListDocumentPageEventHelper)PageEventHandler;

                double total = 0;
                foreach (DataRow row in Table.Rows)
                {
                    double number;
                    if (double.TryParse(row["Honorar"].ToString(), out number))
                        total += number;
                }

                Font boldFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);
                Font subscriptFont = new Font(DefaultFont);

                string footer = string.Format("{0} {1} €",
                    SR.BenefitListDocument_AccountingFooterText, total.ToString("0.00")
                    );

                PdfPTable ftrTbl = new PdfPTable(1);
                ftrTbl.HorizontalAlignment = Element.ALIGN_RIGHT;
                Paragraph ftrPar = new Paragraph(15, footer, boldFont);
                PdfPCell ftrCell = new PdfPCell(ftrPar);
                ftrCell.Border = Rectangle.NO_BORDER;
                ftrTbl.AddCell(ftrCell);

                Paragraph ftrInfoPar = new Paragraph(SR.BenefitListDocument_AccountingFooterInfoText, subscriptFont);
                ftrTbl.AddCell(ftrInfoPar);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Prints footer for each page.
        /// </summary>
        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            // The third argument is passed unchanged to the base class's CreateFooter along with
            // the document title and the page label.
            document.Footer = CreateFooter(SR.BenefitListDocument_Title, SR.BenefitListDocument_Page, true);
        }

        /// <summary>
        /// Prints header for each page.
        /// </summary>
        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
            // The title font is a copy of DefaultFont made six points larger, so the change does
            // not affect DefaultFont itself.
            Font fontBold = new Font(DefaultFont);
            fontBold.Size += 6;
            Phrase head = new Phrase(SR.BenefitListDocument_Title, fontBold);
            // A header without a border that shows only the title. The false argument turns off
            // page numbering in the header.
            HeaderFooter header = new HeaderFooter(head, false);
            header.Border = Rectangle.NO_BORDER;
            document.Header = header;
        }
        
        /// <summary>
        /// Prints content, which will be printed after the main content.
        /// </summary>
        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
            // Sums the Honorar cell of every row. Cells whose text does not parse as a double in
            // the current culture, such as empty cells, are skipped and add nothing. If the column
            // is missing, the row indexer throws.
            double total = 0;
            foreach (DataRow row in Table.Rows)
            {
                double number;
                if (double.TryParse(row["Honorar"].ToString(), out number))
                    total += number;
            }

            string footer = string.Format("{0}",
                    SR.BenefitListDocument_AccountingFooterText
                    );

            Font boldFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);
            Font normalFont = new Font(DefaultFont);            

            // In a two-column table the cells fill row by row: row 0 holds the bold label and the
            // total, and row 1 holds the info text and the image.
            PdfPTable ftrTbl = new PdfPTable(2);
            ftrTbl.HorizontalAlignment = Element.ALIGN_RIGHT;
            Paragraph ftrPar = new Paragraph(15, footer, boldFont);
            PdfPCell ftrCell = new PdfPCell(ftrPar);
            ftrCell.Border = Rectangle.NO_BORDER;
            ftrTbl.AddCell(ftrCell);            
            // The label width is measured in points with the bold font and is used below to size
            // and place the table.
            float footerTextWidth = boldFont.GetCalculatedBaseFont(false).GetWidthPoint(footer, boldFont.Size);

            // The total always has two decimals, so 1234.5 becomes 1234.50, with the current
            // culture's decimal separator.
            string totalText = string.Format("{0} €",
                    total.ToString("0.00")
                    );            

            Paragraph ftrPar2 = new Paragraph(totalText, normalFont);
            PdfPCell ftrCell2 = new PdfPCell(ftrPar2);
            ftrCell2.Border = Rectangle.NO_BORDER;
            ftrCell2.HorizontalAlignment = Element.ALIGN_LEFT;            
            ftrTbl.AddCell(ftrCell2);

            float totalTextWidth = boldFont.GetCalculatedBaseFont(false).GetWidthPoint(totalText, boldFont.Size);
            
            Paragraph ftrInfoPar = new Paragraph(SR.BenefitListDocument_AccountingFooterInfoText, normalFont);
            PdfPCell ftrInfoCell = new PdfPCell(ftrInfoPar);
            ftrInfoCell.Border = Rectangle.NO_BORDER;
            ftrTbl.AddCell(ftrInfoCell);

            // The bitmap resource is saved as BMP into memory so that iTextSharp can load it from
            // bytes.
            System.IO.MemoryStream memStream = new System.IO.MemoryStream();
            SR.DoubleDot.Save(memStream, System.Drawing.Imaging.ImageFormat.Bmp);
            byte[] buffer = memStream.ToArray();
            iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(buffer);
            int rounddtotaltextllled = (int)Math.Round(totalTextWidth);
            // The image is stretched to the measured width of the total text, so it sits directly
            // under the total in the second row.
            image.ScaleAbsoluteWidth(rounddtotaltextllled);
            PdfPCell imgCell = new PdfPCell(image);
            imgCell.Border = Rectangle.NO_BORDER;
            imgCell.VerticalAlignment = Element.ALIGN_TOP;
            ftrTbl.AddCell(imgCell);

            // A table written with WriteSelectedRows needs a fixed TotalWidth set first, or it
            // cannot be laid out.
            ftrTbl.TotalWidth = footerTextWidth + totalTextWidth + 300;
            // Rows 0 to 1 are drawn straight onto the page content, outside the normal text flow.
            // The table's top edge is 80 points above the page bottom, and its left edge is the
            // page width minus the two text widths minus 150.
            ftrTbl.WriteSelectedRows(0, 2, _document.PageSize.Width - (footerTextWidth + totalTextWidth + 150), 80f, pdfWriter.DirectContent);
        }

        /// <summary>
        /// Prints content, which will be printed before the main content.
        /// </summary>
        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            // Label and value columns in a 35:55 ratio, spanning 35 percent of the text width,
            // followed by 15 points of space before the list rows.
            PdfPTable table = new PdfPTable(new float[] { 35f, 55f });
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.SpacingAfter = 15f;
            table.WidthPercentage = 35f;

            Font boldFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            table.AddCell(new Phrase(string.Format("{0}: ", SR.BenefitListDocument_CostCenter), boldFont));
            table.AddCell(new Phrase(_CostCenterName, boldFont));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.BenefitListDocument_CareProvider), boldFont));
            table.AddCell(new Phrase(_CareProviderName, boldFont));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.BenefitListDocument_Date), boldFont));
            // The printed date is the current day at print time, formatted as dd.MM.yyyy.
            table.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), boldFont));

            document.Add(table);
        }

        #endregion
    }
}
