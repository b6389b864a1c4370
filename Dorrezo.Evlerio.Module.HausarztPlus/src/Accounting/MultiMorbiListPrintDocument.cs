using Dorrezo.Evlerio.Client;
using Dorrezo.Common;
using Dorrezo.Common.Print;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
	/// <summary>
	/// <see cref="Dorrezo.Common.Print.ListDocument" />
	/// </summary>
	public class MultiMorbiListPrintDocument : ListDocument
	{
		/// <summary>
		/// The cost center name.
		/// </summary>
		private string _CostCenterName = string.Empty;

		/// <summary>
		/// The hint text.
		/// </summary>
		private string _Hint;

		/// <summary>
		///     Initializes a new instance of the <see cref="MultiMorbiListPrintDocument" /> class.
		/// </summary>
		public MultiMorbiListPrintDocument()
		{
			// print document size
			PageSize = iTextSharp.text.PageSize.A4.Rotate();
			
			// header footer
			HeaderFooterOnFirstPage = true;

			//make a little smaller
			TableContentFont.Size = TableContentFont.Size - 2;
			// The header and default fonts are reduced the same way so the landscape table stays
			// in proportion.
			TableHeaderFont.Size = TableHeaderFont.Size - 2;
			DefaultFont.Size = DefaultFont.Size - 2;

			//configured cell size
			// first 6 , second, 6, third 13, fourth 23, fifth 40, sixth 12
			// last 10
			TableColumnWidths = new float[] { 6f, 6f, 13f, 23f, 40f, 12f,10f };

			// fill page event handler
			var pageEventHandler = new ListDocumentPageEventHelper();
			pageEventHandler.LogoDistanceTop = 25;
			pageEventHandler.LogoDistanceRight = 35;
			pageEventHandler.LogoZoomPercentage = 70;

			// The P4M logo takes precedence; with neither license function no logo is set.
			if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.P4MOnline))
			{
				pageEventHandler.Logo = SR.P4MLogo_32;
			}
			else if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ShippingProtocol))
			{
				pageEventHandler.Logo = SR.ShippingProtocolLogo;
			}

			// set page event handler
			PageEventHandler = pageEventHandler;
		}

		/// <summary>
		///  Initializes a new instance of the <see cref="MultiMorbiListPrintDocument" /> class.
		/// </summary>
		/// <param name="costCenterName">
		///  cost center name.
		/// </param>
		/// <param name="hint">
		/// hint.
		/// </param>
		public MultiMorbiListPrintDocument(string costCenterName, string hint) : this()
		{
			// These values are read only by PrintPreliminaryContent; the parameterless constructor
			// leaves the name empty and the hint null.
			_CostCenterName = costCenterName;
			_Hint = hint;
		}

        /// <summary>
        /// Prints the footer.
        /// </summary>
        /// <param name="document">
        /// The document.
        /// </param>
        /// <param name="pdfWriter">
        /// The PDF writer.
        /// </param>
        /// <remarks>
        /// Adds the list title and the page number to the footer.
        /// The title is left aligned and the page number is right aligned.
        /// </remarks>
        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
		{
			// create the area for the footer.
			var buffer = SR.MultiMorbiLogView_Print;
			float textWidth = DefaultFont.BaseFont.GetWidthPoint(buffer, DefaultFont.Size);

			string pageBuffer = SR.CandidateListDocument_Page + " ";
			float pageWidth = DefaultFont.BaseFont.GetWidthPoint(pageBuffer, DefaultFont.Size);

			float textandPageWidth = textWidth + pageWidth;
			// The width of two underscores is reserved as room for the page number that
			// HeaderFooter appends after the phrase.
			float underlinewith = DefaultFont.BaseFont.GetWidthPoint("__", DefaultFont.Size);

			float totalwith = document.PageSize.Width - textandPageWidth - underlinewith - document.LeftMargin - document.RightMargin;
			float charWidth = DefaultFont.BaseFont.GetWidthPoint(' ', DefaultFont.Size);

			// The footer line is padded with spaces so the title sits left and the page number
			// right inside one right-aligned phrase. The space count is the free width between the
			// margins, minus title, page label and an allowance for the page number, divided by
			// the width of a space, less one for rounding. Example: 700 points free at 2.5 points
			// per space gives 279 spaces.
			var charCount = (int)(totalwith / charWidth) - 1;

			// Passing true makes HeaderFooter append the page number after the phrase.
			var headerFooter = new HeaderFooter(
				new Phrase(buffer + new string(' ', charCount) + pageBuffer, DefaultFont),
				true);
			headerFooter.Border = Rectangle.NO_BORDER;
			headerFooter.Alignment = Element.ALIGN_RIGHT;
			document.Footer = headerFooter;
		}

		/// <summary>
		/// Prints the header.
		/// </summary>
		/// <param name="document">
		/// The document.
		/// </param>
		/// <param name="pdfWriter">
		/// The PDF writer.
		/// </param>
		/// <remarks>
		/// Adds the list title in an enlarged font to the header.
		/// </remarks>
		protected override void PrintHeader(Document document, PdfWriter pdfWriter)
		{
			// create the area for the header.
			var headingFont = new Font(DefaultFont);
			// The heading is four points larger than the default font; a copy is made so
			// DefaultFont itself stays unchanged.
			headingFont.Size += 4;

			var headerFooter = new HeaderFooter(new Phrase(SR.MultiMorbiLogView_Print, headingFont), false);
			headerFooter.Border = Rectangle.NO_BORDER;
			document.Header = headerFooter;
		}

		/// <summary>
		/// The print post content.
		/// </summary>
		/// <param name="document">
		/// The document.
		/// </param>
		/// <param name="pdfWriter">
		/// The pdf writer.
		/// </param>
		/// <remarks>
		/// The print post content.
		/// </remarks>
		protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
		{
		
		}

        /// <summary>
        /// The print pre content.
        /// </summary>
        /// <param name="document">
        /// The document.
        /// </param>
        /// <param name="pdfWriter">
        /// The pdf writer.
        /// </param>
        /// <remarks>
        /// The print pre content.
        /// </remarks>
        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
		{
			// table: cost center/created
			var table = new PdfPTable(new float[] { 30f, 60f });
			table.HorizontalAlignment = Element.ALIGN_LEFT;
			table.SpacingAfter = 15.0F;
			table.WidthPercentage = 30;
			var f = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);
			table.AddCell(new Phrase(string.Format("{0}: ", SR.MultiMorbiPrintList_CostCenter), f));
			table.AddCell(new Phrase(_CostCenterName, f));
			table.AddCell(new Phrase(string.Format("{0}: ", SR.MultiMorbiPrintList_Created), f));
			// The creation date is the print time, not the log date shown in the view.
			table.AddCell(new Phrase(System.DateTime.Now.ToString("dd.MM.yyyy"), f));
			document.Add(table);
			// A null hint is concatenated as empty text, so only the line break is printed.
			document.Add(new Phrase(System.Environment.NewLine + _Hint, DefaultFont));
		}
	}
}
