/*
 * Turns a DailyList into a printable list document. CreatePrintingData stores the filter settings
 * and fills Table with one row per record entry of each patient container. The print overrides
 * then add a filter summary before the list and a footer line. CreatePrintingData has to run
 * before printing, because PrintPreliminaryContent and PrintFooter read the fields it sets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Print;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    using PatientRecordEntry = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientRecordEntry;
    internal class AnalysesPrintDailyList : ListDocument
    {
        private CostCenterBase _CostCenter;
        private CareProvider _CareProvider;
        private AccountingMode _AccountingMode;
        /// <summary>
        /// Its FilterName is printed in the filter summary, so it must be set before printing.
        /// </summary>
        private EntryFilter _EF;
        /// <summary>
        /// DateTime.MinValue in either bound leaves that side of the printed time range blank.
        /// </summary>
        private DateTime _From;
        private DateTime _Until;
        private DailyList _Data;
        private IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

        internal void CreatePrintingData(CostCenterBase cc, CareProvider cp, DateTime from, DateTime until,
            DailyList data, AccountingMode mode, EntryFilter ef)
        {
            // Font sizes are lowered relative to their current values, so every call of this
            // method shrinks them by two more points.
            HeaderFooterOnFirstPage = true;
            TableContentFont.Size = TableContentFont.Size - 2;
            TableHeaderFont.Size = TableHeaderFont.Size - 2;
            DefaultFont.Size = DefaultFont.Size - 2;

            this._CostCenter = cc;
            this._CareProvider = cp;
            this._Data = data;
            this._From = from;
            this._Until = until;
            this._AccountingMode = mode;
            this._EF = ef;

            // Build Daily
            List<int> lstCellAlign = new List<int>();
            // Alignment codes and widths are added in the same order as the columns, so the n-th
            // entry of each list belongs to the n-th column. The widths here add up to 100.
            List<float> lstColumnWidths = new List<float>();

            // Create Tabledata object
            Table = new DataTable("Data");
            // coloumns
            Table.Columns.Add("patient", typeof(string));
            Table.Columns["patient"].Caption = "Patient";
            lstCellAlign.Add(0);
            lstColumnWidths.Add(35);

            Table.Columns.Add("inserted", typeof(DateTime));
            Table.Columns["inserted"].Caption = "Datum";
            lstCellAlign.Add(2);
            lstColumnWidths.Add(12);

            Table.Columns.Add("detailtextlong", typeof(string));
            Table.Columns["detailtextlong"].Caption = "Text";
            lstCellAlign.Add(0);
            lstColumnWidths.Add(41);

            Table.Columns.Add("typelong", typeof(string));
            Table.Columns["typelong"].Caption = "Eintragstyp";
            lstCellAlign.Add(0);
            lstColumnWidths.Add(12);

            // table property
            TableCellAlignment = lstCellAlign.ToArray();
            TableColumnWidths = lstColumnWidths.ToArray();

            // add data
            DataRow row = null;
            // Starts at 0, so the first container's name is printed unless its PatientId is itself
            // 0.
            long lngLastPatientID = 0;

            for (int i = 0; i < _Data.Patients.Count; i++)
            {
                DailyListPatientContainer patient = _Data.Patients[i];

                row = Table.NewRow();

                // The name appears only where the patient ID differs from the previous
                // container's. For IDs 7, 7, 9, the first 7 and the 9 carry a name and the second
                // 7 gets an empty string.
                if (lngLastPatientID != patient.Patient.PatientId)
                {
                    lngLastPatientID = patient.Patient.PatientId;
                    row["patient"] = patient.Patient.StatisticPatientName;
                }
                else
                {
                    row["patient"] = string.Empty;
                }

                
                // Each entry fills the pending row, adds it and starts a new one. Only the first
                // entry's row therefore keeps the name, and later rows leave the patient column as
                // DBNull. A container without entries adds no row, and the row holding its name is
                // replaced by the next container's NewRow.
                foreach (PatientRecordEntry entry in patient.PHR)
                {
                    row["inserted"] = entry.Inserted;
                    row["detailtextlong"] = entry.DetailTextLong;
                    row["typelong"] = entry.EntryType.TypeLong;
                    Table.Rows.Add(row);
                    row = Table.NewRow();
                }
            }
        }


        /// <summary>
        /// The footer reads the cost centre's name when a cost centre is set.
        /// </summary>
        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            // The care provider follows the cost centre after "; " only when one is set. With a
            // provider but no cost centre, the text after the title reads ": ; " followed by the
            // provider.
            document.Footer = CreateFooter((string.Format("{0}: {1}", SR.DailyList, (_CostCenter != null ? _CostCenter.Name : string.Empty) +
                (this._CareProvider != null ? "; " + _CareProvider.ToString() : string.Empty))), SR.PrintPage, true);

        }
        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
        }
        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
        }
        /// <summary>
        /// Writes a two-column label/value table at half the page width, left aligned. The title
        /// cell spans both columns in 12-point bold, and every other cell is bold at the default
        /// size. The cost centre line appears only when one is set, while the care provider line
        /// always appears and shows SR.Print_All when none is set.
        /// </summary>
        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            PdfPTable tblFilterData = new PdfPTable(new float[] { 50, 50 });
            tblFilterData.HorizontalAlignment = Element.ALIGN_LEFT;
            tblFilterData.SpacingAfter = 15;
            tblFilterData.WidthPercentage = 50;
            iTextSharp.text.Font normalFont = new iTextSharp.text.Font(DefaultFont.Family, DefaultFont.Size, iTextSharp.text.Font.BOLD);

            PdfPCell cell = new PdfPCell(new Phrase(SR.DailyList,
                new iTextSharp.text.Font(DefaultFont.Family, 12, iTextSharp.text.Font.BOLD)));
            cell.Colspan = 2;
            tblFilterData.AddCell(cell);

            if (_CostCenter != null)
            {
                tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.DailyListPrint_CostCenter), normalFont));
                tblFilterData.AddCell(new Phrase(_CostCenter.ToString(), normalFont));
            }

            tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.DailyListPrint_CareProvider), normalFont));
            if (_CareProvider != null)
                tblFilterData.AddCell(new Phrase(_CareProvider.ToString(), normalFont));
            else
                tblFilterData.AddCell(new Phrase(SR.Print_All, normalFont));

            tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.DailyListPrint_AccountingMode), normalFont));
            tblFilterData.AddCell(new Phrase(StatisticHelper.GetAbrechnungsArt(this._AccountingMode), normalFont));

            tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.DailyListPrint_Filter), normalFont));
            tblFilterData.AddCell(new Phrase(_EF.FilterName, normalFont));

            tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.DailyListPrint_TimeRange), normalFont));
            // Each bound is printed in the current culture's short date format, so a range with
            // only a start date shows "<from> - ".
            string strTime = string.Empty;
            if (_From > DateTime.MinValue)
                strTime += _From.ToShortDateString();
            strTime += " - ";
            if (_Until > DateTime.MinValue)
                strTime += _Until.ToShortDateString();
            tblFilterData.AddCell(new Phrase(strTime, normalFont));

            tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.DailyListPrint_Created), normalFont));
            // The creation date uses the fixed dd.MM.yyyy pattern and the local time of printing,
            // not the culture format used for the range above.
            tblFilterData.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), normalFont));

            document.Add(tblFilterData);
        }
    }
}
