/*
 * Lays out a DataTable as a PDF table on a landscape A4 page. It starts with a header row of
 * column captions that repeats on every page, then adds one cell per value in row order. Content
 * builds a new table on each read from whatever Table holds at that moment and returns null when
 * no table is set. Column widths, per-column alignment, header font and header background can be
 * set before reading. Otherwise the widths are equal, data cells align left, and the header uses a
 * copy of the content font on light grey.
 */
using System.Resources;
using System;
using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Color = iTextSharp.text.BaseColor;

namespace Dorrezo.Evlerio.Module.Patient.PrintPatientList
{
    /// <summary>
    /// Stellt einen Drucklayout für eine Tabelle zur verfügung.
    /// </summary>
    class PrintPatientList : IPrintPatientContent, IDisposable
    {
        /// <summary>The image's bytes in the given format, as the PDF library reads images.</summary>
        private static byte[] ImageBytes(System.Drawing.Image image, System.Drawing.Imaging.ImageFormat format)
        {
            // Buffers the image in the given format for iTextSharp to decode; ToArray copies the
            // data before the stream is disposed.
            using (var stream = new System.IO.MemoryStream())
            {
                image.Save(stream, format);
                return stream.ToArray();
            }
        }

        #region Constructor 
        public PrintPatientList()
        {
            this.DefaultContentFont = FontFactory.GetFont(FontFactory.HELVETICA, 12, Font.NORMAL);
            // Rotate swaps width and height to give landscape A4, which PrintPatientSearch.Print
            // adopts for its document when this object is its content.
            this.PageSize = iTextSharp.text.PageSize.A4.Rotate();
            this.TableDefaultCellHorizontalAlignment = Element.ALIGN_CENTER;
            // A copy, so later changes to the header font leave the data font untouched.
            this.TableHeaderFont = new Font(this.DefaultContentFont);
            this.TableHeaderBackgroundColor = Color.LightGray;
        }
        #endregion

        #region public
        public DataTable Table { private get; set; }
        /// <summary>
        /// Relative widths with one entry per column; when null, CreatePdfDataTable splits the
        /// width equally.
        /// </summary>
        public float[] TableColumnWith { private get; set; }
        public Font TableHeaderFont { private get; set; }
        public int TableDefaultCellHorizontalAlignment { private get; set; }
        public Color TableHeaderBackgroundColor { private get; set; }

        /// <summary>
        /// Setzt die einzelen Spalten wie sie ausgerichtet werden sollen.
        /// ICell für die alinierungs werte.
        /// </summary>
        public int[] TableCellAlignment { private get; set; }
        #endregion

        #region Tochterroutinen
        private PdfPTable CreatePdfDataTable()
        {
            if (this.Table == null) return null;

            PdfPTable pdfTable = new PdfPTable(this.Table.Columns.Count);

            //Spaltenbreite festelegen.
            if (this.TableColumnWith == null)
            {
                //Wenn nichts angegeben wird, werden die Spalten gleichmässig verteilt.
                float columnWith = 100 / this.Table.Columns.Count;
                // The division is integer division, so three columns get 33 each; because the
                // widths are relative, equal values still split the table evenly.
                float[] columWiths = new float[this.Table.Columns.Count];
                for (int i = 0; i < this.Table.Columns.Count; i++)
                {
                    columWiths[i] = columnWith;
                }
                pdfTable.SetWidths(columWiths);
            }
            else
            {
                pdfTable.SetWidths(this.TableColumnWith);
            }
            pdfTable.WidthPercentage = 100f;
            // This border width, and the default alignment set next, apply only to cells added as
            // bare phrases, that is the null-value cells below; header and data cells are built as
            // separate PdfPCell objects.
            pdfTable.DefaultCell.BorderWidth = 0.5f;
            //Legt die Defaultrichtung fest, wenn keine Raichtung angegeben wird.
            pdfTable.DefaultCell.HorizontalAlignment = this.TableDefaultCellHorizontalAlignment;

            //Überschriften Formatierung
            for (int i = 0; i < this.Table.Columns.Count; i++)
            {
                DataColumn column = this.Table.Columns[i];
                PdfPCell cell = new PdfPCell(new Phrase(column.Caption, this.TableHeaderFont));
                cell.BackgroundColor = this.TableHeaderBackgroundColor;
                pdfTable.AddCell(cell);
            }
            // The caption row repeats at the top of each page the table spans.
            pdfTable.HeaderRows = 1;

            //daten einfügen
            for (int i = 0; i < this.Table.Rows.Count; i++)
            {
                DataRow row = this.Table.Rows[i];
                // Each DataRow holds one value per column, so every data row fills exactly one
                // table row.
                for (int u = 0; u < row.ItemArray.Length; u++)
                {
                    if (row.ItemArray[u] != null)
                    {
                        // Non-string values such as numbers print as their text form; images are
                        // embedded as pictures.
                        string valueString = row.ItemArray[u] is System.DBNull ? string.Empty : row.ItemArray[u].ToString();
                        PdfPCell cell = null;

                        // An image value is converted to PNG bytes and added to the cell as an
                        // image chunk instead of text.
                        if (row.ItemArray[u] is System.Drawing.Image)
                        {
                            //Wenn ein Bild vorhanden ist dieses einbinden.
                            System.Drawing.Image img = (System.Drawing.Image)row.ItemArray[u];
                            iTextSharp.text.Image image1 = iTextSharp.text.Image.GetInstance(ImageBytes(img, System.Drawing.Imaging.ImageFormat.Png));
                            image1.Alignment = Element.ALIGN_CENTER;
                            Chunk chunk = new Chunk(image1, image1.Width, 2, false);

                            cell = new PdfPCell();
                            cell.AddElement(chunk);
                        }
                        else
                        {
                            Phrase phrase = new Phrase(valueString, this.DefaultContentFont);
                            cell = new PdfPCell(phrase);
                        }

                        if (this.TableCellAlignment != null && this.TableCellAlignment.Length > u)
                        {
                            cell.HorizontalAlignment = this.TableCellAlignment[u];
                        }
                        else
                        {
                            cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        }
                        // Middle vertical alignment keeps text cells level with taller image cells
                        // in the same row.
                        cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                        pdfTable.AddCell(cell);
                    }
                    else
                    {
                        // A null value still adds a cell so that later values stay in their
                        // columns; this cell takes the default cell's border and alignment.
                        pdfTable.AddCell(new Phrase("", this.DefaultContentFont));
                    }
                }
            }

            return pdfTable;
        }
        #endregion

        #region PrintPatientContent Memebrs

        public iTextSharp.text.IElement Content
        {
            // Nothing is cached, so every read builds a fresh table from the current settings.
            get { return this.CreatePdfDataTable(); }
        }

        public iTextSharp.text.Rectangle PageSize
        {
            get;
            private set;
        }

        /// <summary>
        /// Standard Font für den Inhalt des Dokuments
        /// </summary>
        public iTextSharp.text.Font DefaultContentFont { private get; set; }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Clears the data reference; afterwards Content returns null until Table is set again.
            this.Table = null;
        }

        #endregion

    }
}
