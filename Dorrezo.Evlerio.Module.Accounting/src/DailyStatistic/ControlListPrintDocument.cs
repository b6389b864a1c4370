/*
 * Builds a landscape A4 control list PDF in the same way as the benefit list, with nine columns.
 * It sets up fonts, widths, alignments and a logo page helper, a title header and footer, and a
 * label table before the rows; nothing is added after them. Two flags given to the full
 * constructor decide whether the care provider row is printed and whether the page helper shows a
 * logo.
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
    /// A control list document whose rows come from the DataTable passed to the constructor.
    /// </summary>
    public class ControlListPrintDocument : ListDocument
    {
        #region Fields

        private string _CostCenterName;
        private string _CareProviderName;
        /// <summary>
        /// Defaults to true in the parameterless constructor. When false, the care provider row is
        /// left out of the label table.
        /// </summary>
        private bool _withCareProvider;
        /// <summary>
        /// Defaults to true. When false, the constructor swaps in a page helper without a logo.
        /// </summary>
        private bool _withLogo;
        #endregion

        #region CTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlListPrintDocument"/> class.
        /// </summary>
        public ControlListPrintDocument()
            : base()
        {
            HeaderFooterOnFirstPage = true;
            TableContentFont.Size -= 2;
            TableHeaderFont.Size -= 2;
            DefaultFont.Size -= 2;
            PageSize = iTextSharp.text.PageSize.A4.Rotate();
            // The nine relative widths add up to 100, and the last two columns take 21 each.
            // TableCellAlignment uses iTextSharp codes by index: 0 is left, 1 is center and 2 is
            // right.
            TableColumnWidths = new float[] { 5f, 4f, 10f, 9f, 10f, 10f, 10f, 21f, 21f };
            TableCellAlignment = new int[] { 1, 2, 0, 0, 2, 2, 0, 0, 0 };
            ListDocumentPageEventHelper pH = new ListDocumentPageEventHelper();
            pH.LogoZoomPercentage = 70;
            pH.LogoDistanceTop = 25;
            pH.LogoDistanceRight = 35;
            pH.Logo = SR.ShippingProtocolLogo1; ;
            PageEventHandler = pH;
            _withLogo = true;
            _withCareProvider = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlListPrintDocument"/> class.        
        /// </summary>
        /// <param name="table">Data to print.</param>
        /// <param name="costCenterName">Cost center to print.</param>
        /// <param name="careProviderName">Care provider to print.</param>
        public ControlListPrintDocument(
            DataTable table, 
            string costCenterName, 
            string careProviderName, 
            bool withCareProvider,
            bool withLogo)
            : this()
        {
            Table = table;
            _CostCenterName = costCenterName;
            _CareProviderName = careProviderName;
            _withCareProvider = withCareProvider;
            _withLogo = withLogo;

            // The replacement helper is new, so it also drops the zoom and distance settings made
            // in the parameterless constructor and keeps its own defaults.
            if (!_withLogo)
            {
                PageEventHandler = null;
                ListDocumentPageEventHelper pH = new ListDocumentPageEventHelper();
                pH.Logo = null;
                PageEventHandler = pH;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Prints footer for each page.
        /// </summary>
        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            document.Footer = CreateFooter(SR.ControlList_Caption, SR.BenefitListDocument_Page, true);
        }

        /// <summary>
        /// Prints header for each page.
        /// </summary>
        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
            Font fontBold = new Font(DefaultFont);
            fontBold.Size += 6;
            Phrase head = new Phrase(SR.ControlList_Caption, fontBold);
            HeaderFooter header = new HeaderFooter(head, false);
            header.Border = Rectangle.NO_BORDER;
            document.Header = header;
        }

        /// <summary>
        /// Prints content, which will be printed after the main content.
        /// </summary>
        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
        }

        /// <summary>
        /// Prints content, which will be printed before the main content.
        /// </summary>
        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            PdfPTable table = new PdfPTable(new float[] { 35f, 55f });
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.SpacingAfter = 15f;
            // Narrower than in the benefit list: the label table spans 22 percent of the text
            // width.
            table.WidthPercentage = 22f;

            Font boldFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            table.AddCell(new Phrase(string.Format("{0}: ", SR.BenefitListDocument_CostCenter), boldFont));
            table.AddCell(new Phrase(_CostCenterName, boldFont));

            // The label table has two columns, so leaving out this row removes a whole label and
            // value pair and keeps the columns aligned.
            if (_withCareProvider == true)
            {
                table.AddCell(new Phrase(string.Format("{0}: ", SR.BenefitListDocument_CareProvider), boldFont));
                table.AddCell(new Phrase(_CareProviderName, boldFont));
            }

            table.AddCell(new Phrase(string.Format("{0}: ", SR.BenefitListDocument_Date), boldFont));
            table.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), boldFont));

            document.Add(table);
        }
        #endregion
    }   
}
