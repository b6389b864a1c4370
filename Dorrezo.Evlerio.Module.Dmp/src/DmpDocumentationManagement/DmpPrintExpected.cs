/*
 * Builds an A4 PDF list of expected DMP documentations on top of ListDocument using iTextSharp.
 * The full constructor stores a DataTable and the identifying values shown above it: cost center,
 * indication, case number, insurance, patient, birth date and Datenannahmestelle. The protected
 * overrides supply the base class with a header containing a title, the Mandant line and an
 * optional logo, a footer with the creation date and page label, a bold info table, and the data
 * table itself. WriteDataTable reformats columns 3 to 5 as dates and applies the per-column
 * alignment set in the parameterless constructor.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.IO;

using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Common;
using Dorrezo.Common.Print;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement
{
    internal class DmpPrintExpected : ListDocument
    {
        private string _CostCenter;
        private string _Indication;
        private string _FallNr;
        private string _Kasse;
        private string _Patient;
        private string _Geburtsdatum;
        private string _DaStelle;

        public DmpPrintExpected()
        {
            // Fusszeile auf der ersten Seite drucken.
            HeaderFooterOnFirstPage = true;

            // Each of the three fonts is made 2 points smaller than the base default; the header
            // and info tables take their family and size from DefaultFont, so they inherit the
            // smaller size.
            TableContentFont.Size = TableContentFont.Size - 2;
            TableHeaderFont.Size = TableHeaderFont.Size - 2;
            DefaultFont.Size = DefaultFont.Size - 2;

            // Hoch- oder Querformat.
            PageSize = iTextSharp.text.PageSize.A4;
            // Six relative widths that add up to 100, one per column of the expected table;
            // WriteDataTable uses them in place of equal widths, so the DataTable needs exactly
            // six columns.
            TableColumnWidths = new float[] { 16f, 10f, 32f, 14f, 14f, 14f };
            // Text columns 0 and 2 are left aligned; columns 1 and 3 to 5, which include the three
            // date columns, are centered.
            _tableCellAlignment = new int[] { Element.ALIGN_LEFT, Element.ALIGN_CENTER, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Element.ALIGN_CENTER, Element.ALIGN_CENTER };
        }

        /// <summary>
        /// Calls this() first so the fonts, page size, widths and alignments are set before the
        /// data is stored.
        /// </summary>
        public DmpPrintExpected(DataTable table, string costCenter, string indication, string fallNr, string kasse, string patient, DateTime gebDatum, string daStelle)
            : this()
        {
            Table = table;
            _CostCenter = costCenter;
            _Indication = indication;
            _FallNr = fallNr;
            _Kasse = kasse;
            _Patient = patient;
            // default(DateTime) stands for no birth date and prints as an empty cell; any other
            // value prints as day.month.four-digit year.
            _Geburtsdatum = gebDatum == default(DateTime) ? string.Empty : gebDatum.ToString("dd.MM.yyyy"); ;
            _DaStelle = daStelle;
        }

        #region list document overrides

        /// <summary>
        /// Builds a borderless one-column table at half the page width holding the title and the
        /// Mandant line, then wraps it in an unnumbered page header.
        /// </summary>
        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
            Paragraph headerText = new Paragraph();
            PdfPTable headerTable = new PdfPTable(1);
            headerTable.SpacingAfter = 15;
            headerTable.WidthPercentage = 50f;
            headerTable.HorizontalAlignment = Element.ALIGN_LEFT;
            headerTable.DefaultCell.BorderWidth = 0f;

            Font headerFont = new Font(DefaultFont.Family, 16f, Font.BOLD);
            Font headerDataFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            headerTable.AddCell(new Phrase("Zu erwartende Dokumentationen", headerFont));
            headerTable.AddCell(new Phrase(string.Format("Mandant: {0}", _CostCenter)));

            headerText.Add(headerTable);

            // The logo is added only with the HAPlus license function: it is written as a BMP into
            // memory and placed at the absolute point position 415,780, near the top right of an
            // A4 page of 595 by 842 points.
            if (FeatureProvider.hasFunction(AppClientLicenseFunction.HAPlus))
            {
                MemoryStream MS = new MemoryStream();
                SR.HAPlusLogo.Save(MS, ImageFormat.Bmp);
                Image img = Image.GetInstance(MS.ToArray());
                img.SetAbsolutePosition(415f, 780f);
                headerText.Add(img);
            }

            // Passing false makes the header unnumbered, so page numbers appear only in the
            // footer.
            HeaderFooter header = new HeaderFooter(headerText, false);
            header.Border = (int)Rectangle.NO_BORDER;

            document.Header = header;
        }

        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            // ToShortDateString follows the current culture, so the footer date format depends on
            // the machine's settings.
            string typedOnText = string.Format("Zu erwartende Dokumentationen - erstellt am {0}", DateTime.Today.ToShortDateString());

            // Benutzerzeile.
            HeaderFooter footer = base.CreateFooter(typedOnText, "Seite", true);
            footer.Border = (int)Rectangle.NO_BORDER;

            // Fusszeile.
            document.Footer = footer;
        }

        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            // The info table is written as preliminary content, so it appears above the data
            // table.
            PrintInfoTable(document);
        }

        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
            // Passes the writer and document to PageEventHandler's close handler once the content
            // has been written.
            PageEventHandler.OnCloseDocument(pdfWriter, document);
        }

        public override byte[] Print()
        {
            // The page count is not needed here and is discarded.
            int numberOfPages = 0;
            return Print(out numberOfPages);
        }

        public override byte[] Print(out int numberOfPages)
        {
            return base.Print(out numberOfPages);
        }

        protected override void WriteDataTable(DataTable table)
        {
            PdfPTable pdfTable = new PdfPTable(table.Columns.Count);

            // Without preset widths every column gets an equal share; 100 / Count is integer
            // division, so 6 columns give 16 each, and because the widths are relative the table
            // still spans the full width.
            if (_tableColumnWidths == null)
            {
                float columnWidth = 100 / table.Columns.Count;
                float[] columns = new float[table.Columns.Count];
                for (int count = 0; count < table.Columns.Count; count++)
                {
                    columns[count] = columnWidth;
                }
                pdfTable.SetWidths(columns);
            }
            else
            {
                pdfTable.SetWidths(_tableColumnWidths);
            }

            pdfTable.WidthPercentage = 100f;
            pdfTable.DefaultCell.BorderWidth = .5f;
            pdfTable.DefaultCell.HorizontalAlignment = _tableDefaultCellHorizontalAlignment;

            // Header.
            for (int count = 0; count < table.Columns.Count; count++)
            {
                PdfPCell headerCell = new PdfPCell(new Phrase(table.Columns[count].Caption, TableHeaderFont));
                headerCell.BackgroundColor = _tableHeaderBackgroundColor;
                pdfTable.AddCell(headerCell);
            }
            // Marks the caption row as a header row, so iTextSharp repeats it at the top of every
            // page the table spans.
            pdfTable.HeaderRows = 1;

            // Werte der Tabelle in alle Zellen verteilen.
            for (int rowCount = 0; rowCount < table.Rows.Count; rowCount++)
            {
                DataRow dr = table.Rows[rowCount];
                for (int columnCount = 0; columnCount < dr.ItemArray.Length; columnCount++)
                {
                    // A null item gets an empty cell in the content font without the column
                    // alignment.
                    if (dr.ItemArray[columnCount] != null)
                    {
                        PdfPCell cell = null;
                        string cellText;

                        // Columns 3, 4 and 5 hold dates as strings and are reprinted as dd.MM.yyy,
                        // which shows a four-digit year in full; a string that fails to parse
                        // leaves date at DateTime.MinValue, and that value is printed.
                        if (columnCount == 3 || columnCount == 4 || columnCount == 5)
                        {
                            if (dr.ItemArray[columnCount] is System.DBNull || string.IsNullOrEmpty(dr.ItemArray[columnCount] as string))
                            {
                                cellText = string.Empty;
                            }
                            else
                            {
                                DateTime date;
                                DateTime.TryParse(dr.ItemArray[columnCount] as string, out date);
                                cellText = date.ToString("dd.MM.yyy");
                            }
                        }
                        else
                        {
                            // Other columns are read with as string, so they are expected to hold
                            // string values; DBNull prints as empty.
                            cellText = dr.ItemArray[columnCount] is System.DBNull ? string.Empty : dr.ItemArray[columnCount] as string;
                        }

                        cell = new PdfPCell(new Phrase(cellText, TableContentFont));

                        // The alignment applies only where the array covers the column; any extra
                        // column keeps the default cell alignment.
                        if (_tableCellAlignment != null)
                        {
                            if (_tableCellAlignment.Length > columnCount)
                            {
                                cell.HorizontalAlignment = _tableCellAlignment[columnCount];
                            }
                        }
                        pdfTable.AddCell(cell);
                    }
                    else
                    {
                        pdfTable.AddCell(new Phrase("", TableContentFont));
                    }
                }
            }

            // Writes to the base class's _document field, not to a document passed in.
            _document.Add(pdfTable);
        }
        #endregion list document overrides

        #region Helpers

        /// <summary>
        /// Writes a left-aligned two-column table at 40 percent width, with one row per label and
        /// value pair in bold, followed by 15 points of spacing.
        /// </summary>
        private void PrintInfoTable(Document document)
        {
            PdfPTable infoTable = new PdfPTable(2);
            infoTable.HorizontalAlignment = Element.ALIGN_LEFT;
            infoTable.SpacingAfter = 15;
            infoTable.WidthPercentage = 40f;
            Font tableStandardFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            infoTable.AddCell(new Phrase(string.Format("{0}: ", "Indikation"), tableStandardFont));
            infoTable.AddCell(new Phrase(_Indication, tableStandardFont));

            infoTable.AddCell(new Phrase(string.Format("{0}: ", "Fall-Nr."), tableStandardFont));
            infoTable.AddCell(new Phrase(_FallNr, tableStandardFont));

            infoTable.AddCell(new Phrase(string.Format("{0}: ", "Kasse"), tableStandardFont));
            infoTable.AddCell(new Phrase(_Kasse, tableStandardFont));

            infoTable.AddCell(new Phrase(string.Format("{0}: ", "Patient"), tableStandardFont));
            infoTable.AddCell(new Phrase(_Patient, tableStandardFont));

            infoTable.AddCell(new Phrase(string.Format("{0}: ", "Geburtsdatum"), tableStandardFont));
            infoTable.AddCell(new Phrase(_Geburtsdatum, tableStandardFont));

            infoTable.AddCell(new Phrase(string.Format("{0}: ", "Datenannahmestelle"), tableStandardFont));
            infoTable.AddCell(new Phrase(_DaStelle, tableStandardFont));

            document.Add(infoTable);
        }

        private void PrintCreationDateText(Document document)
        {
            Font typedOnFont = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);
            string typedOnText = string.Format("Zu erwartende Dokumentationen - erstellt am {0}", DateTime.Today.ToShortDateString());

            BaseFont baseFont = DefaultFont.BaseFont;
            PdfContentByte cb = _pdfWriter.DirectContent;

            // text erstellen
            cb.BeginText();
            cb.SetFontAndSize(baseFont, 12);
            cb.SetTextMatrix(30, 36);
            cb.ShowText(typedOnText);
            cb.EndText();
        }

        #endregion
    }
}
