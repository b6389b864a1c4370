/*
 * Builds a landscape PDF import protocol for one PTV response from a list of protocol entries.
 * CreatePrintingData must run first: it sets fonts and page size, stores the cost center, response
 * and entries, and fills the five-column table that the ListDocument base prints. The base then
 * calls the overrides. PrintPreliminaryContent adds a summary block with contract, provider,
 * period, user and start time above the table, and PrintFooter adds the cost center name.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common.Print;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Data;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PTV
{
    /// <summary>
    /// Klasse zum Drucken der PTV-Bereitstellungsprotokoll
    /// </summary>
    internal class PrintPTVImportProtocollOld : ListDocument
    {
        private IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();
        /// <summary>
        /// These are null until CreatePrintingData sets them. PrintFooter and
        /// PrintPreliminaryContent read them without null checks.
        /// </summary>
        private CostCenterBase _CostCenter = null;
        private PatientParticipantResponse _PPR = null;
        private List<PTVImportProtocolData> _Data = null;

        /// <summary>
        /// Erzeugt Data-Table für den Druck mit Headern
        /// </summary>
        /// <param name="cc">Kostenstelle</param>
        /// <param name="ppr">PatientParticipantResponse</param>
        /// <param name="data">Daten</param>
        internal void CreatePrintingData(CostCenterBase cc, PatientParticipantResponse ppr, List<PTVImportProtocolData> data)
        {
            //Header und Footer auch auf der ersten Seite drucken   
            this.HeaderFooterOnFirstPage = true;

            // Schrifteinstellung für prüflaufbericht
            this.TableContentFont.Size = this.TableContentFont.Size - 2;
            // Each call to CreatePrintingData shrinks all three fonts by 2 more points, so two
            // calls on one instance would reduce them by 4.
            this.TableHeaderFont.Size = this.TableHeaderFont.Size - 2;
            this.DefaultFont.Size = this.DefaultFont.Size - 2;

            // Rotating A4 gives landscape pages for the wide five-column table.
            this.PageSize = iTextSharp.text.PageSize.A4.Rotate();

            this._CostCenter = cc;
            this._Data = data;
            this._PPR = ppr;

            // Liste fuer die Ausrichtung
            List<int> alignment = new List<int>();
            // Liste fuer die Breite der Spalten
            List<float> tcWidth = new List<float>();

            // Each call replaces the table, so rows from an earlier call are not kept.
            this.Table = new DataTable("plb");

            this.Table.Columns.Add("text", typeof(string));
            this.Table.Columns["text"].Caption = "Name, Geburtsdatum";
            alignment.Add(0);
            tcWidth.Add(40f);

            this.Table.Columns.Add("membershipid", typeof(string));
            this.Table.Columns["membershipid"].Caption = "Versichertennr.";
            alignment.Add(0);
            tcWidth.Add(20f);

            this.Table.Columns.Add("timerange", typeof(string));
            this.Table.Columns["timerange"].Caption = "Teilnahmezeitraum";
            alignment.Add(0);
            tcWidth.Add(20f);

            this.Table.Columns.Add("state", typeof(string));
            this.Table.Columns["state"].Caption = "Vertragsstatus";
            alignment.Add(0);
            tcWidth.Add(20f);

            this.Table.Columns.Add("reason", typeof(string));
            this.Table.Columns["reason"].Caption = "Grund / Hinweis";
            alignment.Add(0);
            tcWidth.Add(40f);

            // The alignment and width arrays are built alongside the columns, one entry per column
            // in the same order. The widths 40, 20, 20, 20, 40 give the name and reason columns
            // twice the space of the others.
            this.TableCellAlignment = alignment.ToArray();
            this.TableColumnWidths = tcWidth.ToArray();

            var q = new Quarter((QuarterIndex)ppr.Quarter, ppr.Year);

            DataRow r = null;

            // Cells are filled by index, in the same order the columns were added.
            foreach (PTVImportProtocolData p in _Data)
            {
                r = this.Table.NewRow();
                r[0] = p.Name;
                r[1] = p.MemberShipId;
                r[2] = p.TimeRange;
                // The state text gets a trailing "*" only when the State flag is set in Changed.
                // For example, if Changed has State plus another flag, the mask still yields State
                // and the star is added; if only another flag is set, no star is added.
                r[3] = ContainerTools.GetDisplayText(p.State) + ((p.Changed & ChangedData.State) == ChangedData.State ? "*" : string.Empty);
                r[4] = p.Reason;

                this.Table.Rows.Add(r);
            }
        }

        /// <summary>
        /// Ausdruck des Footers.
        /// </summary>
        protected override void PrintFooter(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
            // The footer shows the cost center name together with the page text from SR.PrintPage.
            document.Footer = base.CreateFooter(string.Format("{0}",
                this._CostCenter.Name), SR.PrintPage, true);
        }

        /// <summary>
        /// Ausdruck des Headers
        /// </summary>
        protected override void PrintHeader(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
        }

        /// <summary>
        /// Ausdruck nach der Tabelle
        /// </summary>
        protected override void PrintPostContent(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
        }

        /// <summary>
        /// Ausdruck vor der Tabelle
        /// </summary>
        protected override void PrintPreliminaryContent(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
            // Kopfbereich des Protokolls
            iTextSharp.text.pdf.PdfPTable pdfPTable = new iTextSharp.text.pdf.PdfPTable(new float[] { 55f, 45f });
            // The summary table has two columns in a 55:45 ratio, spans the full width and leaves
            // 15 units of space before the main table.
            pdfPTable.HorizontalAlignment = Element.ALIGN_LEFT;
            pdfPTable.SpacingAfter = 15;
            pdfPTable.WidthPercentage = 100;

            // Every label and value in the summary uses the default font family and size in bold.
            // Only the title uses a fixed size of 12.
            Font f = new Font(this.DefaultFont.Family, this.DefaultFont.Size, Font.BOLD);

            // Überschrift
            PdfPCell c = new PdfPCell(new Phrase(SR.PrintPTVImportProtocol_ImportProtocol, new Font(this.DefaultFont.Family, 12, Font.BOLD)));
            // The title cell spans both columns, so every following label and value pair fills one
            // row.
            c.Colspan = 2;
            pdfPTable.AddCell(c);

            // Vertrag
            pdfPTable.AddCell(new Phrase(SR.PrintPTVImportProtocol_Contract, f));

            // Unlike the dialog, an unknown contract leaves the value cell empty instead of
            // showing the raw contract key.
            var con = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_PPR.Contract);

            if (con != null)
            {
                pdfPTable.AddCell(new Phrase(con.Name, f));
            }
            else
            {
                pdfPTable.AddCell(new Phrase(string.Empty, f));
            }

            pdfPTable.AddCell(new Phrase(SR.PrintPTVImportProtocol_PTV, f));

            var careProvider = CareProvider.FindByID(_PPR.CareProviderId);

            // An empty cell is added when the provider is missing, so the label and value cells
            // stay paired in the two-column layout.
            if (careProvider != null)
            {
                pdfPTable.AddCell(new Phrase(careProvider.ToString() + " (" + _PPR.LANR + ")", f));
            }
            else
            {
                pdfPTable.AddCell(new Phrase(string.Empty, f));
            }

            pdfPTable.AddCell(new Phrase(SR.PrintPTVImportProtocol_QuarterYear, f));
            // The period is written with a "Q" prefix, so quarter 3 appears as "Q3/" followed by
            // the year.
            pdfPTable.AddCell(new Phrase("Q" + _PPR.Quarter.ToString() + "/" + _PPR.Year.ToString(), f));

            pdfPTable.AddCell(new Phrase(SR.PrintPTVImportProtocol_ImportStartedBy, f));
            pdfPTable.AddCell(new Phrase(World.Instance.CurrentUser.ToString(), f));

            pdfPTable.AddCell(new Phrase(SR.PrintPTVImportProtocol_StartDate, f));
            // The start time is the time the document is rendered, not a value taken from the
            // response.
            pdfPTable.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy HH:mm") + " Uhr", f));

            // Adding the table here places the summary above the list table.
            document.Add(pdfPTable);
        }
    }
}
