/*
 * Renders a lab order's findings as a PDF on top of ListDocument, using iTextSharp tables.
 * CreatePrintingData has to run first: it sets the base fonts, caches the order's header strings,
 * copies the finding list and fills the base Table with the first finding's results, sorted by
 * test ident. PrintPreliminaryContent writes the header block for that first finding, and
 * WriteDataTable turns a DataTable into a PdfPTable with per-type formatting and highlighted
 * cells. PrintPostContent then adds a header block and a directly built results table for each
 * further finding. The page header is left empty, and the footer carries the page number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;

using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects;

using iTextSharp.text;
using iTextSharp.text.pdf;

using Dorrezo.Common.Print;

namespace Dorrezo.Evlerio.Module.Lab.Phr
{
    /// <summary>
    /// Report for PHR Lab report printing
    /// </summary>
    class PhrPrintDocument : ListDocument
    {
        /// <summary>
        /// These header values are copied from the order once and repeated in every finding's
        /// header block.
        /// </summary>
        string _AnforderungsIdent;
        string _OrderDate;
        string _LabName;
        string _PatInfo;

        /// <summary>
        /// A copy of the order's findings; index 0 is handled differently from the rest.
        /// </summary>
        List<Finding> _FindingList;
        float _FontAdder;  // da die Formatierung mit den Defaulteinstellungen hÖllisch klein bzw. eng wird, nutze ich diesen Wert, um die Bilder vernünftig zu gestalten.


        #region Methods

        /// <summary>
        /// Creates the printing data.
        /// </summary>
        /// <param name="order">The order.</param>
        internal void CreatePrintingData(Order order)
        {
            //ich mache hier noch ein paar Anpassungen,damit die Untersuchungen formatiert genug dargestellt werden 
            base.TableHeaderFont.Size = 10 + _FontAdder;
            // Header, content and default fonts all use the same size, so table text and plain
            // text match.
            base.TableContentFont.Size = 10 + _FontAdder;
            base.DefaultFont.Size = 10 + _FontAdder;

            _AnforderungsIdent = order.AnforderungsIdent;
            _OrderDate = order.OrderDate.ToShortDateString();
            _LabName = order.Lab.Name;
            // Joined as "Name, FirstName, birth date", the same way for every header block.
            _PatInfo = order.Patient.Name + ", " + order.Patient.FirstName + ", " + order.Patient.FormattedBirthDate;

            // Copying keeps later changes to the order's list from affecting the printout.
            _FindingList = new List<Finding>(order.FindingList);

            //to Setup Result Table
            Finding finding = _FindingList[0];
            // The list is indexed without a count check, so an order with no findings throws here.
            this.SetupResultTable(finding);
        }

        /// <summary>Prints the footer.</summary>
        /// <param name="document">The document.</param>
        protected override void PrintFooter(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
            // Seitennummerierung
            HeaderFooter footer = new HeaderFooter(new Phrase(SR.PhrPrintPage), true);
            // The true passed to HeaderFooter makes iText append the page number after the
            // SR.PhrPrintPage text; the footer is right-aligned with no border.
            footer.Alignment = Element.ALIGN_RIGHT;
            footer.BorderWidth = 0;
            document.Footer = footer;
        }

        /// <summary>
        /// Left empty because each finding gets its own header block from SetupFindingInfo.
        /// </summary>
        protected override void PrintHeader(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
            // Überschrift
            // not needed, as we have individual headers
        }

        protected override void PrintPostContent(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
            // The first finding is skipped here because its header comes from
            // PrintPreliminaryContent and its results go into the Table built by SetupResultTable.
            List<Finding> remainingList = new List<Finding>(_FindingList);
            remainingList.RemoveAt(0);

            foreach (Finding f in remainingList)
            {
                // Each further finding gets its header block first, then its results table, in
                // list order.
                PdfPTable findingInfo = this.SetupFindingInfo(f);
                document.Add(findingInfo);

                PdfPTable findingResults = this.SetupResults(f);
                document.Add(findingResults);
            }
        }

        protected override void PrintPreliminaryContent(iTextSharp.text.Document document, PdfWriter pdfWriter)
        {
            // Writes only the header block of the first finding; its results come from Table.
            PdfPTable findingInfo = this.SetupFindingInfo(_FindingList[0]);
            document.Add(findingInfo);
        }

        /// <summary>
        /// Writes the data table.
        /// </summary>
        /// <param name="table">The table.</param>
        protected override void WriteDataTable(DataTable table)
        {
            // The PDF table has one column per DataTable column, so every row must supply that
            // many cells to fill the grid.
            PdfPTable pdfTable = new PdfPTable(table.Columns.Count);
            if (this._tableColumnWidths == null)
            {
                // This is integer division: with 7 columns each width is 14 (98 in total).
                // SetWidths treats the values as relative, so the columns still come out equal.
                float widthPercentage = 100 / table.Columns.Count;

                float[] widths = new float[table.Columns.Count];
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    widths[i] = widthPercentage;
                }
                pdfTable.SetWidths(widths);
            }
            else
            {
                // Column widths from the base class take precedence whenever they are set.
                pdfTable.SetWidths(this._tableColumnWidths);
            }
            pdfTable.WidthPercentage = 100f;
            pdfTable.DefaultCell.BorderWidth = 0.5f;
            pdfTable.DefaultCell.HorizontalAlignment = this._tableDefaultCellHorizontalAlignment;

            // Setup Header
            for (int column = 0; column < table.Columns.Count; column++)
            {
                // Set Column Header Style
                PdfPCell cell = new PdfPCell(new Phrase(table.Columns[column].Caption, this.TableHeaderFont));
                // Header cells use the TableHeaderFont and the base header background colour.
                cell.BackgroundColor = this._tableHeaderBackgroundColor;
                pdfTable.AddCell(cell);
            }

            // Make sure the header is repeated on subsequent pages 
            pdfTable.HeaderRows = 1;

            // Setup Rows
            for (int row = 0; row < table.Rows.Count; row++)
            {
                DataRow dataRow = table.Rows[row];

                for (int numcell = 0; numcell < dataRow.ItemArray.Length; numcell++)
                {
                    if (dataRow.ItemArray[numcell] != null)
                    {
                        // A DBNull becomes an empty string, a string is used as it is, and any
                        // other value yields null here and is converted below.
                        string cellValue = (dataRow.ItemArray[numcell] is DBNull) ? string.Empty : dataRow.ItemArray[numcell] as string;

                        if (cellValue == null && !(dataRow.ItemArray[numcell] is DBNull))  // dataRow.ItemArray[numcell] is string
                        {
                            if (dataRow.ItemArray[numcell] is long)
                            {
                                // Whole numbers are written with ToString and no extra formatting.
                                cellValue = dataRow.ItemArray[numcell].ToString();
                            }
                            else if (dataRow.ItemArray[numcell] is int)
                            {
                                cellValue = dataRow.ItemArray[numcell].ToString();
                            }
                            else if (dataRow.ItemArray[numcell] is short)
                            {
                                cellValue = dataRow.ItemArray[numcell].ToString();
                            }
                            else if (dataRow.ItemArray[numcell] is double)
                            {
                                // Fixed two decimals in the current culture; for example, 3.14159
                                // becomes "3.14" and 2 becomes "2.00".
                                cellValue = String.Format("{0:0.00}", dataRow.ItemArray[numcell]);
                            }
                            else if (dataRow.ItemArray[numcell] is decimal)
                            {
                                cellValue = String.Format("{0:0.00}", dataRow.ItemArray[numcell]);
                            }
                            else if (dataRow.ItemArray[numcell] is System.DateTime)
                            {
                                DateTime dtValue = (DateTime)dataRow.ItemArray[numcell];
                                // The time part is dropped, so only the short date is printed.
                                dtValue = dtValue.Date;
                                cellValue = dtValue.ToShortDateString();
                            }
                            else if (dataRow.ItemArray[numcell] is bool)
                            {
                                if ((bool)dataRow.ItemArray[numcell])
                                {
                                    // True prints an "x" and false leaves the cell empty.
                                    cellValue = "x";
                                }
                                else
                                {
                                    cellValue = string.Empty;
                                }
                            }
                        }

                        PdfPCell umfeldCell = null;

                        // A status image is embedded as a picture instead of text.
                        if (dataRow.ItemArray[numcell] is StatusImage)
                        {
                            StatusImage image = (StatusImage)dataRow.ItemArray[numcell];

                            // Create image
                            iTextSharp.text.Image umfeldMessWertImage = iTextSharp.text.Image.GetInstance(ImageBytes(image.Picture));
                            umfeldMessWertImage.Alignment = Element.ALIGN_MIDDLE;
                            // Fitting the image to the picture's own width and height keeps it at
                            // its original size.
                            umfeldMessWertImage.ScaleToFit(image.Picture.Width, image.Picture.Height);
                            // The chunk is offset by half the image width, with changeLeading
                            // false so the line height stays unchanged.
                            Chunk chunk = new Chunk(umfeldMessWertImage, umfeldMessWertImage.Width / 2, 0, false);

                            umfeldCell = new PdfPCell();
                            umfeldCell.AddElement(chunk);
                        }
                        else
                        {
                            umfeldCell = new PdfPCell(new Phrase(cellValue, this.TableContentFont));
                        }

                        // Set the cell alignment
                        if (this._tableCellAlignment != null && this._tableCellAlignment.Length > numcell)
                        {
                            // A per-column alignment applies only when the alignment array reaches
                            // this column index; otherwise the cell is left-aligned.
                            umfeldCell.HorizontalAlignment = this._tableCellAlignment[numcell];
                        }
                        else // Default
                        {
                            umfeldCell.HorizontalAlignment = Element.ALIGN_LEFT;
                        }

                        umfeldCell.VerticalAlignment = Element.ALIGN_MIDDLE;

                        // In the Table built by SetupResultTable, index 5 is Grenzwertindikator
                        // and index 2 is Ergebnis. Both cells are tinted whenever index 5 holds
                        // text; for DBNull, ToString gives an empty string, so no tint is applied.
                        if (numcell == 5 || numcell == 2) // färbe die eine zelle der Spalte 5 rot, wo drin steht -                       
                        {
                            if(!(String.IsNullOrEmpty(dataRow.ItemArray[5].ToString())))
                            {
                                umfeldCell.BackgroundColor = new iTextSharp.text.BaseColor(254, 214, 220);
                            }                            
                        }

                        pdfTable.AddCell(umfeldCell);
                    }
                    else
                    {
                        // An empty placeholder keeps the row's cell count in line with the column
                        // count.
                        pdfTable.AddCell(new Phrase("", this.TableContentFont));
                    }
                }
            }
            // The finished table is added to the base document that _document refers to.
            this._document.Add(pdfTable);
        }

        private void SetupResultTable(Finding finding)
        {
            // A new DataTable replaces any earlier Table; its seven columns match the headers in
            // SetupResults.
            this.Table = new DataTable();

            this.Table.Columns.Add("Test-Ident", typeof(string));
            this.Table.Columns.Add("Beschreibung", typeof(string));
            this.Table.Columns.Add("Ergebnis", typeof(string));
            this.Table.Columns.Add("Einheit", typeof(string));
            this.Table.Columns.Add("Norm-/Referenzwert", typeof(string));
            this.Table.Columns.Add("Grenzwertindikator", typeof(string));
            this.Table.Columns.Add("Testbezogener Hinweis", typeof(string));


            // Results are grouped and sorted by test ident order through LabHelper, and each
            // group's results are added in turn.
            foreach (List<Result> results in LabHelper.GetSortedListOfFindingResultsByTestIdentOrder(finding.Results).Values)
            {
                foreach (Result r in results)
                {
                    DOResult doResult = new DOResult(r);

                    object[] row = { doResult.TestIdent, doResult.TestDescription, doResult.ResultDescription, doResult.UnitOfMeasure, doResult.References, doResult.BoundaryValueIndicator, doResult.TestInformation };
                    // With acceptChanges false, the rows are added as new rows.
                    this.Table.LoadDataRow(row, false);
                }
            }
        }

        private PdfPTable SetupFindingInfo(Finding finding)
        {
            // Two columns: the headline spans both, and each following row holds two label/value
            // pairs.
            PdfPTable table = new PdfPTable(2);
            table.WidthPercentage = 100f;
            table.DefaultCell.BorderWidth = 0;
            table.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;

            // Headline
            Font f = new Font(Font.HELVETICA, 12 + _FontAdder, Font.BOLD);
            // The headline repeats the patient info above every finding, in bold at 12 plus
            // _FontAdder.
            PdfPCell cellHeader1 = new PdfPCell(new Phrase(SR.PhrPrintOrder + " " + _PatInfo, f));
            cellHeader1.Colspan = 2;
            table.AddCell(cellHeader1);

            Font f2 = new Font(Font.HELVETICA, 10 + _FontAdder);

            Phrase phrase1Row1 = new Phrase(String.Format("{0}: {1}", SR.PhrPrintAnforderungsIdent, this._AnforderungsIdent), f2);
            // Shows the type of the finding this header belongs to.
            Phrase phrase2Row1 = new Phrase(String.Format("{0}: {1}", SR.PhrPrintFindingType, finding.FindingType), f2);
            // Rows are added as whole PdfPRow objects with one cell per column.
            PdfPRow row1 = new PdfPRow(new PdfPCell[] { new PdfPCell(phrase1Row1), new PdfPCell(phrase2Row1) });
            table.Rows.Add(row1);

            Phrase phrase1Row2 = new Phrase(String.Format("{0}: {1}", SR.PhrPrintOrderDate, this._OrderDate), f2);
            Phrase phrase2Row2 = new Phrase(String.Format("{0}: {1}", SR.PhrPrintLab, this._LabName), f2);
            PdfPRow row2 = new PdfPRow(new PdfPCell[] { new PdfPCell(phrase1Row2), new PdfPCell(phrase2Row2) });
            table.Rows.Add(row2);

            // Spacing of 20 before and after separates this block from the tables around it.
            table.SpacingAfter = 20;
            table.SpacingBefore = 20;

            return table;
        }

        private PdfPTable SetupResults(Finding finding)
        {
            // Seven columns, matching the header cells and the column order that SetupResultTable
            // uses.
            PdfPTable table = new PdfPTable(7);
            table.WidthPercentage = 100f;
            table.DefaultCell.BorderWidth = 0;
            table.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;

            Font f2 = new Font(Font.HELVETICA, 10 + _FontAdder);
            // The light grey header colour is set directly on each header cell.
            BaseColor headerColor = BaseColor.LightGray;

            PdfPCell cell1 = new PdfPCell(new Phrase("Test-Ident", f2));
            PdfPCell cell2 = new PdfPCell(new Phrase("Beschreibung", f2));
            PdfPCell cell3 = new PdfPCell(new Phrase("Ergebnis", f2));
            PdfPCell cell4 = new PdfPCell(new Phrase("Einheit", f2));
            PdfPCell cell5 = new PdfPCell(new Phrase("Norm-/Referenzwert", f2));
            PdfPCell cell6 = new PdfPCell(new Phrase("Grenzwertindikator", f2));
            PdfPCell cell7 = new PdfPCell(new Phrase("Testbezogener Hinweis", f2));


            cell1.BackgroundColor = headerColor;
            cell2.BackgroundColor = headerColor;
            cell3.BackgroundColor = headerColor;
            cell4.BackgroundColor = headerColor;
            cell5.BackgroundColor = headerColor;
            cell6.BackgroundColor = headerColor;
            cell7.BackgroundColor = headerColor;

            PdfPRow headerRow = new PdfPRow(new[] { cell1, cell2, cell3, cell4, cell5, cell6, cell7 });
            table.Rows.Add(headerRow);

            Font f = new Font(Font.HELVETICA, 10 + _FontAdder);

            // Unlike SetupResultTable, these results are taken in list order without sorting, and
            // no cells are tinted.
            foreach (Result resultInfo in finding.Results)
            {
                DOResult detail = new DOResult(resultInfo);

                PdfPRow row = new PdfPRow(new[] { new PdfPCell(new Phrase(detail.TestIdent, f)),
                                                  new PdfPCell(new Phrase(detail.TestDescription, f)),
                                                  new PdfPCell(new Phrase(detail.ResultDescription, f)),
                                                  new PdfPCell(new Phrase(detail.UnitOfMeasure, f)),
                                                  new PdfPCell(new Phrase(detail.References, f)),      // Norm-/Referenzwert
                                                  new PdfPCell(new Phrase(detail.BoundaryValueIndicator, f)),      // Grenzwertindikator
                                                  new PdfPCell(new Phrase(detail.TestInformation, f)),

                });

                table.Rows.Add(row);
            }

            table.SpacingAfter = 20;

            return table;
        }


        #endregion Methods
        /// <summary>The image as PNG data, the form the PDF library reads images in.</summary>
        private static byte[] ImageBytes(System.Drawing.Image image)
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                // The image is written to memory as PNG; ToArray returns the bytes before the
                // stream is disposed.
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}
