using Dorrezo.Common.Print;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    /// <summary>
    /// The shipping view's list of the services to send, printed landscape: the header names the
    /// list, the preliminary content the cost center and the print date, the footer the page.
    /// </summary>
    public class ShippingListPrintDocument : ListDocument
    {
        private readonly string _CostCenterName;

        public ShippingListPrintDocument(string costCenterName)
        {
            _CostCenterName = costCenterName ?? string.Empty;
            PageSize = iTextSharp.text.PageSize.A4.Rotate();
            HeaderFooterOnFirstPage = true;
            TableContentFont.Size = TableContentFont.Size - 2;
            TableHeaderFont.Size = TableHeaderFont.Size - 2;
            DefaultFont.Size = DefaultFont.Size - 2;
        }

        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
            var headingFont = new Font(DefaultFont);
            headingFont.Size += 4;
            var headerFooter = new HeaderFooter(new Phrase(SR.ShippingList_PrintHeader, headingFont), false);
            headerFooter.Border = Rectangle.NO_BORDER;
            document.Header = headerFooter;
        }

        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            document.Footer = CreateFooter(SR.ShippingList_PrintHeader, SR.CandidateListDocument_Page, true);
        }

        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            var table = new PdfPTable(new float[] { 30f, 60f });
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.SpacingAfter = 15.0F;
            table.WidthPercentage = 30;
            var f = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);
            table.AddCell(new Phrase(string.Format("{0}: ", SR.MultiMorbiPrintList_CostCenter), f));
            table.AddCell(new Phrase(_CostCenterName, f));
            table.AddCell(new Phrase(string.Format("{0}: ", SR.MultiMorbiPrintList_Created), f));
            table.AddCell(new Phrase(System.DateTime.Now.ToString("dd.MM.yyyy"), f));
            document.Add(table);
        }

        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
        }
    }
}
