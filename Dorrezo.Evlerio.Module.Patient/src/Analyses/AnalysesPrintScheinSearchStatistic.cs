/*
 * Produces the PDF list for a Schein search statistic, with one table row per
 * ScheinSearchStatisticRow. CreatePrintingData keeps the selection in fields and builds the
 * columns with matching alignment and width arrays. The phone number column exists only for the
 * WithPhoneNumber type, both in the column setup and when rows are filled. PrintPreliminaryContent
 * prints the selection as a label/value block above the table, and PrintFooter repeats the view
 * title with the cost center and care provider. The header and post-content overrides add nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    class AnalysesPrintScheinSearchStatistic : Dorrezo.Common.Print.ListDocument
    {
        private IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();
        private CostCenterBase _CostCenter;
        private CareProvider _CareProvider;
        private ScheinSearchStatisticTypes _StatisticType;
        private DateTime _From;
        private DateTime _Until;
        private ScheinSearchStatistic _Data;

        /// <summary>
        /// Every column added gets one alignment and one width entry in the same order. With the
        /// phone column the widths are 50, 20, 30, 40, 20; without it they are 50, 20, 40, 20.
        /// </summary>
        internal void CreatePrintingData(CostCenterBase cc, CareProvider cp, ScheinSearchStatisticTypes statisticType, DateTime from, DateTime until, ScheinSearchStatistic data, AccountingMode mode)
        {
            this.HeaderFooterOnFirstPage = true;
            this.TableContentFont.Size -= 2;
            this.TableHeaderFont.Size -= 2;
            this.DefaultFont.Size -= 2;
            _CostCenter = cc;
            _CareProvider = cp;
            _Data = data;
            _StatisticType = statisticType;
            _From = from;
            _Until = until;

            List<int> cellAlign = new List<int>();
            List<float> cellWidths = new List<float>();

            this.Table = new DataTable("Data");
            this.Table.Columns.Add("patient", typeof(string));
            Table.Columns["patient"].Caption = "Patient";
            cellAlign.Add(0);
            cellWidths.Add(50);
            this.Table.Columns.Add("birthdateasdate", typeof(string));
            Table.Columns["birthdateasdate"].Caption = "Geb.datum";
            cellAlign.Add(0);
            cellWidths.Add(20);
            // The same WithPhoneNumber test is repeated when rows are filled, and both tests must
            // stay in step: DataRow throws for a column name the table lacks.
            if (_StatisticType.Equals(ScheinSearchStatisticTypes.WithPhoneNumber))
            {
                this.Table.Columns.Add("phonenumber", typeof(string));
                Table.Columns["phonenumber"].Caption = "Telefonnummer";
                cellAlign.Add(0);
                cellWidths.Add(30);
            }
            this.Table.Columns.Add("schein", typeof(string));
            Table.Columns["schein"].Caption = "Schein";
            cellAlign.Add(0);
            cellWidths.Add(40);
            this.Table.Columns.Add("date", typeof(DateTime));
            Table.Columns["date"].Caption = "Datum";
            cellAlign.Add(Element.ALIGN_RIGHT);
            cellWidths.Add(20);

            this.TableCellAlignment = cellAlign.ToArray();
            this.TableColumnWidths = cellWidths.ToArray();

            DataRow row = null;
            // The name is printed only when the id changes from the previous row, so ids 3, 3, 8,
            // 3 print name, blank, name, name. The birth date, by contrast, is written on every
            // row.
            long patientId = 0;
            for (int a = 0; a < _Data.Data.Count; a++)
            {
                ScheinSearchStatisticRow ssrow = _Data.Data[a];
                row = Table.NewRow();
                if (patientId != ssrow.Patient.PatientId)
                {
                    patientId = ssrow.Patient.PatientId;
                    row["patient"] = ssrow.Patient.StatisticPatientName;
                }
                else
                {
                    row["patient"] = string.Empty;
                }
                
                row["birthdateasdate"] = ssrow.Patient.getBirthDayDateString(true);
                if (_StatisticType.Equals(ScheinSearchStatisticTypes.WithPhoneNumber))
                    row["phonenumber"] = ssrow.Patient.PhoneNumber;
                row["schein"] = ssrow.Schein.QuarterScheinType;
                // The Datum column holds the Schein's creation date, right-aligned as set above.
                row["date"] = ssrow.Schein.CreationDate;
                Table.Rows.Add(row);
            }
        }

        /// <summary>
        /// With a care provider but no cost center the footer reads "&lt;view&gt;: ;
        /// &lt;provider&gt;".
        /// </summary>
        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            // Like the header, the footer skips a null cost center; its name is left empty.
            document.Footer = CreateFooter(string.Format("{0}: {1}", SR.ScheinSearchStatisticView, (_CostCenter != null ? _CostCenter.Name : string.Empty) + (_CareProvider != null ? "; " + _CareProvider.ToString() : string.Empty)), SR.PrintPage, true);
        }

        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
        }
        /// <summary>
        /// The title cell spans both columns, and each following AddCell pair forms one label/value
        /// row. The widths 50/50 split a table half the available width equally, and the
        /// cost-center row is omitted when none is set.
        /// </summary>
        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            //meta data
            PdfPTable innerTable = new PdfPTable(new float[] { 50, 50 });
            innerTable.HorizontalAlignment = Element.ALIGN_LEFT;
            innerTable.SpacingAfter = 15;
            innerTable.WidthPercentage = 50;

            Font boldFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            PdfPCell title = new PdfPCell(new Phrase(SR.ScheinSearchStatisticView, new Font(DefaultFont.Family, 12, Font.BOLD)));
            title.Colspan = 2;
            innerTable.AddCell(title);
            if (_CostCenter != null)
            {
                innerTable.AddCell(new Phrase(string.Format("{0}: ", SR.ScheinSearchStatisticPrint_CostCenter), boldFont));
                innerTable.AddCell(new Phrase(_CostCenter.ToString(), boldFont));
            }
            innerTable.AddCell(new Phrase(string.Format("{0}: ", SR.ScheinSearchStatisticPrint_CareProvider), boldFont));
            if (_CareProvider != null)
                innerTable.AddCell(new Phrase(_CareProvider.ToString(), boldFont));
            else
                innerTable.AddCell(new Phrase(SR.Print_All, boldFont));

            innerTable.AddCell(new Phrase(string.Format("{0}: ", SR.ScheinSearchStatisticPrint_StatisticType), boldFont));
            innerTable.AddCell(new Phrase(_StatisticType.GetDisplayText(), boldFont));

            innerTable.AddCell(new Phrase(string.Format("{0}: ", SR.ScheinSearchStatisticPrint_TimeRange), boldFont));
            string period = string.Empty;
            // A MinValue bound is treated as open and printed as nothing, leaving only the other
            // date beside " - ".
            if (_From > DateTime.MinValue)
                period += _From.ToShortDateString();
            period += " - ";
            if (_Until > DateTime.MinValue)
                period += _Until.ToShortDateString();
            innerTable.AddCell(new Phrase(period, boldFont));
            innerTable.AddCell(new Phrase(string.Format("{0}: ", SR.ScheinSearchStatisticPrint_Created), boldFont));
            // Unlike the culture-dependent range above, the creation date always uses dd.MM.yyyy.
            innerTable.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), boldFont));

            document.Add(innerTable);
        }
    }
}
