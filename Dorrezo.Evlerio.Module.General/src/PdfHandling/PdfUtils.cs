/*
 * Prepares PDF print jobs and merges several in-memory PDFs into one byte array using the
 * Vintasoft library. Each merge registers the library first, builds the result on the first usable
 * input and appends the rest. It then saves to memory and disposes every document it opened.
 */
using Dorrezo.Common;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using Vintasoft.Imaging;
using Vintasoft.Imaging.Pdf;
using Vintasoft.Imaging.Pdf.Print;


namespace Dorrezo.Evlerio.Module.General.PdfHandling
{
    internal static class PdfUtils
    {
        public static void Configure(PdfPrintDocument pdfSettings, PrinterSettings printerSettings, PageSettings pageSettings, bool scaleToFit)
        {
            Guard.ArgumentNotNull(pdfSettings, "pfdSettings");
            Guard.ArgumentNotNull(printerSettings, "printerSettings");
            Guard.ArgumentNotNull(pageSettings, "pageSettings");

            // When scaleToFit is false, the print document keeps whatever scale mode it already
            // had.
            if (scaleToFit)
            {
                pdfSettings.PrintScaleMode = Vintasoft.Imaging.Print.PrintScaleMode.BestFit;
            }

            pdfSettings.PrinterSettings = printerSettings;
            pdfSettings.DefaultPageSettings = pageSettings;
        }
        
        public static byte[] MergePDFs(List<byte[]> inputPDFs)
        {
            SetVintasoftLicense();

            PdfDocument pdfOut = null;
            var sourceDocuments = new List<PdfDocument>();
            // First, merge the PDFs using PdfDocument
            foreach (var pdfBytes in inputPDFs)
            {
                // Null or empty entries are skipped, so they neither become the base document nor
                // add pages.
                if (pdfBytes == null || pdfBytes.Length == 0)
                {
                    continue;
                }

                var ms = new MemoryStream(pdfBytes);
                // The first usable input becomes the output document, and later inputs are
                // appended to it in list order.
                if (pdfOut == null)
                {
                    pdfOut = new PdfDocument(ms);
                }
                else
                {
                    var pdfToBeAdded = new PdfDocument(ms);
                    // Appended documents are kept in a list so they stay open until the output has
                    // been saved and can be disposed afterwards.
                    sourceDocuments.Add(pdfToBeAdded);
                    pdfOut.AddDocument(pdfToBeAdded);
                }
            }

            // An empty list, or one that holds only null or empty arrays, returns null instead of
            // a PDF.
            if (pdfOut == null)
            {
                return null;
            }

            // If all is merged save as stream and return them as bytearray.
            try
            {
                using (var outStream = new MemoryStream())
                {
                    pdfOut.Save(outStream);
                    return outStream.ToArray();
                }
            }
            finally
            {
                pdfOut.Dispose();
                foreach (var sourceDocument in sourceDocuments)
                {
                    sourceDocument.Dispose();
                }
            }
        }

        /// <summary>
        /// Registers imaging, PDF reading and PDF writing with the library, and MergePDFs calls it
        /// before it opens any document.
        /// </summary>
        private static void SetVintasoftLicense()
        {
            ImagingGlobalSettings.RegisterImaging("Licensed User", "licensee@company.example", "<VINTASOFT_IMAGING_REGISTRATION_CODE>");

            ImagingGlobalSettings.RegisterPdfReader("<VINTASOFT_PDF_READER_REGISTRATION_CODE>");

            ImagingGlobalSettings.RegisterPdfWriter("<VINTASOFT_PDF_WRITER_REGISTRATION_CODE>");
        }
    }
}
