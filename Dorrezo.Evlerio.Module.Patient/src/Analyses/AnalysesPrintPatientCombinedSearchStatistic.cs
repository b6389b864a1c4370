/*
 * Prints the result of a combined patient search as a PDF list, with one block of rows per patient
 * and the search criteria listed above it. CreatePrintingData must run first. It keeps the request
 * and looks up its cost centre and care provider. It then fills the inherited Table with patient
 * and birthdate columns and, when the request asks for details, one row per matching entry. The
 * ListDocument base then calls the hooks: PrintPreliminaryContent writes the title, cost centre,
 * care provider and one line per criterion, and PrintFooter names the view, cost centre and care
 * provider.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Common.Print;
using iTextSharp.text;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    internal class AnalysesPrintPatientCombinedSearchStatistic : ListDocument
    {
        IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

        private List<PatientCombinedSearchContainer> _Data;
        private CostCenter _CostCenter;
        private CareProvider _CareProvider;
        /// <summary>
        /// Controls both the column layout, through ShowDetails, and the criteria block. When it is
        /// null, only the two patient columns are built and neither the title block nor the footer
        /// is printed.
        /// </summary>
        private PatientCombinedSearchStatisticRequest _Pcssr;

        /// <summary>
        /// data must not be null, and each container adds at least one row.
        /// </summary>
        internal void CreatePrintingData(PatientCombinedSearchStatisticRequest pcssr, List<PatientCombinedSearchContainer> data)
        {
            HeaderFooterOnFirstPage = true;

            TableContentFont.Size = TableContentFont.Size - 2f;
            TableHeaderFont.Size = TableHeaderFont.Size - 2f;
            DefaultFont.Size = DefaultFont.Size - 2f;

            _Data = data;
            _Pcssr = pcssr;

            if (_Pcssr != null)
            {
                // The cost centre is looked up whatever its id. A care provider is looked up only
                // for a positive id; otherwise _CareProvider stays null and the header prints
                // SR.Print_All.
                _CostCenter = CostCenter.FindByID(_Pcssr.CostCenterId);
                if (_Pcssr.CareProviderId > 0) _CareProvider = CareProvider.FindByID(_Pcssr.CareProviderId);
            }

            List<int> align = new List<int>();
            List<float> width = new List<float>();

            Table = new DataTable("Data");
            Table.Columns.Add("patient", typeof(string));
            Table.Columns["patient"].Caption = "Patient";
            width.Add(40f);
            Table.Columns.Add("birthdate", typeof(DateTime));
            Table.Columns["birthdate"].Caption = "Geburtstag";
            width.Add(20f);
            // The detail columns exist only when ShowDetails is set, and the row loop writes to
            // them under the same condition.
            if (_Pcssr != null && _Pcssr.ShowDetails)
            {
                Table.Columns.Add("entry", typeof(string));
                Table.Columns["entry"].Caption = "Eintrag";
                align.Add(0);
                width.Add(80f);
                Table.Columns.Add("date", typeof(DateTime));
                Table.Columns["date"].Caption = "Datum";
                align.Add(2);
                width.Add(10f);
            }

            TableCellAlignment = align.ToArray();
            TableColumnWidths = width.ToArray();

            DataRow dr = null;
            // The name is written only on the first row of a run of containers with the same
            // PatientId. Starting at 0 gives the first container a name unless its PatientId is 0.
            long patientId = 0;
            for (int i = 0; i < _Data.Count; i++)
            {
                PatientCombinedSearchContainer row = _Data[i];
                dr = Table.NewRow();
                if (patientId != row.Patient.PatientId)
                {
                    patientId = row.Patient.PatientId;
                    // A failure while reading the name or birthdate goes only to the debug output.
                    // The row is still added, with those cells left empty.
                    try
                    {
                        dr["patient"] = row.Patient.StatisticPatientName;
                        if (row.Patient.BirthDayAsDateTime.HasValue) dr["birthdate"] = row.Patient.BirthDayAsDateTime;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex.Message);
                    }
                }
                else
                {
                    dr["patient"] = "";
                }
                if (_Pcssr != null && _Pcssr.ShowDetails)
                {
                    // Each entry that is not skipped gets its own row; the patient cells are only
                    // filled on the first of them.
                    bool written = false;
                    foreach (PatientCombinedSearchEntry entry in row.Entries)
                    {
                        // && binds tighter than ||, so three cases are skipped: Contains with
                        // Count 0, ExactlyAsCount with Count 1, and Greater with Count 1.
                        if (entry.Operator == Operator.Contains && entry.Count == 0 ||
                            entry.Operator == Operator.ExactlyAsCount && entry.Count == 1 ||
                            entry.Operator == Operator.Greater && entry.Count == 1) continue;

                        string t = string.Empty;
                        // A label prefix is built only for entries with IDEntry 0. Their TypeShort
                        // is parsed as a CriteriaType name and shown by its display text; if
                        // parsing throws, the raw TypeShort is used when it is not empty. Other
                        // entries print DetailTextLong alone.
                        if (entry.IDEntry == 0)
                        {
                            try
                            {
                                CriteriaType ct = (CriteriaType)Enum.Parse(typeof(CriteriaType), entry.EntryType.TypeShort);
                                t = ContainerTools.GetDisplayText(ct, null);
                            }
                            catch
                            {
                                if (!string.IsNullOrEmpty(entry.EntryType.TypeShort)) t = entry.EntryType.TypeShort;
                            }
                        }
                        // Example: a patient with three kept entries gets three rows. The first
                        // carries the name and birthdate, and the next two carry only the entry
                        // and date. If every entry is skipped, the patient row is still added with
                        // no entry text.
                        if (written)
                        {
                            Table.Rows.Add(dr);
                            dr = Table.NewRow();
                            dr["patient"] = "";
                        }
                        written = true;
                        dr["entry"] = (!string.IsNullOrEmpty(t) ? t + ": " : string.Empty) + entry.DetailTextLong;
                        // DateTime.MinValue counts as no date and leaves the cell DBNull.
                        if (entry.Inserted > DateTime.MinValue) dr["date"] = entry.Inserted;
                    }
                }
                // Adds the last pending row: the patient row when there are no details, or the
                // last entry row when there are.
                Table.Rows.Add(dr);
                dr = Table.NewRow();
            }
        }

        protected override void PrintFooter(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
            // The cost centre must be set, otherwise no footer is printed.
            if (_CostCenter != null) document.Footer = CreateFooter(string.Format("{0}: {1}", SR.PatientCombinedSearchStatisticView, _CostCenter.Name + (_CareProvider != null ? "; " + _CareProvider.ToString() : string.Empty)), SR.PrintPage, true);
        }

        protected override void PrintHeader(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
        }

        protected override void PrintPostContent(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
        }

        protected override void PrintPreliminaryContent(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
            if (_Pcssr != null)
            {
                // Two columns at 30:70 across the full page width; each criterion line below uses
                // the left cell as an empty indent.
                iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(new float[] { 30f, 70f });

                table.HorizontalAlignment = iTextSharp.text.Table.ALIGN_LEFT;
                table.SpacingAfter = 15f;
                table.WidthPercentage = 100f;

                Font defaulFontBold = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

                iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell(new Phrase(SR.PatientCombinedSearchStatisticView, new Font(DefaultFont.Family, 12f, iTextSharp.text.Font.BOLD)));
                cell.Colspan = 2;
                table.AddCell(cell);

                if (_CostCenter != null)
                {
                    table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientCombinedSearchStatisticPrint_CostCenter), defaulFontBold));
                    table.AddCell(new Phrase(_CostCenter.ToString(), defaulFontBold));
                }
                table.AddCell(new Phrase(string.Format("{0}: ", SR.PatientCombinedSearchStatisticPrint_CareProvider), defaulFontBold));
                if (_CareProvider != null)
                    table.AddCell(new Phrase(_CareProvider.ToString(), defaulFontBold));
                else
                    table.AddCell(new Phrase(SR.Print_All, defaulFontBold));

                // Each criterion is shown by TypeShort when its EntryType has one, otherwise by
                // its CriteriaType display text. Example: RowNumber 1, label K, content C,
                // operator text "op", Count 2 and no DateRange give "1: K, C op 2, ".
                if (_Pcssr.Criterias.Count > 0)
                {
                    foreach (PatientCombinedCriteria criteria in _Pcssr.Criterias)
                    {
                        string k = string.Empty;
                        if (criteria.EntryType != null && !string.IsNullOrEmpty(criteria.EntryType.TypeShort)) k = criteria.EntryType.TypeShort;
                        else k = ContainerTools.GetDisplayText(criteria.CriteriaType, null);
                        table.AddCell(new Phrase(string.Empty, defaulFontBold));
                        table.AddCell(new Phrase(string.Format("{0}: {1}", criteria.RowNumber, k) + ", " + criteria.CriteriaContent + " " + ContainerTools.GetDisplayText(criteria.Operator, null) + " " + criteria.Count.ToString() + ", " + (criteria.DateRange != null ? criteria.DateRange.AsText : string.Empty), defaulFontBold));
                    }
                }

                document.Add(table);
            }
        }

    }

}
