/*
 * Turns a DiagnosesStatistic into a landscape A4 list document. CreatePrintingData stores the cost
 * centre, care provider, time range and four diagnosis filter strings, and writes one table row
 * per statistic row. PrintPreliminaryContent prints those settings as a summary table above the
 * list, and PrintFooter adds a footer line. Both read the fields set earlier, so
 * CreatePrintingData must be called first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Print;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    internal class AnalysesPrintDiagnosesStatistic : ListDocument
    {
        private CostCenterBase _CostCenter;
        private CareProvider _CareProvider;
        /// <summary>
        /// Each of the four filter strings gets a summary line only when it is non-empty. None may
        /// be null, because their Length is read directly when printing.
        /// </summary>
        private string _Diagnoses;
        private string _DiagnosesExclude;
        private string _PermanentDiagnoses;
        private string _PermanentDiagnosesExclude;
        private DateTime _From;
        private DateTime _Until;
        private DiagnosesStatistic _Data;
        private IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

        internal void CreatePrintingData(CostCenterBase cc, CareProvider cp, DateTime from, DateTime until,
            DiagnosesStatistic data, string diagnoses, string diagnosesExclude, string permanentDiagnoses,
            string permanentDiagnosesExclude)
        {
            HeaderFooterOnFirstPage = true;
            // Sizes are reduced from their current values, so repeated calls keep shrinking the
            // fonts by two points each.
            TableContentFont.Size = TableContentFont.Size - 2;
            TableHeaderFont.Size = TableHeaderFont.Size - 2;
            DefaultFont.Size = DefaultFont.Size - 2;
            // Rotating A4 gives landscape orientation for the five-column table.
            PageSize = iTextSharp.text.PageSize.A4.Rotate();

            this._CostCenter = cc;
            this._CareProvider = cp;
            this._Data = data;
            this._From = from;
            this._Until = until;

            this._Diagnoses = diagnoses;
            this._DiagnosesExclude = diagnosesExclude;
            this._PermanentDiagnoses = permanentDiagnoses;
            this._PermanentDiagnosesExclude = permanentDiagnosesExclude;

            // Alignment codes and widths are kept parallel to the columns in the order they are
            // added. The widths 35, 10, 10, 10 and 35 add up to 100.
            List<int> lstCellAlign = new List<int>();
            List<float> lstColumnWidths = new List<float>();

            // Create Tabledata object
            Table = new DataTable("Data");
            // coloumns
            Table.Columns.Add("patient", typeof(string));
            Table.Columns["patient"].Caption = "Patient";
            lstCellAlign.Add(0);
            lstColumnWidths.Add(35);

            Table.Columns.Add("schein", typeof(string));
            Table.Columns["schein"].Caption = "Schein";
            lstCellAlign.Add(0);
            lstColumnWidths.Add(10);

            Table.Columns.Add("diagnosisdate", typeof(string));
            Table.Columns["diagnosisdate"].Caption = "Datum";
            lstCellAlign.Add(2);
            lstColumnWidths.Add(10);

            Table.Columns.Add("diagnosiscode", typeof(string));
            Table.Columns["diagnosiscode"].Caption = "ICD-Code";
            lstCellAlign.Add(0);
            lstColumnWidths.Add(10);

            Table.Columns.Add("diagnosisdescription", typeof(string));
            Table.Columns["diagnosisdescription"].Caption = "Beschreibung";
            lstCellAlign.Add(0);
            lstColumnWidths.Add(35);


            // table property
            TableCellAlignment = lstCellAlign.ToArray();
            TableColumnWidths = lstColumnWidths.ToArray();

            // add data
            DataRow row = null;
            // Zero before the first row, so the first patient's name is written unless its ID is
            // 0.
            long lngLastPatientID = 0;

            for (int i = 0; i < _Data.Data.Count; i++)
            {
                DiagnosesStatisticRow dataRow = _Data.Data[i];

                row = Table.NewRow();

                // Each statistic row makes exactly one table row, and the name is written only
                // when the patient ID changes from the row before. IDs 4, 4, 5 print the name, an
                // empty string, then the next name. A patient whose rows are not consecutive gets
                // the name again at each new run.
                if (lngLastPatientID != dataRow.Patient.PatientId)
                {
                    lngLastPatientID = dataRow.Patient.PatientId;
                    row["patient"] = dataRow.Patient.StatisticPatientName;
                }
                else
                {
                    row["patient"] = string.Empty;
                }

                row["schein"] = dataRow.Schein.QuarterScheinType;
                // The date is stored as text in the fixed dd.MM.yyyy pattern, since the column is
                // typed as string.
                row["diagnosisdate"] = dataRow.DiagnosisDate.ToString("dd.MM.yyyy");
                // Code and diagnostic sureness share one cell, written as "<code>, <sureness
                // text>".
                row["diagnosiscode"] = dataRow.DiagnosisCode + ", " +
                    ContainerTools.GetDisplayText(dataRow.DiagnosticSureness, null);
                row["diagnosisdescription"] = dataRow.DiagnosisDescription;

                Table.Rows.Add(row);
            }
        }


        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            // The care provider is appended after "; " only when set, following the cost centre
            // name, which may be empty.
            document.Footer = CreateFooter((string.Format("{0}: {1}", SR.DiagnosesStatisticView, (_CostCenter != null ? _CostCenter.Name : string.Empty) +
                (this._CareProvider != null ? "; " + _CareProvider.ToString() : string.Empty))), SR.PrintPage, true);

        }
        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
        }
        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
        }
        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            // Two columns with relative widths 35 to 55, taking 30 percent of the page width and
            // aligned left.
            PdfPTable tblFilterData = new PdfPTable(new float[] { 35, 55 });
            tblFilterData.HorizontalAlignment = Element.ALIGN_LEFT;
            tblFilterData.SpacingAfter = 15;
            tblFilterData.WidthPercentage = 30;
            iTextSharp.text.Font normalFont = new iTextSharp.text.Font(DefaultFont.Family, DefaultFont.Size, iTextSharp.text.Font.BOLD);

            PdfPCell cell = new PdfPCell(new Phrase(SR.DiagnosesStatisticView,
                new iTextSharp.text.Font(DefaultFont.Family, 12, iTextSharp.text.Font.BOLD)));
            cell.Colspan = 2;
            tblFilterData.AddCell(cell);

            if (_CostCenter != null)
            {
                tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.DiagnosesStatisticPrint_CostCenter), normalFont));
                tblFilterData.AddCell(new Phrase(_CostCenter.ToString(), normalFont));
            }

            tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.DiagnosesStatisticPrint_CareProvider), normalFont));
            if (_CareProvider != null)
                tblFilterData.AddCell(new Phrase(_CareProvider.ToString(), normalFont));
            else
                tblFilterData.AddCell(new Phrase(SR.Print_All, normalFont));

            // Each filter string adds its label and value only when it has text, so unused filters
            // leave no empty line.
            if (_Diagnoses.Length > 0)
            {
                tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.DiagnosesStatisticPrint_Diagnoses), normalFont));
                tblFilterData.AddCell(new Phrase(_Diagnoses, normalFont));
            }

            if (_DiagnosesExclude.Length > 0)
            {
                tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.DiagnosesStatisticPrint_DiagnosesExclude), normalFont));
                tblFilterData.AddCell(new Phrase(_DiagnosesExclude, normalFont));
            }

            if (_PermanentDiagnoses.Length > 0)
            {
                tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.DiagnosesStatisticPrint_PermanentDiagnoses), normalFont));
                tblFilterData.AddCell(new Phrase(_PermanentDiagnoses, normalFont));
            }

            if (_PermanentDiagnosesExclude.Length > 0)
            {
                tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.DiagnosesStatisticPrint_PermanentDiagnosesExclude), normalFont));
                tblFilterData.AddCell(new Phrase(_PermanentDiagnosesExclude, normalFont));
            }            

            tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.DiagnosesStatisticPrint_TimeRange), normalFont));
            string strTime = string.Empty;
            // A bound equal to DateTime.MinValue is left out, so an open start prints as " -
            // <until>".
            if (_From > DateTime.MinValue)
                strTime += _From.ToShortDateString();
            strTime += " - ";
            if (_Until > DateTime.MinValue)
                strTime += _Until.ToShortDateString();
            tblFilterData.AddCell(new Phrase(strTime, normalFont));

            tblFilterData.AddCell(new Phrase(string.Format("{0}: ", SR.DiagnosesStatisticPrint_Created), normalFont));
            // The creation date is the local date at printing time, in dd.MM.yyyy format.
            tblFilterData.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), normalFont));

            document.Add(tblFilterData);
        }
    }
}
