/*
 * Builds a PDF list of patients and their Scheine for the Leistung analysis on top of
 * ListDocument. CreatePrintingData stores the filter values in fields, shrinks the fonts and fills
 * Table with one row per matching Schein. The print overrides read only those fields:
 * PrintPreliminaryContent writes a label/value block of the filters before the list, and
 * PrintFooter builds the page footer. CreatePrintingData therefore has to run before the document
 * is printed.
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
    internal class AnalysesPrintPatientListByLeistung : ListDocument
    {
        private CostCenterBase _CostCenter = null;
        private CareProvider _CareProvider = null;
        private AccountingMode _AccountingMode;
        private Beo.ScheinManagement.ScheinType? _ScheinType = null;
        private string _Contract;
        private string _Cypher;
        private bool _NotUsed = false;
        private DateTime _From;
        private DateTime _Until;

        private PatientListWithSchein _Data = null;

        IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();
               
        internal void CreatePrintingData(CostCenterBase cc, CareProvider cp, DateTime from, DateTime until, Beo.Analyses.SmartObjects.PatientListWithSchein data, AccountingMode mode, string contract, Beo.ScheinManagement.ScheinType? scheinType, string cypher, bool notUsed)
        {
            this.HeaderFooterOnFirstPage = true;
            // The shared fonts are changed in place, so each call lowers them by another 2 points.
            // Call this once per document.
            this.TableContentFont.Size = this.TableContentFont.Size - 2;
            this.TableHeaderFont.Size = this.TableHeaderFont.Size - 2;
            this.DefaultFont.Size = this.DefaultFont.Size - 2;
            this._CostCenter = cc;
            this._CareProvider = cp;
            this._Data = data;
            this._From = from;
            this._Until = until;
            this._AccountingMode = mode;
            this._Contract = contract;
            this._Cypher = cypher;
            this._NotUsed = notUsed;
            this._ScheinType = scheinType;
            // Both lists are filled in step with Table.Columns, so entry n belongs to column n. A
            // new column needs an entry in both lists at the same position.
            List<int> cellAlignment = new List<int>();
            List<float> colWidths = new List<float>();
            // Aufbau Tabelle
            this.Table = new DataTable("Data");

            // Patient
            this.Table.Columns.Add("patient", typeof(string));
            this.Table.Columns["patient"].Caption = "Patient";
            cellAlignment.Add(0);
            colWidths.Add(40);

            // Schein
            this.Table.Columns.Add("schein", typeof(string));
            this.Table.Columns["schein"].Caption = "Schein";
            cellAlignment.Add(0);
            colWidths.Add(40);

            // Creation Date
            this.Table.Columns.Add("date", typeof(DateTime));
            this.Table.Columns["date"].Caption = "Datum";
            cellAlignment.Add(2);
            colWidths.Add(10);
            
            // Hinzufuegen der ausgerichteten Zellen.
            this.TableCellAlignment = cellAlignment.ToArray();
            this.TableColumnWidths = colWidths.ToArray();

            // Aufbau Daten
            DataRow row = null;
            // Holds the previous container's PatientId, so a name is printed only once for a run
            // of consecutive containers of one patient. This relies on Patients being grouped by
            // patient. A first container with PatientId 0 gets an empty name.
            long currPatientID = 0;
            for (Int32 i = 0; i < this._Data.Patients.Count; i++)
            {
                Beo.Analyses.SmartObjects.PatientContainer pc = this._Data.Patients[i];

                row = this.Table.NewRow();

                if(currPatientID != pc.Patient.PatientId)
                {
                    currPatientID = pc.Patient.PatientId;
                    row["patient"] = pc.Patient.StatisticPatientName;
                }
                else
                {
                    row["patient"] = string.Empty;
                }
                

                // A row is added only when a Schein passes the filter, and each added row is
                // replaced by a fresh row whose patient cell stays empty. Example: three matching
                // Scheine give three rows, with the name only in the first. If no Schein matches,
                // nothing is added for this container.
                if (pc.Scheine.Count > 0)
                {
                    foreach (Beo.Analyses.SmartObjects.Schein schein in pc.Scheine)
                    {
                        // With no Schein type given, every Schein passes; otherwise only Scheine
                        // whose ScheinType equals the filter pass.
                        if (!this._ScheinType.HasValue || (this._ScheinType.HasValue && schein.ScheinType.Equals(this._ScheinType.Value)))
                        {
                            row["schein"] = schein.QuarterScheinType;
                            row["date"] = schein.CreationDate;

                            this.Table.Rows.Add(row);
                            row = this.Table.NewRow();
                        }
                    }
                }
                else
                {
                    // A container without Scheine still gets one row, holding only the patient
                    // cell (the name or empty).
                    this.Table.Rows.Add(row);
                }
            }
        }

        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            // Joins the view title, the cost center name and, after "; ", the care provider's
            // string form. Example: cost center A with no provider gives "title: A"; no cost
            // center with provider P gives "title: ; P".
            document.Footer = this.CreateFooter(string.Format("{0}: {1}", SR.PatientListByLeistungView, (this._CostCenter != null ? this._CostCenter.Name : string.Empty) + (this._CareProvider != null ? "; " + this._CareProvider : string.Empty)), SR.PrintPage, true);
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
            // width, sits at the left and leaves 15 points after it.
            PdfPTable table = new PdfPTable(new float[] { 35f, 55 }); // Two columns
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.SpacingAfter = 15;
            table.WidthPercentage = 30;
            Font f = new Font(this.DefaultFont.Family, this.DefaultFont.Size, Font.BOLD);

            PdfPCell h = new PdfPCell(new Phrase(SR.PatientListByLeistungView, new Font(this.DefaultFont.Family, 12, Font.BOLD)));
            h.Colspan = 2;
            table.AddCell(h);

            // Cost center and contract lines appear only when set. The care provider line is
            // always written and falls back to Print_All.
            if(this._CostCenter != null)
            {
                table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientListByLeistungPrint_CostCenter), f));
                table.AddCell(new Phrase(this._CostCenter.ToString(), f));
            }

            table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientListByLeistungPrint_CareProvider), f));
            if (this._CareProvider != null)
                table.AddCell(new Phrase(this._CareProvider.ToString(), f));
            else
                table.AddCell(new Phrase(SR.Print_All, f));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientListByLeistungPrint_AccountingMode), f));
            table.AddCell(new Phrase(StatisticHelper.GetAbrechnungsArt(this._AccountingMode), f));

            if (!string.IsNullOrEmpty(this._Contract))
            {
                table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientListByLeistungPrint_Contract), f));
                table.AddCell(new Phrase(this._Contract, f));
            }

            table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientListByLeistungPrint_Cypher), f));
            table.AddCell(new Phrase(this._Cypher, f));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientListByLeistungPrint_NotUsed), f));
            // _NotUsed true prints "Nein", false prints "Ja".
            table.AddCell(new Phrase(this._NotUsed ? "Nein" : "Ja", f));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientListByLeistungPrint_TimeRange), f));
            // Each bound is written only when it is later than DateTime.MinValue, so an unset
            // bound leaves its side blank; with neither bound set the cell reads " - ".
            // ToShortDateString follows the current culture, unlike the fixed dd.MM.yyyy creation
            // date below.
            string val = string.Empty;
            if (this._From > DateTime.MinValue)
                val += this._From.ToShortDateString();
            val += " - ";
            if (this._Until > DateTime.MinValue)
                val += this._Until.ToShortDateString();
            table.AddCell(new Phrase(val, f));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientListByLeistungPrint_Created), f));
            // Uses the current date at the moment this block is rendered.
            table.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), f));

            document.Add(table);
        }
    }
}
