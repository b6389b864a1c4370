/*
 * Produces a landscape A4 PDF list of accounting errors on top of ListDocument. CreatePrintingData
 * must be called first: it shrinks the fonts, stores the quarter, cost center and BSNR/LANR for
 * the header and footer, and copies the error rows into Table sorted by patient.
 * PrintPreliminaryContent writes a two-column summary block above the list. PrintFooter labels
 * every page with the cost center and BSNR/LANR; header and post-content are left empty.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Dorrezo.Common.Print;
using Dorrezo.Evlerio.Client.Services;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
	class PrintKVDTErrorView : ListDocument
	{
		internal void CreatePrintingData(DataTable data, string quarter, string costcenter, string bsnr, string lanr)
		{
			HeaderFooterOnFirstPage = true;
			// Sizes are reduced from their current values, so each call lowers them by another 2
			// points.
			TableContentFont.Size = TableContentFont.Size - 2;
			TableHeaderFont.Size = TableHeaderFont.Size - 2;
			DefaultFont.Size = DefaultFont.Size - 2;
			PageSize = iTextSharp.text.PageSize.A4.Rotate();
			_Data = data;
			_Quarter = quarter;
			_CostCenter = costcenter;
			_BSNR = bsnr;
			_LANR = lanr;
			// Alignment and width entries are added in the same order as the columns; index i
			// applies to column i. Widths 30/35/35 are relative shares summing to 100.
			List<int> alignmentList = new List<int>();
			List<float> widthsList = new List<float>();
			Table = new DataTable("Data");
			Table.Columns.Add("patient", typeof(string));
			Table.Columns["patient"].Caption = SR.KVDTErrorView_Header_Patient;
			alignmentList.Add(0);
			widthsList.Add(30);
			Table.Columns.Add("errorstate", typeof(string));
			Table.Columns["errorstate"].Caption = SR.KVDTErrorView_Header_ErrorState;
			alignmentList.Add(0);
			widthsList.Add(35);
			Table.Columns.Add("errortext", typeof(string));
			Table.Columns["errortext"].Caption = SR.KVDTErrorView_Header_ErrorText;
			alignmentList.Add(0);
			widthsList.Add(35);
			TableCellAlignment = alignmentList.ToArray();
			TableColumnWidths = widthsList.ToArray();

			DataRow newRow = null;

			// Sorting the input's DefaultView also changes the caller's view; ToTable yields a
			// sorted copy. The input needs a "patient" column.
			data.DefaultView.Sort = "patient";
			DataTable patList = data.DefaultView.ToTable();
			for (int i = 0; i < patList.Rows.Count; i++)
			{
				newRow = Table.NewRow();
				// Columns are copied by position, so the input's first three columns must be
				// patient, error state and error text in that order.
				newRow[0] = patList.Rows[i][0];
				newRow[1] = patList.Rows[i][1];
				newRow[2] = patList.Rows[i][2];
				Table.Rows.Add(newRow);
			}
			Table.DefaultView.Sort = "patient";
		}

		private IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();
		private DataTable _Data;
		private string _Quarter;
		private string _CostCenter;
		private string _BSNR;
		private string _LANR;

		protected override void PrintFooter(Document document, PdfWriter pdfWriter)
		{
			// Footer reads "Fehlerprotokoll: <cost center>, <BSNR>/<LANR>" plus the page label.
			document.Footer = CreateFooter(String.Format("{0}: {1}", "Fehlerprotokoll", _CostCenter + ", " + _BSNR + "/" + _LANR), SR.PrintPage, true);
		}

		protected override void PrintHeader(Document document, PdfWriter pdfWriter)
		{

		}

		protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
		{

		}

		protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
		{
			// Two columns at a 40:60 ratio spanning half the page width, left-aligned, with 15
			// points of space before the list.
			PdfPTable headerTable = new PdfPTable(new float[] { 40f, 60f });
			headerTable.HorizontalAlignment = 0;
			headerTable.SpacingAfter = 15f;
			headerTable.WidthPercentage = 50;
			Font newDefaultFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);
			PdfPCell headerCell = new PdfPCell(new Phrase(SR.KVDTErrorView_Caption_General, new Font(DefaultFont.Family, 12, Font.BOLD)));
			headerCell.Colspan = 2;
			headerTable.AddCell(headerCell);

			// The cost-center row is omitted entirely when no cost center was given.
			if (!string.IsNullOrEmpty(_CostCenter))
			{
				headerTable.AddCell(new Phrase(String.Format("{0}: ", SR.KVDTErrorView_Caption_Mandant), newDefaultFont));
				headerTable.AddCell(new Phrase(_CostCenter, newDefaultFont));
			}
			headerTable.AddCell(new Phrase(String.Format("{0}: ", SR.KVDTErrorView_Caption_Quarter), newDefaultFont));
			headerTable.AddCell(new Phrase(_Quarter, newDefaultFont));
			headerTable.AddCell(new Phrase("BSNR/LANR: ", newDefaultFont));
			// An empty BSNR prints the "all" caption instead of a BSNR/LANR pair.
			if (!string.IsNullOrEmpty(_BSNR))
				headerTable.AddCell(new Phrase(_BSNR + "/" + _LANR, newDefaultFont));
			else
				headerTable.AddCell(new Phrase(SR.Print_All, newDefaultFont));
			headerTable.AddCell(new Phrase(String.Format("{0}: ", SR.KVDTErrorView_Print_Created), newDefaultFont));
			// The creation date is taken at print time, not when the data was prepared.
			headerTable.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), newDefaultFont));

			document.Add(headerTable);
		}
	}
}
