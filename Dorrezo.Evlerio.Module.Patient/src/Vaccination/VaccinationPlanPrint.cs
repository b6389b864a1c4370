/*
 * Turns a patient's vaccination plan entries into a PDF list document. CreatePrintingData stores
 * the patient and the entries and fills the base class's table. The base class then calls the
 * overridden print hooks: PrintPreliminaryContent places a cost center, patient and date block
 * above the table, and PrintFooter names the plan and the patient. CreatePrintingData must run
 * before printing, because both hooks read the stored patient.
 */
using System;
using System.Collections.Generic;
using System.Data;

using iTextSharp.text;
using iTextSharp.text.pdf;

using Dorrezo.Evlerio.Beo.Vaccination;
using Dorrezo.Common.Print;

namespace Dorrezo.Evlerio.Module.Patient.Vaccination
{
    internal class VaccinationPlanPrint : ListDocument
    {
        private Dorrezo.Evlerio.Client.Services.IUserManagementService _umService =
            Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();

        Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;
        List<VaccinationPlanEntry> _Data;
        string _PatInfo = string.Empty;


        /// <summary>
        /// Each call lowers the current content, header and default font sizes by 2 points (10
        /// becomes 8). It also asks for header and footer on the first page too.
        /// </summary>
        internal void CreatePrintingData(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, List<VaccinationPlanEntry> list)
        {
            HeaderFooterOnFirstPage = true;
            TableContentFont.Size = TableContentFont.Size - 2f;
            TableHeaderFont.Size = TableHeaderFont.Size - 2f;
            DefaultFont.Size = DefaultFont.Size - 2f;

            // Widths 15:30:15 give the vaccination column twice the value of each other column.
            // Alignment 0 is left in iTextSharp.
            List<float> colWidths = new List<float>() { 15.0f, 30.0f, 15.0f };
            List<int> colAligns = new List<int>() { 0, 0, 0 };

            _Patient = patient;
            _Data = list;

            // Tabelle aufbauen
            Table = new System.Data.DataTable("Data");
            Table.Columns.Add("Alter", typeof(System.String));
            Table.Columns.Add("Impfung", typeof(System.String));
            Table.Columns.Add("Ab Monat/Jahr", typeof(System.String));

            // One row per entry, kept in list order. An empty list gives a table with only the
            // column headers.
            foreach (VaccinationPlanEntry item in _Data)
            {
                System.Data.DataRow row = Table.NewRow();
                row["Alter"] = item.Age;
                row["Impfung"] = item.Vaccination;
                row["Ab Monat/Jahr"] = item.MonthYear;
                Table.Rows.Add(row);
            }
            TableColumnWidths = colWidths.ToArray();
            TableCellAlignment = colAligns.ToArray();
        }


        protected override void PrintFooter(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
            // The footer text is the plan caption followed by Name, FirstName (PatientNumber). The
            // patient part begins with the Unicode line separator character.
            document.Footer = CreateFooter(string.Format("{0}: {1}", SR.VaccinationPlanView_Caption,
                "\x2028" + _Patient.Name + ", " + _Patient.FirstName + " (" + _Patient.PatientNumber.ToString() + ")"),
                SR.PrintPage, true);
        }

        protected override void PrintHeader(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPostContent(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPreliminaryContent(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
            // Patientendaten ausgeben
            PdfPTable tblPatData = new PdfPTable(new float[] { 30.0f, 70.0f });
            // The block has label and value columns at 30:70, is left aligned, spans 55% of the
            // page width and leaves 15 points before the entry table.
            tblPatData.HorizontalAlignment = 0;
            tblPatData.SpacingAfter = 15.0f;
            tblPatData.WidthPercentage = 55f;
            Font fontPatName = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            tblPatData.AddCell(new iTextSharp.text.Phrase(string.Format("{0}: ", SR.VaccinationPlanView_Print_CostCenter), fontPatName));
            tblPatData.AddCell(new iTextSharp.text.Phrase(_umService.GetSelectedCostCenter().Name, fontPatName));

            // The resource format's placeholder is filled with an empty string, so only its fixed
            // text is left as the label.
            tblPatData.AddCell(new iTextSharp.text.Phrase(string.Format("{0}: ",
                string.Format(SR.VaccinationPlanView_Print_VaccinationPlanFor, "")), fontPatName));
            // The birth date is added only when the patient has one. The result is Name,
            // FirstName, dd.MM.yyyy (PatientNumber), or Name, FirstName (PatientNumber) without
            // it.
            tblPatData.AddCell(
                new iTextSharp.text.Phrase(_Patient.Name + ", "
                + _Patient.FirstName + (_Patient.BirthDayAsDateTime.HasValue ? ", " + _Patient.BirthDayAsDateTime.Value.ToString("dd.MM.yyyy") : string.Empty)
                + " (" + _Patient.PatientNumber.ToString() + ")", fontPatName));

            tblPatData.AddCell(new iTextSharp.text.Phrase(string.Format("{0}: ", SR.VaccinationPlanView_Print_Created), fontPatName));
            // The creation date is the moment this hook runs, not the time the data was prepared.
            tblPatData.AddCell(new iTextSharp.text.Phrase(DateTime.Now.ToString("dd.MM.yyyy"), fontPatName));

            // Tabelle in ein Document stellen
            document.Add(tblPatData);
        }
    }
}
