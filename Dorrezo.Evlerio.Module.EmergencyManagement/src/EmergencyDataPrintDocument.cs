/*
 * Lays out an emergency record as a printed sheet with a title, patient details, cave entries,
 * bordered tables for diagnoses/operations, medication and incompatibilities, and then the
 * attending physician, the contact to notify and the signature. Setting Record builds an
 * EmergencyRecordManager, and every data value printed here is read through that manager.
 * InitPrintingContent fills the inherited elementsListToPrint with rows, where each row is a list
 * of PrintElements placed side by side, in the order they appear on paper. OnPrintPage then
 * inserts a header row and a blank row at the inherited elementsToPrintIndex and shifts every
 * element so that the header sits at the top margin. It prints rows until one would cross the
 * bottom margin, then asks for another page and resumes from that row. OnBeginPrint rejects a
 * missing record before any of this runs.
 */
namespace Dorrezo.Evlerio.Module.EmergencyManagement
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Text.RegularExpressions;
    using iTextSharp.text.pdf;
    using Dorrezo.Evlerio.Beo.Common;
    using Dorrezo.Evlerio.Beo.EmergencyManagement;
    using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Win.Print;

    /// <summary>
    /// Print document to print a pdf with emergency data of a record.
    /// </summary>
    [ToolboxItem(false)]
    public class EmergencyDataPrintDocument : PdfTextPrintDocument
    {
        /// <summary>
        /// The tab offset
        /// </summary>
        private static int tabOffset = 100;

        /// <summary>
        /// The _ record
        /// </summary>
        private EmergencyRecord _Record;

        /// <summary>
        /// The manager
        /// </summary>
        private EmergencyRecordManager manager;

        /// <summary>
        /// Gets or sets the record.
        /// </summary>
        /// <value>
        /// The record.
        /// </value>
        public EmergencyRecord Record
        {
            get
            {
                return this._Record;
            }

            set
            {
                this._Record = value;
                // A new manager is created on every assignment, even when the same record is
                // assigned again. If AppRuntime.MainWindow is null, a fresh Form is passed
                // instead, so the manager always receives a window.
                this.manager = new EmergencyRecordManager(this._Record, AppRuntime.MainWindow ?? new System.Windows.Forms.Form());
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmergencyDataPrintDocument" /> class.
        /// </summary>
        /// <param name="record">The record.</param>
        public EmergencyDataPrintDocument(EmergencyRecord record)
        {
            // Assigning through the property rather than the field makes sure the manager is
            // created together with the record.
            this.Record = record;
        }

        /// <summary>
        /// Called when [begin print].
        /// </summary>
        /// <param name="e">The <see cref="PrintEventArgs" /> instance containing the event data.</param>
        /// <exception cref="System.InvalidOperationException">no record set</exception>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // InitPrintingContent and the Get…ElementsList helpers all dereference the manager and
            // its patient, so printing must stop here if no record is set.
            if (this.Record == null)
            {
                throw new System.InvalidOperationException("no record set");
            }

            // This is set before the base call. With it false, OnPrintPage never creates a
            // PdfContentByte or ColumnText, and PrintPrintElement receives null for both.
            this.enablePdfPrint = false;

            base.OnBeginPrint(e);
        }

        /// <summary>
        /// Called when [print page].
        /// </summary>
        /// <param name="e">The <see cref="PrintPageEventArgs" /> instance containing the event data.</param>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // The base call runs first; the header and positioning below work on whatever state it
            // leaves in elementsListToPrint and elementsToPrintIndex.
            base.OnPrintPage(e);

            PrintElement pageNumberElement = new PrintElement(String.Format("{0}: {1}", SR.Page, this.currentPageNumber), this.printFontTnr12, 0);
            // The measured width is truncated by the cast, so one pixel is added to keep the page
            // number from wrapping. For example, a measurement of 40.3 gives 41.
            pageNumberElement.MaxWidth = (int)this.MeasureString(pageNumberElement, e).Width + 1;

            // The left part of the header takes the rest of the line. With a margin width of 650
            // and a page number width of 41, the date text gets 609. The date shows the day of
            // printing, not a record date.
            PrintElement headerLeftPart = new PrintElement(string.Format("{0} {1}", SR.EmergencyDataOfDate, DateTime.Now.ToString("yyyyMMdd")), this.printFontTnr12, e.MarginBounds.Width - pageNumberElement.MaxWidth);
            // Both rows are inserted at the same index, so the one inserted second ends up first.
            // The result is: header row, blank row, then the next content row. Because this runs
            // on every page, the list grows by two rows per page, and elementsToPrintIndex always
            // points at the new header row.
            this.elementsListToPrint.Insert(this.elementsToPrintIndex, new List<PrintElement>(new PrintElement[] { new PrintElement(" ", this.printFontTnr12, e.MarginBounds.Width) }));
            this.elementsListToPrint.Insert(this.elementsToPrintIndex, new List<PrintElement>(new PrintElement[] { headerLeftPart, pageNumberElement }));

            this.InitPrintingPositions(e);

            // Once positions are computed, this offset is the distance from the top margin to the
            // row about to print. For example, a header row at Y 1100 with a margin top of 100
            // gives a delta of 1000. Subtracting it moves that row to Y 100. Rows already printed
            // move to negative Y, but they lie before the index and are not drawn again.
            int deltaYtoPrint = this.elementsListToPrint[this.elementsToPrintIndex][0].TextBounds.Y - e.MarginBounds.Y;

            // add the deltaYtoPrint to all printElements (this is necessary because we do not reinitialize the positions for multipe pages)
            foreach (List<PrintElement> elementsToPrint in this.elementsListToPrint)
            {
                foreach (PrintElement printElement in elementsToPrint)
                {
                    printElement.TextBounds = new Rectangle(printElement.TextBounds.X, printElement.TextBounds.Y - deltaYtoPrint, printElement.TextBounds.Width, printElement.TextBounds.Height);
                }
            }

            // Becomes true only when an element in the current row would overflow the page; the
            // outer loop then stops after this row.
            bool hasMorePagesToPrint = false;

            while (this.elementsToPrintIndex < this.elementsListToPrint.Count && !hasMorePagesToPrint)
            {
                PdfContentByte contentByte = null;
                ColumnText columnText = null;

                // Only when PDF output is enabled is a new ColumnText built for each row on the
                // writer's direct content; otherwise both stay null.
                if (this.enablePdfPrint)
                {
                    contentByte = this.pdfWriter.DirectContent;
                    columnText = new ColumnText(contentByte);
                }

                foreach (PrintElement printElement in this.elementsListToPrint[this.elementsToPrintIndex])
                {
                    // This compares the element's bottom edge with the bottom margin. For example,
                    // with a margin top of 100 and a height of 900 the limit is 1000. An element
                    // at Y 980 with height 25 reaches 1005, so the page ends here. Elements are
                    // checked one at a time within the row.
                    if (printElement.TextBounds.Y + printElement.TextBounds.Height > e.MarginBounds.Height + e.MarginBounds.Y)
                    {
                        e.HasMorePages = true;
                        hasMorePagesToPrint = true;
                        break;
                    }
                    else
                    {
                        this.PrintPrintElement(printElement, contentByte, columnText, e);
                    }
                }

                // The index advances past the row even when that row did not fit; the correction
                // below undoes this for the overflowing row.
                this.elementsToPrintIndex++;
            }

            // Stepping back one row means the row that did not fit becomes the first content row
            // of the next page. The header for that page is then inserted in front of it.
            if (hasMorePagesToPrint && e.HasMorePages)
            {
                this.elementsToPrintIndex--;
            }

            // The counter advances after the header is built, so the next page's header shows the
            // next number.
            this.currentPageNumber++;
        }

        /// <summary>
        /// Called when [end print].
        /// </summary>
        /// <param name="e">The <see cref="PrintEventArgs" /> instance containing the event data.</param>
        protected override void OnEndPrint(PrintEventArgs e)
        {
            // Nothing is added on end of print; cleanup is left entirely to the base class.
            base.OnEndPrint(e);
        }

        /// <summary>
        /// Initializes the content of the printing.
        /// </summary>
        /// <param name="e">The <see cref="PrintPageEventArgs" /> instance containing the event data.</param>
        protected override void InitPrintingContent(PrintPageEventArgs e)
        {
            // The base content is built first, and every section below is appended after it in
            // print order.
            base.InitPrintingContent(e);

            // When the patient has no birthday, the format leaves a trailing " ()". The regex
            // removes that exact text, so a title like "… {first} {last} ()" ends after the last
            // name.
            string headerText = Regex.Replace(string.Format("{0} {1} {2} {3} ({4})", SR.EmergencyData, SR.From, this.manager.Patient.FirstName, this.manager.Patient.Name, this.manager.Patient.BirthDayAsDateTime.HasValue ? this.manager.Patient.BirthDayAsDateTime.Value.ToString("yyyy-MM-dd") : string.Empty), @" \(\)", string.Empty);

            // The title uses the 18-point font over the full margin width.
            this.elementsListToPrint.Add(this.GetPrintElements(headerText, this.printFontTnr18, e.MarginBounds.Width));

            // The numeric argument sets the spacing: 3 after the title, 2 between sections, and
            // the overload without it between a table heading and its table.
            this.AddBlankLine(null, 3, e);

            List<List<PrintElement>> patientElements = this.GetPatientElementsList(e);
            this.elementsListToPrint.AddRange(patientElements);

            this.AddBlankLine(null, 2, e);

            // For each section, the heading row is added before its element rows, so the heading
            // always prints above its content.
            List<PrintElement> caveAndOthers = this.GetPrintElements(string.Format("{0}:", SR.CaveAndOthers), this.printFontTnr14Bold, e.MarginBounds.Width);
            List<List<PrintElement>> caveElements = this.GetCaveElementsList(e);
            this.elementsListToPrint.Add(caveAndOthers);
            this.elementsListToPrint.AddRange(caveElements);

            this.AddBlankLine(null, 2, e);

            // The DOP rows are built before the heading is added, but they are appended after the
            // blank line, so the order on paper is heading, blank line, table.
            List<PrintElement> dopsHeader = this.GetPrintElements(string.Format("{0}:", SR.EmergencyDOP), this.printFontTnr12Bold, e.MarginBounds.Width);
            List<List<PrintElement>> dopElements = this.GetDOPElementsList(e);
            this.elementsListToPrint.Add(dopsHeader);
            this.AddBlankLine(null, e);
            this.elementsListToPrint.AddRange(dopElements);

            this.AddBlankLine(null, 2, e);

            List<PrintElement> emergencyMedHeader = this.GetPrintElements(string.Format("{0}:", SR.EmergencyMed), this.printFontTnr12Bold, e.MarginBounds.Width);
            List<List<PrintElement>> emergencyMedElements = this.GetMedElementsList(e);
            this.elementsListToPrint.Add(emergencyMedHeader);
            this.AddBlankLine(null, e);
            this.elementsListToPrint.AddRange(emergencyMedElements);

            this.AddBlankLine(null, 2, e);

            List<PrintElement> emergencyAUHeader = this.GetPrintElements(string.Format("{0}:", SR.EmergencyAU), this.printFontTnr12Bold, e.MarginBounds.Width);
            List<List<PrintElement>> emergencyAUElements = this.GetAUElementsList(e);
            this.elementsListToPrint.Add(emergencyAUHeader);
            this.AddBlankLine(null, e);
            this.elementsListToPrint.AddRange(emergencyAUElements);

            this.AddBlankLine(null, 2, e);

            // Unlike the three tables, the physician, contact and signature sections have no blank
            // line between the heading and their rows.
            List<PrintElement> attendingPhysicanHeader = this.GetPrintElements(string.Format("{0}:", SR.AttendingPhysican), this.printFontTnr12Bold, e.MarginBounds.Width);
            List<List<PrintElement>> attendingPhysicanElements = this.GetAttendingPhysicanElementsList(e);
            this.elementsListToPrint.Add(attendingPhysicanHeader);
            this.elementsListToPrint.AddRange(attendingPhysicanElements);

            this.AddBlankLine(null, 2, e);

            List<PrintElement> contactToNotifyHeader = this.GetPrintElements(string.Format("{0}:", SR.ContactToNotify), this.printFontTnr12Bold, e.MarginBounds.Width);
            List<List<PrintElement>> contactToNotifyLement = this.GetContactToNotifyElementsList(e);
            this.elementsListToPrint.Add(contactToNotifyHeader);
            this.elementsListToPrint.AddRange(contactToNotifyLement);

            this.AddBlankLine(null, 2, e);

            List<PrintElement> signatureByElement = this.GetPrintElements(string.Format("{0}:", SR.SignatureBy), this.printFontTnr12Bold, e.MarginBounds.Width);
            List<List<PrintElement>> signatureElement = this.GetSignatureElementsList(e);
            this.elementsListToPrint.Add(signatureByElement);
            this.elementsListToPrint.AddRange(signatureElement);

            this.AddBlankLine(null, 2, e);
        }

        /// <summary>
        /// Gets the patient elements list.
        /// </summary>
        /// <param name="e">The <see cref="PrintPageEventArgs" /> instance containing the event data.</param>
        /// <returns>a list of a list of print elements with the patient elements of a emergency record for printing</returns>
        private List<List<PrintElement>> GetPatientElementsList(PrintPageEventArgs e)
        {
            // Builds label/value rows whose labels all get the same width, so the values line up
            // in one column.
            List<List<PrintElement>> elementsList = new List<List<PrintElement>>(5);

            List<KeyValuePair<PrintElement, PrintElement>> elementsPair = new List<KeyValuePair<PrintElement, PrintElement>>(5);

            // The fourth row is a spacer of single spaces. Missing birthday or membership data
            // prints as empty text. The last-update date falls back to today when there is no
            // latest version or it has no signature time.
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>(5)
            {
                new KeyValuePair<string, string>(string.Format("{0}: ", SR.Name), string.Format("{0} {1}", this.manager.Patient.FirstName, this.manager.Patient.Name)),
                new KeyValuePair<string, string>(string.Format("{0} ({1} {2} {3}): ", SR.Birthday, SR.Year, SR.Month, SR.Day), !this.manager.Patient.BirthDayAsDateTime.HasValue ? string.Empty : this.manager.Patient.BirthDayAsDateTime.Value.ToString("yyyyMMdd")),
                new KeyValuePair<string, string>(string.Format("{0}: ", SR.MembershipID), this.manager.Kvk == null ? string.Empty : this.manager.Kvk.MembershipID),
                new KeyValuePair<string, string>(" ", " "),
                new KeyValuePair<string, string>(string.Format("{0}: ", SR.LastActualization), ((this.manager.LatestVersion == null ? null : this.manager.LatestVersion.SignatureDateTime) ?? DateTime.Now).ToString("yyyyMMdd"))
            };

            // Starting at -1 means any measured width, even 0, becomes the first maximum.
            int tabOffsetLength = -1;
            for (int i = 0; i < rows.Count; i++)
            {
                elementsPair.Add(new KeyValuePair<PrintElement, PrintElement>(new PrintElement(rows[i].Key, this.printFontTnr12Bold, e.MarginBounds.Width), new PrintElement(rows[i].Value, this.printFontTnr12, e.MarginBounds.Width)));
                // Each label is measured in bold at full width, and the cast truncates the result.
                elementsPair[i].Key.MaxWidth = (int)this.MeasureString(elementsPair[i].Key, e).Width;
                if (elementsPair[i].Key.MaxWidth > tabOffsetLength)
                {
                    tabOffsetLength = elementsPair[i].Key.MaxWidth;
                }
            }

            // The widest label plus one pixel becomes the shared label width. For example, labels
            // measuring 60.7, 142.3 and 95 truncate to 60, 142 and 95, giving a shared width of
            // 143.
            tabOffsetLength++;
            for (int i = 0; i < elementsPair.Count; i++)
            {
                elementsPair[i].Key.MaxWidth = tabOffsetLength;
                elementsList.Add(new List<PrintElement>(new PrintElement[]
                {
                    elementsPair[i].Key,
                    elementsPair[i].Value
                }));
            }

            return elementsList;
        }

        /// <summary>
        /// Gets the cave elements list.
        /// </summary>
        /// <param name="e">The <see cref="PrintPageEventArgs" /> instance containing the event data.</param>
        /// <returns>a list of a list of print elements with the cave entries of a emergency record for printing</returns>
        private List<List<PrintElement>> GetCaveElementsList(PrintPageEventArgs e)
        {
            List<List<PrintElement>> elementsList = new List<List<PrintElement>>();

            // Each cave entry becomes one row: an empty cell tabOffset wide, followed by the
            // content. With a margin width of 650, the content gets 550. A cave with no entries
            // adds no rows, and only the heading prints.
            foreach (EmergencyCave.EmergencyCaveEntry entry in this.manager.GetCave().Entries)
            {
                PrintElement prefixElement = new PrintElement(string.Empty, this.printFontTnr12, tabOffset);
                PrintElement contentElement = new PrintElement(entry.Content, this.printFontTnr12, e.MarginBounds.Width - tabOffset);
                elementsList.Add(new List<PrintElement>(new PrintElement[] { prefixElement, contentElement }));
            }

            return elementsList;
        }

        /// <summary>
        /// Gets the dop elements list.
        /// </summary>
        /// <param name="e">The <see cref="PrintPageEventArgs" /> instance containing the event data.</param>
        /// <returns>a list of a list of print elements with the dops of a emergency record for printing</returns>
        private List<List<PrintElement>> GetDOPElementsList(PrintPageEventArgs e)
        {
            List<List<PrintElement>> elementsList = new List<List<PrintElement>>();

            // The four fractions add up to the full width, but truncation can leave the row
            // slightly short. With a width of 650, the columns are 130, 325, 97 and 97, which
            // total 649.
            int col1 = (int)(e.MarginBounds.Width * 0.2);
            int col2 = (int)(e.MarginBounds.Width * 0.5);
            int col3 = (int)(e.MarginBounds.Width * 0.15);
            int col4 = (int)(e.MarginBounds.Width * 0.15);

            List<PrintElement> headerElementsList = new List<PrintElement>(4);

            headerElementsList.Add(new PrintElement(SR.Group, this.printFontTnr12Bold, col1));
            headerElementsList.Add(new PrintElement(SR.Name, this.printFontTnr12Bold, col2));
            headerElementsList.Add(new PrintElement(SR.ForeignFinding_Short, this.printFontTnr12Bold, col3));
            headerElementsList.Add(new PrintElement(SR.Date, this.printFontTnr12Bold, col4));
            // The heading row is the first row of the returned list, so it is bordered and printed
            // like a data row.
            elementsList.Add(headerElementsList);

            List<EmergencyDiagnosisOps> dops = this.manager.GetDOPs();
            // The starting value is never read; TryParse always assigns tmpDate before it is used.
            DateTime tmpDate = DateTime.Now;

            foreach (var dop in dops)
            {
                List<PrintElement> resultElementList = new List<PrintElement>(headerElementsList.Count);

                resultElementList.Add(new PrintElement(dop.EmergencyDiagnosisOpsGroup.GetDisplayText(), this.printFontTnr12, col1));
                resultElementList.Add(new PrintElement(dop.EmergencyDiagnosisOpsName, this.printFontTnr12, col2));
                // The nullable flag has three outcomes: true prints Yes, false prints No, and null
                // prints empty text. The cell is right-aligned.
                resultElementList.Add(new PrintElement(dop.ExternalFinding.HasValue ? (dop.ExternalFinding.Value ? SR.Yes : SR.No) : string.Empty, this.printFontTnr12, col3, StringAlignment.Far));
                // A date string that parses is reprinted as yyyyMMdd. One that does not parse is
                // printed exactly as stored, so odd input still appears on paper.
                resultElementList.Add(new PrintElement(DateTime.TryParse(dop.EmergencyDiagnosisOpsDate, out tmpDate) ? tmpDate.ToString("yyyyMMdd") : dop.EmergencyDiagnosisOpsDate, this.printFontTnr12, col4, StringAlignment.Far));

                elementsList.Add(resultElementList);
            }

            // Every cell, heading included, gets a border, so the section prints as a grid.
            for (int i = 0; i < elementsList.Count; i++)
            {
                for (int j = 0; j < elementsList[i].Count; j++)
                {
                    elementsList[i][j].PrintBorder = true;
                }
            }

            return elementsList;
        }

        /// <summary>
        /// Gets the med elements list.
        /// </summary>
        /// <param name="e">The <see cref="PrintPageEventArgs"/> instance containing the event data.</param>
        /// <returns>
        /// a list of a list of print elements with the meds of a emergency record for printing
        /// </returns>
        private List<List<PrintElement>> GetMedElementsList(PrintPageEventArgs e)
        {
            List<List<PrintElement>> elementsList = new List<List<PrintElement>>();

            // The medication columns add up to the full width: 0.42 + 0.43 + 0.15. At 650, they
            // are 273, 279 and 97.
            int col1 = (int)(e.MarginBounds.Width * 0.42);
            int col2 = (int)(e.MarginBounds.Width * 0.43);
            int col3 = (int)(e.MarginBounds.Width * 0.15);

            List<PrintElement> headerElementsList = new List<PrintElement>(3);

            headerElementsList.Add(new PrintElement(SR.Name, this.printFontTnr12Bold, col1));
            headerElementsList.Add(new PrintElement(SR.Group, this.printFontTnr12Bold, col2));
            headerElementsList.Add(new PrintElement(SR.Date, this.printFontTnr12Bold, col3));
            elementsList.Add(headerElementsList);

            List<EmergencyMedication> meds = this.manager.GetMeds();
            DateTime tmpDate = DateTime.Now;
            foreach (var med in meds)
            {
                List<PrintElement> resultElementList = new List<PrintElement>(headerElementsList.Count);

                // A medication without a PharmaceuticalOccurence prints an empty name, but the row
                // is still printed.
                resultElementList.Add(new PrintElement(med.PharmaceuticalOccurence == null ? string.Empty : med.PharmaceuticalOccurence.ShortName, this.printFontTnr12, col1));
                resultElementList.Add(new PrintElement(med.Group.GetDisplayText(), this.printFontTnr12, col2));
                // The date follows the same rule as the DOP dates: parsed values become yyyyMMdd,
                // and unparsable text is printed as stored.
                resultElementList.Add(new PrintElement(DateTime.TryParse(med.Date, out tmpDate) ? tmpDate.ToString("yyyyMMdd") : med.Date, this.printFontTnr12, col3, StringAlignment.Far));

                elementsList.Add(resultElementList);
            }

            for (int i = 0; i < elementsList.Count; i++)
            {
                for (int j = 0; j < elementsList[i].Count; j++)
                {
                    elementsList[i][j].PrintBorder = true;
                }
            }

            return elementsList;
        }

        /// <summary>
        /// Gets the au elements list.
        /// </summary>
        /// <param name="e">The <see cref="PrintPageEventArgs" /> instance containing the event data.</param>
        /// <returns>a list of a list of print elements with the aus of a emergency record for printing</returns>
        private List<List<PrintElement>> GetAUElementsList(PrintPageEventArgs e)
        {
            List<List<PrintElement>> elementsList = new List<List<PrintElement>>();

            // The incompatibility columns add up to the full width: 0.29 + 0.28 + 0.28 + 0.15. At
            // 650, they are 188, 182, 182 and 97.
            int col1 = (int)(e.MarginBounds.Width * 0.29);
            int col2 = (int)(e.MarginBounds.Width * 0.28);
            int col3 = (int)(e.MarginBounds.Width * 0.28);
            int col4 = (int)(e.MarginBounds.Width * 0.15);

            List<PrintElement> headerElementsList = new List<PrintElement>(4);
            headerElementsList.Add(new PrintElement(SR.Name, this.printFontTnr12Bold, col1));
            headerElementsList.Add(new PrintElement(SR.Medicament, this.printFontTnr12Bold, col2));
            headerElementsList.Add(new PrintElement(SR.Reaction, this.printFontTnr12Bold, col3));
            headerElementsList.Add(new PrintElement(SR.ForeignFinding_Short, this.printFontTnr12Bold, col4));
            elementsList.Add(headerElementsList);

            var aus = this.manager.GetAUs();
            foreach (Incompatibility incompatibility in aus)
            {
                List<PrintElement> resultElementList = new List<PrintElement>(headerElementsList.Count);

                resultElementList.Add(new PrintElement(incompatibility.IncompatibilityName, this.printFontTnr12, col1));
                resultElementList.Add(new PrintElement(incompatibility.MedicationName, this.printFontTnr12, col2));
                resultElementList.Add(new PrintElement(incompatibility.Reaction, this.printFontTnr12, col3));
                // Same three-way Yes/No/empty mapping as in the DOP table, right-aligned in the
                // last column.
                resultElementList.Add(new PrintElement(incompatibility.ExternalFinding.HasValue ? (incompatibility.ExternalFinding.Value ? SR.Yes : SR.No) : string.Empty, this.printFontTnr12, col4, StringAlignment.Far));

                elementsList.Add(resultElementList);
            }

            // Every cell, heading included, gets a border, so the incompatibility section prints
            // as a grid.
            for (int i = 0; i < elementsList.Count; i++)
            {
                for (int j = 0; j < elementsList[i].Count; j++)
                {
                    elementsList[i][j].PrintBorder = true;
                }
            }

            for (int i = 0; i < elementsList.Count; i++)
            {
                for (int j = 0; j < elementsList[i].Count; j++)
                {
                    elementsList[i][j].PrintBorder = true;
                }
            }

            return elementsList;
        }

        /// <summary>
        /// Gets the attending physican elements list.
        /// </summary>
        /// <param name="e">The <see cref="PrintPageEventArgs" /> instance containing the event data.</param>
        /// <returns>a list of a list of print elements with the attending physican of a emergency record for printing</returns>
        private List<List<PrintElement>> GetAttendingPhysicanElementsList(PrintPageEventArgs e)
        {
            // Builds three indented label/value rows for the attending physician. An empty cell
            // tabOffset wide is placed in front of each aligned label.
            List<List<PrintElement>> elementsList = new List<List<PrintElement>>(3);

            List<KeyValuePair<PrintElement, PrintElement>> elementsPair = new List<KeyValuePair<PrintElement, PrintElement>>(3);

            // A missing physician, or an empty field, produces an empty value. The label still
            // prints, so the section always shows three rows.
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>(3)
            {
                new KeyValuePair<string, string>(string.Format("{0}, {1}, ({2}): ", SR.LastName, SR.FirstName, SR.Title), this.manager.Record.AttendingPhysican == null ? string.Empty : string.IsNullOrEmpty(this.manager.Record.AttendingPhysican.Name) ? string.Empty : this.manager.Record.AttendingPhysican.Name),
                new KeyValuePair<string, string>(string.Format("{0}: ", SR.PhoneNumber), this.manager.Record.AttendingPhysican == null ? string.Empty : string.IsNullOrEmpty(this.manager.Record.AttendingPhysican.Telephone) ? string.Empty : this.manager.Record.AttendingPhysican.Telephone),
                new KeyValuePair<string, string>(string.Format("{0}: ", SR.AdditionalPhoneNumber), this.manager.Record.AttendingPhysican == null ? string.Empty : string.IsNullOrEmpty(this.manager.Record.AttendingPhysican.Telephone2) ? string.Empty : this.manager.Record.AttendingPhysican.Telephone2),
            };

            int tabOffsetLength = -1;
            for (int i = 0; i < rows.Count; i++)
            {
                // These labels use the regular font, while the patient labels use bold, so their
                // measured widths follow the regular font.
                elementsPair.Add(new KeyValuePair<PrintElement, PrintElement>(new PrintElement(rows[i].Key, this.printFontTnr12, e.MarginBounds.Width), new PrintElement(rows[i].Value, this.printFontTnr12, e.MarginBounds.Width)));
                elementsPair[i].Key.MaxWidth = (int)this.MeasureString(elementsPair[i].Key, e).Width;
                if (elementsPair[i].Key.MaxWidth > tabOffsetLength)
                {
                    tabOffsetLength = elementsPair[i].Key.MaxWidth;
                }
            }

            // The widest label plus one pixel becomes the shared label width, so the three values
            // start in the same column.
            tabOffsetLength++;
            for (int i = 0; i < elementsPair.Count; i++)
            {
                elementsPair[i].Key.MaxWidth = tabOffsetLength;
                // A new empty indent cell is created for each row rather than shared, since each
                // element gets its own TextBounds during layout.
                elementsList.Add(new List<PrintElement>(new PrintElement[]
                {
                    new PrintElement(string.Empty, this.printFontTnr12, tabOffset),
                    elementsPair[i].Key,
                    elementsPair[i].Value
                }));
            }

            return elementsList;
        }

        /// <summary>
        /// Gets the contact to notify elements list.
        /// </summary>
        /// <param name="e">The <see cref="PrintPageEventArgs" /> instance containing the event data.</param>
        /// <returns>a list of a list of print elements with the contact to notify of a emergency record for printing</returns>
        private List<List<PrintElement>> GetContactToNotifyElementsList(PrintPageEventArgs e)
        {
            // Same three-row indented layout as the physician section, filled from the record's
            // contact to notify.
            List<List<PrintElement>> elementsList = new List<List<PrintElement>>(3);

            List<KeyValuePair<PrintElement, PrintElement>> elementsPair = new List<KeyValuePair<PrintElement, PrintElement>>(3);

            // A null contact, or an empty name or telephone field, prints as empty text after the
            // label.
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>(3)
            {
                new KeyValuePair<string, string>(string.Format("{0}, {1}, ({2}): ", SR.LastName, SR.FirstName, SR.Title), this.manager.Record.ContactToNotify == null ? string.Empty : string.IsNullOrEmpty(this.manager.Record.ContactToNotify.Name) ? string.Empty : this.manager.Record.ContactToNotify.Name),
                new KeyValuePair<string, string>(string.Format("{0}: ", SR.PhoneNumber), this.manager.Record.ContactToNotify == null ? string.Empty : string.IsNullOrEmpty(this.manager.Record.ContactToNotify.Telephone) ? string.Empty : this.manager.Record.ContactToNotify.Telephone),
                new KeyValuePair<string, string>(string.Format("{0}: ", SR.AdditionalPhoneNumber), this.manager.Record.ContactToNotify == null ? string.Empty : string.IsNullOrEmpty(this.manager.Record.ContactToNotify.Telephone2) ? string.Empty : this.manager.Record.ContactToNotify.Telephone2),
            };

            int tabOffsetLength = -1;
            for (int i = 0; i < rows.Count; i++)
            {
                elementsPair.Add(new KeyValuePair<PrintElement, PrintElement>(new PrintElement(rows[i].Key, this.printFontTnr12, e.MarginBounds.Width), new PrintElement(rows[i].Value, this.printFontTnr12, e.MarginBounds.Width)));
                elementsPair[i].Key.MaxWidth = (int)this.MeasureString(elementsPair[i].Key, e).Width;
                if (elementsPair[i].Key.MaxWidth > tabOffsetLength)
                {
                    tabOffsetLength = elementsPair[i].Key.MaxWidth;
                }
            }

            // The widest label plus one pixel becomes the shared label width, so the contact
            // values line up in one column.
            tabOffsetLength++;
            for (int i = 0; i < elementsPair.Count; i++)
            {
                elementsPair[i].Key.MaxWidth = tabOffsetLength;
                elementsList.Add(new List<PrintElement>(new PrintElement[]
                {
                    new PrintElement(string.Empty, this.printFontTnr12, tabOffset),
                    elementsPair[i].Key,
                    elementsPair[i].Value
                }));
            }

            return elementsList;
        }

        /// <summary>
        /// Gets the signature elements list.
        /// </summary>
        /// <param name="e">The <see cref="PrintPageEventArgs" /> instance containing the event data.</param>
        /// <returns>a list of a list of print elements with the signature of a emergency record for printing</returns>
        private List<List<PrintElement>> GetSignatureElementsList(PrintPageEventArgs e)
        {
            // Builds two indented rows for the signing physician and the signature date and time,
            // both taken from the manager's latest version.
            List<List<PrintElement>> elementsList = new List<List<PrintElement>>(3);

            List<KeyValuePair<PrintElement, PrintElement>> elementsPair = new List<KeyValuePair<PrintElement, PrintElement>>(2);

            // With a signature time set, the second value reads as yyyyMMdd / HH:mm followed by
            // the localized o'clock text. With no latest version or no signature time, both values
            // are empty.
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>(2)
            {
                new KeyValuePair<string, string>(string.Format("{0}, {1}, ({2}): ", SR.LastName, SR.FirstName, SR.Title), this.manager.LatestVersion == null ? string.Empty : string.IsNullOrEmpty(this.manager.LatestVersion.SignaturePhysican) ? string.Empty : this.manager.LatestVersion.SignaturePhysican),
                new KeyValuePair<string, string>(string.Format("{0} / {1}: ", SR.Date, SR.Time), this.manager.LatestVersion != null && this.manager.LatestVersion.SignatureDateTime.HasValue ? string.Format("{0} / {1}{2}", this.manager.LatestVersion.SignatureDateTime.Value.ToString("yyyyMMdd"), this.manager.LatestVersion.SignatureDateTime.Value.ToString("HH:mm"), SR.OClock) : string.Empty)
            };

            int tabOffsetLength = -1;
            for (int i = 0; i < rows.Count; i++)
            {
                elementsPair.Add(new KeyValuePair<PrintElement, PrintElement>(new PrintElement(rows[i].Key, this.printFontTnr12, e.MarginBounds.Width), new PrintElement(rows[i].Value, this.printFontTnr12, e.MarginBounds.Width)));
                elementsPair[i].Key.MaxWidth = (int)this.MeasureString(elementsPair[i].Key, e).Width;
                if (elementsPair[i].Key.MaxWidth > tabOffsetLength)
                {
                    tabOffsetLength = elementsPair[i].Key.MaxWidth;
                }
            }

            // The widest label plus one pixel becomes the shared label width, so the name and the
            // date/time values align.
            tabOffsetLength++;
            for (int i = 0; i < elementsPair.Count; i++)
            {
                elementsPair[i].Key.MaxWidth = tabOffsetLength;
                // As in the other indented sections, the row is the indent cell, then the label,
                // then the value.
                elementsList.Add(new List<PrintElement>(new PrintElement[]
                {
                    new PrintElement(string.Empty, this.printFontTnr12, tabOffset),
                    elementsPair[i].Key,
                    elementsPair[i].Value
                }));
            }

            return elementsList;
        }
    }
}
