/*
 * Prints a time profile statistic as a grouped list. Each TimeProfileStatisticRow yields a summary
 * row with its assignment date and time, followed by one row per patient with name and minutes.
 * _QuarterChecked chooses quarter or day values throughout. A date row whose matching profile flag
 * is false is left out together with its patients. The metadata block above the table and the
 * footer reuse the stored selection, including which profile reference was chosen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;


namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    class AnalysesPrintTimeProfileStatistic : Dorrezo.Common.Print.ListDocument
    {
        private IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

        private CostCenterBase _CostCenter;
        private CareProvider _CareProvider;
        private DateTime _From;
        private DateTime _Until;
        private TimeProfileStatistic _Data;
        private bool _QuarterChecked;

        /// <summary>
        /// Columns are added with matching alignment and width entries (20, 65, 15), so the arrays
        /// line up with Table.Columns by index.
        /// </summary>
        internal void CreatePrintingData(CostCenterBase cc, CareProvider cp, DateTime from, DateTime until, TimeProfileStatistic data, bool quarterChecked)
        {
            this.HeaderFooterOnFirstPage = true;
            this.TableContentFont.Size -= 2;
            this.TableHeaderFont.Size -= 2;
            this.DefaultFont.Size -= 2;
            _CostCenter = cc;
            _CareProvider = cp;
            _Data = data;
            _From = from;
            _Until = until;
            _QuarterChecked = quarterChecked;

            List<int> cellAlign = new List<int>();
            List<float> cellWidths = new List<float>();

            this.Table = new DataTable("Data");
            this.Table.Columns.Add("vergabedatum", typeof(DateTime));
            Table.Columns["vergabedatum"].Caption = "Vergabedatum";
            cellAlign.Add(0);
            cellWidths.Add(20);
            this.Table.Columns.Add("patient", typeof(string));
            Table.Columns["patient"].Caption = "Patient";
            cellAlign.Add(0);
            cellWidths.Add(65);
            this.Table.Columns.Add("profiletime", typeof(int));
            Table.Columns["profiletime"].Caption = "Zeit (in Minuten)";
            // 2 is Element.ALIGN_RIGHT in iText, so the minutes line up on the right; the other
            // two columns use 0, which is left.
            cellAlign.Add(2);
            cellWidths.Add(15);

            this.TableCellAlignment = cellAlign.ToArray();
            this.TableColumnWidths = cellWidths.ToArray();

            DataRow row = null;
            DataRow tmpRow = null;

            foreach (TimeProfileStatisticRow tprow in _Data.Data)
            {
                // The summary row leaves the patient cell empty, and the patient rows below leave
                // vergabedatum empty, so the date appears only at the head of its group.
                row = Table.NewRow();
                row["vergabedatum"] = tprow.VergabeDatum;
                // The same flag test both fills profiletime and decides whether the summary row is
                // added. For example, with quarter checked and PatientWithTimeProfileQuarter
                // false, nothing for that date is printed, even if PatientWithTimeProfileDay is
                // true.
                if (_QuarterChecked && tprow.PatientWithTimeProfileQuarter)
                    row["profiletime"] = tprow.ProfileTimeQuarter;
                else if (!_QuarterChecked && tprow.PatientWithTimeProfileDay)
                    row["profiletime"] = tprow.ProfileTimeDay;
                if ((_QuarterChecked && tprow.PatientWithTimeProfileQuarter) || ((!_QuarterChecked && tprow.PatientWithTimeProfileDay)))
                {
                    Table.Rows.Add(row);
                    foreach (TimeProfileStatisticPatient tpsp in tprow.Patients)
                    {
                        tmpRow = Table.NewRow();
                        tmpRow["patient"] = tpsp.StatisticPatientName;
                        // Patient rows take the quarter or day time from _QuarterChecked alone,
                        // without any per-patient flag check.
                        tmpRow["profiletime"] = _QuarterChecked ? tpsp.ProfileTimeQuarter : tpsp.ProfileTimeDay;
                        Table.Rows.Add(tmpRow);
                    }
                }
            }
        }

        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            // Like the header, the footer skips a null cost center; its name is left empty.
            document.Footer = CreateFooter(string.Format("{0}: {1}", SR.TimeProfileStatisticView, (_CostCenter != null ? _CostCenter.Name : string.Empty) + (_CareProvider != null ? "; " + _CareProvider.ToString() : string.Empty)), SR.PrintPage, true);
        }

        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
        }
        /// <summary>
        /// The widths 45 and 55 are relative, giving the labels 45% of a table 40% of the available
        /// width. The title spans both columns, and each following AddCell pair forms one row.
        /// </summary>
        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            //meta data
            PdfPTable innerTable = new PdfPTable(new float[] { 45, 55 });
            innerTable.HorizontalAlignment = Element.ALIGN_LEFT;
            innerTable.SpacingAfter = 15;
            innerTable.WidthPercentage = 40;

            Font boldFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            PdfPCell title = new PdfPCell(new Phrase(SR.TimeProfileStatisticView, new Font(DefaultFont.Family, 12, Font.BOLD)));
            title.Colspan = 2;
            innerTable.AddCell(title);
            if (_CostCenter != null)
            {
                innerTable.AddCell(new Phrase(string.Format("{0}: ", SR.TimeProfileStatisticPrint_CostCenter), boldFont));
                innerTable.AddCell(new Phrase(_CostCenter.ToString(), boldFont));
            }
            innerTable.AddCell(new Phrase(string.Format("{0}: ", SR.TimeProfileStatisticPrint_CareProvider), boldFont));
            if (_CareProvider != null)
                innerTable.AddCell(new Phrase(_CareProvider.ToString(), boldFont));
            else
                innerTable.AddCell(new Phrase(SR.Print_All, boldFont));

            innerTable.AddCell(new Phrase(string.Format("{0}: ", SR.TimeProfileStatisticPrint_Reference), boldFont));
            // The reference row names the profile whose values fill the time column.
            if (_QuarterChecked)
                innerTable.AddCell(new Phrase(SR.TimeProfileStatisticPrint_QuarterProfile, boldFont));
            else
                innerTable.AddCell(new Phrase(SR.TimeProfileStatisticPrint_DayProfile, boldFont));

            innerTable.AddCell(new Phrase(string.Format("{0}: ", SR.TimeProfileStatisticPrint_TimeRange), boldFont));
            string period = string.Empty;
            // A MinValue bound counts as open and is left blank on its side of " - ".
            if (_From > DateTime.MinValue)
                period += _From.ToShortDateString();
            period += " - ";
            if (_Until > DateTime.MinValue)
                period += _Until.ToShortDateString();
            innerTable.AddCell(new Phrase(period, boldFont));
            innerTable.AddCell(new Phrase(string.Format("{0}: ", SR.TimeProfileStatisticPrint_Created), boldFont));
            // The creation date uses the fixed dd.MM.yyyy pattern, not the short date format of
            // the range.
            innerTable.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), boldFont));

            document.Add(innerTable);
        }
    }
}
