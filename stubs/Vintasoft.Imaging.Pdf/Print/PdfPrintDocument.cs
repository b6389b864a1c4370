// Stand-in for Vintasoft.Imaging.Pdf: PdfPrintDocument, the print document for PDF pages. Pages
// come from its PrintImage handlers like any image print document; as there is no PDF renderer, a
// PDF page prints as the placeholder of ImagePrintDocument.
using Vintasoft.Imaging.Print;

namespace Vintasoft.Imaging.Pdf.Print
{
    public class PdfPrintDocument : ImagePrintDocument
    {
    }
}
