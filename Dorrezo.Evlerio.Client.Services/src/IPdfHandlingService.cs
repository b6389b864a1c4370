using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// This service handles pdf things.
    /// </summary>
    public interface IPdfHandlingService : IService, ICommonService
    {

        /// <summary>
        /// Creates the viewer.
        /// </summary>
        /// <returns></returns>
        Pdf.IPdfViewer CreateViewer();

        /// <summary>
        /// Shows the PDF file in the default viewer
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="deleteOnViewerClosed">if set to <c>true</c> [delete on viewer closed].</param>
        void ShowPDFInAnyViewer(string filename, bool deleteOnViewerClosed);


        /// <summary>
        /// Shows the PDF file in any viewer.
        /// </summary>
        /// <param name="pdfDocument">The PDF document.</param>
        /// <param name="pdfDocumentName">Name of the PDF document - has to be unique.</param>
        /// <param name="useInternal">if set to <c>true</c> [use internal].</param>
        /// <returns></returns>
        DialogResult ShowPDFInAnyViewer(byte[] pdfDocument, string pdfDocumentName, bool useInternal = false);

        /// <summary>
        /// Opens the PDF.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        Process OpenPdf(string filePath);
        /// <summary>
        /// The overloads split into byte-array and file-name sources. Where the printer is not
        /// given, the default printer is used as the summaries state; the CentralPrint path goes
        /// through the central print service.
        /// </summary>
        void Print(byte[] pdfDocument, PrinterSettings printerSettings, PageSettings pageSettings);

        /// <summary>
        /// scaleToFit and usePrintingArea control page fitting on top of the explicit printer and
        /// page settings.
        /// </summary>
        void Print(byte[] pdfDocument, PrinterSettings printerSettings, PageSettings pageSettings, bool scaleToFit, bool usePrintingArea);

        /// <summary>
        /// Prints the specified full file name.
        /// </summary>
        /// <param name="fullFileName">Full name of the file.</param>
        /// <param name="printerSettings">The printer settings.</param>
        /// <param name="pageSettings">The page settings.</param>
        void Print(string fullFileName, PrinterSettings printerSettings, PageSettings pageSettings);

        /// <summary>
        /// Prints the specified file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        void Print(string fileName);

        /// <summary>
        /// Prints the specified file name.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="printerName">Name of the printer.</param>
        void Print(string fileName, string printerName);

        /// <summary>
        /// Prints the specified file name.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="landscape">if set to <c>true</c> [landscape].</param>
        void Print(string fileName, bool landscape);

        /// <summary>
        /// Prints the specified file name.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="landscape">if set to <c>true</c> [landscape].</param>
        /// <param name="showSettings">if set to <c>true</c> [show settings].</param>
        void Print(string fileName, bool landscape, bool showSettings);

        /// <summary>
        /// Print the specified PDF-Document with default printer.
        /// </summary>
        /// <param name="pdfDocument">pdf document as byte array</param>
        void Print(byte[] pdfDocument);

        /// <summary>
        /// Print the specified PDF-Document with the specified printer.
        /// </summary>
        /// <param name="pdfDocument">pdf document as byte array</param>
        /// <param name="printerName">name of the printer (see PrinterManagementService)</param>
        void Print(byte[] pdfDocument, string printerName);

        /// <summary>
        /// Print the specified PDF-Document with the specified printer.
        /// </summary>
        /// <param name="pdfDocument">pdf document as byte array</param>
        /// <param name="landscape">Landscape printing. True to print in landscape, False otherwise.</param>
        /// <param name="printerName">name of the printer (see PrinterManagementService)</param>
        void Print(byte[] pdfDocument, bool landscape, string printerName);


        /// <summary>
        /// Print the specified PDF-Document with default printer.
        /// </summary>
        /// <param name="pdfDocument">pdf document as byte array</param>
        /// <param name="landscape">Landscape printing. True to print in landscape, False otherwise.</param>
        void Print(byte[] pdfDocument, bool landscape);

        /// <summary>
        /// Prints the the specified PDF-Document.
        /// </summary>
        /// <param name="pdfDocument">pdf document as byte array</param>
        /// <param name="landscape">if set to <c>true</c> [landscape].</param>
        /// <param name="showSettings">if set to <c>true</c> [show settings].</param>
        void Print(byte[] pdfDocument, bool landscape, bool showSettings);

        /// <summary>
        /// Prints the the specified PDF-Document.
        /// </summary>
        /// <param name="pdfDocument">pdf document as byte array</param>
        /// <param name="landscape">if set to <c>true</c> [landscape].</param>
        /// <param name="showSettings">if set to <c>true</c> [show settings].</param>
        /// <param name="documentName">name of document (as displayed in print queue etc.)</param>
        void Print(byte[] pdfDocument, bool landscape, bool showSettings, string documentName);

        /// <summary>
        /// Prints the PDF.
        /// </summary>
        /// <param name="printerSettings">The printer settings.</param>
        /// <param name="pageSettings">The page settings.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="documentName">name of document (as displayed in print queue etc.)</param>
        void PrintPDF(PrinterSettings printerSettings, PageSettings pageSettings, string fileName, string documentName);

        /// <summary>
        /// Prints specified pdf file as double-sided printout.
        /// </summary>
        /// <param name="printerSettings">the printer settings</param>
        /// <param name="pageSettings">the page settings</param>
        /// <param name="file">The pdf file as byte array</param>
        /// <param name="documentName">name of document (as displayed in print queue etc.)</param>
        void PrintPDF(PrinterSettings printerSettings, PageSettings pageSettings, byte[] file, string documentName);


        /// <summary>
        /// Create a optimized fax call version of the pdf by acrobat. (Saved imgaes has size: 870px x 1160px)
        /// </summary>
        /// <param name="printerSettings">the printer settings</param>
        /// <param name="pageSettings">the page settings</param>
        /// <param name="pdfPages">The pdf pages as byte arrays</param>
        /// <param name="documentName">name of document (as displayed in print queue etc.)</param>
        void PrintPDF(PrinterSettings printerSettings, PageSettings pageSettings, List<byte[]> pdfPages, string documentName);



        /// <summary>
        /// P5249: Prototype for a very simple way to print a PDF via default printer selected in the
        /// Central Print service. Later, the central print should store the printer settings for each 
        /// Client Application so that an administrator decides which application's print should be handled
        /// to which printer.
        /// </summary>
        /// <param name="documentCaption">A description of the document that shall be printed.</param>
        /// <param name="pdfDocument">The document as pdf array.</param>
        ///<remarks>The call to CentralPrintService has been implemented without asynchronous call due to
        ///timing mistakes with asynchronous call (RefB-optimierung of the PatientAmbulanceSchein)</remarks>
        void PrintViaCentralPrint(string documentCaption, byte[] pdfDocument, bool landscape);
    }
}
