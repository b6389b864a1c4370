/*
 * Builds a PDF list of open private-liquidation invoices on top of ListDocument.
 * CreatePrintingData stores the filter values and fills the inherited Table with one row per
 * invoice and a final total row. The print overrides then read those stored fields to write a
 * filter summary above the list and a footer. CreatePrintingData must run before printing, because
 * the overrides and the table depend on the fields it sets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Dorrezo.Common.Print;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    class PrintPLOpenInvoices: ListDocument
    {
        IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

        Security.CostCenterBase _CostCenter;
        Security.CareProvider _CareProvider;
        DateTime _From;
        DateTime _Until;
        String _Amount;
        String _InvoiceNr;
        String _PatientNr;
        String _PatientName;
        String _State;
        List<Invoice> _Data;

        /// <summary>
        /// Each call lowers the three fonts by another 2 points, so a second call on the same
        /// instance shrinks the text again. Invoices are grouped by patient only through their
        /// order in data: a patient who appears in two separate runs gets the name printed twice.
        /// </summary>
        internal void CreatePrintingData(Security.CostCenterBase cc, Security.CareProvider cp, DateTime from, DateTime until, String state, String amount, String invoiceNr, String patientNr, String patientName, List<Invoice> data)
        {
            //Einstellungen spezifisch für Berichte
            HeaderFooterOnFirstPage = true;
            TableContentFont.Size = TableContentFont.Size - 2f;
            TableHeaderFont.Size = TableHeaderFont.Size - 2f;
            DefaultFont.Size = DefaultFont.Size - 2f;

            _CostCenter = cc;
            _CareProvider = cp;
            _Data = data;
            _From = from;
            _Until = until;
            _Amount = amount;
            _InvoiceNr = invoiceNr;
            _PatientNr = patientNr;
            _PatientName = patientName;
            _State = state;

            // These two lists are filled in step with the columns, so entry i of each describes
            // column i. A new column needs an entry in both lists at the same position.
            List<Int32> tableCellAlignment = new List<Int32>();
            List<Single> tableColumnWidths = new List<Single>();

            Table = new DataTable("Data");
            Table.Columns.Add("patientname", typeof(String));
            Table.Columns["patientname"].Caption = SR.OpenInvoicesView_HeaderPatient;
            tableCellAlignment.Add(Element.ALIGN_LEFT);
            tableColumnWidths.Add(40);

            Table.Columns.Add("invoicenr", typeof(String));
            Table.Columns["invoicenr"].Caption = SR.OpenInvoicesView_HeaderInvoiceNr;
            tableCellAlignment.Add(Element.ALIGN_LEFT);
            tableColumnWidths.Add(20);

            Table.Columns.Add("invoicedate", typeof(String));
            Table.Columns["invoicedate"].Caption = SR.OpenInvoicesView_HeaderInvoiceDate;
            tableCellAlignment.Add(Element.ALIGN_LEFT);
            tableColumnWidths.Add(20);

            Table.Columns.Add("amount", typeof(Decimal));
            Table.Columns["amount"].Caption = SR.OpenInvoicesView_HeaderAmount;
            tableCellAlignment.Add(Element.ALIGN_RIGHT);
            tableColumnWidths.Add(20);

            TableCellAlignment = tableCellAlignment.ToArray();
            TableColumnWidths = tableColumnWidths.ToArray();

            // The sum is kept as a double from invoice.Amount and cast to decimal only for the
            // total row; with empty data it stays 0.
            double total = 0;
            String previousPatient = String.Empty;
            DataRow row = null;
            for (int i = 0; i < _Data.Count; i++)
            {
                Invoice invoice = _Data[i];
                row = Table.NewRow();

                // The name appears only on the first row of each patient run. For invoices of
                // patients A, A, B the patient cells read "A", blank, "B".
                if (previousPatient != invoice.Patient.ToString())
                {
                    previousPatient = invoice.Patient.ToString();
                    //new row show patient name:
                    row["patientname"] = previousPatient;
                }
                row["invoicenr"] = invoice.InvoiceNr;
                // Without a date the invoicedate cell stays DBNull and prints empty.
                if (invoice.Date.HasValue)
                    row["invoicedate"] = invoice.Date.Value.ToShortDateString();
                row["amount"] = (decimal)invoice.Amount;

                total += invoice.Amount;

                Table.Rows.Add(row);
            }

            //Summenzeile:
            row = Table.NewRow();
            row["patientname"] = SR.PLOpenInvoicesView_Print_Total;
            row["amount"] = (decimal)total;
            Table.Rows.Add(row);
        }

        /// <summary>
        /// The footer uses the cost center's Name, while the preliminary content uses its
        /// ToString(). A care provider is appended after "; " only when one is set.
        /// </summary>
        protected override void PrintFooter(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
            // The footer leaves the cost center name empty when none is set, like the preliminary
            // content, which skips that line.
            document.Footer = CreateFooter(String.Format("{0}: {1}", SR.PLOpenInvoices,
                (_CostCenter != null ? _CostCenter.Name : string.Empty) + (_CareProvider != null ? "; " + _CareProvider.ToString() : string.Empty)), SR.PrintPage, true);
        }

        protected override void PrintHeader(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
      }        


        protected override void PrintPostContent(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
        }

        /// <summary>
        /// Writes a two-column key/value table with widths 35:55 at 30% of the page width, headed
        /// by a bold 12-point title cell spanning both columns. The care provider row is always
        /// written, with the "all" text when none is set. Amount, invoice number, patient name and
        /// patient number rows appear only when their text is non-empty.
        /// </summary>
        protected override void PrintPreliminaryContent(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
            PdfPTable table = new PdfPTable(new float[] { 35.0f, 55.0f });
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.SpacingAfter = 15;
            table.WidthPercentage = 30.0f;

            Font keyFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            PdfPCell tableCell = new PdfPCell(new Phrase(SR.PLOpenInvoices, new Font(DefaultFont.Family, 12.0f, Font.BOLD)));
            tableCell.Colspan = 2;
            table.AddCell(tableCell);
                     
            
            if(_CostCenter != null)
            {               
              table.AddCell(new Phrase(String.Format("{0}: ", SR.PLOpenInvoicesView_Print_CostCenter), keyFont));
              table.AddCell(new Phrase(_CostCenter.ToString(), keyFont));
            }

            table.AddCell(new Phrase(String.Format("{0}: ", SR.PLOpenInvoicesView_Print_CareProvider), keyFont));
            if (_CareProvider != null)
                table.AddCell(new Phrase(_CareProvider.ToString(), keyFont));
            else
                table.AddCell(new Phrase(SR.Print_All, keyFont));


            table.AddCell(new Phrase(String.Format("{0}: ", SR.PLOpenInvoicesView_Print_State), keyFont));
            table.AddCell(new Phrase(_State, keyFont));

            table.AddCell(new Phrase(String.Format("{0}: ", SR.PLOpenInvoicesView_Print_TimeRange), keyFont));

            String period = String.Empty;
            // Any From on or before 1950-01-01 counts as an open start, and an Until equal to
            // DateTime.MinValue counts as an open end. For example, From 1900-01-01 with Until
            // MinValue prints only " - ".
            if (_From > new System.DateTime(1950, 1, 1))
                period += _From.ToShortDateString();
            period += " - ";

            if (_Until > DateTime.MinValue)
                period += _Until.ToShortDateString();

            table.AddCell(new Phrase(period, keyFont));

            if (!String.IsNullOrEmpty(_Amount))
            {
                table.AddCell(new Phrase(String.Format("{0}: ", SR.PLOpenInvoicesView_Print_MinimumAmount), keyFont));
                table.AddCell(new Phrase(_Amount, keyFont));
            }

            if (!String.IsNullOrEmpty(_InvoiceNr))
            {
                table.AddCell(new Phrase(String.Format("{0}: ", SR.PLOpenInvoicesView_Print_InvoiceNr), keyFont));
                table.AddCell(new Phrase(_InvoiceNr, keyFont));            
            }

            if (!String.IsNullOrEmpty(_PatientName))
            {
                table.AddCell(new Phrase(String.Format("{0}: ", SR.PLOpenInvoicesView_Print_PatientName), keyFont));
                table.AddCell(new Phrase(_PatientName, keyFont));
            }

            if (!String.IsNullOrEmpty(_PatientNr))
            {
                table.AddCell(new Phrase(String.Format("{0}: ", SR.PLOpenInvoicesView_Print_PatientNr), keyFont));
                table.AddCell(new Phrase(_PatientNr, keyFont));            
            }

            table.AddCell(new Phrase(String.Format("{0}: ", SR.PLOpenInvoicesView_Print_Created), keyFont));
            // The creation date uses a fixed dd.MM.yyyy pattern, while the period above uses the
            // culture's short date format.
            table.AddCell(new Phrase(System.DateTime.Now.ToString("dd.MM.yyyy"), keyFont));

            document.Add(table);
        }
    }
}
