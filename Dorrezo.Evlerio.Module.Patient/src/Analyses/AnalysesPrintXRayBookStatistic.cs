/*
 * Prints an x-ray book as a landscape PDF list, with one row per XRayBookEntry holding its
 * patient, number, date and the other recorded book fields. CreatePrintingData must run first. It
 * stores the cost centre, date range, patient name and x-ray number for the title block, and it
 * fills the inherited Table with ten columns plus matching alignment and width arrays. The
 * ListDocument base then calls PrintPreliminaryContent for the title block and PrintFooter for the
 * page footer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dorrezo.Common.Print;
using iTextSharp.text;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    internal class AnalysesPrintXRayBookStatistic : ListDocument
    {
        IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

        private CostCenterBase _CostCenter;
        private DateTime _From;
        /// <summary>
        /// DateTime.MinValue for either bound means an open end and is left out of the printed
        /// range.
        /// </summary>
        private DateTime _Until;

        private XRayBookEntryResponse _Data;
        private string _PatientName;
        /// <summary>
        /// Used only in the title block, and only when positive; the rows are not filtered by it
        /// here.
        /// </summary>
        private long _XRayNr;

        /// <summary>
        /// data and data.Data must not be null. Every entry adds exactly one row, and each entry's
        /// Patient must be set because its PatientId is read.
        /// </summary>
        internal void CreatePrintingData(CostCenterBase cc, DateTime from, DateTime until, XRayBookEntryResponse data, string patientName, long xRayNr)
        {
            HeaderFooterOnFirstPage = true;

            // The sizes are lowered from their current values, so calling this twice on one
            // instance shrinks the fonts twice.
            TableContentFont.Size = TableContentFont.Size - 2f;
            TableHeaderFont.Size = TableHeaderFont.Size - 2f;
            DefaultFont.Size = DefaultFont.Size - 2f;
            // Always landscape, to fit the ten columns.
            PageSize = iTextSharp.text.PageSize.A4.Rotate();

            _CostCenter = cc;
            _Data = data;
            _From = from;
            _Until = until;
            _PatientName = patientName;
            _XRayNr = xRayNr;

            // One align entry and one width entry are added per column, kept in the same order as
            // the columns below.
            List<int> align = new List<int>();
            List<float> width = new List<float>();

            Table = new DataTable("Data");
            Table.Columns.Add("patient", typeof(string));
            Table.Columns["patient"].Caption = "Patient";
            align.Add(0);
            width.Add(15f);
            Table.Columns.Add("nr", typeof(string));
            Table.Columns["nr"].Caption = SR.XRayBookView_Header_Nr;
            align.Add(0);
            width.Add(5f);
            Table.Columns.Add("date", typeof(string));
            Table.Columns["date"].Caption = SR.XRayBookView_Header_CreationDate;
            align.Add(2);
            width.Add(8f);
            Table.Columns.Add("foilsize", typeof(string));
            Table.Columns["foilsize"].Caption = SR.XRayBookView_Header_FoilSize;
            align.Add(0);
            width.Add(13f);
            Table.Columns.Add("kvmas", typeof(string));
            Table.Columns["kvmas"].Caption = SR.XRayBookView_Header_KvMAS;
            align.Add(0);
            width.Add(13f);
            Table.Columns.Add("mgy", typeof(string));
            Table.Columns["mgy"].Caption = SR.XRayBookView_Header_MGY;
            align.Add(0);
            width.Add(8f);
            Table.Columns.Add("xrayedwhat", typeof(string));
            Table.Columns["xrayedwhat"].Caption = SR.XRayBookView_Header_XRayedWhat;
            align.Add(0);
            width.Add(25f);
            Table.Columns.Add("dltime", typeof(string));
            Table.Columns["dltime"].Caption = SR.XRayBookView_Header_DLTime;
            align.Add(0);
            width.Add(15f);
            Table.Columns.Add("workingplace", typeof(string));
            Table.Columns["workingplace"].Caption = SR.XRayBookView_Header_WorkingPlace;
            align.Add(0);
            width.Add(15f);
            Table.Columns.Add("mtar", typeof(string));
            Table.Columns["mtar"].Caption = SR.XRayBookView_Header_MTAR;
            align.Add(0);
            width.Add(10f);

            TableCellAlignment = align.ToArray();
            TableColumnWidths = width.ToArray();

            DataRow dr = null;
            // The name is printed only on the first of consecutive entries with the same
            // PatientId. Starting at 0 gives the first entry a name unless its PatientId is 0.
            long patientId = 0;
            for (int i = 0; i < _Data.Data.Count; i++)
            {
                XRayBookEntry row = _Data.Data[i];
                dr = Table.NewRow();
                if (patientId != row.Patient.PatientId)
                {
                    patientId = row.Patient.PatientId;
                    dr["patient"] = row.Patient.StatisticPatientName;
                }
                else
                {
                    dr["patient"] = "";
                }
                // Stored as fixed dd.MM.yyyy text, because the column is a string column; this
                // does not depend on the culture.
                dr["date"] = row.Date.ToString("dd.MM.yyyy");
                dr["nr"] = row.XRayNr;
                dr["foilsize"] = row.FoilSize;
                dr["kvmas"] = row.KvMAS;
                dr["xrayedwhat"] = row.XRayedWhat;
                dr["dltime"] = row.DLTime;
                dr["workingplace"] = row.WorkingPlace;
                dr["mtar"] = row.MTAR;
                dr["mgy"] = row.MGY;

                Table.Rows.Add(dr);
            }

        }

        protected override void PrintFooter(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
            // Like the header block, the footer tolerates a null cost centre; its name is left
            // empty.
            document.Footer = CreateFooter(string.Format("{0}: {1}", SR.XRayBookView, _CostCenter != null ? _CostCenter.Name : string.Empty), SR.PrintPage, true);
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
            // Two columns with relative widths 35:55. The table takes 30% of the page width, is
            // left-aligned and leaves 15 points of space before the list.
            iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(new float[] { 35f, 55f });

            table.HorizontalAlignment = iTextSharp.text.Table.ALIGN_LEFT;
            table.SpacingAfter = 15f;
            table.WidthPercentage = 30f;

            Font defaulFontBold = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(SR.XRayBookView, new Font(DefaultFont.Family, 12f, iTextSharp.text.Font.BOLD)));
            cell.Colspan = 2;
            table.AddCell(cell);

            if (_CostCenter != null)
            {
                table.AddCell(new Phrase(string.Format("{0}: ", SR.XRaxBookStatisticPrint_CostCenter), defaulFontBold));
                table.AddCell(new Phrase(_CostCenter.ToString(), defaulFontBold));
            }
            // Unlike the cost centre and the optional rows below, the time range row is always
            // printed.
            table.AddCell(new Phrase(string.Format("{0}: ", SR.XRaxBookStatisticPrint_TimeRange), defaulFontBold));
            string tr = string.Empty;
            // A DateTime.MinValue bound is left out. With only a start date the text is that date
            // followed by " - ", and with neither bound it is just " - ". These dates use the
            // current culture's short format.
            if (_From > DateTime.MinValue) tr += _From.ToShortDateString();
            tr += " - ";
            if (_Until > DateTime.MinValue) tr += _Until.ToShortDateString();
            table.AddCell(new Phrase(tr, defaulFontBold));
            table.AddCell(new Phrase(string.Format("{0}: ", SR.XRaxBookStatisticPrint_Created), defaulFontBold));
            table.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), defaulFontBold));

            // The x-ray number and patient name rows appear only when a positive number or a
            // non-empty name was passed in.
            if (_XRayNr > 0)
            {
                table.AddCell(new Phrase(string.Format("{0}: ", SR.XRaxBookStatisticPrint_XRayBookNumber), defaulFontBold));
                table.AddCell(new Phrase(_XRayNr.ToString(), defaulFontBold));
            }

            if (!string.IsNullOrEmpty(_PatientName))
            {
                table.AddCell(new Phrase(string.Format("{0}: ", SR.XRaxBookStatisticPrint_PatientName), defaulFontBold));
                table.AddCell(new Phrase(_PatientName, defaulFontBold));
            }

            document.Add(table);
        }

    }

}
