/*
 * Turns an RGVStatistic into a landscape A4 list document with one row per remedy.
 * CreatePrintingData stores the cost centre, care provider and time range, and fills Table.
 * PrintPreliminaryContent and PrintFooter read those fields afterwards to print a filter summary
 * above the list and a footer line, so CreatePrintingData must run first. The header and
 * post-content overrides print nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing.Printing;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Print;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    internal class AnalysesPrintRGVStatistic : ListDocument
    {
        private CostCenterBase _CostCenter;
        private CareProvider _CareProvider;
        private DateTime _From;
        private DateTime _Until;
        private RGVStatistic _Data;
        private IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

        internal void CreatePrintingData(CostCenterBase cc, CareProvider cp, DateTime from, DateTime until, RGVStatistic data)
        {
            HeaderFooterOnFirstPage = true;
            // Sizes drop from their current values, so each call lowers them by two more points.
            TableContentFont.Size = TableContentFont.Size - 2;
            TableHeaderFont.Size = TableHeaderFont.Size - 2;
            DefaultFont.Size = DefaultFont.Size - 2;
            PageSize = iTextSharp.text.PageSize.A4;
            // A4 is set first and then rotated, giving landscape orientation.
            PageSize = PageSize.Rotate();

            this._CostCenter = cc;
            this._CareProvider = cp;
            this._Data = data;
            this._From = from;
            this._Until = until;

            List<int> lstCellAlign = new List<int>();
            // Widths are relative and parallel to the columns: 40, 20, 20, 20, 40, 15 and 18 add
            // up to 173, so the patient column takes 40/173 of the table width.
            List<float> lstColumnWidths = new List<float>();

            // Create Tabledata object
            Table = new DataTable("Data");
            // coloumns
            Table.Columns.Add("patient", typeof(string));
            Table.Columns["patient"].Caption = "Patient";
            lstCellAlign.Add(0);
            lstColumnWidths.Add(40);

            Table.Columns.Add("date", typeof(DateTime));
            Table.Columns["date"].Caption = "Datum";
            lstCellAlign.Add(0);
            lstColumnWidths.Add(20);

            Table.Columns.Add("diagnose", typeof(string));
            Table.Columns["diagnose"].Caption = "Diagnose";
            lstCellAlign.Add(0);
            lstColumnWidths.Add(20);

            Table.Columns.Add("indication", typeof(string));
            Table.Columns["indication"].Caption = "Indikationsschlüssel";
            lstCellAlign.Add(0);
            lstColumnWidths.Add(20);

            Table.Columns.Add("remedy", typeof(string));
            Table.Columns["remedy"].Caption = "Heilmittel";
            lstCellAlign.Add(0);
            lstColumnWidths.Add(40);

            Table.Columns.Add("quantity", typeof(int));
            Table.Columns["quantity"].Caption = "Menge";
            lstCellAlign.Add(2);
            lstColumnWidths.Add(15);

            Table.Columns.Add("frequency", typeof(string));
            Table.Columns["frequency"].Caption = "Frequenz";
            lstCellAlign.Add(2);
            lstColumnWidths.Add(18);

            // table property
            TableCellAlignment = lstCellAlign.ToArray();
            TableColumnWidths = lstColumnWidths.ToArray();

            // add data
            DataRow row = null;
            // Starts at 0, so the first patient's value is written unless its ID is 0. It is
            // compared on every remedy row, so only the first row of a run for the same patient
            // carries the patient; later rows get an empty string.
            long lngLastPatientID = 0;

            // The loop runs up to PatientCount but reads Data by index, so PatientCount must not
            // exceed the number of entries in Data.
            for (int i = 0; i < _Data.PatientCount; i++)
            {
                RGVStatisticPatient dataRow = _Data.Data[i];

                // Null entries are skipped without adding a row. Each remedy gets a row, filled as
                // in the GKV remedy statistic; a patient without remedies gets one row.
                if (dataRow != null)
                {
                    // DefaultIfEmpty yields a single null for an empty Remedies list, which is
                    // what produces the one row for a patient without remedies.
                    foreach (var remedy in dataRow.Remedies.DefaultIfEmpty())
                    {
                        row = Table.NewRow();

                        if (lngLastPatientID != dataRow.PatientId)
                        {
                            lngLastPatientID = dataRow.PatientId;
                            // The RGVStatisticPatient object itself is assigned to the string
                            // column, not a name property as in the other prints.
                            row["patient"] = dataRow;
                        }
                        else
                        {
                            row["patient"] = string.Empty;
                        }
                        // For the null placeholder only the patient column is set, and the remedy
                        // columns stay DBNull.
                        if (remedy != null)
                        {
                            row["date"] = remedy.Date;
                            row["diagnose"] = remedy.Diagnosis;
                            row["indication"] = remedy.DiagnosisGroup;
                            row["remedy"] = remedy.Remedy;
                            row["quantity"] = remedy.Quantity;
                            row["frequency"] = remedy.Frequency;
                        }

                        Table.Rows.Add(row);
                    }
                }
            }
        }

        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            // The footer title is built from the literal "RGV" and the cost centre's name, which
            // is left empty when no cost centre is set.
            document.Footer = CreateFooter(string.Format("RGV: {0}", (_CostCenter != null ? _CostCenter.Name : string.Empty) +
                (this._CareProvider != null ? "; " + _CareProvider.ToString() : string.Empty)), SR.PrintPage, true);
        }
        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
        }
        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
        }
        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            // A two-column label/value table with relative widths 35 and 55, taking 30 percent of
            // the page width and aligned left.
            PdfPTable tblFilterData = new PdfPTable(new float[] { 35, 55 });
            tblFilterData.HorizontalAlignment = Element.ALIGN_LEFT;
            tblFilterData.SpacingAfter = 15;
            tblFilterData.WidthPercentage = 30;
            iTextSharp.text.Font normalFont = new iTextSharp.text.Font(DefaultFont.Family, DefaultFont.Size, iTextSharp.text.Font.BOLD);

            // The title is a literal text in 12-point bold spanning both columns, while the line
            // labels come from SR resources.
            PdfPCell cell = new PdfPCell(new Phrase("Richtgrößenvolumen",
                new iTextSharp.text.Font(DefaultFont.Family, 12, iTextSharp.text.Font.BOLD)));
            cell.Colspan = 2;
            tblFilterData.AddCell(cell);

            // Only the cost centre line is optional. The care provider line always appears,
            // showing SR.Print_All when none is set.
            if (_CostCenter != null)
            {
                tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.RGVStatisticPrint_CostCenter), normalFont));
                tblFilterData.AddCell(new Phrase(_CostCenter.ToString(), normalFont));
            }

            tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.RGVStatisticPrint_CareProvider), normalFont));
            if (_CareProvider != null)
                tblFilterData.AddCell(new Phrase(_CareProvider.ToString(), normalFont));
            else
                tblFilterData.AddCell(new Phrase(SR.Print_All, normalFont));

            tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.RGVStatisticPrint_TimeRange), normalFont));
            string strTime = string.Empty;
            // A bound equal to DateTime.MinValue is printed blank, so a range without an end reads
            // "<from> - ".
            if (_From > DateTime.MinValue)
                strTime += _From.ToShortDateString();
            strTime += " - ";
            if (_Until > DateTime.MinValue)
                strTime += _Until.ToShortDateString();
            tblFilterData.AddCell(new Phrase(strTime, normalFont));

            tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.RGVStatisticPrint_Created), normalFont));
            tblFilterData.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), normalFont));

            document.Add(tblFilterData);
        }
    }
}
