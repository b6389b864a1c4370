using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Pdf;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using Vintasoft.Imaging;
using Vintasoft.Imaging.Pdf.Print;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.General.PdfHandling
{
    /// <summary>
    /// This service provides the basic functionality to view and print pdf documents.
    /// </summary>
    public class PdfHandlingService : IPdfHandlingService, IPrintClientService {

        #region members

        IUserManagementService _UserManagementService;

        IPatientRecordService _PatientRecordService;

        IPrintService _PrintService;
        internal IPrintService PrintService {
            get {
                if(this._PrintService == null) {
                    this._PrintService = ServiceManager.GetService<IPrintService>();
                }
                return this._PrintService;
            }
        }

        private const string _PdfDocumentType = "pdf";
        #endregion

        #region private functions

        ///<summary>Creates the PrintSettings for the Vintasoft Component</summary>
        /// <param name="showSettings">If the UI to select the Printer Settings should be shown or not.</param>
        /// <param name="landscape">The page orientation of the page after printing.</param>
        ///<returns>A vintasoft pdfdocument with the correct print settings</returns>
        private PdfPrintDocument CreatePrintSettings(bool showSettings, bool landscape) {
            // A placeholder descriptor with document id -1 lets the print service look up the
            // stored profile for this service without a real document.
            CentralPrintItem item = new CentralPrintItem(ServiceID.ToString(), -1, string.Empty) {
                DocumentType = "PDF",
                DocumentVersion = "1.0"
            };
            return CreatePrintSettings(item, showSettings, landscape);
        }

        ///<summary>Creates the PrintSettings for the Vintasoft Component</summary>
        /// <param name="printDocument">The document wich will be printed</param>
        /// <param name="showSettings">If the UI to select the Printer Settings should be shown or not.</param>
        /// <param name="landscape">The page orientation of the page after printing.</param>
        ///<returns>A vintasoft pdfdocument with the correct print settings</returns>
        private PdfPrintDocument CreatePrintSettings(IPrintDocumentDescriptor printDocument, bool showSettings, bool landscape) {
            ProfileSettingsResult result;
            SetVintasoftLicense();
            PdfPrintDocument printDocumentPdf = new PdfPrintDocument();

            if(showSettings) {
                result = this.PrintService.ShowPrintSettings(printDocument);
            }
            else {
                result = this.PrintService.CreatePrintSettings(printDocument);
                // Landscape is only forced when no dialog is shown; with the dialog, the user's
                // choice wins. If PrintingSettings is null, this line throws before the null check
                // below.
                result.PrintingSettings.ProfilePageSettings.Landscape = landscape;
            }
            if(result.PrintingSettings != null) {
                PdfUtils.Configure(printDocumentPdf, result.PrintingSettings.ProfilePrinterSettings, result.PrintingSettings.ProfilePageSettings, true);
                return printDocumentPdf;
            }
            else {
                // Null means no settings, for example a cancelled dialog. Overloads that go
                // through Print(byte[], PdfPrintDocument, string) skip printing; those that set
                // PrinterName first throw a NullReferenceException.
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Opens a Window to preview a PDF Document
        /// </summary>
        /// <param name="filename">Name of the selcted file in the temp directory</param>
        /// <param name="identKey">used as documentname in the preview</param>
        /// <param name="documentName">The caption of the viewer</param>
        /// <param name="useInternal">If true the internal pdf viewer-control will be used, else the pdf viewer-dialog isUse</param>
        /// <returns>The DialogResult of the window</returns>
        private DialogResult ShowPdfDocument(string filename, string identKey = null, string documentName = null, bool useInternal = false) {
            DialogResult res = DialogResult.OK;
            try {
                string uncPath = UncPathHelper.BuildDbsWorkstationUncPath("System/General/");
                IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(0, uncPath, false);
                bool internalViewer = propertyContainer.GetBoolean(UncPathHelper.ExtractKey("InternalViewer"), false);

                // An external program is used only when neither the workstation setting nor the
                // caller asks for the internal viewer and Windows has an application registered
                // for the file.
                if(!(internalViewer || useInternal) && FileAssociationInfo.HasAssociation(filename)) {
                    // Process.Start on a file can return null when an already running application
                    // takes over the document; the following line would then throw and the catch
                    // would start the file a second time.
                    var process = Process.Start(filename);
                    process.EnableRaisingEvents = true;
                    process.Exited += PdfProcessExited;
                }
                else {
                    IPdfViewer viewer = CreateViewer();
                    viewer.PrintToSystemPrinter += Viewer_PrintToSystemPrinter;
                    viewer.AddingToCentralPrint += this.OnAddingToCentralPrint;
                    viewer.Closed += this.ViewerClosed;
                    if(useInternal) {
                        // Only the internal modal path returns a real dialog result; the other
                        // paths report OK.
                        res = viewer.ShowDialog(filename, identKey);
                    }
                    else {
                        viewer.Show(filename, identKey, documentName);
                    }
                }
            }
            catch(Exception) {
                if(FileAssociationInfo.HasAssociation(filename)) {
                    var process = Process.Start(filename);
                    process.EnableRaisingEvents = true;
                    process.Exited += PdfProcessExited;
                }
            }
            return res;
        } // End ShowPdfDocument

        #region Eventhandler

        /// <summary>
        /// Handles the PrintToSystemPrinter-Event of the Viewer and prints the displayed PDF File
        /// </summary>
        /// <param name="sender">Control that sent the event</param>
        /// <param name="e"><see cref="CancelPdfArgs"/> With the documentIdentifier (path+filename) </param>
        private void Viewer_PrintToSystemPrinter(object sender, CancelPdfArgs e) {
            PrinterSettings printerSettings = null;
            PageSettings pageSettings = null;
            byte[] file = null;
            // The viewer print button passes only the file path, so the byte array stays null and
            // the file on disk is printed. Both settings are null, so the null access in PrintPDF
            // is caught there and shown as an error dialog.
            this.PrintPDF(printerSettings, pageSettings, file, e.DocumentIdentifier);
        }

        ///<Summary>
        /// Writes a file to the temporary directory of the system. If the file already exists a random name will be choosed!                 
        /// </summary>
        /// <param name="file">The file to write.</param>
        /// <param name="fileName">The name of the file to write.</param>
        /// <returns></returns>
        private static string WriteTempFile(byte[] file, string fileName) {
            string parent = Path.GetTempPath();
            // In continuous preview each document gets its own GUID subfolder, so the viewer exit
            // handlers can delete the whole folder without touching other temp files.
            if(_ContinuousPreview) {
                parent = Path.Combine(parent, Guid.NewGuid().ToString("N"));
                if(!Directory.Exists(parent)) {
                    Directory.CreateDirectory(parent);
                }
            }
            if(!string.IsNullOrEmpty(fileName)) {
                // Trailing dots and spaces are stripped because Windows drops them from file
                // names. Example: "Letter. " becomes "Letter".
                fileName = fileName.TrimEnd('.', ' ');
            }
            string extension = Path.GetExtension(fileName);
            // A name with a different extension gets ".pdf" appended, e.g. "Lab.txt" becomes
            // "Lab.txt.pdf". A name without any extension stays as it is.
            if(!string.IsNullOrEmpty(extension) && !extension.Equals(".pdf", StringComparison.OrdinalIgnoreCase)) {
                fileName += ".pdf";
                extension = ".pdf";
            }
            if(string.IsNullOrEmpty(fileName)) {
                // Path.GetTempFileName creates an empty file in the temp folder; only its file
                // name is used later, combined with parent.
                fileName = Path.GetTempFileName();
            }
            // A file that is still open in a viewer cannot be overwritten, so an existing name is
            // swapped for a fresh temp name. Example: "Report.pdf" already present gives something
            // like "tmpA1B2.pdf" in the same folder.
            if(File.Exists(Path.Combine(parent, Path.GetFileName(fileName)))) // file can be opened. Thus it would fail on writing
            {//--> get a new temp file name
                fileName = Path.GetTempFileName();
                if(!string.IsNullOrEmpty(extension)) {
                    fileName = Path.GetFileNameWithoutExtension(fileName) + extension;
                }
            }
            var filePath = Path.Combine(parent, Path.GetFileName(fileName));
            try {
                File.WriteAllBytes(filePath, file);
            }
            catch(Exception) {
                // Any write failure is reported as "document already open", and null tells callers
                // not to open a viewer.
                MessageDialog.ShowError(AppRuntime.MainWindow, SR.PrintPreview_DocumentAlreadyOpen);
                return null;
            }
            return filePath;
        }

        #endregion end Eventhandler

        #region events

        /// <summary>
        /// Static, so the flag set by the last ShowPDFInAnyViewer call applies to every later
        /// preview and exit handler in the process, also in other instances.
        /// </summary>
        private static bool _ContinuousPreview;

        #endregion

        #region internal functions

        /// <summary>
        /// Prints a vintasoft pdf document
        /// </summary>
        /// <param name="pdfDocument">The pdf file as a byte array</param>
        /// <param name="printSettings">The prepared print settings and object</param>
        internal void Print(byte[] pdfDocument, PdfPrintDocument printSettings) {
            this.Print(pdfDocument, printSettings, null);
        }

        /// <summary>
        /// Prints a vintasoft pdf document
        /// </summary>
        /// <param name="pdfDocument">The pdf file as a byte array</param>
        /// <param name="printSettings">The prepared print settings and object</param>
        /// <param name="documentName">The document Name of the pdf, wich can be usesd in the printer spooler</param>
        internal void Print(byte[] pdfDocument, PdfPrintDocument printSettings, string documentName) {
            if(printSettings != null) {
                this.PrintPDF(printSettings.PrinterSettings, printSettings.DefaultPageSettings, pdfDocument, documentName);
            }
        }

        /// <summary>
        /// Prints a file from the hard drive
        /// </summary>
        /// <param name="fileName">The path and filename</param>
        /// <param name="printSettings">The prepared print settings and object</param>
        internal void Print(string fileName, PdfPrintDocument printSettings) {
            if(!File.Exists(fileName)) {
                throw new FileNotFoundException("Unable to find file.", fileName);
            }
            this.Print(File.ReadAllBytes(fileName), printSettings);
        }
        #endregion 

        #region Interface Implementation

        public void PrintPDF(PrinterSettings printerSettings, PageSettings pageSettings, string fileName, string documentName) {
            this.PrintPDF(printerSettings, pageSettings, fileName, null, documentName);
        }

        /// <summary>
        /// Prints a PDF given as a byte array
        /// </summary>
        /// <param name="printerSettings">Set printer</param>
        /// <param name="pageSettings">Print settings for landscape</param>
        /// <param name="file">The file to print.</param>
        /// <param name="documentName">Title for the document</param>
        public void PrintPDF(PrinterSettings printerSettings, PageSettings pageSettings, byte[] file, string documentName) {
            PrintPDF(printerSettings, pageSettings, string.Empty, file, documentName);
        }

        /// <summary>
        /// Prints a list with Pdfs
        /// </summary>
        /// <param name="printerSettings">Printer settings</param>
        /// <param name="pageSettings">Page settings</param>
        /// <param name="PdfPages">The PDF documents</param>
        /// <param name="documentName">The documentname</param>
        public void PrintPDF(PrinterSettings printerSettings, PageSettings pageSettings, List<byte[]> PdfPages, string documentName) {
            byte[] mergedPdfDocument = PdfUtils.MergePDFs(PdfPages);
            this.PrintPDF(printerSettings, pageSettings, string.Empty, mergedPdfDocument, documentName);
        }

        /// <summary>
        /// Print function on the printer
        /// </summary>
        private void PrintPDF(PrinterSettings printerSettings, PageSettings pageSettings, string fileName, byte[] file, string documentName) {
            // Nothing is printed when there are neither bytes nor an existing file; a missing file
            // is reported to the user by ExistsPdfFile, an empty byte array is skipped without any
            // message.
            if((file != null && file.Length > 0) || (!string.IsNullOrEmpty(fileName) && ExistsPdfFile(fileName, documentName))) {
                try {
                    // Register Vintasoft license. Normaly not needed, because it is already registered in other project, maybe still neede when calling the function separately
                    SetVintasoftLicense();

                    #region Initialize PrintDocument
                    var printDocument = new PdfPrintDocument();
                    // Set document name for spool manager
                    printDocument.DocumentName = string.IsNullOrEmpty(documentName) ? "P4M-Druckauftrag" : documentName;
                    // Set printer
                    printDocument.PrinterSettings = printerSettings;
                    // Set pagesettings from printer
                    printDocument.DefaultPageSettings = printerSettings.DefaultPageSettings;
                    // Set for landscape
                    printDocument.DefaultPageSettings.Landscape = pageSettings.Landscape;
                    #endregion

                    #region Create and start print manager
                    // PDFPrintManager receives both the path and the bytes; the public overloads
                    // pass either an empty path with bytes or a path with null bytes, so exactly
                    // one source is normally set.
                    var printManager = new PDFPrintManager((ImageCollection)null, printDocument, null, fileName, file);
                    // Get scale mode
                    var scaleMode = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/Printing/")), false).GetBoolean("ScaleMode", true);
                    // Print
                    printManager.Print(scaleMode);
                    #endregion
                }
                catch(Exception ex) {
                    MessageDialog.ShowError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Sets the licenses for the vintasoft components
        /// </summary>
        private void SetVintasoftLicense() {
            // Registration runs before every print and at Initialize, so entry points work even if
            // Initialize was not called.
            ImagingGlobalSettings.RegisterImaging("License Holder", "licensee@mail.example", "<VINTASOFT_IMAGING_REGISTRATION_CODE>");
            ImagingGlobalSettings.RegisterPdfReader("<VINTASOFT_PDF_READER_REGISTRATION_CODE>");
            ImagingGlobalSettings.RegisterPdfWriter("<VINTASOFT_PDF_WRITER_REGISTRATION_CODE>");
        }
        
        private static bool ExistsPdfFile(string fullFileName, string caption) {
            if(!File.Exists(fullFileName)) {
                if(string.IsNullOrEmpty(caption) && Path.GetFileName(fullFileName).Contains("Manual_")) {
                    caption = SR.Pdf_UserManuel;
                }
                string title = !string.IsNullOrEmpty(caption) ? caption : Path.GetFileName(fullFileName);
                MessageDialog.ShowError(AppRuntime.MainWindow, string.Format(SR.PdfClient_ErrorMessage, title));
                return false;
            }
            return true;
        }

        private static void PdfProcessExited(object sender, EventArgs e) {
            if(sender is Process && _ContinuousPreview) {
                Process process = (Process)sender;
                try {
                    // The folder is taken from StartInfo.Arguments, while Process.Start(string)
                    // puts the document in FileName, so this path may not point at the temp
                    // folder.
                    var fileInfo = new FileInfo(process.StartInfo.Arguments.Replace("\"", ""));
                    if(Directory.Exists(fileInfo.DirectoryName)) {
                        Directory.Delete(fileInfo.DirectoryName, true);
                    }
                }
                catch(Exception ex) {
                    Dorrezo.Common.Diagnostics.Log.Error("Unable to delete file.", ex);
                }
            }
        }

        private void ViewerClosed(object sender, PdfEventArgs e) {
            try {
                var parentFolder = Path.GetDirectoryName(e.DocumentIdentifier);
                // The whole parent folder is deleted. This is only meant for the per-document GUID
                // folder, which exists only when continuous preview is on.
                if(Directory.Exists(parentFolder) && _ContinuousPreview) {
                    Directory.Delete(parentFolder, true);
                }
                IPdfViewer viewer = sender as IPdfViewer;
                if(viewer != null) {
                    // The handlers are detached before Dispose so that the viewer no longer holds
                    // a reference to this service.
                    viewer.Closed -= this.ViewerClosed;
                    viewer.AddingToCentralPrint -= OnAddingToCentralPrint;
                    viewer.PrintToSystemPrinter -= Viewer_PrintToSystemPrinter;
                    viewer.Dispose();
                }
            }
            catch(Exception ex) {
                Dorrezo.Common.Diagnostics.Log.Error("Unable to delete file.", ex);
            }
        }

        private void OnAddingToCentralPrint(object sender, PdfEventArgs e) {
            byte[] file;
            using(FileStream fs = new FileStream(e.DocumentIdentifier, FileMode.Open, FileAccess.Read)) {
                // Convert.ToInt32 throws OverflowException for files of 2 GB or more. A single
                // Read call is assumed to fill the whole buffer.
                file = new byte[Convert.ToInt32(fs.Length)];
                fs.Read(file, 0, Convert.ToInt32(fs.Length));
                fs.Close();
            }
            // Documents queued from the viewer always go to the central print queue in portrait.
            this.PrintViaCentralPrint(e.DocumentCaption, file, false);
        }
        #endregion end of interface implementation

        #region services for scripts

        public IPdfViewer CreateViewer() {
            return new PdfDialogViewer();
        } // End CreateViewer

        public DialogResult ShowPDFInAnyViewer(byte[] pdfDocument, string pdfDocumentName, bool useInternal = false) {
            DialogResult res = DialogResult.OK;

            string noneFileName = WriteTempFile(pdfDocument, pdfDocumentName);
            if (!string.IsNullOrEmpty(noneFileName)) {
                res = this.ShowPdfDocument(noneFileName, null, pdfDocumentName, useInternal);
            }
            return res;
        } // End ShowPDFInAnyViewer

        public void ShowPDFInAnyViewer(string fileName, bool removeTempAfterClose) {
            // Check parameter
            Guard.ArgumentNotNullOrEmptyString(fileName, "filename");

            // Check file
            if(!ExistsPdfFile(fileName, string.Empty)) {
                return;
            }

            // This point is only reached when the file exists, so the extension is never appended
            // here.
            if(!File.Exists(fileName) && !fileName.EndsWith(".pdf")) {
                fileName += ".pdf";
            }

            // This must be set before WriteTempFile, which reads the flag to decide whether a
            // private subfolder is created.
            _ContinuousPreview = removeTempAfterClose;

            string noneFileName = WriteTempFile(File.ReadAllBytes(fileName), fileName);
            if(!string.IsNullOrEmpty(noneFileName)) {
                this.ShowPdfDocument(noneFileName);
            }
        }

        public void Print(string fullFileName, PrinterSettings printerSettings, PageSettings pageSettings) {
            Guard.ArgumentNotNullOrEmptyString(fullFileName, "fullFileName");
            Guard.ArgumentNotNull(printerSettings, "printerSettings");
            Guard.ArgumentNotNull(pageSettings, "pageSettings");

            // Check file
            if(!File.Exists(fullFileName)) {
                throw new FileNotFoundException("Unable to find file.", fullFileName);
            }

            // Register Vintasoft license. Normaly not needed, because it is already registered in other project, maybe still neede when calling the function separately
            SetVintasoftLicense();

            PdfPrintDocument printDocument = new PdfPrintDocument();
            PdfUtils.Configure(printDocument, printerSettings, pageSettings, false);
            this.Print(File.ReadAllBytes(fullFileName), printDocument);
        }

        public void Print(string fileName) {
            var printSettings = this.CreatePrintSettings(this.GetShowPrinterSlectionDialogOption(), false);
            this.Print(fileName, printSettings);
        }

        public void Print(string fileName, string printerName) {
            PdfPrintDocument printSettings = CreatePrintSettings(false, false);
            // Overrides the printer chosen by the stored profile while keeping its page settings.
            printSettings.PrinterSettings.PrinterName = printerName;
            this.Print(fileName, printSettings);
        }

        public void Print(string fileName, bool landscape) {
            var printSettings = this.CreatePrintSettings(this.GetShowPrinterSlectionDialogOption(), landscape);
            this.Print(fileName, printSettings);
        }

        public void Print(string fileName, bool landscape, bool showSettings) {
            var printSettings = this.CreatePrintSettings(showSettings, landscape);
            this.Print(fileName, printSettings);
        }

        public void Print(byte[] pdfDocument) {
            var printSettings = this.CreatePrintSettings(this.GetShowPrinterSlectionDialogOption(), false);
            this.Print(pdfDocument, printSettings);
        }

        public void Print(byte[] pdfDocument, string printerName) {
            var printSettings = this.CreatePrintSettings(false, false);
            printSettings.PrinterSettings.PrinterName = printerName;
            this.Print(pdfDocument, printSettings);
        }

        public void Print(byte[] pdfDocument, bool landscape) {
            var printSettings = this.CreatePrintSettings(this.GetShowPrinterSlectionDialogOption(), landscape);
            this.Print(pdfDocument, printSettings);
        }

        public void Print(byte[] pdfDocument, bool landscape, bool showSettings) {
            this.Print(pdfDocument, landscape, showSettings, null);
        }

        public void Print(byte[] pdfDocument, bool landscape, bool showSettings, string documentName) {
            var printSettings = this.CreatePrintSettings(showSettings, landscape);
            if(printSettings != null) {
                this.Print(pdfDocument, printSettings, documentName);
            }
        }

        public void Print(byte[] pdfDocument, bool landscape, string printerName) {
            PdfPrintDocument printSettings = CreatePrintSettings(false, landscape);
            printSettings.PrinterSettings.PrinterName = printerName;
            this.Print(pdfDocument, printSettings);
        }

        public void Print(byte[] pdfDocument, PrinterSettings printerSettings, PageSettings pageSettings) {
            this.Print(pdfDocument, printerSettings, pageSettings, true, true);
        }

        public void Print(byte[] pdfDocument, PrinterSettings printerSettings, PageSettings pageSettings, bool scaleToFit, bool usePrintableArea) {
            // Register Vintasoft license. Normaly not needed, because it is already registered in other project, maybe still neede when calling the function separately
            SetVintasoftLicense();

            PdfPrintDocument printDocument = new PdfPrintDocument();
            PdfUtils.Configure(printDocument, printerSettings, pageSettings, scaleToFit);
            this.Print(pdfDocument, printDocument);
        }

        public Process OpenPdf(string filePath) {
            Process result = new Process();
            // The viewer is opened through ShowPDFInAnyViewer; the returned Process is never
            // started and does not track it.
            this.ShowPDFInAnyViewer(filePath, false);
            return result;
        }

        /// <summary>
        /// Prints a pdf document via the central print interface of evlerio
        /// </summary>
        /// <param name="documentCaption">The caption of the document. This property is important in CentralPrint Interface</param>
        /// <param name="pdfDocument">A byte array with the pdf document</param>
        /// <param name="landscape">Indicates if the document should be printed in landscape or not</param>
        public void PrintViaCentralPrint(string documentCaption, byte[] pdfDocument, bool landscape) {
            _UserManagementService = ServiceManager.GetService<IUserManagementService>();
            _PatientRecordService = ServiceManager.GetService<IPatientRecordService>();
            //Send selected document to central print:
            CentralPrintItem item = new CentralPrintItem();
            // Throws if the current user is not a Party.
            item.UserID = ((Party)World.Instance.CurrentUser).ID;
            item.ServiceGUID = this.ServiceID.ToString();
            // Fixed document id sent with every queued PDF. The landscape flag travels as "1" or
            // "0" in OptionalKey and is read back in PrintContent.
            item.DocumentID = 666;
            item.DocumentName = documentCaption;
            item.OptionalKey = landscape ? "1" : "0";
            item.DocumentType = _PdfDocumentType;

            if(_PatientRecordService.CurrentPatient != null) {
                item.PatientID = _PatientRecordService.CurrentPatient.PatientID;
            }

            CostCenterBase cc = _UserManagementService.GetSelectedCostCenter();
            if(cc != null) {
                item.CostCenterID = cc.ID;
            }

            CareProvider cp = _UserManagementService.SelectedCareProvider;
            if(cp != null) {
                item.CareProviderID = cp.ID;
            }

            item.DocumentTypeCaption = item.DocumentName;
            this.PrintService.Put2CentralPrintWithContent(item, pdfDocument);
        }

        /// <summary>
        /// Reads the PropertyContainer and gets the current Selection from the ShowPrinterSelectionDialogBeforePrint-Property
        /// </summary>
        /// <returns>
        /// The status of the ShowPrinterSelectionDialogBeforePrint-property as a <see cref="bool"/>
        /// </returns>
        private bool GetShowPrinterSlectionDialogOption() {
            // Get printer settings
            IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(0, 
                UncPathHelper.BuildDbsWorkstationUncPath(UncPathHelper.ExtractPath("/System/Printing/")),
                false);

             // Missing container or missing property both mean no printer dialog.
             return propertyContainer != null ? propertyContainer.GetBoolean("ShowPrinterSelectionDialogBeforePrint", false) : false;
        }
        #endregion

        #region Service implementation

        /// <summary>
        /// Description of the service.
        /// </summary>
        public string Description {
            get {
                return "display and printign of pdf documents";
            }
        }

        /// <summary>
        /// Called once for init.
        /// </summary>
        public void Initialize() {
            SetVintasoftLicense();
        }

        /// <summary>
        /// Name of the service.
        /// </summary>
        public string Name {
            get {
                return "IPdfHandlingService";
            }
        }

        /// <summary>
        /// ID of the service
        /// </summary>
        public Guid ServiceID {
            get {
                return new Guid("51A73790-5E60-4A5C-87EB-79AFA69BF823");
            }
        }


        public void Shutdown() {
        }
        #endregion end Service implementation

        #region implementation of IPrintClientService

        public void PrintDocument(IPrintDocumentDescriptor[] printDocuments, System.Threading.SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate) {
            Guard.ArgumentNotNull(printDocuments, "printDocuments");
            Guard.ArgumentNotNull(printDocumentDelegate, "printDocumentDelegate");
            Guard.ArgumentNotNull(context, "context");

            try {
                printDocuments = this.GetContentAndPrint(printDocuments, context, false);
            }
            finally {
                if(printDocumentDelegate != null) {
                    // The callback is always invoked, even on failure, so callers can read the
                    // SuccessfulPrinted flags.
                    printDocumentDelegate(printDocuments);
                }
            }
        }

        public void PrintDocument(IPrintDocumentDescriptor printDocument, bool showPreview, System.Threading.SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate) {
            Guard.ArgumentNotNull(printDocument, "printDocuments");
            Guard.ArgumentNotNull(printDocumentDelegate, "printDocumentDelegate");
            Guard.ArgumentNotNull(context, "context");

            try {
                IPrintDocumentDescriptor[] previewPrintDescriptor = this.GetContentAndPrint(new IPrintDocumentDescriptor[] { printDocument }, context, showPreview);
                // On success the returned array is the same instance, so this keeps the same
                // descriptor; on an exception the original is reported.
                printDocument = previewPrintDescriptor[0];
            }
            finally {
                if(printDocumentDelegate != null) {
                    printDocumentDelegate(new IPrintDocumentDescriptor[] { printDocument });
                }
            }
        }

        public void ShowDocument(IPrintDocumentDescriptor document) {
            // The PDF is stored with the job (Put2CentralPrintWithContent), so it is read from there.
            IPrintDocumentDescriptorContent[] contents = this.PrintService.GetContentsForPrintDocumentDescriptors(new IPrintDocumentDescriptor[] { document });
            this.ShowPDFInAnyViewer(contents[0].Content, document.DocumentName);
        }


        private IPrintDocumentDescriptor[] GetContentAndPrint(IPrintDocumentDescriptor[] documents, System.Threading.SynchronizationContext context, bool showPreview) {
            try {
                IPrintDocumentDescriptorContent[] PDFPrintItems = this.PrintService.GetContentsForPrintDocumentDescriptors(documents);

                if(PDFPrintItems == null) {
                    return documents;
                }

                for(int documentIndex = 0; documentIndex < documents.Length; documentIndex++) {
                    // Contents are matched to descriptors by index, so the print service must
                    // return them in the same order and at least as many as there are documents.
                    PrintContent(documents[documentIndex], PDFPrintItems[documentIndex].Content, context, showPreview);
                }
                return documents;
            }
            catch(Exception ex) {
                // All errors, including a null context or null content, are wrapped; the caller's
                // finally block still reports the descriptors.
                throw new Exception("PrintError by PDF print", ex);
            }
        }

        private void PrintContent(IPrintDocumentDescriptor printDocument, byte[] data, System.Threading.SynchronizationContext context, bool showPreview) {
            // Send runs the work synchronously on the context's thread, usually the UI thread,
            // because dialogs and viewers need it.
            context.Send(delegate(object state) {
                if(showPreview) {
                    string filename = WriteTempFile(data, printDocument.DocumentName);
                    if(!string.IsNullOrEmpty(filename)) {
                        this.ShowPdfDocument(filename, null, printDocument.DocumentName);
                    }
                }
                else {
                    bool landscape = false;
                    if(!string.IsNullOrEmpty(printDocument.OptionalKey) && printDocument.OptionalKey.Equals("1")) {
                        landscape = true;
                    }
                    PdfPrintDocument printSettings = CreatePrintSettings(printDocument, false, landscape);
                    this.Print(data, printSettings);
                    // Set even when printing silently did nothing, for example when settings were
                    // null or PrintPDF caught and displayed an error.
                    printDocument.SuccessfulPrinted = true;
                }
            }, printDocument);
        }
        #endregion
    }
}
