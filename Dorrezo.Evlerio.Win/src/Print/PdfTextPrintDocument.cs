using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;

namespace Dorrezo.Evlerio.Win.Print
{
    /// <summary>
    /// Sample text file preview, print and pdf generation within PrintDocument class.
    /// </summary>
    public abstract class PdfTextPrintDocument : PrintDocument
    {
        #region fields

        /// <summary>
        /// Courier New 10 font
        /// </summary>
        protected Font printFontCn10;
        /// <summary>
        /// Courier New 10 bold font
        /// </summary>
        protected Font printFontCn10Bold;
        /// <summary>
        /// Courier New 8 font
        /// </summary>
        protected Font printFontCn8;
        /// <summary>
        /// Times New Roman 12 bold font
        /// </summary>
        protected Font printFontTnr12Bold;
        /// <summary>
        /// Times New Roman 12 font
        /// </summary>
        protected Font printFontTnr12;
        /// <summary>
        /// Times New Roman 14 bold font
        /// </summary>
        protected Font printFontTnr14Bold;
        /// <summary>
        /// Times New Roman 14 font
        /// </summary>
        protected Font printFontTnr14;
        /// <summary>
        /// Times New Roman 18 bold font
        /// </summary>
        protected Font printFontTnr18Bold;
        /// <summary>
        /// Times New Roman 18 font
        /// </summary>
        protected Font printFontTnr18;
        /// <summary>
        /// Arial 8 font
        /// </summary>
        protected Font printFontArial8;
        /// <summary>
        /// Arial 10 font
        /// </summary>
        protected Font printFontArial10;
        /// <summary>
        /// Arial 10 bold font
        /// </summary>
        protected Font printFontArial10Bold;
        /// <summary>
        /// Arial 11 font
        /// </summary>
        protected Font printFontArial11;
        /// <summary>
        /// Arial 11 bold font
        /// </summary>
        protected Font printFontArial11Bold;
        /// <summary>
        /// Arial 12 font
        /// </summary>
        protected Font printFontArial12;
        /// <summary>
        /// Arial 12 bold font
        /// </summary>
        protected Font printFontArial12Bold;
        /// <summary>
        /// Arial 16 font
        /// </summary>
        protected Font printFontArial16;
        /// <summary>
        /// Arial 16 bold font
        /// </summary>
        protected Font printFontArial16Bold;
        /// <summary>
        /// black brush
        /// </summary>
        private Brush brush;

        /// <summary>
        /// page number for printing
        /// </summary>
        private int pageIndex;

        /// <summary>
        /// number of items to print
        /// </summary>
        protected int elementsToPrintIndex;

        /// <summary>
        /// per page list of elements list to print
        /// </summary>
        protected List<List<PrintElement>> elementsListToPrint;

        /// <summary>
        /// pdf bytes
        /// </summary>
        private byte[] _Pdf;

        /// <summary>
        /// pdf compressed stream
        /// </summary>
        private MemoryStream pdfMemStream;
        /// <summary>
        /// pdf document reference
        /// </summary>
        private Document pdfDocument;
        /// <summary>
        /// pdf writer indtance for rendering
        /// </summary>
        protected iTextSharp.text.pdf.PdfWriter pdfWriter;

        /// <summary>
        /// pattern to identify line printing
        /// </summary>
        protected const string simpleLinePattern = "---";

        /// <summary>
        /// number of currently printed page
        /// </summary>
        protected int currentPageNumber;

        /// <summary>
        /// indicates whether to use pdf print
        /// </summary>
        protected bool enablePdfPrint = false;

        #endregion

        #region properties

        /// <summary>
        /// generated pdf bytes array
        /// </summary>
        public Byte[] Pdf
        {
            get
            {
                return _Pdf;
            }
        }
        #endregion

        /// <summary>
        /// OnBeginPrint override
        /// </summary>
        /// <param name="e">PrintEventArgs</param>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // All fonts and counters are created anew for each print job, so one document instance
            // can be printed or previewed more than once.
            base.OnBeginPrint(e);
            DisposeFonts();
            //fonts initialization
            printFontCn10 = new System.Drawing.Font("Courier New", (float)10, FontStyle.Regular);
            printFontCn10Bold = new System.Drawing.Font(printFontCn10, FontStyle.Bold);
            printFontCn8 = new Font("Courier New", (float)8);

            printFontTnr12 = new Font("Times New Roman", (float)12, FontStyle.Regular);
            printFontTnr12Bold = new Font(printFontTnr12, FontStyle.Bold);
            printFontTnr14 = new Font("Times New Roman", (float)14, FontStyle.Regular);
            printFontTnr14Bold = new Font(printFontTnr14, FontStyle.Bold);
            printFontTnr18 = new Font("Times New Roman", (float)18, FontStyle.Regular);
            printFontTnr18Bold = new Font(printFontTnr18, FontStyle.Bold);

            printFontArial8 = new Font("Arial", (float)8, FontStyle.Regular);
            printFontArial10 = new Font("Arial", (float)10, FontStyle.Regular);
            printFontArial10Bold = new Font(printFontArial10, FontStyle.Bold);
            printFontArial11 = new Font("Arial", (float)11, FontStyle.Regular);
            printFontArial11Bold = new Font(printFontArial11, FontStyle.Bold);
            printFontArial12 = new Font("Arial", (float)12, FontStyle.Regular);
            printFontArial12Bold = new Font(printFontArial12, FontStyle.Bold);
            printFontArial16 = new Font("Arial", (float)16, FontStyle.Regular);
            printFontArial16Bold = new Font(printFontArial16, FontStyle.Bold);

            brush = Brushes.Black;

            // These counters must return to their starting values here, or a second print run
            // would skip the first-page setup in OnPrintPage.
            pageIndex = 0;
            elementsToPrintIndex = 0;
            currentPageNumber = 1;
        }

        /// <summary>
        /// OnIPrintPage override 
        /// ( all api initialization and content generation should be implemeted in this function )
        /// </summary>
        /// <param name="e">PrintPageEventArgs</param>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            pageIndex++;
            // pageIndex counts calls since OnBeginPrint, so this branch runs only once per print
            // job; the PDF document and all element positions are built here and reused by every
            // later page.
            if (pageIndex == 1) //new page
            {
                if (enablePdfPrint)
                {
                    pdfMemStream = new MemoryStream();
                    // The PDF page takes the size of the printer page, so GDI+ coordinates can be
                    // used for the PDF after the y mirroring.
                    pdfDocument = new Document(
                new iTextSharp.text.Rectangle(e.PageBounds.X, e.PageBounds.Y, e.PageBounds.Width, e.PageBounds.Height));
                    pdfDocument.SetMargins(e.MarginBounds.Left, e.MarginBounds.Right, e.MarginBounds.Top, e.MarginBounds.Bottom);

                    // The writer must be bound to the document before Open, otherwise iTextSharp
                    // has no output for the content added later.
                    pdfWriter = PdfWriter.GetInstance(pdfDocument, pdfMemStream);
                    pdfDocument.Open();
                }
                // Content must be built before positions are computed, because
                // InitPrintingPositions throws when elementsListToPrint is still null.
                InitPrintingContent(e);
                InitPrintingPositions(e);
            }
            else if (enablePdfPrint)
            {
                // Every page after the first starts a new PDF page so the PDF keeps the same page
                // count as the printout.
                pdfDocument.NewPage();
            }
        }

        /// <summary>
        /// single text element rendering
        /// </summary>
        /// <param name="elementToPrint">single print element</param>
        /// <param name="contentByte">pdf content to draw lines in</param>
        /// <param name="columnText">pdf column to write text in</param>
        /// <param name="e">PrintPageEventArgs</param>
        protected void PrintPrintElementText(PrintElement elementToPrint, iTextSharp.text.pdf.PdfContentByte contentByte, ColumnText columnText, PrintPageEventArgs e)
        {
            if (elementToPrint.Type != PrintElementType.Text)
                throw new InvalidOperationException();

            //adjust for iTextSharp
            int iTextSharpAdjustedY = (elementToPrint.TextBounds.Y - e.PageBounds.Height) * -1;

            // A text of exactly "---" is drawn as a horizontal rule instead of printed text, in
            // both GDI+ and the PDF.
            if (string.Compare(simpleLinePattern, elementToPrint.Text) == 0)
            {
                //GDI+
                e.Graphics.DrawLine(System.Drawing.Pens.Black,
                elementToPrint.TextBounds.X, elementToPrint.TextBounds.Y,
                                        elementToPrint.TextBounds.X + elementToPrint.TextBounds.Width,
                                        elementToPrint.TextBounds.Y + elementToPrint.TextBounds.Height);

                //PDF
                contentByte.SetLineWidth(1f);
                // The PDF rule is always horizontal at the top edge of the bounds, while the GDI+
                // line runs diagonally when the bounds have a height.
                contentByte.MoveTo(elementToPrint.TextBounds.X, iTextSharpAdjustedY);
                contentByte.LineTo(elementToPrint.TextBounds.Width + elementToPrint.TextBounds.X, iTextSharpAdjustedY);
                contentByte.Stroke();
                return;
            }
            // The background is filled before the text is drawn so it does not cover the text.
            if (elementToPrint.BackColor.HasValue)
            {
                using (System.Drawing.SolidBrush backBrush = new System.Drawing.SolidBrush(elementToPrint.BackColor.Value))
                    e.Graphics.FillRectangle(backBrush, elementToPrint.TextBounds);
            }
            //GDI+
            e.Graphics.DrawString(elementToPrint.Text, elementToPrint.Font, brush, elementToPrint.TextBounds, elementToPrint.StringFormat);

            if (elementToPrint.PrintBorder)
            {
                e.Graphics.DrawRectangle(System.Drawing.Pens.Black, elementToPrint.TextBounds);
            }

            //PDF - use Cp1252 to support latin characters in the pdf - character translation
            if (enablePdfPrint)
            {
                // Courier with Cp1252 encoding is used for every PDF chunk whatever the GDI+ font
                // is; only the size is taken over.
                BaseFont baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(FontFactory.COURIER, BaseFont.CP1252, false);
                Chunk chunk = new Chunk(elementToPrint.Text, new iTextSharp.text.Font(baseFont, elementToPrint.Font.Size));
                Phrase phrase = new Phrase();
                phrase.Add(chunk);
                // Only Far maps to right alignment in the PDF; Near and Center are both written
                // left aligned.
                columnText.SetSimpleColumn(elementToPrint.TextBounds.X, iTextSharpAdjustedY, (elementToPrint.TextBounds.Width + elementToPrint.TextBounds.X), elementToPrint.TextBounds.Height - iTextSharpAdjustedY, elementToPrint.Font.Height, elementToPrint.Allignment == StringAlignment.Far ? iTextSharp.text.Element.ALIGN_RIGHT : iTextSharp.text.Element.ALIGN_LEFT);

                columnText.AddText(chunk);
                columnText.Go();
            }
        }

        /// <summary>
        /// single image element rendering
        /// </summary>
        /// <param name="elementToPrint">single image element</param>
        /// <param name="contentByte">pdf content to draw in</param>
        /// <param name="columnText">pdf column to write in</param>
        /// <param name="e">PrintPageEventArgs</param>
        protected void PrintPrintElementImage(PrintElement elementToPrint, iTextSharp.text.pdf.PdfContentByte contentByte, ColumnText columnText, PrintPageEventArgs e)
        {
            if (elementToPrint.Type != PrintElementType.Image)
                throw new InvalidOperationException();

            // An image element without an image draws nothing and no border.
            if (elementToPrint.Image == null)
                return;

            //GDI+
            e.Graphics.DrawImage(elementToPrint.Image, new System.Drawing.Rectangle(elementToPrint.TextBounds.X, elementToPrint.TextBounds.Y,
                                                  elementToPrint.TextBounds.Width, elementToPrint.Image.Height));

            // The border height is taken from the next element in the same row, or the previous
            // one when the image is last, so the box matches the row; a row holding only the image
            // falls back to its own bounds height.
            if (elementToPrint.PrintBorder)
            {
                //determine the line height required to fit around the other elements on this line
                int maxHeight = -1;
                foreach (List<PrintElement> printList in elementsListToPrint)
                {
                    int elementIndx = printList.IndexOf(elementToPrint);
                    if (elementIndx > -1)
                    {
                        if (printList.Count > elementIndx + 1)
                        {
                            maxHeight = printList[elementIndx + 1].TextBounds.Height;
                            break;
                        }
                        else if (elementIndx - 1 >= 0)
                        {
                            maxHeight = printList[elementIndx - 1].TextBounds.Height;
                            break;
                        }
                    }
                }

                // A maxHeight of -1 means no neighbour was found in any row.
                e.Graphics.DrawRectangle(System.Drawing.Pens.Black, new System.Drawing.Rectangle(elementToPrint.TextBounds.X, elementToPrint.TextBounds.Y, elementToPrint.TextBounds.Width, maxHeight > -1 ? maxHeight : elementToPrint.TextBounds.Height));
            }
        }

        /// <summary>
        /// single print element rendering
        /// </summary>
        /// <param name="elementToPrint">single print element</param>
        /// <param name="contentByte">pdf content to draw in</param>
        /// <param name="columnText">pdf column to write in</param>
        /// <param name="e">PrintPageEventArgs</param>
        protected void PrintPrintElement(PrintElement elementToPrint, iTextSharp.text.pdf.PdfContentByte contentByte, ColumnText columnText, PrintPageEventArgs e)
        {
            if (elementToPrint == null)
                throw new ArgumentNullException("elementToPrint");

            switch (elementToPrint.Type)
            {
                case PrintElementType.Text:
                    PrintPrintElementText(elementToPrint, contentByte, columnText, e);
                    break;

                case PrintElementType.Image:
                    PrintPrintElementImage(elementToPrint, contentByte, columnText, e);
                    break;
            }
        }

        /// <summary>
        /// OnEndPrint override ( closes and flushes pdf stream and memory stream)
        /// </summary>
        /// <param name="e">PrintEventArgs</param>
        protected override void OnEndPrint(PrintEventArgs e)
        {
            base.OnEndPrint(e);
            if (enablePdfPrint)
            {
                // The writer is flushed and the document closed before reading the stream, because
                // the PDF is not complete until Close writes its trailer.
                if (pdfWriter != null)
                    pdfWriter.Flush();
                if (pdfDocument != null)
                    pdfDocument.Close();


                if (pdfMemStream != null)
                {
                    pdfMemStream.Flush();
                    // Pdf stays null when PDF output is disabled or no page was ever printed.
                    _Pdf = pdfMemStream.ToArray();
                }
            }
        }

        /// <summary>
        /// measure string height
        /// </summary>
        /// <param name="elementToPrint">print element</param>
        /// <param name="e">PrintPageEventArgs</param>
        /// <returns>measured height</returns>
        protected float MeasureStringHeight(PrintElement elementToPrint, PrintPageEventArgs e)
        {

            float imageHeight = 0;
            if (elementToPrint.Image != null)
                imageHeight = elementToPrint.Image.Height;

            SizeF stringSize = new SizeF(0, 0);
            if (elementToPrint.Text != null && elementToPrint.Font != null)
            {
                // An empty text is measured as a single space so a blank row still gets the height
                // of one text line.
                stringSize = e.Graphics.MeasureString(string.IsNullOrEmpty(elementToPrint.Text) ? " " : elementToPrint.Text, elementToPrint.Font, elementToPrint.MaxWidth, elementToPrint.StringFormat);
            }
            // The element height is the larger of the image height and the text height.
            return imageHeight > stringSize.Height ? imageHeight : stringSize.Height;
        }

        /// <summary>
        /// measure both ( height and width )
        /// </summary>
        /// <param name="elementToPrint">print element</param>
        /// <param name="e">PrintPageEventArgs</param>
        /// <returns>measured SizeF</returns>
        protected SizeF MeasureString(PrintElement elementToPrint, PrintPageEventArgs e)
        {
            Size imageSize = new Size(0, 0);
            if (elementToPrint.Image != null)
                imageSize = elementToPrint.Image.Size;

            SizeF stringSize = new SizeF(0, 0);
            if (elementToPrint.Text != null && elementToPrint.Font != null)
            {
                stringSize = e.Graphics.MeasureString(elementToPrint.Text, elementToPrint.Font, elementToPrint.MaxWidth, elementToPrint.StringFormat);
            }
            // Width and height are each the larger of the image and text value, not their sum.
            return new SizeF(imageSize.Width > stringSize.Width ? imageSize.Width : stringSize.Width, imageSize.Height > stringSize.Height ? imageSize.Height : stringSize.Height);
        }

        /// <summary>
        /// get print element with single text and strict width
        /// </summary>
        /// <param name="text">text to print</param>
        /// <param name="font">font to tint with</param>
        /// <param name="maxWidth">max width of single text element field</param>
        /// <returns>List containig PrintElement</returns>
        protected List<PrintElement> GetPrintElements(string text, Font font, int maxWidth)
        {
            // new StringAlignment[1] holds the default value, which is StringAlignment.Near.
            return GetPrintElements(new string[] { text }, font, new int[] { maxWidth }, new StringAlignment[1]);
        }

        /// <summary>
        /// get print element with single text and strict width
        /// </summary>
        /// <param name="text">text to print</param>
        /// <param name="font">font to tint with</param>
        /// <param name="maxWidth">max width of single text element field</param>
        /// <param name="allignment">text field text allignment</param>
        /// <returns>List containig PrintElement</returns>
        protected List<PrintElement> GetPrintElements(string text, Font font, int maxWidth, StringAlignment allignment)
        {
            return GetPrintElements(new string[] { text }, font, new int[] { maxWidth }, new StringAlignment[] { allignment });
        }

        /// <summary>
        /// get print elements list ( row ) 
        /// </summary>
        /// <param name="texts">strings of text to print (multi text elements per row)</param>
        /// <param name="font">font to print with</param>
        /// <param name="maxWidths">array of max widths per inserted string</param>
        /// <param name="allignments">array of allignments per inserted string</param>
        /// <returns>List containig PrintElement per text string</returns>
        protected List<PrintElement> GetPrintElements(string[] texts, Font font, int[] maxWidths, StringAlignment[] allignments)
        {
            if (texts == null)
                throw new ArgumentNullException("texts");

            if (font == null)
                throw new ArgumentNullException("font");

            // maxWidths and allignments must have at least as many entries as texts, or indexing
            // throws.
            List<PrintElement> printElements = new List<PrintElement>(texts.Length);
            for (int i = 0; i < texts.Length; i++)
            {
                printElements.Add(new PrintElement(texts[i], font, maxWidths[i], allignments[i]));
            }
            return printElements;
        }

        /// <summary>
        /// empty init method
        /// </summary>
        /// <param name="e">PrintPageEventArgs</param>
        protected virtual void InitPrintingContent(PrintPageEventArgs e)
        {
            // Overrides fill elementsListToPrint with one list per row; calling this base first
            // gives them an empty list to add to.
            elementsListToPrint = new List<List<PrintElement>>();
        }

        /// <summary>
        /// pre load initialization of positions on single page
        /// </summary>
        /// <param name="e">PrintPageEventArgs</param>
        protected void InitPrintingPositions(PrintPageEventArgs e)
        {
            if (elementsListToPrint == null)
                throw new InvalidOperationException("no elements to print");

            // Rows are laid out top to bottom from the top margin, and elements in a row left to
            // right from the left margin, each taking its MaxWidth.
            int currentY = e.MarginBounds.Y;
            for (int i = 0; i < elementsListToPrint.Count; i++)
            {
                List<PrintElement> line = elementsListToPrint[i];

                bool isTextFlow = true;
                int maxHeight = 0;
                int currentX = e.MarginBounds.X;
                for (int k = 0; k < line.Count; k++)
                {
                    // A row counts as text flow only when every element in it is an image that
                    // allows text flow; such rows do not move currentY, so the next row overlaps
                    // them.
                    isTextFlow = isTextFlow && (line[k].Type == PrintElementType.Image && line[k].AllowTextFlow);
                    int elementMaxHeight = (int)MeasureStringHeight(line[k], e);

                    if (string.Compare(simpleLinePattern, line[k].Text) == 0)
                    {
                        // A rule takes no vertical space, so it does not raise the row height.
                        elementMaxHeight = 0;
                    }
                    if (elementMaxHeight > maxHeight)
                        maxHeight = elementMaxHeight;

                    line[k].TextBounds = new Rectangle(currentX, currentY, line[k].MaxWidth, elementMaxHeight);
                    currentX += line[k].MaxWidth;
                }

                //now for each element fix its height according to maxheight
                foreach (PrintElement printElement in line)
                {
                    switch (printElement.Type)
                    {
                        case PrintElementType.Text:
                            // All text cells in a row get the row height so borders and
                            // backgrounds line up.
                            printElement.TextBounds = new Rectangle(printElement.TextBounds.X, printElement.TextBounds.Y, printElement.TextBounds.Width, maxHeight);
                            break;

                        case PrintElementType.Image:
                            switch (printElement.Allignment)
                            {
                                case StringAlignment.Center:
                                    // The center position is half the free width past the left
                                    // margin. For example, MaxWidth 500, image 100 and margin 100
                                    // give x 300.
                                    printElement.TextBounds = new Rectangle((printElement.MaxWidth - printElement.Image.Width) / 2 + e.MarginBounds.X, printElement.TextBounds.Y, printElement.Image.Width, maxHeight);
                                    break;

                                case StringAlignment.Far:
                                    // Far alignment puts the right edge of the image at MaxWidth
                                    // past the left margin, whatever the x the element was given
                                    // in the row.
                                    printElement.TextBounds = new Rectangle((printElement.MaxWidth - printElement.Image.Width) + e.MarginBounds.X, printElement.TextBounds.Y, printElement.Image.Width, maxHeight);
                                    break;

                                default:
                                    break;
                            }
                            break;

                        default:
                            break;
                    }
                }

                if (!isTextFlow)
                    currentY += maxHeight;
            }
        }

        #region Helpers

        /// <summary>
        /// add horizontal line ( text pattern: ---)
        /// </summary>
        /// <param name="printElementsList">print element list to add to</param>
        /// <param name="e">PrintPageEventArgs</param>
        protected void AddHorizontalLine(List<List<PrintElement>> printElementsList, PrintPageEventArgs e)
        {
            // A null list means the document's own elementsListToPrint; nothing is added when that
            // is still null too.
            if (printElementsList == null)
                printElementsList = elementsListToPrint;
            if (printElementsList == null)
                return;

            printElementsList.Add(GetPrintElements(simpleLinePattern, printFontCn10, e.MarginBounds.Width));
        }

        /// <summary>
        /// add horizontal line ( text pattern: ---)
        /// </summary>
        /// <param name="printElementsList">print element list to add to</param>
        /// <param name="width">max width of the line</param>
        protected void AddHorizontalLine(List<List<PrintElement>> printElementsList, int width)
        {
            if (printElementsList == null)
                printElementsList = elementsListToPrint;
            if (printElementsList == null)
                return;

            printElementsList.Add(GetPrintElements(simpleLinePattern, printFontCn10, width));
        }

        /// <summary>
        /// add single blank line
        /// </summary>
        /// <param name="printElementsList">print element list to add to</param>
        /// <param name="e">PrintPageEventArgs</param>
        protected void AddBlankLine(List<List<PrintElement>> printElementsList, PrintPageEventArgs e)
        {
            if (printElementsList == null)
                printElementsList = elementsListToPrint;
            if (printElementsList == null)
                return;

            // A single space is used so that MeasureStringHeight gives the row one line of height.
            List<PrintElement> rowToAdd = GetPrintElements(" ", printFontCn10, e.MarginBounds.Width);

            printElementsList.Add(rowToAdd);
        }

        /// <summary>
        /// add several blank lines
        /// </summary>
        /// <param name="printElementsList">print element list to add to</param>
        /// <param name="count">number of blank element lines to add</param>
        /// <param name="e">PrintPageEventArgs</param>
        protected void AddBlankLine(List<List<PrintElement>> printElementsList, int count, PrintPageEventArgs e)
        {
            for (int i = 0; i < count; i++)
            {
                AddBlankLine(printElementsList, e);
            }
        }

        /// <summary>
        /// add several blank lines at an index position
        /// </summary>
        /// <param name="printElementsList">print element list to add to</param>
        /// <param name="count">number of blank element lines to add</param>
        /// <param name="position">position index for blank elements line</param>
        /// <param name="e">PrintPageEventArgs</param>
        protected void AddBlankLine(List<List<PrintElement>> printElementsList, int count, int position, PrintPageEventArgs e)
        {
            if (printElementsList == null)
                printElementsList = elementsListToPrint;
            if (printElementsList == null)
                return;

            for (int i = 0; i < count; i++)
            {
                List<PrintElement> rowToAdd = GetPrintElements(" ", printFontCn10, e.MarginBounds.Width);

                // Each blank row is inserted at the same index, so all of them end up before the
                // row that was at position.
                printElementsList.Insert(position, rowToAdd);
            }
        }

        /// <summary>
        ///  Internal helper method to correct any invalid characters in a given filename so that it can be saved to disk
        /// </summary>
        /// <param name="fileName">The filename to correct</param>
        /// <returns>the corrected filename</returns>
        public static string CorrectFileName(string fileName)
        {
            string correctedName = fileName;

            // After the invalid file name characters, dots and forward slashes are also replaced. For
            // example, "a.b/c" becomes "a_b_c".
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                correctedName = correctedName.Replace(c, '_');
            }

            correctedName = correctedName.Replace('.', '_');
            correctedName = correctedName.Replace('/', '_');

            return correctedName;
        }

        /// <summary>
        /// releases the fonts of the previous print job
        /// </summary>
        private void DisposeFonts()
        {
            foreach (Font font in new Font[] { printFontCn10, printFontCn10Bold, printFontCn8,
                printFontTnr12, printFontTnr12Bold, printFontTnr14, printFontTnr14Bold, printFontTnr18, printFontTnr18Bold,
                printFontArial8, printFontArial10, printFontArial10Bold, printFontArial11, printFontArial11Bold,
                printFontArial12, printFontArial12Bold, printFontArial16, printFontArial16Bold })
            {
                if (font != null)
                    font.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// internal class - contains all parameters for element to be printed
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Text={Text}, Font={Font}, MaxWidht={MaxWidth}")]
        protected class PrintElement
        {
            /// <summary>
            /// text to print
            /// </summary>
            private string _Text;
            /// <summary>
            /// where it will be printed to
            /// </summary>
            private Rectangle _TextBounds;
            /// <summary>
            /// font
            /// </summary>
            private Font _Font;
            /// <summary>
            /// max width for adaptive wrapping
            /// </summary>
            private int _MaxWidht;
            /// <summary>
            /// text allignment
            /// </summary>
            private StringAlignment _Allignment;
            /// <summary>
            /// element type
            /// </summary>
            private PrintElementType _Type;
            /// <summary>
            /// image for printing
            /// </summary>
            private Image _Image;
            /// <summary>
            /// allow text place next to image
            /// </summary>
            private bool _AllowTextFlow;
            /// <summary>
            /// print the border for element
            /// </summary>
            private bool _PrintBorder;
            /// <summary>
            /// backColor of the element; will only be set if value is not null
            /// </summary>
            private Color? _BackColor;

            /// <summary>
            /// text accessor
            /// </summary>
            public string Text
            {
                get
                {
                    return _Text;
                }
            }
            /// <summary>
            /// bounds( position )
            /// </summary>
            public Rectangle TextBounds
            {
                get { return _TextBounds; }
                set { _TextBounds = value; }
            }
            /// <summary>
            /// Font object accessor
            /// </summary>
            public Font Font
            {
                get { return _Font; }
            }
            /// <summary>
            /// max width accessor
            /// </summary>
            public int MaxWidth
            {
                get { return _MaxWidht; }
                set { _MaxWidht = value; }
            }
            /// <summary>
            /// text allignment accessor
            /// </summary>
            public StringAlignment Allignment
            {
                get { return _Allignment; }
                set { _Allignment = value; }
            }
            /// <summary>
            /// returns StringFormat object constructed from text allignment internal member
            /// </summary>
            public StringFormat StringFormat
            {
                get
                {
                    // A new StringFormat is created on every read, carrying only the alignment.
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = _Allignment;
                    return stringFormat;
                }
            }
            /// <summary>
            /// element type accessor
            /// </summary>
            public PrintElementType Type
            {
                get { return _Type; }
                set { _Type = value; }
            }
            /// <summary>
            /// image accesor
            /// </summary>
            public Image Image
            {
                get { return _Image; }
                set { _Image = value; }
            }
            /// <summary>
            /// allow text flow accessor
            /// </summary>
            public bool AllowTextFlow
            {
                get { return _AllowTextFlow; }
                set { _AllowTextFlow = value; }
            }
            /// <summary>
            /// print border accessor
            /// </summary>
            public bool PrintBorder
            {
                get { return _PrintBorder; }
                set { _PrintBorder = value; }
            }
            /// <summary>
            /// backColor accessor
            /// </summary>
            public Color? BackColor
            {
                get { return _BackColor; }
                set { _BackColor = value; }
            }

            /// <summary>
            /// text string printing class constructor
            /// default allignment - near
            /// </summary>
            /// <param name="text">text to be printed</param>
            /// <param name="font">font object</param>
            /// <param name="maxWidth">max width for adaptive wrapping</param>
            public PrintElement(string text, Font font, int maxWidth)
                : this(text, font, maxWidth, StringAlignment.Near, false)
            {
            }

            /// <summary>
            ///text string printing class constructor
            /// </summary>
            /// <param name="text">text to be printed</param>
            /// <param name="font">font object</param>
            /// <param name="maxWidth">max width for adaptive wrapping</param>
            /// <param name="allignment">text allignment</param>
            public PrintElement(string text, Font font, int maxWidth, StringAlignment allignment)
                : this(text, font, maxWidth, allignment, false)
            {
            }
            /// <summary>
            ///text string printing class constructor
            /// </summary>
            /// <param name="text">text to be printed</param>
            /// <param name="font">font object</param>
            /// <param name="maxWidth">max width for adaptive wrapping</param>
            /// <param name="allignment">text allignment</param>
            /// <param name="printBorder">indicates if a border should be drawn around this cell</param>
            public PrintElement(string text, Font font, int maxWidth, StringAlignment allignment, bool printBorder)
            {
                // Text constructors require a non-null text and font; measuring and drawing rely
                // on both.
                if (text == null)
                    throw new ArgumentNullException("text");

                if (font == null)
                    throw new ArgumentNullException("font");

                _Text = text;
                _Font = font;
                _MaxWidht = maxWidth;
                _Allignment = allignment;
                _Type = PrintElementType.Text;
                _PrintBorder = printBorder;
            }


            /// <summary>
            /// image printing class
            /// </summary>
            /// <param name="image">image object</param>
            /// <param name="allowTextFlow">allow text flow from the othe printing elements</param>
            public PrintElement(Image image, bool allowTextFlow)
                : this(image, allowTextFlow, image == null ? 0 : image.Size.Width > 0 ? image.Size.Width : 1, StringAlignment.Near)
            {
            }

            /// <summary>
            /// image printing class
            /// </summary>
            /// <param name="image">image object</param>
            /// <param name="allowTextFlow">allow text flow from the othe printing elements</param>
            /// <param name="maxWidth">max width of the image</param>
            public PrintElement(Image image, bool allowTextFlow, int maxWidth)
                : this(image, allowTextFlow, maxWidth, StringAlignment.Near)
            {
            }
            /// <summary>
            /// image printing class
            /// </summary>
            /// <param name="image">image object</param>
            /// <param name="allowTextFlow">allow text flow from the othe printing elements</param>
            /// <param name="maxWidth">max width of the image</param>
            /// <param name="allignment">text allignment</param>
            public PrintElement(Image image, bool allowTextFlow, int maxWidth, StringAlignment allignment)
            {
                if (image == null)
                    throw new ArgumentNullException("image");

                _Image = image;
                _AllowTextFlow = allowTextFlow;
                _Type = PrintElementType.Image;
                _MaxWidht = maxWidth;
                _Allignment = allignment;

            }

        }

        /// <summary>
        /// enumerator indication print binding type
        /// </summary>
        protected enum PrintElementType
        {
            /// <summary>
            /// text only type
            /// </summary>
            Text,
            /// <summary>
            /// image type
            /// </summary>
            Image,
            /// <summary>
            /// separator line (100's participation list stretches it to the row above)
            /// </summary>
            Line

        }


    }
}
