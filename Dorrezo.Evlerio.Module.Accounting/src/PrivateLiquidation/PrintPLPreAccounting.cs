/*
 * Prints a pre-accounting list from a caller-supplied table, with a filter summary taken from the
 * accounting request. CreatePrintingData sorts the source by patient, copies the four columns
 * whose names match the print table, sums the amounts and appends a total row.
 * PrintPreliminaryContent and PrintFooter read the stored request and look up the cost center and
 * care provider by ID each time they run. CreatePrintingData must run first, because both
 * overrides dereference _ADCR.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Dorrezo.Common.Print;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
	internal class PrintPLPreAccounting : ListDocument
	{
		IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

		/// <summary>
		/// The IDs and filters in this request drive the header and the footer, not the row
		/// selection.
		/// </summary>
		AccountingDataCacheRequest _ADCR;
		/// <summary>
		/// Must contain the columns patient, leistungdate, diagnoses and amount; a missing name
		/// makes the row indexer throw, and amount must hold doubles for the cast in the loop.
		/// </summary>
		DataTable _Data;

		internal void CreatePrintingData(AccountingDataCacheRequest adcr, DataTable data)
		{
			this.HeaderFooterOnFirstPage = true;

			//Fonts
			TableContentFont.Size = TableContentFont.Size - 2.0f;
			TableHeaderFont.Size = TableHeaderFont.Size - 2.0f;
			DefaultFont.Size = DefaultFont.Size - 2.0f;

			_ADCR = adcr;
			_Data = data;

			List<int> tableCellAlignment = new List<int>();
			List<float> tableColumnWidths = new List<float>();

			this.Table = new DataTable("Data");
			Table.Columns.Add("patient", typeof(string));
			Table.Columns["patient"].Caption = SR.PLPreAccountingView_Header_Patient;
            tableCellAlignment.Add(0);
            tableColumnWidths.Add(20.0f);
            Table.Columns.Add("leistungdate", typeof(string));
            Table.Columns["leistungdate"].Caption = SR.PLPreAccountingView_Header_LeistungDate;
            tableCellAlignment.Add(0);
            tableColumnWidths.Add(35);
            
            Table.Columns.Add("diagnoses", typeof(string));
			Table.Columns["diagnoses"].Caption = SR.PLPreAccountingView_Header_Diagnoses;
			tableCellAlignment.Add(0);
			tableColumnWidths.Add(35);
			Table.Columns.Add("amount", typeof(double));
			Table.Columns["amount"].Caption = SR.PLPreAccountingView_Header_Amount;
			tableCellAlignment.Add(2);
			tableColumnWidths.Add(10);

			TableCellAlignment = tableCellAlignment.ToArray();
			TableColumnWidths = tableColumnWidths.ToArray();

			double TotalAmount = 0;
			DataRow dr = null;

            // Setting Sort changes the DefaultView of the caller's own table, not of a copy.
            _Data.DefaultView.Sort = "patient";
			// ToTable copies the rows in view order, so the loop reads them by patient, ascending.
			DataTable sortedData = _Data.DefaultView.ToTable();

			// Each row is copied by matching column names, so any extra source columns are
			// ignored; null or DBNull amounts are left out of the total instead of failing the
			// cast.
			for (int r = 0; r < sortedData.Rows.Count; r++)
			{
				dr = this.Table.NewRow();
				foreach (DataColumn column in this.Table.Columns)
					dr[column] = sortedData.Rows[r][column.ColumnName];

				//Totalsummen Berechnung
				if (sortedData.Rows[r]["amount"] != null && sortedData.Rows[r]["amount"] != DBNull.Value)
					TotalAmount += ((double)sortedData.Rows[r]["amount"]);
				this.Table.Rows.Add(dr);
			}

			//Totals
			dr = this.Table.NewRow();
			// Only patient and amount are set on the total row, so the other columns stay DBNull.
			dr["patient"] = SR.PLPreAccountingView_Print_Total;
			dr["amount"] = (decimal)TotalAmount;
			this.Table.Rows.Add(dr);
            // In the DefaultView, the total row is placed by the alphabetical position of its
            // label among the patient names; Rows still has it last.
            this.Table.DefaultView.Sort = "patient";
		}

		/// <summary>
		/// Prints the Footer
		/// </summary>
		/// <param name="document"></param>
		/// <param name="pdfWriter"></param>
		protected override void PrintFooter(Document document, PdfWriter pdfWriter)
		{
			// Looks the cost center up by ID even when the header skipped it for an ID of 0 or
			// less, and uses the result without a null check; the care provider is appended after
			// "; " only when an ID is set.
			document.Footer = this.CreateFooter(string.Format("{0}: {1}", SR.PLPreAccountingView_Caption_General, CostCenter.FindByID(_ADCR.CostCenterId).Name + (_ADCR.CareProviderId.HasValue ? "; " + CareProvider.FindByID(_ADCR.CareProviderId.Value).ToString() : String.Empty)), SR.PrintPage, true);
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

		protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
		{
			//Create PdfTable with 2 Columns
			iTextSharp.text.pdf.PdfPTable pdfTable = new iTextSharp.text.pdf.PdfPTable(new float[] { 40.0f, 60.0f });
			pdfTable.HorizontalAlignment = Element.ALIGN_LEFT;
			pdfTable.SpacingAfter = 15.0f;
			pdfTable.WidthPercentage = 50;

			Font KeyFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

			PdfPCell headerCell = new PdfPCell(new Phrase(SR.PLPreAccountingView_Caption_General, new Font(DefaultFont.Family, 12.0f, Font.BOLD)));
			headerCell.Colspan = 2;
			pdfTable.AddCell(headerCell);

			// The cost center row is shown only for a positive ID.
			if (_ADCR.CostCenterId > 0)
			{
				pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPreAccountingView_Print_CostCenter), KeyFont));
				pdfTable.AddCell(new Phrase(((CostCenter)CostCenter.FindByID(_ADCR.CostCenterId)).ToString(), KeyFont));
			}

			pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPreAccountingView_Print_CareProvider), KeyFont));
			// Without a care provider ID, the row shows the "all" text instead of a name.
			if (_ADCR.CareProviderId.HasValue) pdfTable.AddCell(new Phrase(CareProvider.FindByID(_ADCR.CareProviderId.Value).ToString(), KeyFont));
			else pdfTable.AddCell(new Phrase(SR.Print_All, KeyFont));

			if (_ADCR.InvoiceType.HasValue)
			{
				pdfTable.AddCell(new Phrase(string.Format("{0}: ", SR.PLPreAccountingView_Print_InvoiceType), KeyFont));
				pdfTable.AddCell(new Phrase(_ADCR.InvoiceType.GetDisplayText(), KeyFont));
			}
			
			// The accounting type row is hidden while it is Undef.
			if (_ADCR.InvoiceAccountingType != InvoiceAccountingType.Undef)
			{
				pdfTable.AddCell(new Phrase(string.Format("{0}: ", SR.PLPreAccountingView_Print_AccountingType), KeyFont));
				pdfTable.AddCell(new Phrase(_ADCR.InvoiceAccountingType.GetDisplayText(), KeyFont));
			}
			// The contract type row is shown when no invoice type is set or when it is MedInvoice,
			// so every other invoice type hides it.
			if (!_ADCR.InvoiceType.HasValue || _ADCR.InvoiceType.Value == InvoiceType.MedInvoice)
			{
				pdfTable.AddCell(new Phrase(string.Format("{0}: ", SR.PLPreAccountingView_Print_ContractType), KeyFont));
				pdfTable.AddCell(new Phrase(_ADCR.VertragsArt.GetDisplayText(), KeyFont));
			}
			// Shown only for positive amounts; the "##0.00 €" format prints 5 as 5.00 € with the
			// current culture's decimal separator.
			if (_ADCR.MinimumAmount > 0.0f)
			{
				pdfTable.AddCell(new Phrase(string.Format("{0}: ", SR.PLPreAccountingView_Print_MinimumAmount), KeyFont));
				pdfTable.AddCell(new Phrase(_ADCR.MinimumAmount.ToString("##0.00 €"), KeyFont));
			}
			pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPreAccountingView_Print_TimeRange), KeyFont));
			string timeRange = String.Empty;
			// DateTime.MinValue marks an open bound and leaves that side of " - " blank.
			if (_ADCR.From > DateTime.MinValue)
				timeRange += _ADCR.From.ToShortDateString();
			timeRange += " - ";
			if (_ADCR.Until > DateTime.MinValue)
				timeRange += _ADCR.Until.ToShortDateString();
			pdfTable.AddCell(new Phrase(timeRange, KeyFont));

			pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPreAccountingView_Print_Created), KeyFont));
			pdfTable.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), KeyFont));

			document.Add(pdfTable);
		}
	}
}
