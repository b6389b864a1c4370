// Stand-in for Vintasoft.Imaging.Pdf: PdfPrintDocument, the print document for PDF pages. Pages
// come from its PrintImage handlers like any image print document and print as their bitmaps
// (the PDF's pages rendered when they were added to the image collection).
using Vintasoft.Imaging.Print;

namespace Vintasoft.Imaging.Pdf.Print
{
    public class PdfPrintDocument : ImagePrintDocument
    {
    }
}
