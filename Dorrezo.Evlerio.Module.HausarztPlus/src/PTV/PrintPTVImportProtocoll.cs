/*
 * Builds a landscape A4 PDF protocol of a patient participation import for one contract, care
 * provider and quarter, on top of ListDocument. CreatePrintingData has to run first: it stores the
 * response, the keyed import rows and the import kind, and shrinks the fonts.
 * PrintPreliminaryContent then reads those fields to write a header block followed by up to four
 * tables. Each table takes the rows of the sorted list whose key starts with a given digit,
 * printed in the order "1", "2", "4", "3". An asterisk marks a value that the row's Changed flags
 * report as changed, or a practice status that differs from the info-letter status.
 */
using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;

using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;

using iTextSharp.text;
using iTextSharp.text.pdf;

using Dorrezo.Common.Print;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PTV
{
    /// <summary>
    /// Of the print hooks it overrides, only PrintPreliminaryContent adds anything to the document;
    /// the footer, header and post-content hooks are empty.
    /// </summary>
    internal class PrintPTVImportProtocoll : ListDocument
    {
        /// <summary>
        /// Resolved from ServiceManager when each instance is created, before CreatePrintingData
        /// runs.
        /// </summary>
        private IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();

        private CostCenterBase _CostCenter;
        /// <summary>
        /// Supplies the contract name key, the care provider id, VPID, quarter, year, quarter start
        /// date and the patient count shown in the header.
        /// </summary>
        private PatientParticipantResponse _PPR;
        /// <summary>
        /// The first character of each key picks the section a row goes into. The list keeps rows
        /// ordered by the default string comparer, so rows inside a section print in key order.
        /// </summary>
        private SortedList<string, PTVImportProtocolData> _Data;
        /// <summary>
        /// Starts at 0. SetupResults adds it to a base font size of 10.
        /// </summary>
        private float _FontAdder;
        /// <summary>
        /// When true, the "1" section is left out and the header shows the full-import label
        /// instead of the default one.
        /// </summary>
        private bool _FullImport;

        #region Public-Methods

        /// <summary>
        /// Must be called before printing, because PrintPreliminaryContent dereferences _PPR and
        /// _Data without a null check.
        /// </summary>
        internal void CreatePrintingData(CostCenterBase cc, PatientParticipantResponse ppr, SortedList<string, PTVImportProtocolData> data, bool fullImport)
        {
            HeaderFooterOnFirstPage = true;
            // Each call lowers all three font sizes by 2 points, so a second call on the same
            // instance compounds it, for example 10 → 8 → 6.
            TableContentFont.Size -= 2;
            TableHeaderFont.Size -= 2;
            DefaultFont.Size -= 2;

            // Rotate swaps width and height, which gives A4 in landscape orientation.
            PageSize = iTextSharp.text.PageSize.A4.Rotate();

            _CostCenter = cc;
            _Data = data;
            _PPR = ppr;
            _FullImport = fullImport;
        }

        #endregion Public-Methods

        #region OverRides
        /// <summary>
        /// Left empty, so this document writes no footer, header or post content of its own.
        /// </summary>
        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
        }

        /// <summary>
        /// Header first, then the section tables. A section table for keys "2", "4" or "3" is
        /// written only if at least one such key exists.
        /// </summary>
        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            // Reused as the "any key with this prefix exists" result for each section scan below.
            Boolean found = false;

            // The title is bold, 18 point, centred (alignment 1 is Element.ALIGN_CENTER), with 15
            // points of spacing after it.
            document.Add(GetTable(SR.PrintPTVImportProtocol_ImportProtocol, true, 1, 15, 18));

            //Kopf
            PdfPTable data = new PdfPTable(new float[] { 50, 50 });
            // Two equal columns holding label/value pairs. Every label needs exactly one value
            // cell, or all later pairs shift by one column.
            data.HorizontalAlignment = Element.ALIGN_LEFT;
            data.SpacingAfter = 20;
            data.WidthPercentage = 100f;

            data.AddCell(new Phrase(String.Format("{0} ", SR.PrintPTVImportProtocol_Contract)));
            // If no contract matches _PPR.Contract, an empty cell is still added so the
            // label/value pairing stays intact.
            IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_PPR.Contract);
            if (icc != null)
            {
                data.AddCell(new Phrase(icc.Name));
            }
            else
            {
                data.AddCell(new Phrase(String.Empty));
            }

            data.AddCell(new Phrase(String.Format("{0} ", SR.PrintPTVImportProtocol_PTV)));
            CareProvider cp = CareProvider.FindByID(_PPR.CareProviderId);
            if (cp != null)
            {
                // Shows the provider's text followed by the VPID in parentheses.
                data.AddCell(new Phrase(cp.ToString() + " (" + _PPR.VPID + ")"));
            }
            else
            {
                data.AddCell(new Phrase(String.Empty));
            }

            data.AddCell(new Phrase(SR.PrintPTVImportProtocol_QuarterYear));
            // Quarter 3 prints as "Q3/" followed by the year.
            data.AddCell(new Phrase("Q" + _PPR.Quarter.ToString() + "/" + _PPR.Year.ToString()));

            data.AddCell(new Phrase(SR.PrintPTVImportProtocol_ImportStartedBy));
            data.AddCell(new Phrase(World.Instance.CurrentUser.ToString()));

            data.AddCell(new Phrase(SR.PrintPTVImportProtocol_KinfOfImport));
            data.AddCell(new Phrase(_FullImport ? SR.PrintPTVImportProtocol_KinfOfImportFull : SR.PrintPTVImportProtocol_KinfOfImportDefault));

            data.AddCell(new Phrase(SR.PrintPTVImportProtocol_StartDate));
            // Takes the clock time at the moment the page is built, formatted as day.month.year
            // hour:minute, followed by "Uhr".
            data.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy HH:mm") + " Uhr"));

            data.AddCell(new Phrase(SR.PrintPTVImportProtocol_AfterImport));
            data.AddCell(new Phrase(_PPR.PatientsAfterImport.ToString()));

            document.Add(data);

            //reguläre Änderungen
            if (!_FullImport)
            {
                // This section only appears for a non-full import. Its hint and column headers are
                // printed even when no key starts with "1", which leaves a table with headers
                // only.
                document.Add(GetTable(SR.PrintPTVImportProtocol_ChangesHint, false, Element.ALIGN_LEFT, 5, 14));

                // Relative widths. Five values give five columns, so every data row must add
                // exactly five cells.
                data = new PdfPTable(new float[] { 30, 10, 15, 15, 30 });
                data.HorizontalAlignment = Element.ALIGN_LEFT;
                data.SpacingAfter = 15;
                data.WidthPercentage = 100f;

                data.AddCell(GetCell("Name, Geburtsdatum", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                data.AddCell(GetCell("Versichertennr.", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                data.AddCell(GetCell("Teilnahmezeitraum", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                data.AddCell(GetCell("Vertragsstatus", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                data.AddCell(GetCell("Grund", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));

                // Walks all keys in sorted order and keeps only the keys of this section.
                foreach (string key in _Data.Keys)
                {
                    if (key.StartsWith("1"))
                    {
                        PTVImportProtocolData act = _Data[key];

                        data.AddCell(GetCell(act.Name, false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                        data.AddCell(GetCell(act.MemberShipId, false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                        data.AddCell(GetCell(act.TimeRange, false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                        // Display text of the state, plus "*" when the State bit is set in
                        // Changed. For example, Changed = State | From gives the star, while
                        // Changed = From alone does not.
                        data.AddCell(GetCell(ContainerTools.GetDisplayText(act.State) + (((act.Changed & ChangedData.State) == ChangedData.State) ? "*" : string.Empty), false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                        data.AddCell(GetCell(act.Reason, false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                    }
                }
                document.Add(data);
            }

            //Bestandspatienten sonderfälle
            found = false;
            // Stops at the first matching key, because only existence matters here.
            foreach (string key in _Data.Keys)
            {
                if (key.StartsWith("2"))
                {
                    found = true;
                    break;
                }
            }
            if (found)
            {
                document.Add(GetTable(SR.PrintPTVImportProtocol_SpecialHint, false, Element.ALIGN_LEFT, 5, 14));

                data = new PdfPTable(new float[] { 30, 10, 15, 15, 30 });
                data.HorizontalAlignment = Element.ALIGN_LEFT;
                data.SpacingAfter = 15;
                data.WidthPercentage = 100f;

                // Top alignment, because the data cells of this section hold several lines of
                // text.
                data.AddCell(GetCell("Name, Geburtsdatum", false, 12, Element.ALIGN_LEFT, Element.ALIGN_TOP));
                data.AddCell(GetCell("Versichertennr.", false, 12, Element.ALIGN_LEFT, Element.ALIGN_TOP));
                data.AddCell(GetCell("Daten Praxis", false, 12, Element.ALIGN_LEFT, Element.ALIGN_TOP));
                data.AddCell(GetCell("Daten Infobrief", false, 12, Element.ALIGN_LEFT, Element.ALIGN_TOP));
                data.AddCell(GetCell("Grund", false, 12, Element.ALIGN_LEFT, Element.ALIGN_TOP));

                foreach (string key in _Data.Keys)
                {
                    if (key.StartsWith("2"))
                    {
                        PTVImportProtocolData act = _Data[key];

                        data.AddCell(GetCell(act.Name, false, 12, Element.ALIGN_LEFT, Element.ALIGN_TOP));
                        data.AddCell(GetCell(act.MemberShipId, false, 12, Element.ALIGN_LEFT, Element.ALIGN_TOP));

                        string dataPractice = string.Empty;
                        string dataInfoLetter = string.Empty;

                        int practStateAsInt = 0;
                        int infoLetterStateAsInt = 0;

                        DateTime? practiceFrom = null;
                        DateTime? practiceUntil = null;
                        DateTime? practiceRequested = null;

                        // Takes the first participation whose IdentifyingContractName equals the
                        // imported contract. If there is none, all three practice dates stay null.
                        PatientParticipation participation = act.Data.Participations.Find(p => p.IdentifyingContractName.Equals(_PPR.Contract));
                        if (participation != null)
                        {
                            practiceFrom = participation.ParticipationFrom;
                            practiceUntil = participation.ParticipationUntil;
                            practiceRequested = participation.ParticipationRequested;
                        }

                        // Practice status codes: 1 means active, 2 ended, 3 requested, 4 none. For
                        // example, a From date with Until one day before QuarterStartDate gives 2,
                        // and the same From with Until null gives 1.
                        if (practiceFrom != null)
                        {
                            if (practiceUntil == null || practiceUntil >= _PPR.QuarterStartDate)
                            {
                                practStateAsInt = 1; //Vorhanden
                            }
                            else
                            {
                                practStateAsInt = 2; //Beendet
                            }
                        }
                        else if (practiceUntil != null && practiceUntil < _PPR.QuarterStartDate)
                        {
                            // With no start date, an end date before the quarter start still
                            // counts as ended.
                            practStateAsInt = 2; //Beendet
                        }
                        else if (practiceRequested != null)
                        {
                            // Only reached with no start date and no end date before the quarter
                            // start.
                            practStateAsInt = 3; //Beantragt
                        }
                        else
                        {
                            practStateAsInt = 4;
                        }

                        // Info-letter codes use the same numbers for active, ended and requested,
                        // and add 4 for rejected and 5 for cancelled. Any other state leaves 0,
                        // which prints as "Status: " with no text.
                        if (act.State == ParticipationState.Active)
                        {
                            infoLetterStateAsInt = 1; //Vorhanden
                        }
                        else if (act.State == ParticipationState.Terminated)
                        {
                            infoLetterStateAsInt = 2; //Beendet
                        }
                        else if (act.State == ParticipationState.Requested)
                        {
                            infoLetterStateAsInt = 3; //Beantragt
                        }
                        else if (act.State == ParticipationState.Rejected)
                        {
                            infoLetterStateAsInt = 4; //Abgelehnt
                        }
                        else if (act.State == ParticipationState.Cancelled)
                        {
                            infoLetterStateAsInt = 5; //storniert
                        }

                        // Turns the code into its label. Code 0 leaves only the "Status: " prefix.
                        dataPractice = "Status: " + (practStateAsInt == 4 ? "Keine Teilnahme" : practStateAsInt == 3 ? "Beantragt" : (practStateAsInt == 2) ? "Beendet" : practStateAsInt == 1 ? "Aktiviert" : string.Empty);
                        dataInfoLetter = "Status: " + (infoLetterStateAsInt == 5 ? "storniert" : infoLetterStateAsInt == 4 ? "Abgelehnt" : infoLetterStateAsInt == 3 ? "Beantragt" : (infoLetterStateAsInt == 2) ? "Beendet" : infoLetterStateAsInt == 1 ? "Aktiviert" : string.Empty);


                        // The raw codes are compared directly. For example, practice 1 with letter
                        // 3 stars both status lines.
                        if (practStateAsInt != infoLetterStateAsInt)
                        {
                            dataPractice += "*";
                            dataInfoLetter += "*";
                        }

                        // The date lines are appended below the status line. The From bit in
                        // Changed stars the start date in both columns.
                        if (practiceFrom != null)
                        {
                            dataPractice += Environment.NewLine + "Beginn: " + practiceFrom.Value.ToString("dd.MM.yyyy") + ((act.Changed & ChangedData.From) == ChangedData.From ? "*" : String.Empty);
                        }
                        // DateTime.MinValue serves as "not set" for the row's own dates, so only
                        // real dates add a line.
                        if (act.From > DateTime.MinValue)
                        {
                            dataInfoLetter += Environment.NewLine + "Beginn: " + act.From.ToString("dd.MM.yyyy") + ((act.Changed & ChangedData.From) == ChangedData.From ? "*" : String.Empty);
                        }

                        if (practiceUntil != null)
                        {
                            dataPractice += Environment.NewLine + "Beendet: " + practiceUntil.Value.ToString("dd.MM.yyyy") + ((act.Changed & ChangedData.Until) == ChangedData.Until ? "*" : String.Empty);
                        }
                        if (act.Until > DateTime.MinValue)
                        {
                            dataInfoLetter += Environment.NewLine + "Beendet: " + act.Until.ToString("dd.MM.yyyy") + ((act.Changed & ChangedData.Until) == ChangedData.Until ? "*" : String.Empty);
                        }

                        // "zum" is used for a date after today, and "am" for today or earlier.
                        // These lines are always starred. A cancellation dated tomorrow reads
                        // "zum: " followed by that date and "*".
                        if (act.Cancelled > DateTime.MinValue)
                        {
                            dataInfoLetter += Environment.NewLine + (act.Cancelled > DateTime.Today ? "zum" : "am") + ": " + act.Cancelled.ToString("dd.MM.yyyy") + "*";
                        }

                        if (act.Rejected > DateTime.MinValue)
                        {
                            dataInfoLetter += Environment.NewLine + (act.Rejected > DateTime.Today ? "zum" : "am") + ": " + act.Rejected.ToString("dd.MM.yyyy") + "*";
                        }

                        if (act.Requested > DateTime.MinValue)
                        {
                            dataInfoLetter += Environment.NewLine + (act.Requested > DateTime.Today ? "zum" : "am") + ": " + act.Requested.ToString("dd.MM.yyyy") + "*";
                        }

                        data.AddCell(GetCell(dataPractice, false, 12, Element.ALIGN_LEFT, Element.ALIGN_TOP));
                        data.AddCell(GetCell(dataInfoLetter, false, 12, Element.ALIGN_LEFT, Element.ALIGN_TOP));
                        data.AddCell(GetCell(act.Reason, false, 12, Element.ALIGN_LEFT, Element.ALIGN_TOP));
                    }
                }
                document.Add(data);
            }



            //nicht gefunden
            found = false;
            // This section is printed before the "3" section, whatever the key order.
            foreach (string key in _Data.Keys)
            {
                if (key.StartsWith("4"))
                {
                    found = true;
                    break;
                }
            }
            if (found)
            {
                document.Add(GetTable(SR.PrintPTVImportProtocol_NotFoundHint, false, Element.ALIGN_LEFT, 5, 14));

                // Same widths as the other tables but a different column order: the reason comes
                // first here, as the hint.
                data = new PdfPTable(new float[] { 30, 30, 10, 15, 15 });
                data.HorizontalAlignment = Element.ALIGN_LEFT;
                data.SpacingAfter = 15;
                data.WidthPercentage = 100f;

                data.AddCell(GetCell("Hinweis", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                data.AddCell(GetCell("Name, Geburtsdatum", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                data.AddCell(GetCell("Versichertennr.", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                data.AddCell(GetCell("Teilnahmezeitraum", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                data.AddCell(GetCell("Teilnahmestatus", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));

                foreach (string key in _Data.Keys)
                {
                    if (key.StartsWith("4"))
                    {
                        PTVImportProtocolData act = _Data[key];

                        // Cell order must match the header order above: Hinweis, name, number,
                        // period, status.
                        data.AddCell(GetCell(act.Reason, false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                        data.AddCell(GetCell(act.Name, false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                        data.AddCell(GetCell(act.MemberShipId, false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                        data.AddCell(GetCell(act.TimeRange, false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                        data.AddCell(GetCell(ContainerTools.GetDisplayText(act.State) + (((act.Changed & ChangedData.State) == ChangedData.State) ? "*" : string.Empty), false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                    }
                }
                document.Add(data);
            }

            //Patienten mit geaenderten Daten
            found = false;
            // Rows whose key starts with "3" are patients whose data changed. They are listed with
            // the same columns as the "1" section.
            foreach (string key in _Data.Keys)
            {
                if (key.StartsWith("3"))
                {
                    found = true;
                    break;
                }
            }
            if (found)
            {
                document.Add(GetTable(SR.PrintPTVImportProtocol_ChangesPatientDataHint, false, Element.ALIGN_LEFT, 5, 14));

                data = new PdfPTable(new float[] { 30, 10, 15, 15, 30 });
                data.HorizontalAlignment = Element.ALIGN_LEFT;
                data.SpacingAfter = 15;
                data.WidthPercentage = 100f;

                data.AddCell(GetCell("Name, Geburtsdatum", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                data.AddCell(GetCell("Versichertennr.", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                data.AddCell(GetCell("Teilnahmezeitraum", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                data.AddCell(GetCell("Vertragsstatus", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                data.AddCell(GetCell("Grund", false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));

                foreach (string key in _Data.Keys)
                {
                    if (key.StartsWith("3"))
                    {
                        PTVImportProtocolData act = _Data[key];

                        data.AddCell(GetCell(act.Name, false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                        data.AddCell(GetCell(act.MemberShipId, false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                        data.AddCell(GetCell(act.TimeRange, false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                        data.AddCell(GetCell(ContainerTools.GetDisplayText(act.State) + (((act.Changed & ChangedData.State) == ChangedData.State) ? "*" : string.Empty), false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                        data.AddCell(GetCell(act.Reason, false, 12, Element.ALIGN_LEFT, Element.ALIGN_MIDDLE));
                    }
                }
                document.Add(data);
            }
        }

        #endregion Override

        #region privatMethods

        /// <summary>
        /// Wraps the caption in a single cell with the given alignments. A fontSize of 0 falls back
        /// to DefaultFont.Size, but the size only reaches the bold branch; non-bold cells use the
        /// Phrase's own default font.
        /// </summary>
        private PdfPCell GetCell(string caption, Boolean bold, float fontSize = 0, int hAlignment = Element.ALIGN_LEFT, int vAlignment = Element.ALIGN_TOP)
        {
            PdfPCell result = null;
            float fSize = fontSize;

            if (fSize == 0)
            {
                fSize = DefaultFont.Size;
            }

            if (bold)
            {
                // String.Format with "{0}" turns a null caption into an empty string instead of
                // failing.
                result = new PdfPCell(new Phrase(String.Format("{0}", caption), new Font(DefaultFont.Family, fSize, Font.BOLD)));
            }
            else
            {
                result = new PdfPCell(new Phrase(String.Format("{0}", caption)));
            }
            result.HorizontalAlignment = hAlignment;
            result.VerticalAlignment = vAlignment;

            return result;
        }

        /// <summary>
        /// A full-width, one-column table holding a single caption cell. It is used for the title
        /// and the section hints. The alignment applies both to the table and to the cell's text.
        /// </summary>
        private PdfPTable GetTable(string caption, Boolean bold, int alignment = Element.ALIGN_LEFT, float spacingAfter = 15, float fontSize = 0)
        {
            PdfPTable d1 = new PdfPTable(new float[] { 100 });
            d1.HorizontalAlignment = alignment;
            d1.SpacingAfter = spacingAfter;
            d1.WidthPercentage = 100f;

            // The vertical alignment falls back to GetCell's default, ALIGN_TOP.
            d1.AddCell(GetCell(caption, bold, fontSize, alignment));

            return d1;
        }

        /// <summary>
        /// Returns a one-column table, or a two-column table with 90/10 widths when twoCols is set.
        /// Each field line is read as a set of '#'-separated parts.
        /// </summary>
        private PdfPTable GetDataTable(List<string> fields, bool twoCols = false, int fColAlignment = Element.ALIGN_LEFT, int sColAlignment = Element.ALIGN_RIGHT)
        {
            PdfPTable page = null;

            if (!twoCols)
            {
                page = new PdfPTable(new float[] { 100 });
            }
            else
            {
                page = new PdfPTable(new float[] { 90, 10 });
            }

            // Bold variant of the default font at the default size.
            Font f = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            foreach (string line in fields)
            {
                // RemoveEmptyEntries drops empty parts, so "a##b" yields two parts and "#" yields
                // none. Lines with no parts are skipped.
                string[] cols = line.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
                if (cols.Length > 0)
                {
                    string firstCol = string.Empty;
                    string secondCol = string.Empty;
                    Boolean isBold = false;

                    if (!string.IsNullOrEmpty(firstCol))
                    {
                        page.AddCell(GetCell(firstCol, isBold, 0, fColAlignment, Element.ALIGN_TOP));
                        // The second cell is added only in two-column mode and only when it has
                        // text.
                        if (twoCols && !string.IsNullOrEmpty(secondCol))
                        {
                            page.AddCell(GetCell(secondCol, isBold, 0, sColAlignment, Element.ALIGN_TOP));
                        }
                    }
                }
            }

            return page;
        }

        /// <summary>
        /// Formartierung der Tabelle für die Ergebnisse
        /// </summary>
        /// <returns></returns>
        private PdfPTable SetupResults()
        {
            // Two columns with borderless default cells, full width, and 20 points of spacing
            // after the table.
            PdfPTable results = new PdfPTable(2);
            results.WidthPercentage = 100;
            results.DefaultCell.BorderWidth = 0;
            results.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;

            // With _FontAdder at 0 this is 10-point Helvetica.
            Font f = new Font(Font.HELVETICA, 10 + _FontAdder);

            // Red, green and blue are each 192 on a 0–255 scale.
            BaseColor c = new BaseColor(192, 192, 192); // light gray
            results.SpacingAfter = 20f;

            return results;
        }

        #endregion privatMethods
    }
}
