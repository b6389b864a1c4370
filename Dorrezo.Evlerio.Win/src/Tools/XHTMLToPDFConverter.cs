using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ExpertPdf.HtmlToPdf;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Win.Tools
{
    /// <summary>
    /// Turns XHTML pages (e.g. an eAU's copies for the insurance, the patient and the employer)
    /// into one PDF, one page per XHTML page, in the given paper size.
    /// </summary>
    public static class XHTMLToPDFConverter
    {
        public static byte[] ConvertHTMLToPDFSinglePage(string xhtmlPage, PdfPageSizeShortened pageSize)
        {
            UTF8Encoding encoding = new UTF8Encoding(false);
            return ConvertHTMLToPDFMultiPage(new List<byte[]> { encoding.GetBytes(xhtmlPage ?? string.Empty) }, encoding, pageSize);
        }

        /// <summary>
        /// Each page is read with the encoding and rendered; the PDFs are joined in order.
        /// </summary>
        public static byte[] ConvertHTMLToPDFMultiPage(List<byte[]> xhtmlPages, Encoding encoding, PdfPageSizeShortened pageSize)
        {
            if (xhtmlPages == null || xhtmlPages.Count == 0)
            {
                throw new ArgumentException("No page to convert.", nameof(xhtmlPages));
            }
            using (MemoryStream output = new MemoryStream())
            {
                Document document = new Document();
                PdfCopy copy = new PdfCopy(document, output);
                document.Open();
                foreach (byte[] page in xhtmlPages)
                {
                    PdfConverter converter = new PdfConverter();
                    // A6 has no size of its own in the renderer; it is drawn on A5.
                    converter.PdfDocumentOptions.PdfPageSize = pageSize == PdfPageSizeShortened.A4 ? PdfPageSize.A4 : PdfPageSize.A5;
                    PdfReader reader = new PdfReader(converter.GetPdfBytesFromHtmlString(encoding.GetString(page ?? new byte[0])));
                    for (int i = 1; i <= reader.NumberOfPages; i++)
                    {
                        copy.AddPage(copy.GetImportedPage(reader, i));
                    }
                }
                document.Close();
                return output.ToArray();
            }
        }
    }
}
