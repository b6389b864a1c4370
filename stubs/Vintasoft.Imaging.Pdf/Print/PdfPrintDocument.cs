// Stand-in for Vintasoft.Imaging.Pdf: PdfPrintDocument, the print document for PDF pages. Pages
// come from its PrintImage handlers like any image print document. A document whose first image
// comes from a PDF goes to the printer's spooler as that PDF (CUPS' lp, to the printer, copies and
// document name set), so that its text stays text, and no page is drawn.
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using Vintasoft.Imaging.Print;

namespace Vintasoft.Imaging.Pdf.Print
{
    public class PdfPrintDocument : ImagePrintDocument
    {
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            VintasoftImage image = e.Cancel ? null : TakeImage().Image;
            byte[] pdf = image == null ? null : image.SourceData;
            if (pdf == null || pdf.Length < 4 || Encoding.ASCII.GetString(pdf, 0, 4) != "%PDF")
                return;
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, pdf);
                string arguments = string.Format("-d \"{0}\" -n {1} -t \"{2}\" \"{3}\"", PrinterSettings.PrinterName,
                    PrinterSettings.Copies, (DocumentName ?? string.Empty).Replace("\"", "'"), file);
                using (Process lp = Process.Start(new ProcessStartInfo("lp", arguments) { UseShellExecute = false }))
                {
                    lp.WaitForExit();
                    if (lp.ExitCode != 0)
                        throw new InvalidPrinterException(PrinterSettings);
                }
            }
            finally
            {
                File.Delete(file);
            }
            e.Cancel = true;
        }
    }
}
