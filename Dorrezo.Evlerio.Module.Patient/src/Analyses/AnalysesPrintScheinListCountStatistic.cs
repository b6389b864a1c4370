/*
 * Renders a PDF table of Schein counts per Schein type, split by insurant type, on top of
 * ListDocument. CreatePrintingData stores the filters and builds one row per entry of
 * ScheinListCount.ScheinTypes, taking every figure from its GetCountBy overloads.
 * PrintPreliminaryContent and PrintFooter read only the stored fields, so CreatePrintingData must
 * run before printing.
 */
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Print;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Data;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    internal class AnalysesPrintScheinListCountStatistic : ListDocument
    {
        private CostCenterBase _CostCenter = null;
        private CareProvider _CareProvider = null;
        private AccountingMode _AccountingMode;
        private DateTime _From;
        private DateTime _Until;

        private ScheinListCount _Data = null;

        IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

        internal void CreatePrintingData(CostCenterBase cc, CareProvider cp, DateTime from, DateTime until, Beo.Analyses.SmartObjects.ScheinListCount data, AccountingMode mode)
        {
            this.HeaderFooterOnFirstPage = true;
            // The fonts are reduced in place by 2 points, so each further call shrinks them again.
            this.TableContentFont.Size = this.TableContentFont.Size - 2;
            this.TableHeaderFont.Size = this.TableHeaderFont.Size - 2;
            this.DefaultFont.Size = this.DefaultFont.Size - 2;
            this._CostCenter = cc;
            this._CareProvider = cp;
            this._Data = data;
            this._From = from;
            this._Until = until;
            this._AccountingMode = mode;
            // Entry n of each list belongs to column n as added below. Keep both lists in step
            // with the columns.
            List<int> cellAlignment = new List<int>();
            List<float> colWidths = new List<float>();
            // Aufbau Tabelle
            this.Table = new DataTable("Data");

            // Gesamtbetraege
            this.Table.Columns.Add("scheintype", typeof(string));
            this.Table.Columns["scheintype"].Caption = "Scheinart";
            cellAlignment.Add(0);
            colWidths.Add(25);

            // The count columns are typed string, so DataRow converts each value assigned below to
            // its string form.
            this.Table.Columns.Add("itM", typeof(string));
            this.Table.Columns["itM"].Caption = "M";
            cellAlignment.Add(2);
            colWidths.Add(15);

            this.Table.Columns.Add("itF", typeof(string));
            this.Table.Columns["itF"].Caption = "F";
            cellAlignment.Add(2);
            colWidths.Add(15);

            this.Table.Columns.Add("itR", typeof(string));
            this.Table.Columns["itR"].Caption = "R";
            cellAlignment.Add(2);
            colWidths.Add(15);

            this.Table.Columns.Add("itSO", typeof(string));
            this.Table.Columns["itSO"].Caption = "SO";
            cellAlignment.Add(2);
            colWidths.Add(15);

            this.Table.Columns.Add("total", typeof(string));
            this.Table.Columns["total"].Caption = "Summe";
            cellAlignment.Add(2);
            colWidths.Add(15);

            // Hinzufuegen der ausgerichteten Zellen.
            this.TableCellAlignment = cellAlignment.ToArray();
            this.TableColumnWidths = colWidths.ToArray();

            // Aufbau Daten
            DataRow row = null;
            // Each Schein type in ScheinTypes gives exactly one row. An empty ScheinTypes list
            // leaves a table with headers only.
            foreach (Beo.ScheinManagement.ScheinType item in this._Data.ScheinTypes)
            {
                row = this.Table.NewRow();
                row["scheintype"] = this._Data.getScheinTypeText(item);
                row["itM"] = this._Data.GetCountBy(item, Beo.PatientManagement.InsurantTypes.Mitglied);
                row["itF"] = this._Data.GetCountBy(item, Beo.PatientManagement.InsurantTypes.Familienversicherter);
                row["itR"] = this._Data.GetCountBy(item, Beo.PatientManagement.InsurantTypes.Rentner);
                // SO is filled from GetCountBy for both Sonstige and None, so insurants of type
                // None appear here and have no column of their own.
                row["itSO"] = this._Data.GetCountBy(item, Beo.PatientManagement.InsurantTypes.Sonstige) + this._Data.GetCountBy(item, Beo.PatientManagement.InsurantTypes.None);
                // Comes from the overload without an insurant type, not from adding up the cells
                // of this row.
                row["total"] = this._Data.GetCountBy(item);

                this.Table.Rows.Add(row);
            }

            // Only DefaultView is sorted, by the Scheinart text, so the order is alphabetical
            // rather than by enum value. Table.Rows keeps the ScheinTypes order.
            this.Table.DefaultView.Sort = "scheintype";
        }

        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            // Joins the view title, the cost center name and, after "; ", the care provider's
            // string form.
            document.Footer = this.CreateFooter(string.Format("{0}: {1}", SR.ScheinListCountView, (this._CostCenter != null ? this._CostCenter.Name : string.Empty) + (this._CareProvider != null ? "; " + this._CareProvider : string.Empty)), SR.PrintPage, true);
        }

        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            // Label and value columns have relative widths 35:55. The table takes 30 % of the page
            // width at the left, with 15 points of space after it.
            PdfPTable table = new PdfPTable(new float[] { 35f, 55 }); // Two columns
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.SpacingAfter = 15;
            table.WidthPercentage = 30;
            Font f = new Font(this.DefaultFont.Family, this.DefaultFont.Size, Font.BOLD);

            PdfPCell h = new PdfPCell(new Phrase(SR.ScheinListCountView, new Font(this.DefaultFont.Family, 12, Font.BOLD)));
            h.Colspan = 2;
            table.AddCell(h);

            // The cost center line is written only when a cost center is set. The care provider
            // line falls back to Print_All.
            if (this._CostCenter != null)
            {
                table.AddCell(new Phrase(string.Format("{0}: ", SR.ScheinListCountStatisticPrint_CostCenter), f));
                table.AddCell(new Phrase(this._CostCenter.ToString(), f));
            }

            table.AddCell(new Phrase(string.Format("{0}: ", SR.ScheinListCountStatisticPrint_CareProvider), f));
            if (this._CareProvider != null)
                table.AddCell(new Phrase(this._CareProvider.ToString(), f));
            else
                table.AddCell(new Phrase(SR.Print_All, f));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.ScheinListCountStatisticPrint_AccountingMode), f));
            // The accounting mode text comes from StatisticHelper.GetAbrechnungsArt.
            table.AddCell(new Phrase(StatisticHelper.GetAbrechnungsArt(this._AccountingMode), f));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.ScheinListCountStatisticPrint_TimeRange), f));
            // An unset bound (DateTime.MinValue) leaves its side of " - " blank. The set dates
            // follow the current culture, while the creation date below uses dd.MM.yyyy.
            string val = string.Empty;
            if (this._From > DateTime.MinValue)
                val += this._From.ToShortDateString();
            val += " - ";
            if (this._Until > DateTime.MinValue)
                val += this._Until.ToShortDateString();
            table.AddCell(new Phrase(val, f));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.ScheinListCountStatisticPrint_Created), f));
            table.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), f));

            document.Add(table);
        }
    }
}
