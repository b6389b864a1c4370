/*
 * Builds a printable list of invoices with a key/value block above it. CreatePrintingData shrinks
 * the fonts, defines five columns with matching alignment and width arrays, fills one row per
 * invoice and appends a total row. It stores the response in _Data, which PrintPreliminaryContent
 * reads, so CreatePrintingData must run first. PrintFooter writes the caption with the selected
 * cost center, and the header and post-content overrides add nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Dorrezo.Common.Print;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
	internal class PrintPLPVSAccompanyingDocument : ListDocument
	{
		/// <summary>
		/// Null until CreatePrintingData assigns it; PrintPreliminaryContent dereferences it
		/// without a check.
		/// </summary>
		PVSPrintAccompanyingDocumentResponse _Data;
		/// <summary>
		/// Resolved when the object is constructed and may be null, which is why PrintFooter tests
		/// it.
		/// </summary>
		IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

		internal void CreatePrintingData(PVSPrintAccompanyingDocumentResponse data)
		{
			this.HeaderFooterOnFirstPage = true;

			// Each font loses 2 points from its current size, so a second call on the same
			// instance shrinks them again.
			TableContentFont.Size = TableContentFont.Size - 2.0f;
			TableHeaderFont.Size = TableHeaderFont.Size - 2.0f;
			DefaultFont.Size = DefaultFont.Size - 2.0f;

			_Data = data;

			// Each column adds exactly one alignment and one width, in column order, so the arrays
			// line up with the table's columns by index.
			List<int> tableCellAlignment = new List<int>();
			List<float> tableColumnWidths = new List<float>();

			this.Table = new DataTable("Data");
			Table.Columns.Add("invoicenumber", typeof(string));
			Table.Columns["invoicenumber"].Caption = SR.PLPVSAccompanyingDocument_Print_Header_InvoiceNumber;
			tableCellAlignment.Add(0);
			tableColumnWidths.Add(20);
			Table.Columns.Add("patient", typeof(string));
			Table.Columns["patient"].Caption = SR.PLPVSAccompanyingDocument_Print_Header_Patient;
			tableCellAlignment.Add(0);
			tableColumnWidths.Add(20);
			// Stored as preformatted text rather than a date, because each cell holds a range of
			// two dates.
			Table.Columns.Add("leistungdate", typeof(string));
			Table.Columns["leistungdate"].Caption = SR.PLPVSAccompanyingDocument_Print_Header_TimeRange;
            tableCellAlignment.Add(0);
            tableColumnWidths.Add(35);
			Table.Columns.Add("numberofpositions", typeof(string));
			Table.Columns["numberofpositions"].Caption = SR.PLPVSAccompanyingDocument_Print_Header_Positions;
			tableCellAlignment.Add(0);
			tableColumnWidths.Add(10);
			Table.Columns.Add("invoicesum", typeof(double));
			Table.Columns["invoicesum"].Caption = SR.PLPVSAccompanyingDocument_Print_Header_Sum;
			// The sum column is the only one given alignment 2; all text columns use 0.
			tableCellAlignment.Add(2);
			tableColumnWidths.Add(10.0f);

			TableCellAlignment = tableCellAlignment.ToArray();
			TableColumnWidths = tableColumnWidths.ToArray();

			//Data
			double TotalSum = 0;
			// dr is reused below for the total row after the loop.
			DataRow dr = null;
            foreach (PVSPrintAccDocRow row in _Data.Data)
            {
                dr = this.Table.NewRow();
                dr["invoicenumber"] = row.InvoiceNumber;
                dr["patient"] = row.PatientName;
                // Produces two dd.MM.yyyy dates joined by " - ", in a fixed pattern regardless of
                // culture.
                dr["leistungdate"] = row.MinimumDate.ToString("dd.MM.yyyy") + " - " + row.MaximumDate.ToString("dd.MM.yyyy");
                dr["numberofpositions"] = row.NumberOfPositions;
                dr["invoicesum"] = row.InvoiceSum;
                this.Table.Rows.Add(dr);
                
                // Running total for the closing row; an empty Data list leaves it at 0, so the
                // total row still prints 0.
                TotalSum += row.InvoiceSum;
            }
			

			// The total row sets only the patient caption and the sum; its other cells stay
			// DBNull.
			dr = this.Table.NewRow();
			dr["patient"] = SR.PLPreAccountingView_Print_Total;
			dr["invoicesum"] = (decimal)TotalSum;
			this.Table.Rows.Add(dr);

			// This sorts only the DefaultView; Rows keeps insertion order with the total row last.
			this.Table.DefaultView.Sort = "invoicenumber";
		}

		protected override void PrintFooter(Document document, PdfWriter pdfWriter)
		{
			if (_umService != null)
			{
				// Footer reads "caption: cost center name" and depends on GetSelectedCostCenter
				// returning a cost center.
				document.Footer = this.CreateFooter(string.Format("{0}: {1}", SR.PLPVSAccompanyingDocument_Print_Caption, _umService.GetSelectedCostCenter().Name), SR.PrintPage, true);
			}
		}

		/// <summary>
		/// Prints the Header
		/// </summary>
		/// <param name="document"></param>
		/// <param name="pdfWriter"></param>
		protected override void PrintHeader(Document document, PdfWriter pdfWriter)
		{
		}

		/// <summary>
		/// Prints the Postcontent
		/// </summary>
		/// <param name="document"></param>
		/// <param name="pdfWriter"></param>
		protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
		{
		}

		/// <summary>
		/// Adds a bold two-column key/value block, 40:60, half the page width, left aligned, 15
		/// points before the list.
		/// </summary>
		protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
		{
			//Create PdfTable with 2 Columns
			iTextSharp.text.pdf.PdfPTable pdfTable = new iTextSharp.text.pdf.PdfPTable(new float[] { 40.0f, 60.0f });
			pdfTable.HorizontalAlignment = Element.ALIGN_LEFT;
			pdfTable.SpacingAfter = 15.0f;
			pdfTable.WidthPercentage = 50;

			// Built from DefaultFont after CreatePrintingData lowered it, so the block uses the
			// reduced size.
			Font KeyFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

			pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPVSAccompanyingDocument_Print_MemberShipNo), KeyFont));
			pdfTable.AddCell(new Phrase(_Data.MemberShipNo, KeyFont));
			pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPVSAccompanyingDocument_Print_VolumeName), KeyFont));
			pdfTable.AddCell(new Phrase(_Data.VolumneName, KeyFont));
			pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPVSAccompanyingDocument_Print_FileName), KeyFont));
			pdfTable.AddCell(new Phrase(_Data.FileName, KeyFont));
			pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPVSAccompanyingDocument_Print_AccountedUntil), KeyFont));
			// ToShortDateString follows the current culture, while the created stamp below uses a
			// fixed dd.MM.yyyy HH:mm pattern.
			pdfTable.AddCell(new Phrase(_Data.MaxLeistungDate.ToShortDateString(), KeyFont));

			pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPVSAccompanyingDocument_Print_Created), KeyFont));
			pdfTable.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy HH:mm"), KeyFont));

			document.Add(pdfTable);
		}
	}
}
