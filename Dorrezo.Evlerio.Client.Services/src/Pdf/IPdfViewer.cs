using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.Services.Pdf
{
    /// <summary>
    /// Interface for a PDF-Viewer with Print Dialog.
    /// This class is used by ArcSys and BabSys for the same printing-process
    /// </summary>
    public interface IPdfViewer : IDisposable
    {
        /// <summary>
        /// Turns the central print button on or off; the AddingToCentralPrint event is raised when
        /// that path is used.
        /// </summary>
        bool CentralPrintButtonEnabled { get; set; }

        // Order of occurence
        /// <summary>
        /// Event is fired to query pageSize and landscaping info
        /// </summary>
        event EventHandler<QuerySettingsEventArgs> QuerySettings;   
 
        /// <summary>
        /// Event is fired just before acrobat prints a pdf.
        /// Can be canceled to stop the printing process.
        /// </summary>
        event EventHandler<CancelPdfArgs> Printing;   
 
        /// <summary>
        /// Event is fired after the pdf has been sent to printer.
        /// </summary>
        event EventHandler<PdfEventArgs> Printed;

        /// <summary>
        /// Event is fired after clicking print button in Pdf-Viewer.
        /// Can be canceled to stop the printing process.
        /// </summary>
        event EventHandler<CancelPdfArgs> Closing;   
 
        /// <summary>
        /// Event is fired if the viewer is closed.
        /// </summary>
        event EventHandler<PdfEventArgs> Closed;

        /// <summary>
        /// Event is fired after the pdf has been added to central print service.
        /// </summary>
        event EventHandler<PdfEventArgs> AddingToCentralPrint;

        /// <summary>
        ///  Event is fired after clicking at button "ShowSystemPrintDialogButton" in Pdf-Viewer.
        /// </summary>
        event EventHandler<CancelPdfArgs> PrintToSystemPrinter;



        /// <summary>
        /// Shows the underlying acrobat viewer in non modal mode.
        /// </summary>
        /// <param name="fullFileName">Fullpath+filename to the pdf to show in acrobat.</param>
        void Show(string fullFileName);

        /// <summary>
        /// Shows the underlying acrobat viewer in non modal mode.
        /// </summary>
        /// <param name="fullFileName">Fullpath+filename to the pdf to show in acrobat.</param>
        /// <param name="identKey">Ident-key of the document to appear in the prefs of the pdf-viewer.
        /// It is used to parameterize the printing process by e.g. dialogs and persisted settings.</param>
        /// <param name="caption">Caption of the acrobat dialog.</param>
        void Show(string fullFileName, string identKey, string caption);
        
        /// <summary>
        /// Shows the underlying acrobat viewer in modal mode.
        /// </summary>
        /// <param name="fullFileName">Fullpath+filename to the pdf to show in acrobat.</param>
        /// <param name="identKey">Ident-key of the document to appear in the prefs of the pdf-viewer.
        /// It is used to parameterize the printing process by e.g. dialogs and persisted settings.</param>
        /// <returns></returns>
        DialogResult ShowDialog(string fullFileName, string identKey);

        /// <summary>
        /// Closes the underlying pdf-viewer.
        /// </summary>
        void Close();
    }
}
