/*
 * Builds a PDF patient list for one of three statistic types (VEL, VERAH, eAU) on top of the
 * shared list-document base. CreatePrintingData stores the selection in fields, sets up the
 * table's columns together with matching alignment and width arrays, and fills DataTable rows from
 * the DailyList patient containers. The print overrides then read those stored fields.
 * PrintPreliminaryContent puts a label/value block above the table, plus a note for VERAH, and
 * PrintFooter builds the footer text. PrintHeader and PrintPostContent add nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    class AnalysesPrintHVGStatistic : Dorrezo.Common.Print.ListDocument
    {
        private IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

        private CostCenterBase _CostCenter;
        private CareProvider _CareProvider;
        private DateTime _From;
        private DateTime _Until;
        private DailyList _Data;
        private HVGStatistic_SearchType _StatisticType;
        private string _AdditionalCriteria;

        /// <summary>
        /// Each column added to Table is matched by one entry in cellAlign and one in cellWidths,
        /// in the same order. The arrays handed to the base at the end therefore line up index by
        /// index with Table.Columns.
        /// </summary>
        internal void CreatePrintingData(CostCenterBase cc, CareProvider cp, DateTime from, DateTime until, HVGStatistic_SearchType statisticType, DailyList data, string additionalCriteria)
        {
            this.HeaderFooterOnFirstPage = true;
            // Each of the three fonts is reduced by 2 from whatever size it has when this runs.
            this.TableContentFont.Size -= 2;
            this.TableHeaderFont.Size -= 2;
            this.DefaultFont.Size -= 2;
            // VEL and eAU print on A4 turned to landscape; VERAH keeps the base page size.
            if (statisticType == HVGStatistic_SearchType.VEL || statisticType == HVGStatistic_SearchType.eAU)
                this.PageSize = iTextSharp.text.PageSize.A4.Rotate();
            _CostCenter = cc;
            _CareProvider = cp;
            _Data = data;
            _From = from;
            _Until = until;
            _AdditionalCriteria = additionalCriteria;
            _StatisticType = statisticType;

            // Alignment values are iText constants: 0 is Element.ALIGN_LEFT and
            // Element.ALIGN_RIGHT is 2.
            List<int> cellAlign = new List<int>();
            List<float> cellWidths = new List<float>();

            // The patient column comes first for every type, and the switch appends the type's own
            // columns after it. For eAU the widths are 60, 40, 80, 100, 40, 40, 40, 40, 80: nine
            // columns summing to 520, against 185 for VEL and 170 for VERAH.
            this.Table = new DataTable("Data");
            this.Table.Columns.Add("patient", typeof(string));
            Table.Columns["patient"].Caption = "Patient";
            cellAlign.Add(0);
            cellWidths.Add(60);
            // A statistic type outside these three cases gets only the patient column.
            switch (statisticType)
            {
                case HVGStatistic_SearchType.VEL:
                    this.Table.Columns.Add("schein", typeof(string));
                    Table.Columns["schein"].Caption = "Schein";
                    cellAlign.Add(0);
                    cellWidths.Add(40);
                    this.Table.Columns.Add("leistung", typeof(string));
                    Table.Columns["leistung"].Caption = "Leistung";
                    cellAlign.Add(0);
                    cellWidths.Add(70);
                    this.Table.Columns.Add("date", typeof(DateTime));
                    Table.Columns["date"].Caption = "Datum";
                    cellAlign.Add(Element.ALIGN_RIGHT);
                    cellWidths.Add(15);
                    break;
                case HVGStatistic_SearchType.VERAH:
                    this.Table.Columns.Add("birthdate", typeof(string));
                    Table.Columns["birthdate"].Caption = "Geburtsdatum";
                    cellAlign.Add(0);
                    cellWidths.Add(40);

                    this.Table.Columns.Add("diagnosen", typeof(string));
                    Table.Columns["diagnosen"].Caption = "Diagnosen";
                    cellAlign.Add(0);
                    cellWidths.Add(70);
                    break;
                case HVGStatistic_SearchType.eAU:
                    this.Table.Columns.Add("birthdate", typeof(string));
                    Table.Columns["birthdate"].Caption = "Geburtsdatum";
                    cellAlign.Add(0);
                    cellWidths.Add(40);
                    this.Table.Columns.Add("insurance", typeof(string));
                    Table.Columns["insurance"].Caption = "Versicherung";
                    cellAlign.Add(0);
                    cellWidths.Add(80);
                    this.Table.Columns.Add("careprovider", typeof(string));
                    Table.Columns["careprovider"].Caption = "Behandler";
                    cellAlign.Add(0);
                    cellWidths.Add(100);
                    this.Table.Columns.Add("lanr", typeof(string));
                    Table.Columns["lanr"].Caption = "LANR";
                    cellAlign.Add(0);
                    cellWidths.Add(40);
                    this.Table.Columns.Add("created", typeof(DateTime));
                    Table.Columns["created"].Caption = "Erstellt";
                    cellAlign.Add(0);
                    cellWidths.Add(40);
                    this.Table.Columns.Add("sigdate", typeof(DateTime));
                    Table.Columns["sigdate"].Caption = "Signiert";
                    cellAlign.Add(0);
                    cellWidths.Add(40);
                    this.Table.Columns.Add("senddate", typeof(DateTime));
                    Table.Columns["senddate"].Caption = "Gesendet";
                    cellAlign.Add(0);
                    cellWidths.Add(40);
                    this.Table.Columns.Add("documentidentificator", typeof(string));
                    Table.Columns["documentidentificator"].Caption = "Identifikator";
                    cellAlign.Add(0);
                    cellWidths.Add(80);
                    break;
            }

            this.TableCellAlignment = cellAlign.ToArray();
            this.TableColumnWidths = cellWidths.ToArray();

            // patientId holds the patient of the previous container, so a container for the same
            // patient leaves the name cell empty. For example, ids 4, 4, 9 print name, blank,
            // name.
            DataRow row = null;
            long patientId = 0;
            for (int p = 0; p < _Data.Patients.Count; p++)
            {
                DailyListPatientContainer pc = _Data.Patients[p];
                row = Table.NewRow();
                switch (_StatisticType)
                {
                    case HVGStatistic_SearchType.VEL:
                        if (patientId != pc.Patient.PatientId)
                        {
                            patientId = pc.Patient.PatientId;
                            row["patient"] = pc.Patient.StatisticPatientName;
                        }
                        else
                        {
                            row["patient"] = string.Empty;
                        }

                        // Each record entry becomes one row, and a new empty row is started after
                        // each add. As a result the patient name set above appears only on the
                        // container's first entry row.
                        foreach (PatientRecordEntry pre in pc.PHR)
                        {
                            row["leistung"] = pre.DetailTextLong;
                            row["date"] = pre.Inserted;
                            // The row is labelled with the Schein whose validity range contains
                            // the entry's insert time, bounds inclusive. Find returns the first
                            // match in list order; when none matches, the schein cell stays empty.
                            Schein schein = pc.Scheine.Find(delegate (Schein s)
                            {
                                return s.ValidFrom <= pre.Inserted && s.ValidUntil >= pre.Inserted;
                            });
                            if (schein != null)
                            {
                                row["schein"] = schein.QuarterScheinType;
                            }
                            Table.Rows.Add(row);
                            row = Table.NewRow();
                        }
                        break;
                    case HVGStatistic_SearchType.VERAH:
                        row["patient"] = pc.Patient.StatisticPatientNameAndNumber;
                        row["birthdate"] = pc.Patient.getBirthDayDateString(true);
                        // Diagnoses are joined with ", ", and the separator is added only once the
                        // string is non-empty. Two diagnoses A and B give "A, B"; none gives an
                        // empty cell.
                        string diagnoses = string.Empty;
                        if (pc.Diagnoses.Count > 0)
                        {
                            foreach (Diagnosis d in pc.Diagnoses)
                            {
                                diagnoses += (diagnoses.Length > 0 ? ", " : string.Empty) + d.ToString();
                            }
                        }
                        row["diagnosen"] = diagnoses;
                        // VERAH adds exactly one row per container.
                        Table.Rows.Add(row);
                        break;
                    case HVGStatistic_SearchType.eAU:
                        if (patientId != pc.Patient.PatientId)
                        {
                            patientId = pc.Patient.PatientId;
                            row["patient"] = pc.Patient.StatisticPatientNameAndNumber;
                            // The birth date is set together with the name, so it too appears only
                            // on a patient's first row.
                            row["birthdate"] = pc.Patient.getBirthDayDateString(true);
                        }
                        else
                        {
                            row["patient"] = string.Empty;
                        }

                        if (pc.Documents.Count > 0)
                        {
                            foreach (OBVINORDocument d in pc.Documents)
                            {
                                // As in VEL, each document looks up the first Schein valid at its
                                // creation time, with inclusive bounds.
                                Schein schein = pc.Scheine.Find(delegate (Schein s)
                                {
                                    return s.ValidFrom <= d.Created && s.ValidUntil >= d.Created;
                                }
                                );
                                // The care provider comes from the patient's CareproviderId, not
                                // from the _CareProvider selection, and is looked up again for
                                // each document.
                                CareProvider careProvider = CareProvider.FindByID(pc.Patient.CareproviderId);
                                // A document adds a row only when both a Schein and the care
                                // provider are found. Otherwise no row is added, and the current
                                // row, including any patient name already set on it, carries over
                                // to the next document.
                                if (schein != null && careProvider != null)
                                {
                                    row["insurance"] = schein.KVK.KVName;
                                    row["careprovider"] = careProvider.ToString("t F L");
                                    // The LANR cell shows the first of the care provider's
                                    // numbers.
                                    row["lanr"] = careProvider.CareProviderNumbers.Items[0];
                                    row["created"] = d.Created;
                                    row["sigdate"] = d.SignatureDate;
                                    row["senddate"] = d.SendDate;
                                    row["documentidentificator"] = d.DocumentIdentificator;
                                    Table.Rows.Add(row);
                                    row = Table.NewRow();
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The footer text takes the form "&lt;type&gt;: &lt;cost center name&gt;; &lt;care
        /// provider&gt;". With no cost center but a provider it reads "&lt;type&gt;: ;
        /// &lt;provider&gt;", and with neither it ends after the colon.
        /// </summary>
        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            // The title comes from the search type's display text, which the header also uses;
            // the cost center name is left empty when none is set.
            document.Footer = CreateFooter(string.Format("{0}: {1}", _StatisticType.GetDisplayText(), (_CostCenter != null ? _CostCenter.Name : string.Empty) + (_CareProvider != null ? "; " + _CareProvider.ToString() : string.Empty)), SR.PrintPage, true);
        }

        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
        }
        /// <summary>
        /// Writes a two-column label/value table before the list. The title cell spans both
        /// columns, and every following pair of AddCell calls forms one row. The cost-center row is
        /// left out when none is set, while the care-provider row falls back to SR.Print_All.
        /// </summary>
        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            //meta data
            PdfPTable innerTable = new PdfPTable(new float[] { 35, 55 });
            // The widths 35 and 55 are relative, so the label column gets 35 of 90 parts (about
            // 39%) of a table half the available width.
            innerTable.HorizontalAlignment = Element.ALIGN_LEFT;
            innerTable.SpacingAfter = 15;
            innerTable.WidthPercentage = 50;

            Font boldFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            // The title uses a fixed size of 12, while labels and values use the reduced
            // DefaultFont in bold.
            PdfPCell title = new PdfPCell(new Phrase(_StatisticType.GetDisplayText(), new Font(DefaultFont.Family, 12, Font.BOLD)));
            title.Colspan = 2;
            innerTable.AddCell(title);
            if (_CostCenter != null)
            {
                innerTable.AddCell(new Phrase(string.Format("{0}: ", SR.HVGStatisticPrint_CostCenter), boldFont));
                innerTable.AddCell(new Phrase(_CostCenter.ToString(), boldFont));
            }
            innerTable.AddCell(new Phrase(string.Format("{0}: ", SR.HVGStatisticPrint_CareProvider), boldFont));
            if (_CareProvider != null)
                innerTable.AddCell(new Phrase(_CareProvider.ToString(), boldFont));
            else
                innerTable.AddCell(new Phrase(SR.Print_All, boldFont));
            innerTable.AddCell(new Phrase(string.Format("{0}: ", SR.HVGStatisticPrint_TimeRange), boldFont));
            string period = string.Empty;
            // DateTime.MinValue counts as no bound. An open start prints " - " followed by the end
            // date only, and with both bounds open the cell is just " - ".
            if (_From > DateTime.MinValue)
                period += _From.ToShortDateString();
            period += " - ";
            if (_Until > DateTime.MinValue)
                period += _Until.ToShortDateString();
            innerTable.AddCell(new Phrase(period, boldFont));
            innerTable.AddCell(new Phrase(string.Format("{0}: ", SR.HVGStatisticPrint_Created), boldFont));
            // The creation date uses the fixed dd.MM.yyyy pattern, while the range above uses the
            // culture's short date format.
            innerTable.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), boldFont));

            document.Add(innerTable);

            // This note about VERAH eligibility is printed only for the VERAH search type.
            PdfPTable infoTable = new PdfPTable(new float[] { 100 });
            infoTable.HorizontalAlignment = Element.ALIGN_LEFT;
            infoTable.SpacingAfter = 15;
            infoTable.WidthPercentage = 100;
            if (_StatisticType == HVGStatistic_SearchType.VERAH)
            {
                infoTable.AddCell(new Phrase("Folgende Versicherte können im Rahmen von VERAH ® TopVersorgt behandelt werden:", boldFont));

                document.Add(infoTable);
            }
        }
    }
}
