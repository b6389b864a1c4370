/*
 * Prints a landscape list of patient contract participations, with one table row per row of the
 * given DataTable. The constructor copies ten named columns of each row into string items and
 * registers a header text and a percentage width for each column. InitPrintingContent turns the
 * percentages into pixel widths and builds one bordered row of print elements per item, drawing
 * the status as a centred icon. On each page, OnPrintPage first inserts logo, title, header and
 * table-header blocks at the current position. It then prints blocks until the space runs out,
 * inserts a footer block and prints it. All of these methods share the base class's
 * elementsListToPrint, elementsToPrintIndex and currentPageNumber.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Win.Print;
using Dorrezo.FormDesigner.FormElements;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
	[ToolboxItem(false)]
	public class PatientParticipationListDocument : PdfTextPrintDocument
	{
        #region Private fields
        /// <summary>
        /// Holds the rows copied from the DataTable in the constructor, plus the header values.
        /// InitPrintingContent and AddHeader only read it.
        /// </summary>
        private PrintData _PrintData;
        /// <summary>
        /// Keyed by source column name. The relative widths are percentages of the margin width:
        /// 5+4+10+10+8+22+9+9+9+14 adds up to 100, so a full row fills the printable width.
        /// </summary>
        private Dictionary<string, ColumnStyle> _ColumnStyles;
        #endregion Private fields

        #region Constructor
        public PatientParticipationListDocument(string costCenterName, DataTable data)
        {
            // Both arguments must be non-null. The table must also contain the ten columns read
            // below, because the DataRow indexer throws ArgumentException for an unknown column
            // name.
            Guard.ArgumentNotNull(data, "data");
            Guard.ArgumentNotNull(costCenterName, "costCenterName");
            _ColumnStyles = new Dictionary<string, ColumnStyle>(1);
            _ColumnStyles["Status"] = new ColumnStyle(SR.PatientParticipation_Status, 5);
            _ColumnStyles["Number"] = new ColumnStyle(SR.PatientParticipation_Number, 4);
            _ColumnStyles["Name"] = new ColumnStyle(SR.PatientParticipation_Name, 10);
            _ColumnStyles["FirstName"] = new ColumnStyle(SR.PatientParticipation_FirstName, 10);
            _ColumnStyles["BirthDate"] = new ColumnStyle(SR.PatientParticipation_BirthDate, 8);
            _ColumnStyles["Contract"] = new ColumnStyle(SR.PatientParticipation_Contract, 22);
            _ColumnStyles["RequestedOn"] = new ColumnStyle(SR.PatientParticipation_RequestedOn, 9);
            _ColumnStyles["ActivatedOn"] = new ColumnStyle(SR.PatientParticipation_ActivatedOn, 9);
            _ColumnStyles["DeactivatedOn"] = new ColumnStyle(SR.PatientParticipation_DeActivatedOn, 9);
            _ColumnStyles["AnotherStatus"] = new ColumnStyle(SR.PatientParticipation_StatusInfo, 14);

            // The table's TableName becomes CareProviderName, which is printed in the header and
            // returned by the CareProviderName property.
            _PrintData = new PrintData(costCenterName, data.TableName);
            long rowIndex = 1;
            foreach (DataRow dataRow in data.Rows)
            {
                PrintDataItem item = new PrintDataItem();
                // DBNull.ToString gives an empty string, so null cells arrive as "". Status,
                // however, must still parse as a ParticipationStatus name in InitPrintingContent.
                item.Status = dataRow["Status"].ToString();
                item.Number = dataRow["Number"].ToString();
                item.Name = dataRow["Name"].ToString();
                item.FirstName = dataRow["FirstName"].ToString();
                item.Birthdate = dataRow["BirthDate"].ToString();
                item.Contract = dataRow["Contract"].ToString();
                item.RequestedOn = dataRow["RequestedOn"].ToString();
                item.ActivatedOn = dataRow["ActivatedOn"].ToString();
                // The DeactivatedOn column is stored as FinishedOn and printed in the
                // DeactivatedOn column.
                item.FinishedOn = dataRow["DeactivatedOn"].ToString();
                item.StatusInfo = dataRow["AnotherStatus"].ToString();
                _PrintData.Add(item);
                rowIndex++;
            }
        }
     #endregion Constructor

        #region Public properties


        /// <summary>
        /// Returns the DataTable name passed to the constructor.
        /// </summary>
        public string CareProviderName
        {
            get
            {
                return _PrintData.CareProviderName;
            }
        }
        #endregion Public properties

        #region Private types

        /// <summary>
        /// Holds the print rows, in DataTable order, together with the three header values
        /// AddHeader prints above the table.
        /// </summary>
        private class PrintData : List<PrintDataItem>
        {
            internal string CostCenterName;
            internal string CareProviderName;
            internal DateTime CreationDate;

            internal PrintData(string costCenterName, string careProviderName)
            {
                this.CostCenterName = costCenterName;
                this.CareProviderName = careProviderName;
                // The date is fixed when the document is built, not when it is printed, and the
                // header shows it as dd.MM.yyyy.
                this.CreationDate = DateTime.Now;
            }
        }


        private class PrintDataItem
        {
            internal string Status;
            internal string Number;
            internal string Name;
            internal string FirstName;
            internal string Birthdate;
            internal string Contract;
            internal string RequestedOn;
            internal string ActivatedOn;
            internal string FinishedOn;
            internal string StatusInfo;
        }

        /// <summary>
        /// One table column: its header text, its share of the margin width in percent, and the
        /// pixel width derived from that share.
        /// </summary>
        private class ColumnStyle
        {
            #region Internal fields

            internal string HeaderText;
            internal float RelWidth;
            /// <summary>
            /// Stays 0 until InitPrintingContent computes it from the page's margin width.
            /// </summary>
            internal int AbsWidth;
            #endregion Internal fields

            #region Internal constructors
            internal ColumnStyle(string headerText, float relWidth)
            {
                if (headerText == null)
                {
                    throw new ArgumentNullException("headerText");
                }
                // A zero or negative share would give a column with no width, so it is rejected
                // here.
                if (relWidth <= 0)
                {
                    throw new ArgumentOutOfRangeException("relWidth");
                }
                HeaderText = headerText;
                RelWidth = relWidth;
            }
            #endregion Internal constructors
        }
        #endregion Private types

        #region Private methods

        #region Initialize printing objects

        /// <summary>
        /// Refuses to print without data, then forces landscape and turns off the PDF path before
        /// the base begins printing.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            if (_PrintData == null)
            {
                throw new InvalidOperationException("nothing to print");
            }

            //enable landscape printing
            DefaultPageSettings.Landscape = true;
            
            //disable printing to PDF
            enablePdfPrint = false;

            base.OnBeginPrint(e);
        }

        /// <summary>
        /// Prints one page. First the header blocks are inserted at the current index. Then blocks
        /// are shifted so the current one starts at the top margin. Blocks print until one no
        /// longer fits. Finally a footer block is inserted and printed on the same page.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // HTProw12559 stellt die Standardkonfiguration der Druckausgabe sicher
            base.OnPrintPage(e);

            // HTProw13683 füge den Header am Anfang der Liste hinzu
            AddHeader(e);

            // HTProw16493 initialisiert die Koordinaten (X:= 0) des Datenbereichs
            InitPrintingPositions(e);

            int linesTopCorrection; // Offset = (Y-Koordinate 1. Element des 2. Blocks) - (Y-Koordinate 1. Element des 1. Blocks)
            int heightOfPreviousElement;
            bool scrollToNextPage;
            bool newPageCreated;

            //HTProw16493 Ermittle das Offset der beiden Spalten der Überschrift // sollte immer 0 sein
            linesTopCorrection = elementsListToPrint[elementsToPrintIndex][0].TextBounds.Y - e.MarginBounds.Y;

            // Every block is moved up by the current block's offset from the top margin. Example:
            // if the current block starts at Y=1450 and the margin top is 100, the correction is
            // 1350, so the block is placed at Y=100 and the ones after it follow.
            foreach (var linesBlock in elementsListToPrint)
            {
                foreach (PrintElement element in linesBlock)
                {
                    element.TextBounds = new Rectangle(element.TextBounds.X, element.TextBounds.Y - linesTopCorrection,
                                            element.TextBounds.Width, element.TextBounds.Height);
                }
            }

            // HTProw16493 drucke soviele Datensätze bis der Platz aufgebraucht ist

            heightOfPreviousElement = 0;
            scrollToNextPage = false;
            newPageCreated = false;
            // Each pass prints one block. The loop ends when the blocks run out or when the footer
            // pass has finished the page.
            while ((elementsToPrintIndex < elementsListToPrint.Count) && (scrollToNextPage == false))
            {
                PdfContentByte cb = null;
                ColumnText ct = null;

                // einmalig Initialisierung für PDF-Drucker
                if (enablePdfPrint)
                {
                    // When enablePdfPrint is false, as OnBeginPrint sets it, cb and ct stay null
                    // for PrintPrintElement.
                    cb = pdfWriter.DirectContent;
                    ct = new ColumnText(cb);
                }

                // alle Elemente eines Blocks drucken
                foreach (PrintElement element in elementsListToPrint[elementsToPrintIndex])
                {
                    // A Line element is stretched by the height of the element before it, so the
                    // rule spans that cell's height. Every other element records its height for
                    // the next line.
                    if (element.Type == PrintElementType.Line)
                        element.TextBounds = new Rectangle(element.TextBounds.X, element.TextBounds.Y, element.TextBounds.Width,
                                            element.TextBounds.Height + heightOfPreviousElement); //Die letzte Linie muss die höhe von den Linien aufm Bild enthalten
                    else
                        heightOfPreviousElement = element.TextBounds.Height;

                    // HTProw16493 wenn der Platz nicht mehr ausreicht, dann beginne neue Seite
                    if ((newPageCreated == false) &&
                         ((element.TextBounds.Y + element.TextBounds.Height) > e.MarginBounds.Height + e.MarginBounds.Y - 30 + heightOfPreviousElement))  //Die Zahl 30 als pufferzahl für den Footer, damit sich dieser nicht mit der letzten Zeile überlapp, der Footer belegt einen Streifen von 30
                    {
                        // The space check is skipped during the footer pass, so the footer always
                        // prints. For other blocks, an element whose bottom passes the margin
                        // bottom minus the 30-unit footer strip (plus heightOfPreviousElement)
                        // ends the page; elements of the block printed before it stay on this
                        // page.
                        e.HasMorePages = true;
                        scrollToNextPage = true;
                        break;
                    }

                    // Element drucken
                    PrintPrintElement(element, cb, ct, e);
                }

                // HTProw13684 füge den Footer am Ende der Seite hinzu
                if (newPageCreated == true)
                {
                    // notwendig, falls bei einem eventuell letzten Eintrag die Seitengröße exakt die richtige Höhe hat
                    newPageCreated = false;
                    // The footer block has just been printed, so the page is finished. The
                    // increment below then moves past the footer.
                    scrollToNextPage = true;
                }
                else if ((elementsToPrintIndex + 1 >= elementsListToPrint.Count) ||
                          ((scrollToNextPage == true) && (e.HasMorePages == true)))
                {
                    // Footer wird eingefügt und im nächsten Durchlauf gedruckt
                    newPageCreated = true;
                    scrollToNextPage = false;
                    // AddFooter inserts the footer at the current index, pushing the pending block
                    // one place down. The decrement cancels the increment below, so the next pass
                    // prints the footer. Example: block 7 does not fit, the footer becomes block
                    // 7, it is printed, and the index ends at 8, which is the block that did not
                    // fit and starts the next page.
                    AddFooter(e);
                    elementsToPrintIndex--;
                }

                // Advances to the next block after a normal block or a footer pass. After the
                // decrement above, it leaves the index on the inserted footer.
                elementsToPrintIndex++; // der jeweils aktuelle Index muss hoch gezählt werden
            }

            // Incremented only after the footer has printed, so the footer shows this page's
            // number.
            currentPageNumber++;
        }
        #endregion Initialize printing objects


        /// <summary>
        /// Converts the column shares to pixels and appends one bordered row per data item to
        /// elementsListToPrint.
        /// </summary>
        protected override void InitPrintingContent(PrintPageEventArgs e)
        {
			base.InitPrintingContent(e);			
            
            //set height and width of table cells
            foreach (ColumnStyle colStyle in _ColumnStyles.Values)
            {
                // Example: with a margin width of 1000, Contract (22) becomes 220 pixels and
                // Number (4) becomes 40 pixels; the cast truncates any fraction.
                colStyle.AbsWidth = (int)((e.MarginBounds.Width * colStyle.RelWidth) / 100f);
            }

            //create print elements for all the data in the list
            foreach (PrintDataItem itemRow in _PrintData)
            {
                List<PrintElement> lineList = new List<PrintElement>(_ColumnStyles.Count);
               
                Image statusIcon = null;

                #region choose image for status field

                // Enum.Parse is case-sensitive and throws ArgumentException for a text that is
                // neither a member name nor a number. Current shows the present icon, InProcess
                // and Future show the future icon, and Past, Cancelled and Declined show the past
                // icon.
                ParticipationStatus enumStatus = (ParticipationStatus)Enum.Parse(typeof(ParticipationStatus), itemRow.Status);
                switch (enumStatus)
                {
                    case ParticipationStatus.Current:
                        statusIcon = SR.Status_Present;
                        break;
                    case ParticipationStatus.InProcess:
                        statusIcon = SR.Status_Future;
                        break;
                    case ParticipationStatus.Past:
                        statusIcon = SR.Status_Past;
                        break;
                    case ParticipationStatus.Cancelled:
                        statusIcon = SR.Status_Past;
                        break;
                    case ParticipationStatus.Future:
                        statusIcon = SR.Status_Future;
                        break;
                    case ParticipationStatus.Declined:
                        statusIcon = SR.Status_Past;
                        break;
                }	
                #endregion

                
                // Sample initialization
                Bitmap statusImage = new Bitmap(_ColumnStyles["Status"].AbsWidth, statusIcon.Height + 10);

                // The bitmap above is as wide as the Status column and 10 taller than the icon,
                // filled white, with the icon centred. Example: a 50-pixel column and a 16×16 icon
                // give a 50×26 bitmap with the icon at (17, 5).
                Graphics gfx = Graphics.FromImage(statusImage);
                using (Region background = new Region(new Rectangle(0, 0, statusImage.Width, statusImage.Height)))
                    gfx.FillRegion(Brushes.White, background);

                // Sample drawing
                gfx.DrawImageUnscaled(statusIcon, 
                    (statusImage.Width - statusIcon.Width) / 2, 
                    (statusImage.Height - statusIcon.Height)  / 2); 

                gfx.Dispose();

                //create life-cysle status print-element
                PrintElement pe = new PrintElement(statusImage, false, _ColumnStyles["Status"].AbsWidth, StringAlignment.Far);
                // The icon image is centred vertically within the row's height.
                pe.StringFormat.LineAlignment = StringAlignment.Center;
                lineList.Add(pe);

                // add print elements in order of the table columns
                lineList.Add(new PrintElement(itemRow.Number, printFontArial10, this._ColumnStyles["Number"].AbsWidth, StringAlignment.Far));
                lineList.Add(new PrintElement(itemRow.Name, printFontArial10, this._ColumnStyles["Name"].AbsWidth, StringAlignment.Near));
                lineList.Add(new PrintElement(itemRow.FirstName, printFontArial10, this._ColumnStyles["FirstName"].AbsWidth, StringAlignment.Near));
                lineList.Add(new PrintElement(itemRow.Birthdate, printFontArial10, this._ColumnStyles["BirthDate"].AbsWidth, StringAlignment.Far));
                lineList.Add(new PrintElement(itemRow.Contract, printFontArial10, this._ColumnStyles["Contract"].AbsWidth, StringAlignment.Near));
                lineList.Add(new PrintElement(itemRow.RequestedOn, printFontArial10, this._ColumnStyles["RequestedOn"].AbsWidth, StringAlignment.Far));
                lineList.Add(new PrintElement(itemRow.ActivatedOn, printFontArial10, this._ColumnStyles["ActivatedOn"].AbsWidth, StringAlignment.Far));
                lineList.Add(new PrintElement(itemRow.FinishedOn, printFontArial10, this._ColumnStyles["DeactivatedOn"].AbsWidth, StringAlignment.Far));
                lineList.Add(new PrintElement(itemRow.StatusInfo, printFontArial10, this._ColumnStyles["AnotherStatus"].AbsWidth, StringAlignment.Near));

                //Border drawing
                foreach (PrintElement printElement in lineList)
                {
                    // Every cell gets a border, so the rows print as a grid below the bordered
                    // table header.
                    printElement.PrintBorder = true;
                }

                //add data list to printing elements
                elementsListToPrint.Add(lineList);
            }
        }


        /// <summary>
        /// Add header of print data (in print page).
        /// </summary>
        /// <param name="e">Print page event arguments.</param>
        private void AddHeader(PrintPageEventArgs e)
        {
            // Builds the header blocks and inserts them into elementsListToPrint at the current
            // index. OnPrintPage calls it on every page, so each page starts with the header.
            List<List<PrintElement>> lines = new List<List<PrintElement>>(6);

            // der erste Block befindet sich ganz oben auf der ersten Seite
            
            PrintElement ccNameKeyElem = new PrintElement(string.Format("{0}:      ", SR.PatientParticipation_CostCenter), printFontArial11Bold, 0);
            // A null cost center or care provider name prints as an empty value instead of
            // failing.
            PrintElement ccNameValueElem = new PrintElement((this._PrintData.CostCenterName != null) ? this._PrintData.CostCenterName : string.Empty, printFontArial11Bold, 0);
            lines.Add(new List<PrintElement>(new PrintElement[] { ccNameKeyElem, ccNameValueElem }));

            PrintElement devNameKeyElem = new PrintElement(string.Format("{0}:      ", SR.PatientParticipation_CareProvider), printFontArial11Bold, 0);
            PrintElement devNameValueElem = new PrintElement((this._PrintData.CareProviderName != null) ? this._PrintData.CareProviderName : string.Empty, printFontArial11Bold, 0);
            lines.Add(new List<PrintElement>(new PrintElement[] { devNameKeyElem, devNameValueElem }));

            PrintElement dateKeyElem = new PrintElement(string.Format("{0}:      ", SR.PatientParticipation_Date), printFontArial10Bold, 0);
            PrintElement dateValueElem = new PrintElement(this._PrintData.CreationDate.ToString("dd.MM.yyyy"), printFontArial10Bold, 0);
            lines.Add(new List<PrintElement>(new PrintElement[] { dateKeyElem, dateValueElem }));


            //Block die linke Spalte gleichmäßig machen
            //-----------------------------------------
            int keyMaxWidth = 0;
            int valueMaxwidth = 0;

            foreach (List<PrintElement> line in lines)
            {
                // Each label and value is measured with its own font, truncated, and widened by 1.
                // Example: a measured width of 120.7 gives 121. The largest label width and the
                // largest value width win.
                int width1 = (int)(e.Graphics.MeasureString(line[0].Text ?? "", line[0].Font ).Width );
                width1 = width1 + 1; // ein Puffer für nächste Spalte dazu
                if (keyMaxWidth < width1) keyMaxWidth = width1;

                int width2 = (int)(e.Graphics.MeasureString(line[1].Text ?? "", line[1].Font).Width );
                width2 = width2 + 1; // ein Puffer für nächste Spalte dazu
                if (valueMaxwidth < width2) valueMaxwidth = width2;
            }

            foreach (List<PrintElement> line in lines)
            {
                // Giving every label the same width lines all the values up in one column.
                line[0].MaxWidth = keyMaxWidth;
                line[1].MaxWidth = valueMaxwidth;
            }

            //Border drawing
            foreach (List<PrintElement> printLine in lines)
            {
                foreach (PrintElement printElement in printLine)
                {
                    printElement.PrintBorder = true;
                }
            }

            AddBlankLine(lines, 1, 0, e);

            // der zweite Block besteht aus einer Leerzeile
            AddBlankLine(lines, 2,  e);
            
            // table header -------------------------
            List<PrintElement> tableHeaderLine = new List<PrintElement>(this._ColumnStyles.Count);
            foreach (ColumnStyle colStyle in this._ColumnStyles.Values)
            {
                PrintElement tableHeaderElem = new PrintElement(colStyle.HeaderText, printFontArial10, colStyle.AbsWidth);
                tableHeaderElem.BackColor = Color.FromArgb(191, 191, 191);
                tableHeaderElem.PrintBorder = true;
                tableHeaderLine.Add(tableHeaderElem);
            }
            // The table header is the last block of the list, directly above the first data row.
            lines.Add(tableHeaderLine);
            PrintElement dummyElem = new PrintElement("", printFontArial10Bold, this._ColumnStyles["Status"].AbsWidth);
            lines[1].Insert(0, dummyElem);
            lines[2].Insert(0, dummyElem);
            lines[3].Insert(0, dummyElem);


            // Insert lines to lists
            elementsListToPrint.InsertRange(elementsToPrintIndex, lines);


            // Title
            elementsListToPrint.Insert(elementsToPrintIndex, new List<PrintElement>(
                new PrintElement[] { dummyElem, new PrintElement(SR.PatientContractPart_Title, printFontArial16, e.MarginBounds.Width) }));


            //Logo am rechten oberen Rand des Dokuments
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.HausarztPlusShippingProtocol))
            {
                // Every block is inserted at the same index, so each one lands in front of the one
                // inserted before it. The result is the licensed logo (if any), then the title,
                // then the header lines.
                elementsListToPrint.Insert(elementsToPrintIndex, new List<PrintElement>(
                                    new PrintElement[] { new PrintElement(SR.ShippingProtocolLogo, true, e.MarginBounds.Width, StringAlignment.Far) }));
            }
            else if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.CarewareP4M))
            {
                elementsListToPrint.Insert(elementsToPrintIndex, new List<PrintElement>(
                                        new PrintElement[] { new PrintElement(SR.P4MLogo_32, true, e.MarginBounds.Width, StringAlignment.Far) }));
            }

            // update current position
            AddBlankLine(elementsListToPrint, 1, elementsToPrintIndex, e);
        }

        /// <summary>
        /// Add footer (at the end of the print area).
        /// </summary>
        /// <param name="e">Print page event arguments.</param>
        private void AddFooter(PrintPageEventArgs e)
        {
            // title and page number
            List<PrintElement> lines = new List<PrintElement>(2);
            // The title sits at the left and "Page n" at the right; both use the current page
            // number before OnPrintPage increments it.
            PrintElement footerLeftElem = new PrintElement(SR.PatientContractPart_Title, printFontArial10, e.MarginBounds.Width + e.MarginBounds.X, StringAlignment.Near);
            PrintElement footerRightElem = new PrintElement(string.Format("{0} {1}", SR.CandidateListDocument_Page, this.currentPageNumber), printFontArial10, e.MarginBounds.Width + e.MarginBounds.X, StringAlignment.Far);

            // add footer
            lines.Add(footerLeftElem);
            lines.Add(footerRightElem);

            // Fixed bounds place both footer texts in the 30-unit strip above the margin bottom,
            // wherever the last row ended.
            footerRightElem.TextBounds = footerLeftElem.TextBounds =
                new Rectangle(e.MarginBounds.X, e.MarginBounds.Height + e.MarginBounds.Y - 30, e.MarginBounds.Width, e.MarginBounds.Bottom);
            // Inserted at the current index so that OnPrintPage prints it in its next pass.
            elementsListToPrint.Insert(elementsToPrintIndex, lines);
        }
        #endregion Private methods


    }
}
