// Stand-in for the ExpertPdf HTML-to-PDF renderer: no layout engine; the HTML's text (block
// elements as line breaks, entities decoded) is set into a plain PDF with the given page size and
// margins. The licence key is only stored.
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ExpertPdf.HtmlToPdf
{
    public enum PdfPageSize { A4, A3, A5, Letter }

    public enum PdfCompressionLevel { NoCompression, Normal, Best }

    public enum PdfStandardSubset { Full, Pdf_A }

    public class PdfDocumentOptions
    {
        public PdfPageSize PdfPageSize { get; set; } = PdfPageSize.A4;
        public PdfCompressionLevel PdfCompressionLevel { get; set; } = PdfCompressionLevel.Normal;
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public bool GenerateSelectablePdf { get; set; } = true;
        public bool EmbedFonts { get; set; }
        public bool FitWidth { get; set; } = true;
        /// <summary>Margins in points.</summary>
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
    }

    public class PdfFooterOptions
    {
        public bool DrawFooterLine { get; set; } = true;
        public bool ShowPageNumber { get; set; } = true;
    }

    /// <summary>Conversions between points (1/72 inch) and pixels at 96 dpi.</summary>
    public static class UnitsConverter
    {
        public static float PointsToPixels(float points) { return points * 96f / 72f; }

        public static float PixelsToPoints(float pixels) { return pixels * 72f / 96f; }
    }

    public class PdfConverter
    {
        public PdfDocumentOptions PdfDocumentOptions { get; } = new PdfDocumentOptions();
        public PdfFooterOptions PdfFooterOptions { get; } = new PdfFooterOptions();
        public PdfStandardSubset PdfStandardSubset { get; set; }
        /// <summary>Width of the HTML viewport in pixels.</summary>
        public int PageWidth { get; set; } = 1024;
        public string LicenseKey { get; set; }

        public byte[] GetPdfBytesFromHtmlString(string html)
        {
            return GetPdfBytesFromHtmlString(html, string.Empty);
        }

        public byte[] GetPdfBytesFromHtmlString(string html, string baseUrl)
        {
            PdfDocumentOptions o = PdfDocumentOptions;
            using (var ms = new MemoryStream())
            {
                var doc = new Document(PageSizeOf(o.PdfPageSize), o.LeftMargin, o.RightMargin, o.TopMargin, o.BottomMargin);
                PdfWriter writer = PdfWriter.GetInstance(doc, ms);
                if (o.PdfCompressionLevel == PdfCompressionLevel.NoCompression)
                    writer.CompressionLevel = PdfStream.NO_COMPRESSION;
                else if (o.PdfCompressionLevel == PdfCompressionLevel.Best)
                    writer.CompressionLevel = PdfStream.BEST_COMPRESSION;
                doc.Open();
                string text = HtmlToText(html ?? string.Empty);
                if (text.Length == 0)
                    doc.Add(new Paragraph(" "));
                foreach (string line in text.Split('\n'))
                    doc.Add(new Paragraph(line.Length == 0 ? " " : line));
                doc.Close();
                return ms.ToArray();
            }
        }

        private static Rectangle PageSizeOf(PdfPageSize size)
        {
            switch (size)
            {
                case PdfPageSize.A3: return PageSize.A3;
                case PdfPageSize.A5: return PageSize.A5;
                case PdfPageSize.Letter: return PageSize.Letter;
                default: return PageSize.A4;
            }
        }

        internal static string HtmlToText(string html)
        {
            string s = Regex.Replace(html, @"<(script|style|head)\b.*?</\1\s*>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"<\s*(br|/p|/div|/tr|/h[1-6]|/li|/table)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<\s*/t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", string.Empty);
            s = WebUtility.HtmlDecode(s);
            s = Regex.Replace(s, @"[ \t]*\n[ \t]*", "\n").Replace('\u00A0', ' ');
            return s.Trim();
        }
    }
}
