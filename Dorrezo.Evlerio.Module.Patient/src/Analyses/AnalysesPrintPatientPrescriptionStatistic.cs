/*
 * Renders a landscape PDF of prescriptions per patient, one row per prescription, on top of
 * ListDocument. CreatePrintingData stores the filter values, changes fonts and page size, and
 * fills Table from the PrescriptionStatistic patients and their rows. The print overrides read
 * only those fields: PrintPreliminaryContent writes a label/value block of the filters above the
 * list, and PrintFooter builds the page footer. CreatePrintingData therefore has to run before
 * printing.
 */
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Common;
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
    internal class AnalysesPrintPatientPrescriptionStatistic : ListDocument
    {
        private CostCenterBase _CostCenter = null;
        private CareProvider _CareProvider = null;
        private PrescriptionFormularType _RecipeType;
        private RebateCategories _RebateCategory;
        private string _SearchTerm;
        private DateTime _From;
        private DateTime _Until;

        private PrescriptionStatistic _Data = null;

        IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

        internal void CreatePrintingData(CostCenterBase cc, CareProvider cp, DateTime from, DateTime until, Beo.Analyses.SmartObjects.PrescriptionStatistic data, PrescriptionFormularType recipeType, RebateCategories rebateCategory, string searchTerm)
        {
            this.HeaderFooterOnFirstPage = true;
            // Table fonts shrink by 4 points and the default font by 2, in place, so a second call
            // would shrink them again. The rotated A4 page gives the twelve columns room.
            this.TableContentFont.Size = this.TableContentFont.Size - 4;
            this.TableHeaderFont.Size = this.TableHeaderFont.Size - 4;
            this.DefaultFont.Size = this.DefaultFont.Size - 2;
            this.PageSize = iTextSharp.text.PageSize.A4.Rotate();

            this._CostCenter = cc;
            this._CareProvider = cp;
            this._Data = data;
            this._From = from;
            this._Until = until;
            this._RecipeType = recipeType;
            this._RebateCategory = rebateCategory;
            this._SearchTerm = searchTerm;
            // Alignment and width entries are added in step with the columns below, so entry n
            // belongs to column n. Adding or moving a column means changing both lists at the same
            // position.
            List<int> cellAlignment = new List<int>();
            List<float> colWidths = new List<float>();
            // Aufbau Tabelle
            this.Table = new DataTable("Data");

            this.Table.Columns.Add("patient", typeof(string));
            this.Table.Columns["patient"].Caption = "Patient";
            cellAlignment.Add(0);
            colWidths.Add(17);

            this.Table.Columns.Add("birthdate", typeof(string));
            this.Table.Columns["birthdate"].Caption = "Geburtsdatum";
            cellAlignment.Add(0);
            colWidths.Add(10);

            this.Table.Columns.Add("membershipid", typeof(string));
            this.Table.Columns["membershipid"].Caption = "Versichertennummer";
            cellAlignment.Add(0);
            colWidths.Add(10);

            // The column is typed DateTime, and below it receives the DateTime value itself, so no
            // string conversion on assignment depends on the current culture.
            this.Table.Columns.Add("created", typeof(DateTime));
            this.Table.Columns["created"].Caption = "Erstellt";
            cellAlignment.Add(2);
            colWidths.Add(7);

            this.Table.Columns.Add("packagename", typeof(string));
            this.Table.Columns["packagename"].Caption = "Name";
            cellAlignment.Add(0);
            colWidths.Add(19);

            this.Table.Columns.Add("pcn", typeof(string));
            this.Table.Columns["pcn"].Caption = "PZN";
            cellAlignment.Add(0);
            colWidths.Add(7);

            this.Table.Columns.Add("atc", typeof(string));
            this.Table.Columns["atc"].Caption = "ATC-Code";
            cellAlignment.Add(0);
            colWidths.Add(7);

            this.Table.Columns.Add("packagesize", typeof(string));
            this.Table.Columns["packagesize"].Caption = "Größe";
            cellAlignment.Add(1);
            colWidths.Add(5);

            // Price is a string column filled from PriceAsString, so the printed text is exactly
            // as the data object formats it.
            this.Table.Columns.Add("price", typeof(string));
            this.Table.Columns["price"].Caption = "Preis";
            cellAlignment.Add(2);
            colWidths.Add(5);

            this.Table.Columns.Add("producername", typeof(string));
            this.Table.Columns["producername"].Caption = "Hersteller";
            cellAlignment.Add(0);
            colWidths.Add(10);

            // Typed DateTime like created, but left empty (DBNull) for prescriptions without a
            // printed date.
            this.Table.Columns.Add("printed", typeof(DateTime));
            this.Table.Columns["printed"].Caption = "gedruckt";
            cellAlignment.Add(2);
            colWidths.Add(7);

            this.Table.Columns.Add("formulartype", typeof(string));
            this.Table.Columns["formulartype"].Caption = "Rezeptart";
            cellAlignment.Add(0);
            colWidths.Add(10);

            // Hinzufuegen der ausgerichteten Zellen.
            this.TableCellAlignment = cellAlignment.ToArray();
            this.TableColumnWidths = colWidths.ToArray();

            // Aufbau Daten
            DataRow row = null;
            // Patient, birth date and membership number go into the first row only. Each
            // prescription row is added and replaced by a fresh row, so later rows of that patient
            // leave these cells empty. Example: two prescriptions give two rows, with the name
            // only in the first. A patient with no prescription rows adds nothing, because the
            // prepared row is never added.
            for (Int32 i = 0; i < this._Data.Data.Count; i++)
            {
                PrescriptionStatisticPatient pc = this._Data.Data[i];

                row = this.Table.NewRow();
                row["patient"] = pc.StatisticPatientName;
                // The false variant only decides the branch. The printed text comes from the true
                // variant, or from BirthDate when the false variant returns null or an empty
                // string.
                if (!string.IsNullOrEmpty(pc.getBirthDayDateString(false)))
                    row["birthdate"] = pc.getBirthDayDateString(true);
                else
                    row["birthdate"] = pc.BirthDate;
                row["membershipid"] = pc.MemberShipId;

                foreach (PrescriptionStatisticRow containerRow in pc.Data)
                {
                    // .Date drops the time of day, so the cell holds only the calendar day.
                    row["created"] = containerRow.Created.Date;
                    row["packagename"] = containerRow.PackageName;
                    row["pcn"] = containerRow.PCN;
                    row["atc"] = containerRow.ATC;
                    row["packagesize"] = containerRow.PackageSize;
                    row["price"] = containerRow.PriceAsString;
                    row["producername"] = containerRow.ProduceName;
                    // A Printed value of DateTime.MinValue counts as not printed and leaves the
                    // cell empty. Because each row is new, no printed date carries over from the
                    // previous prescription.
                    if (containerRow.Printed > DateTime.MinValue)
                        row["printed"] = containerRow.Printed.Date;
                    row["formulartype"] = containerRow.FormularType.GetDisplayText();

                    this.Table.Rows.Add(row);
                    row = this.Table.NewRow();
                }
            }
        }

        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            // Joins the view title, the cost center name and, after "; ", the care provider's
            // string form. A missing cost center still leaves "; " before the provider.
            document.Footer = this.CreateFooter(string.Format("{0}: {1}", SR.PatientPrescriptionView, (this._CostCenter != null ? this._CostCenter.Name : string.Empty) + (this._CareProvider != null ? "; " + this._CareProvider : string.Empty)), SR.PrintPage, true);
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

            // The title cell spans both columns in 12-point bold, regardless of the reduced
            // DefaultFont.
            PdfPCell h = new PdfPCell(new Phrase(SR.PatientPrescriptionView, new Font(this.DefaultFont.Family, 12, Font.BOLD)));
            h.Colspan = 2;
            table.AddCell(h);

            // The cost center line appears only when a cost center is set. The care provider line
            // is always written and falls back to Print_All.
            if (this._CostCenter != null)
            {
                table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientPrescriptionStatisticPrint_CostCenter), f));
                table.AddCell(new Phrase(this._CostCenter.ToString(), f));
            }

            table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientPrescriptionStatisticPrint_CareProvider), f));
            if (this._CareProvider != null)
                table.AddCell(new Phrase(this._CareProvider.ToString(), f));
            else
                table.AddCell(new Phrase(SR.Print_All, f));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientPrescriptionStatisticPrint_RecipeType), f));
            // The All recipe type prints Print_All instead of its display text. The rebate
            // category always prints its display text.
            if (this._RecipeType == PrescriptionFormularType.All)
                table.AddCell(new Phrase(SR.Print_All, f));
            else
                table.AddCell(new Phrase(this._RecipeType.GetDisplayText(), f));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientPrescriptionStatisticPrint_RebateCategory), f));
            table.AddCell(new Phrase(this._RebateCategory.GetDisplayText(), f));

            // The search term line is written only for a non-empty term.
            if (!string.IsNullOrEmpty(this._SearchTerm))
            {
                table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientPrescriptionStatisticPrint_SearchTerm), f));
                table.AddCell(new Phrase(this._SearchTerm, f));
            }

            table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientPrescriptionStatisticPrint_TimeRange), f));
            // Each bound is written only when it is later than DateTime.MinValue, so an unset
            // bound leaves its side blank and an unset period prints " - ". These dates follow the
            // current culture.
            string val = string.Empty;
            if (this._From > DateTime.MinValue)
                val += this._From.ToShortDateString();
            val += " - ";
            if (this._Until > DateTime.MinValue)
                val += this._Until.ToShortDateString();
            table.AddCell(new Phrase(val, f));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientPrescriptionStatisticPrint_Created), f));
            // The creation line shows today's date in the fixed dd.MM.yyyy format at render time.
            table.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), f));

            document.Add(table);
        }
    }
}
