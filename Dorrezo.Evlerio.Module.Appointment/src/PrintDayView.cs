/*
 * Renders a day's appointment tables into an A4 PDF through the ListDocument base, with a bold
 * "Tagesansicht" header showing the viewed date. It is fed either one DataTable, printed by the
 * base Print, or a DataSet, printed through PrintDataSet. The optionalDataSet field selects that
 * route and, in WriteDataTable, also the column widths and whether a table-name row is added.
 * WriteDataTable builds each PdfPTable, shortens pipe-separated cell texts to fit, and adds the
 * table to the base document.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Dorrezo.Common.Print;
using System.Data;

namespace Dorrezo.Evlerio.Module.Appointment
{
    /// <summary>
    /// Print DayView Table
    /// </summary>
    class PrintDayView : ListDocument
    {
        /// <summary>
        /// Set only by the DataSet constructor; when non-null it switches Print and WriteDataTable
        /// to the multi-table layout.
        /// </summary>
        DataSet optionalDataSet;
        /// <summary>
        /// Date shown in the page header.
        /// </summary>
        private DateTime _DateOfView;
        /// <summary>
        /// Character budgets for pipe-joined cell texts, indexed by column count minus two: 2
        /// columns get 120, 3 get 60, 4 get 45 and 5 get 30.
        /// </summary>
        private int[] _maxStringsXColumns = { 120, 60, 45, 30 };
        public PrintDayView()
        {
            this.HeaderFooterOnFirstPage = true;

            // Fonts are shrunk relative to the base defaults, for example table content by 5
            // points.
            this.TableContentFont.Size -= 5f;
            this.TableHeaderFont.Size -= 2f;
            this.DefaultFont.Size -= 3f;

            // PDF Document PageSize
            this.PageSize = iTextSharp.text.PageSize.A4;

            // Configuration table cell alignment
            _tableCellAlignment = new int[4] { Element.ALIGN_CENTER, Element.ALIGN_LEFT, Element.ALIGN_LEFT, Element.ALIGN_LEFT };
        }

        public PrintDayView(DataTable table, DateTime dateOfView)
            : this()
        {
            // Single-table mode: the table goes to the base Table property and optionalDataSet
            // stays null.
            this.Table = table;
            this._DateOfView = dateOfView;
        }

        public PrintDayView(DataSet dataSet, DateTime dateOfView)
            : this()
        {
            this.optionalDataSet = dataSet;
            this._DateOfView = dateOfView;
        }

        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
            // A one-column borderless table holds the title so that it can be placed inside the
            // header phrase.
            Phrase headerPhrase = new Paragraph();
            PdfPTable headerTable = new PdfPTable(1);
            headerTable.SpacingAfter = 2f;
            headerTable.WidthPercentage = 100f;
            headerTable.HorizontalAlignment = Element.ALIGN_LEFT;
            headerTable.DefaultCell.BorderWidth = 0f;
            iTextSharp.text.Font hederFont = new iTextSharp.text.Font(this.DefaultFont.Family, 12f, iTextSharp.text.Font.BOLD);
            headerTable.AddCell(new Phrase(string.Format("Tagesansicht: {0}", _DateOfView.ToShortDateString()), hederFont));
            headerPhrase.Add(headerTable);
            // The false argument leaves page numbering out of the header.
            HeaderFooter header = new HeaderFooter(headerPhrase, false);
            header.Border = 0;
            document.Header = header;
        }

        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
            // Forwards the close-document event to the base's page event handler once all content
            // is written.
            this.PageEventHandler.OnCloseDocument(pdfWriter, document);
        }

        public override byte[] Print()
        {
            int numberOfPages = 0;
            // Delegates to the overload and discards the page count.
            return Print(out numberOfPages);
        }

        public override byte[] Print(out int numberOfPages)
        {
            // A DataSet takes precedence over any table set through the other constructor.
            if (optionalDataSet != null)
            {
                return base.PrintDataSet(optionalDataSet, out numberOfPages);
            }

            return base.Print(out numberOfPages);
        }

        protected override void WriteDataTable(DataTable table)
        {
            // prepare table
            PdfPTable pdfTable = new PdfPTable(table.Columns.Count);

            // Explicit base column widths win; otherwise the widths are derived from the mode.
            if (this.TableColumnWidths == null)
            {
                if (this.optionalDataSet != null)
                {
                    // Uhrzeit
                    float timeColumnWidth = 10f;

                    // Ressourcen (Name des Kalenders)
                    float resorceColumnWidth = 15f;

                    // Behandlung | Behandler | Termintyp
                    float restColumnsWidth = (100f - (timeColumnWidth + resorceColumnWidth)) / 3;

                    // Fixed five-column layout: rest = (100 - 25) / 3 = 25, giving 10, 25, 15, 50
                    // and 25. SetWidths treats these as relative, so the sum of 125 is scaled to
                    // the full width, and the table must have exactly five columns.
                    float[] width = new float[] { timeColumnWidth, restColumnsWidth, resorceColumnWidth, restColumnsWidth * 2, restColumnsWidth };
                    pdfTable.SetWidths(width);
                }
                else
                {
                    float timeColumnWidth = 3.5f;
                    // Equal share for the remaining columns; with 4 columns, each gets 96.5 / 4 -
                    // 1 = 23.125 next to the 3.5 time column.
                    float columnWidth = (100 - timeColumnWidth) / table.Columns.Count - 1f;

                    float[] width = new float[table.Columns.Count];
                    width[0] = timeColumnWidth;
                    for (int i = 1; i < table.Columns.Count; i++)
                    {
                        width[i] = columnWidth;
                    }
                    pdfTable.SetWidths(width);
                }
            }
            else
            {
                pdfTable.SetWidths(base.TableColumnWidths);
            }

            pdfTable.WidthPercentage = 100f;
            pdfTable.DefaultCell.BorderWidth = 0.01f;
            pdfTable.DefaultCell.HorizontalAlignment = base._tableDefaultCellHorizontalAlignment;

            // kommt aus dem Service muss ==> DataSet benutzt werden
            if (optionalDataSet != null && !string.IsNullOrEmpty(table.TableName))
            {
                PdfPCell tableNameCell = new PdfPCell(new Phrase(table.TableName, this.TableHeaderFont));
                tableNameCell.Colspan = table.Columns.Count;
                tableNameCell.HorizontalAlignment = Element.ALIGN_LEFT;
                tableNameCell.BorderWidth = 0f;
                tableNameCell.Padding = 10f;
                pdfTable.AddCell(tableNameCell);
                // Two header rows, so the table name and the captions repeat on every page the
                // table spans.
                pdfTable.HeaderRows = 2;
            }
            else
            {
                pdfTable.HeaderRows = 1;
            }

            // get headers string with specific header font
            for (int i = 0; i < table.Columns.Count; i++)
            {
                PdfPCell pdfPCell = new PdfPCell(new Phrase(table.Columns[i].Caption, this.TableHeaderFont));
                pdfPCell.BackgroundColor = this._tableHeaderBackgroundColor;
                pdfPCell.HorizontalAlignment = Element.ALIGN_CENTER;
                pdfTable.AddCell(pdfPCell);
            }

            // fill the pdf table
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];

                for (int j = 0; j < row.ItemArray.Length; j++)
                {
                    // A null item still adds an empty cell, so every row keeps its column count.
                    if (row.ItemArray[j] != null)
                    {
                        PdfPCell cell = null;
                        // DBNull becomes empty text; a non-string value yields null from the
                        // as-cast.
                        string txt = row.ItemArray[j] is DBNull ? string.Empty : row.ItemArray[j] as string;
                        // Column 0, the time column, is never split or shortened.
                        if (j != 0 && !string.IsNullOrEmpty(txt))
                        {
                            // has more than one text?
                            List<string> testSplit = new List<string>();
                            testSplit.AddRange(txt.Split(new char[] { '|' }));
                            // Each part is cut to an equal share of the column budget; with 4
                            // columns (budget 45) and 3 parts that is (45 - 3*2) / 3 = 13
                            // characters each, joined by " | ". The budget index uses the base
                            // _table's column count, not the parameter's, and must fall within the
                            // four entries.
                            if (testSplit.Count > 1)
                            {
                                // create new string
                                string newTxt = string.Empty;
                                // add delimiter
                                string delimiter = " | ";
                                // precalulate the string length
                                int max = (int)Math.Floor((double)((_maxStringsXColumns[_table.Columns.Count - 2] - delimiter.Length * (testSplit.Count - 1)) / testSplit.Count));
                                // bring all together
                                foreach (string item in testSplit)
                                {
                                    // limit the current string length
                                    string tmp = item.Length > max ? item.Substring(0, max) : item;

                                    if (string.IsNullOrEmpty(newTxt))
                                    {
                                        newTxt = tmp;
                                    }
                                    else
                                    {
                                        newTxt = newTxt + delimiter + tmp;
                                    }
                                }
                                txt = newTxt;
                            }
                        }
                        // get string with specific font
                        cell = new PdfPCell(new Phrase(txt, this.TableContentFont));
                        // no wrap for the time column
                        cell.NoWrap = j == 0;

                        // The alignments cover only the first four columns; any further column
                        // keeps the default alignment.
                        if (this._tableCellAlignment != null && this._tableCellAlignment.Length > j)
                        {
                            cell.HorizontalAlignment = this._tableCellAlignment[j];
                        }

                        pdfTable.AddCell(cell);
                    }
                    else
                    {
                        // Empty cell
                        pdfTable.AddCell(new Phrase(string.Empty, this.TableContentFont));
                    }
                }
            }

            // add table to current document
            this._document.Add(pdfTable);
        }
    }
}
