/*
 * Prints a GKV statistic as a PDF list in one of two layouts, chosen by GKVStatistic_SearchType: a
 * chronic-patient list built from a PatientList, or a remedy list built from RemedyBaseInfo items.
 * CreatePrintingData must run first. It stores the filter values, sets the fonts and page size,
 * and fills the inherited Table along with matching alignment and width arrays. The ListDocument
 * base then calls the overridden hooks. PrintPreliminaryContent writes a title block with cost
 * centre, care provider, time range and creation date, and PrintFooter puts the statistic name and
 * cost centre into the page footer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Common.Print;
using iTextSharp.text;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Remedy;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    internal class AnalysesPrintGKVStatistic : ListDocument
    {
        IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

        private CostCenterBase _CostCenter;
        private CareProvider _CareProvider;
        /// <summary>
        /// Start and end of the reported range; DateTime.MinValue stands for an open end and is
        /// left out of the printed range.
        /// </summary>
        private DateTime _From;
        private DateTime _Until;

        private PatientList _Data;
        private List<RemedyBaseInfo> _DataRemedy;
        private GKVStatistic_SearchType _StatisticType;

        /// <summary>
        /// Must be called before printing, because every print hook reads the fields set here. Only
        /// the list that matches statisticType is read: data for Chronicler, dataRemedy for
        /// Remedies, so the other list is never touched. For any other type only the patient column
        /// is created and no rows are added.
        /// </summary>
        internal void CreatePrintingData(CostCenterBase cc, CareProvider cp, DateTime from, DateTime until, GKVStatistic_SearchType statisticType, PatientList data, List<RemedyBaseInfo> dataRemedy)
        {
            HeaderFooterOnFirstPage = true;

            // The sizes are lowered from their current values, so each call on the same instance
            // makes them another 2 points smaller.
            TableContentFont.Size = TableContentFont.Size - 2f;
            TableHeaderFont.Size = TableHeaderFont.Size - 2f;
            DefaultFont.Size = DefaultFont.Size - 2f;
            PageSize = iTextSharp.text.PageSize.A4;
            // The seven-column remedy layout is printed on landscape A4, while the chronic list
            // stays portrait.
            if (statisticType == GKVStatistic_SearchType.Remedies) PageSize = iTextSharp.text.PageSize.A4.Rotate();

            _CostCenter = cc;
            _CareProvider = cp;
            _Data = data;
            _DataRemedy = dataRemedy;
            _From = from;
            _Until = until;
            _StatisticType = statisticType;

            // align and width get one entry for each column added below, in the same order, so the
            // arrays line up with Table's columns.
            List<int> align = new List<int>();
            List<float> width = new List<float>();

            Table = new DataTable("Data");
            Table.Columns.Add("patient", typeof(string));
            Table.Columns["patient"].Caption = "Patient";
            align.Add(0);
            width.Add(40f);

            if (_StatisticType == GKVStatistic_SearchType.Chronicler)
            {
                Table.Columns.Add("birthdate", typeof(DateTime));
                Table.Columns["birthdate"].Caption = "Geburtsdatum";
                align.Add(0);
                width.Add(40f);
            }
            else if (_StatisticType == GKVStatistic_SearchType.Remedies)
            {
                Table.Columns.Add("date", typeof(DateTime));
                Table.Columns["date"].Caption = "Datum";
                align.Add(0);
                width.Add(20f);
                Table.Columns.Add("diagnose", typeof(string));
                Table.Columns["diagnose"].Caption = "Diagnose";
                align.Add(0);
                width.Add(20f);
                Table.Columns.Add("indication", typeof(string));
                Table.Columns["indication"].Caption = "Indikationsschlüssel";
                align.Add(0);
                width.Add(20f);
                Table.Columns.Add("remedy", typeof(string));
                Table.Columns["remedy"].Caption = "Heilmittel";
                align.Add(0);
                width.Add(40f);
                Table.Columns.Add("quantity", typeof(int));
                Table.Columns["quantity"].Caption = "Menge";
                align.Add(2);
                width.Add(15f);
                Table.Columns.Add("frequency", typeof(string));
                Table.Columns["frequency"].Caption = "Frequenz";
                align.Add(2);
                width.Add(18f);
            }

            TableCellAlignment = align.ToArray();
            TableColumnWidths = width.ToArray();

            DataRow dr = null;
            // Rows are grouped by patient. The name is written only when PatientId differs from
            // the previous row's, so consecutive rows of one patient show it once. Starting at 0
            // gives the first row a name unless its PatientId is 0.
            long patientId = 0;
            switch (_StatisticType)
            {
                case GKVStatistic_SearchType.Chronicler:
                    for (int i = 0; i < _Data.Patients.Count; i++)
                    {
                        Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Patient row = _Data.Patients[i];
                        dr = Table.NewRow();
                        if (patientId != row.PatientId)
                        {
                            patientId = row.PatientId;
                            dr["patient"] = row.StatisticPatientName;
                            // A missing birthdate leaves the cell DBNull, and later rows of the
                            // same patient never get one.
                            if (row.BirthDayAsDateTime.HasValue) dr["birthdate"] = row.BirthDayAsDateTime;
                        }
                        else
                        {
                            dr["patient"] = "";
                        }

                        Table.Rows.Add(dr);
                    }
                    break;

                case GKVStatistic_SearchType.Remedies:
                    for (int i = 0; i < _DataRemedy.Count; i++)
                    {
                        // The cast drops items that are not RemedyPatientInfo, and null items too.
                        // No row is added for them and patientId is left unchanged.
                        RemedyPatientInfo row = _DataRemedy[i] as RemedyPatientInfo;
                        if (row != null)
                        {
                            dr = Table.NewRow();
                            if (patientId != row.PatientId)
                            {
                                patientId = row.PatientId;
                                dr["patient"] = row.Patient;
                            }
                            else
                            {
                                dr["patient"] = "";
                            }
                            dr["date"] = row.Date;
                            dr["diagnose"] = row.Diagnosis;
                            dr["indication"] = row.DiagnosisGroup;
                            dr["remedy"] = row.Remedy;
                            dr["quantity"] = row.Quantity;
                            dr["frequency"] = row.Frequency;

                            Table.Rows.Add(dr);
                        }
                    }
                    break;
            }
        }

        protected override void PrintFooter(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
            // The text is the statistic type's display text, then the cost centre name, then "; "
            // and the care provider if one is set. With both null, only the type label and the
            // colon remain.
            document.Footer = CreateFooter(string.Format("{0}: {1}", ContainerTools.GetDisplayText(_StatisticType, null), (_CostCenter != null ? _CostCenter.Name : string.Empty) + (_CareProvider != null ? "; " + _CareProvider.ToString() : string.Empty)), SR.PrintPage, true);
        }

        /// <summary>
        /// Left empty, so no page header is drawn; the title block comes from
        /// PrintPreliminaryContent instead.
        /// </summary>
        protected override void PrintHeader(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
        }

        protected override void PrintPostContent(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
        }

        protected override void PrintPreliminaryContent(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
            // Two columns with relative widths 35:55. The whole table takes 30% of the page width,
            // is left-aligned and leaves 15 points of space before the list.
            iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(new float[] { 35f, 55f });

            table.HorizontalAlignment = iTextSharp.text.Table.ALIGN_LEFT;
            table.SpacingAfter = 15f;
            table.WidthPercentage = 30f;

            Font defaulFontBold = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            // Types other than these two leave the title cell empty.
            string title = string.Empty;
            switch (_StatisticType)
            {
                case GKVStatistic_SearchType.Chronicler: title = "Chroniker"; break;
                case GKVStatistic_SearchType.Remedies: title = "Heilmittelstatistik"; break;
            }
            iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(title, new Font(DefaultFont.Family, 12f, iTextSharp.text.Font.BOLD)));
            cell.Colspan = 2;
            table.AddCell(cell);

            if (_CostCenter != null)
            {
                table.AddCell(new Phrase(string.Format("{0}: ", SR.GKVStatisticPrint_CostCenter), defaulFontBold));
                table.AddCell(new Phrase(_CostCenter.ToString(), defaulFontBold));
            }
            // The care provider row is always printed; without a provider it shows SR.Print_All.
            table.AddCell(new Phrase(string.Format("{0}: ", SR.GKVStatisticPrint_CareProvider), defaulFontBold));
            if (_CareProvider != null)
                table.AddCell(new Phrase(_CareProvider.ToString(), defaulFontBold));
            else
                table.AddCell(new Phrase(SR.Print_All, defaulFontBold));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.GKVStatisticPrint_TimeRange), defaulFontBold));
            string tr = string.Empty;
            // A bound equal to DateTime.MinValue is left out. With only an end date the text is "
            // - " plus that date, and with neither bound it is just " - ". These dates use the
            // current culture's short format, while the creation date below is fixed to
            // dd.MM.yyyy.
            if (_From > DateTime.MinValue) tr += _From.ToShortDateString();
            tr += " - ";
            if (_Until > DateTime.MinValue) tr += _Until.ToShortDateString();
            table.AddCell(new Phrase(tr, defaulFontBold));
            table.AddCell(new Phrase(string.Format("{0}: ", SR.GKVStatisticPrint_Created), defaulFontBold));
            table.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), defaulFontBold));

            document.Add(table);
        }

    }

}
