/*
 * Draws text straight onto each page of a PDF: an optional left header with print date and time,
 * an optional right header with the page number, and a footer of practice details. OnOpenDocument
 * takes the writer's direct content and creates a 50×50 template. OnStartPage draws that template
 * beside the right header on every page, and OnCloseDocument writes a number into it once, so
 * every page shows that final value. The content strings are used as format strings and must be
 * set before the document opens.
 */
using System;
using System.Resources;
using System.IO;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Module.Patient.PrintPatientList
{
    public class PrintPatientHeaderFooter : PdfPageEventHelper
    {
        #region private / internals
        private PdfContentByte cb;
        private PdfTemplate template;
        #endregion

        #region PrintHeaderFooter Members
        #region settings

        public string PraxisName { get; set; }
        public string Strasse { get; set; }
        public string Ort { get; set; }
        public string Telefon { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }

        public bool HasHeaderLeft { get; set; }
        public string HeaderLeftContent { private get; set; }

        public bool HasHeaderRight { get; set; }
        public string HeaderRightContent { private get; set; }

        public string FooterContent { private get; set; }
        #endregion

        public Font HeaderFont { get; set; }
        public Font FooterFont { get; set; }
        #endregion

        #region constructors
        public PrintPatientHeaderFooter()
        {
            this.HeaderFont = FontFactory.GetFont(FontFactory.HELVETICA, 8, Font.NORMAL);
            this.FooterFont = FontFactory.GetFont(FontFactory.HELVETICA, 8, Font.NORMAL);
        }
        #endregion

        #region PdfPageEventHelper Members
        public override void OnOpenDocument(PdfWriter writer, Document document)
        {
            try
            {
                // Both fields are used by every later event, so this handler must be attached to
                // the writer before the document is opened.
                cb = writer.DirectContent;
                template = cb.CreateTemplate(50, 50);
            }
            catch (DocumentException)
            {
            }
            catch (System.IO.IOException)
            {
            }
        }


        public override void OnStartPage(PdfWriter writer, Document document)
        {
            base.OnStartPage(writer, document);
            Rectangle pageSize = document.PageSize;

            if (this.HasHeaderLeft)
            {
                cb.BeginText();
                cb.SetFontAndSize(this.HeaderFont.BaseFont, 8);
                cb.SetTextMatrix(pageSize.GetLeft(40), pageSize.GetTop(30));
                // HeaderLeftContent receives {0} as the date in dd.MM.yyyy and {1} as the time in
                // 24-hour HH:mm, both taken when each page starts.
                cb.ShowText(string.Format(HeaderLeftContent,System.DateTime.Now.ToString("dd.MM.yyyy"), System.DateTime.Now.ToString("HH:mm", CultureInfo.InvariantCulture)));
                cb.EndText();
            }
            if (this.HasHeaderRight)
            {
                cb.BeginText();
                cb.SetFontAndSize(this.HeaderFont.BaseFont, 8);
                // {0} is the current page number and {1} is a single space. The text ends 40
                // points from the right edge, 30 points below the top, and the template is drawn
                // at that same point.
                cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, string.Format(HeaderRightContent, writer.PageNumber, " "), pageSize.GetRight(40), pageSize.GetTop(30), 0);
                cb.EndText();

                cb.AddTemplate(template, pageSize.GetRight(40), pageSize.GetTop(30));
            }

        }
        public override void OnEndPage(PdfWriter writer, Document document)
        {
            base.OnEndPage(writer, document);
            // No footer is drawn when all six practice fields are null or empty.
            if (String.IsNullOrEmpty(PraxisName)
                && String.IsNullOrEmpty(Strasse)
                && String.IsNullOrEmpty(Ort)
                && String.IsNullOrEmpty(Telefon)
                && String.IsNullOrEmpty(Fax)
                && String.IsNullOrEmpty(Email))
            {
                return;
            }
            Rectangle pageSize = document.PageSize;
            // Sets a mid-grey fill for the footer text that follows.
            cb.SetRgbColorFill(100, 100, 100);

            cb.BeginText();
            cb.SetFontAndSize(this.FooterFont.BaseFont, 8);
            cb.SetTextMatrix(pageSize.GetLeft(40), pageSize.GetBottom(30));

            // FooterContent receives the practice name, street, town, phone, fax and e-mail as {0}
            // to {5}.
            cb.ShowText(string.Format(FooterContent, PraxisName, Strasse, Ort, Telefon, Fax, Email));

            cb.EndText();
        }
        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            base.OnCloseDocument(writer, document);

            template.BeginText();
            template.SetFontAndSize(this.FooterFont.BaseFont, 8);
            template.SetTextMatrix(0, 0);
            // Written once at close. Because the one template is placed on every page with a right
            // header, each of those pages shows this number, which is the writer's page number at
            // close minus one.
            template.ShowText((writer.PageNumber - 1) + "");
            template.EndText();
        }
        #endregion
    }
}
