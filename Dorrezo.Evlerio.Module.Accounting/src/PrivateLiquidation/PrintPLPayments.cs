/*
 * Builds a landscape list of payments with a filter summary above it. CreatePrintingData stores
 * the filter values, defines eight columns with matching alignment and width arrays, and adds one
 * row per payment, without a total row. PrintPreliminaryContent echoes the stored filters, showing
 * optional ones only when set, and PrintFooter names the cost center and care provider.
 * CreatePrintingData must run before printing, because both overrides read the fields it sets.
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
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
	internal class PrintPLPayments : ListDocument
	{
		IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

		/// <summary>
		/// These filter values are only echoed in the header and footer; the rows come prefiltered
		/// in data.
		/// </summary>
		CostCenterBase _CostCenter = null;
		CareProvider _CareProvider = null;
		DateTime _From;
		DateTime _Until;
		string _InvoiceNr = null;
		string _Patient = null;
		List<PaymentExtended> _Data;

		internal void CreatePrintingData(CostCenterBase cc, CareProvider cp, DateTime from, DateTime until, string patient, string invoiceNr, List<PaymentExtended> data)
		{
			this.HeaderFooterOnFirstPage = true;

			TableContentFont.Size = TableContentFont.Size - 2.0f;
			TableHeaderFont.Size = TableHeaderFont.Size - 2.0f;
			DefaultFont.Size = DefaultFont.Size - 2.0f;

			// A4 turned to landscape gives room for the eight columns.
			this.PageSize = iTextSharp.text.PageSize.A4.Rotate();

			_CostCenter = cc;
			_CareProvider = cp;
			_Data = data;
			_From = from;
			_Until = until;
			_InvoiceNr = invoiceNr;
			_Patient = patient;

			List<int> tableCellAlignment = new List<int>();
			List<float> tableColumnWidths = new List<float>();

			this.Table = new DataTable("Data");
			Table.Columns.Add("patientname", typeof(string));
			Table.Columns["patientname"].Caption = SR.PLPaymentsView_Print_Patient;
			tableCellAlignment.Add(0);
			tableColumnWidths.Add(40.0f);
			Table.Columns.Add("paymentdate", typeof(DateTime));
			Table.Columns["paymentdate"].Caption = SR.PLPaymentsView_Print_PaymentDate;
			tableCellAlignment.Add(0);
			tableColumnWidths.Add(20);
			Table.Columns.Add("paymenttype", typeof(string));
			Table.Columns["paymenttype"].Caption = SR.PLPaymentsView_Print_PaymentType;
			tableCellAlignment.Add(0);
			tableColumnWidths.Add(15);
			Table.Columns.Add("state", typeof(string));
			Table.Columns["state"].Caption = SR.PLPaymentsView_Print_State;
			tableCellAlignment.Add(0);
			tableColumnWidths.Add(15);
			Table.Columns.Add("amount", typeof(decimal));
			Table.Columns["amount"].Caption = SR.PLPaymentsView_Print_Amount;
			tableCellAlignment.Add(2);
			tableColumnWidths.Add(15);
			Table.Columns.Add("used", typeof(decimal));
			Table.Columns["used"].Caption = SR.PLPaymentsView_Print_Used;
			tableCellAlignment.Add(2);
			tableColumnWidths.Add(15);
			Table.Columns.Add("assigned", typeof(string));
			Table.Columns["assigned"].Caption = SR.PLPaymentsView_Print_AssignedInvoices;
			// The assigned-invoices column is right aligned like the two amount columns, although
			// it holds text.
			tableCellAlignment.Add(2);
			tableColumnWidths.Add(30);
			Table.Columns.Add("remark", typeof(string));
			Table.Columns["remark"].Caption = SR.PLPaymentsView_Print_Remark;
			tableCellAlignment.Add(0);
			tableColumnWidths.Add(40);

			TableCellAlignment = tableCellAlignment.ToArray();
			TableColumnWidths = tableColumnWidths.ToArray();

			// The patient parameter is reused as the name of the previous row; _Patient already
			// holds the filter value, so the header is unaffected.
			patient = string.Empty;
			DataRow dr = null;
			for (int i = 0; i < _Data.Count; i++)
			{
				PaymentExtended p = _Data[i];
				dr = this.Table.NewRow();
				// The name prints only when it differs from the previous row: payments for A, A, B
				// show A, empty, B. This groups visually only if data is already ordered by
				// patient, since nothing here sorts it; p.Patient must be non-null.
				if (patient != p.Patient.FullName)
				{
					patient = p.Patient.FullName;
					dr["patientname"] = patient;
				}
				dr["paymentdate"] = p.PaymentDate;
				dr["paymenttype"] = p.TypeText;
				dr["state"] = p.StateText;
				dr["amount"] = p.Amount;
				dr["used"] = p.UsedAmount;
				dr["remark"] = p.Notes;
				// Invoice numbers are joined with ", ", so 101 and 102 give "101, 102"; a null or
				// empty Invoices list leaves the cell empty.
				string assignedInvoices = String.Empty;
				if (p.Invoices != null)
				{
					foreach (Invoice inv in p.Invoices)
						assignedInvoices += (!String.IsNullOrEmpty(assignedInvoices) ? ", " : String.Empty) + inv.InvoiceNr;
				}
				dr["assigned"] = assignedInvoices;
				this.Table.Rows.Add(dr);
			}
		}

		protected override void PrintFooter(Document document, PdfWriter pdfWriter)
		{
			// The cost center name is left empty when none is set. The care provider is appended
			// only when one was chosen.
			document.Footer = this.CreateFooter(string.Format("{0}: {1}", SR.PLPayments, (_CostCenter != null ? _CostCenter.Name : String.Empty) + (_CareProvider != null ? "; " + _CareProvider.ToString() : String.Empty)), SR.PrintPage, true);
		}

		protected override void PrintHeader(Document document, PdfWriter pdfWriter)
		{
		}

		protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
		{
		}

		protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
		{
			// Key/value block at 35:55 relative widths over 30 percent of the page width.
			iTextSharp.text.pdf.PdfPTable pdfTable = new iTextSharp.text.pdf.PdfPTable(new float[] { 35.0f, 55.0f });
			pdfTable.HorizontalAlignment = Element.ALIGN_LEFT;
			pdfTable.SpacingAfter = 15.0f;
			pdfTable.WidthPercentage = 30;
			Font f = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

			// The title cell spans both columns in a fixed 12-point bold font, independent of the
			// reduced DefaultFont.
			PdfPCell headerCell = new PdfPCell(new Phrase(SR.PLPayments, new Font(DefaultFont.Family, 12.0f, Font.BOLD)));
			headerCell.Colspan = 2;
			pdfTable.AddCell(headerCell);

			// The cost center row appears only when one was given, while the care provider row is
			// always shown, falling back to the "all" text.
			if (_CostCenter != null)
			{
				pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPaymentsView_Print_CostCenter), f));
				pdfTable.AddCell(new Phrase(_CostCenter.ToString(), f));
			}

			pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPaymentsView_Print_CareProvider), f));
			if (_CareProvider != null) pdfTable.AddCell(new Phrase(_CareProvider.ToString(), f));
			else pdfTable.AddCell(new Phrase(SR.Print_All, f));

			pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPaymentsView_Print_TimeRange), f));
			string timeRange = String.Empty;
			// DateTime.MinValue counts as unset, so an open bound leaves its side blank: with only
			// _Until set the cell reads " - " followed by that date.
			if (_From > DateTime.MinValue)
				timeRange += _From.ToShortDateString();
			timeRange += " - ";
			if (_Until > DateTime.MinValue)
				timeRange += _Until.ToShortDateString();
			pdfTable.AddCell(new Phrase(timeRange, f));

			// Invoice number and patient rows appear only for non-empty filters.
			if (!String.IsNullOrEmpty(_InvoiceNr))
			{
				pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPaymentsView_Print_InvoiceNumber), f));
				pdfTable.AddCell(new Phrase(_InvoiceNr, f));
			}

			if (!String.IsNullOrEmpty(_Patient))
			{
				pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPaymentsView_Print_Patient), f));
				pdfTable.AddCell(new Phrase(_Patient, f));
			}

			pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.PLPaymentsView_Print_Created), f));
			// Shows the print date without the time.
			pdfTable.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), f));

			document.Add(pdfTable);
		}
	}
}
