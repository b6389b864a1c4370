#region

using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Pdf;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Common;
using Vintasoft.Imaging;
using Vintasoft.Imaging.Codecs.Decoders;
using Vintasoft.Imaging.Pdf.Print;
using Vintasoft.Imaging.UI;
using Vintasoft.Imaging.Pdf;
using ServiceManager = Dorrezo.Evlerio.Client.Services.ServiceManager;
using IPdfViewer = Dorrezo.Evlerio.Client.Services.Pdf.IPdfViewer;

#endregion

namespace Dorrezo.Evlerio.Module.General.PdfHandling
{
    /// <summary>
    /// Dieser Viewer ist modal aufrufbar und auf die Prozesse Print
    /// und Close begrenzt.
    /// </summary>
    public partial class PdfDialogViewer : Form, IPdfViewer
    {

        #region Fields
        private PDFPrintManager _PrintManager;
        private IScheinManagementService _SmService;
        private IUserManagementService _UmService;
        private string _DocumentIdentifier;
        private string _DocumentCaption;
        private bool _RenderingComplete;
        private object _SyncObject = new object();

        #endregion
        #region c'tor
        /// <summary>
        /// Erzeugt eine neue Instanz der PageViewer - Klasse.
        /// </summary>
        public PdfDialogViewer()
        {
            // Register Vintasoft Imaging library
            ImagingGlobalSettings.RegisterImaging("Example Licensee", "licensee@company.example", "<VINTASOFT_IMAGING_REGISTRATION_CODE>");

            // Register PDF plugins
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterPdfReader("<VINTASOFT_PDF_READER_REGISTRATION_CODE>");
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterPdfWriter("<VINTASOFT_PDF_WRITER_REGISTRATION_CODE>");            

            // The library registrations run before this call, which creates the image viewer and
            // the PDF print document.
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Lazy-Instanzierungs-Eigenschaft für die SCHEINMANAGEMENT-Dienst-Instanz.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IScheinManagementService SmService
        {
            get
            {
                // Looked up once and cached; while no service is registered, every access throws.
                if (_SmService == null)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                    {
                        throw new Exception("scheinmanagement service not found.");
                    }
                }
                return _SmService;
            }
        }

        /// <summary>
        /// Lazy-Instanzierungs-Eigenschaft für die USERMANAGEMENT-Dienst-Instanz.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IUserManagementService UmService
        {
            get
            {
                // Same caching as SmService; a missing service throws on every access.
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                    {
                        throw new Exception("um service not found.");
                    }
                }
                return _UmService;
            }
        }

        #region IPdfViewer

        /// <summary>
        /// Gets/sets a Value that indicates if the central print button is enabled or not.
        /// </summary>
        public bool CentralPrintButtonEnabled
        {
            get
            {
                // The File menu entry and the footer button that adds the document to the central
                // print queue both follow this flag.
                return _TsCentralPrint.Enabled;
            }
            set
            {
                _TsCentralPrint.Enabled = value;
                _BtnAddToCentralPrint.Enabled = value;
            }
        }
        #endregion
        #endregion

        #region Methods

        #region IPdfViewer Members
                
        /// <summary>
        /// Anzeige der übergebenen PDF-Datei
        /// </summary>
        /// <param name="fileName">Vollständiger Name der PDF-Datei (Pfad + Dateiname + Dateierweiterung)</param>
        public void Show(string fileName)
        {
            Show(fileName, null, null);
        }

        /// <summary>
        /// Anzeige der übergebenen PDF-Datei
        /// </summary>
        /// <param name="fullFileName">Vollständiger Name der PDF-Datei (Pfad + Dateiname + Dateierweiterung)</param>
        /// <param name="identKey">Interner Identifizierungsschlüssel</param>
        /// <param name="caption">Überschrift des Fensters</param>
        public void Show(string fullFileName, string identKey, string caption)
        {
            // This check sits outside the try, so its exception reaches the caller unwrapped.
            Guard.ArgumentNotNullOrEmptyString(fullFileName, "fileName");

            // Argument and IO errors from the title lookup, opening or loading reach the caller as
            // InvalidOperationException with the original as inner exception.
            try
            {
                ////caption
                if (string.IsNullOrEmpty(caption))
                {
                    // Without a caption the PDF title metadata is used, and the file name when
                    // that title is empty.
                    Text = PdfFileHandler.GetMetaDataTitle(fullFileName);
                    if (string.IsNullOrEmpty(Text))
                    {
                        Text = CreateHeaderFromFileName(fullFileName);
                    }
                    else
                    {
                        Text = CreateHeader(Text);
                    }
                }
                else
                {
                    Text = CreateHeader(caption);
                }

                // Renderings parameters
                using (FileStream fileStream = new FileStream(fullFileName, FileMode.Open, FileAccess.Read))
                {
                    // The stream name becomes the identifier carried by every event this window
                    // raises and by the central print item.
                    _DocumentIdentifier = fileStream.Name;
                    _Document.DocumentName = fileStream.Name;
                    // Without identKey, Show falls back to the file name without extension;
                    // ShowDialog uses the full path instead.
                    _DocumentCaption = string.IsNullOrEmpty(identKey) ? Path.GetFileNameWithoutExtension(fullFileName) : identKey;

                    PdfDocumentController.OpenDocument(fileStream);
                    _Viewer.ImageRenderingSettings = new PdfRenderingSettings();                    
                    // Pages are rendered at 300 dpi in both directions; the size in the status bar
                    // comes from each loaded image's own resolution.
                    _Viewer.ImageRenderingSettings.Resolution = new Vintasoft.Imaging.Resolution(300, 300);
                }

                _Viewer.Images.Add(fullFileName);


                // The print manager works on the viewer's image collection together with the print
                // document and dialog created by the designer.
                _PrintManager = new PDFPrintManager(_Viewer.Images, _Document, _printDialog, "", null);

                this.WindowState = FormWindowState.Maximized;
                // Non-modal; the form is maximized before it is shown.
                this.Show();

                UpdateNavigationButtons();
            }
            catch (InvalidOperationException ex)
            {
                throw ex;
            }
            catch (ArgumentException ex)
            {
                // Neue Ausnahme erzeugen, um die Prozesseigenschaften wieder herzustellen
                throw new InvalidOperationException(ex.Message, ex);
            }
            catch (IOException ex)
            {
                throw new InvalidOperationException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Anzeige der übergebenen PDF-Datei
        /// </summary>
        /// <param name="fullFileName">Vollständiger Name der PDF-Datei (Pfad + Dateiname + Dateierweiterung)</param>
        /// <param name="identKey">Interner Identifizierungsschlüssel</param>
        public DialogResult ShowDialog(string fullFileName, string identKey)
        {
            Guard.ArgumentNotNullOrEmptyString(fullFileName, "fileName");

            // Workaround:
            // Das ShowDialog-Verhalten unterscheidet sich von des gekapselten Form-Verhaltens 
            // Erst schließen falls eine Druckvorbereitung erfolgreich beendet wurde ( PrintingStarted wird auf true gesetzt )
            if (_PrintManager != null && _PrintManager.IsPrintingStarted)
            {
                Close();
                return DialogResult.Cancel;
            }

            // Argument and IO errors reach the caller as InvalidOperationException with the
            // original as inner exception, as in Show.
            try
            {
                Text = PdfFileHandler.GetMetaDataTitle(fullFileName);
                if (string.IsNullOrEmpty(Text))
                {
                    Text = CreateHeaderFromFileName(fullFileName);
                }
                else
                {
                    Text = CreateHeader(Text);
                }                

                // Renderings parameters
                using (FileStream fileStream = new FileStream(fullFileName, FileMode.Open, FileAccess.Read))
                {
                    _Document.DocumentName = fileStream.Name;
                    _DocumentIdentifier = fileStream.Name;
                    // Without identKey the full path becomes the caption;
                    // ProcessCentralPrintCommand falls back to a shortened name only when the
                    // caption is empty.
                    _DocumentCaption = string.IsNullOrEmpty(identKey) ? fullFileName : identKey;

                    PdfDocumentController.OpenDocument(fileStream);
                    _Viewer.ImageRenderingSettings=new PdfRenderingSettings();
                    _Viewer.ImageRenderingSettings.Resolution = new Vintasoft.Imaging.Resolution(300, 300);
                }

                _Viewer.Images.Add(fullFileName);
                
                // The print manager survives repeated modal calls and is created only on the first
                // one, whereas Show builds a new one each time.
                if (_PrintManager == null)
                {
                    _PrintManager = new PDFPrintManager(_Viewer.Images, _Document, _printDialog, "", null);
                }

                WindowState = FormWindowState.Maximized;
                UpdateNavigationButtons();

                return base.ShowDialog();
            }
            catch (InvalidOperationException ex)
            {
                throw ex;
            }
            catch (ArgumentException ex)
            {
                // Neue Ausnahme erzeugen, um die Prozesseigenschaften wieder herzustellen
                throw new InvalidOperationException(ex.Message, ex);
            }
            catch (IOException ex)
            {
                throw new InvalidOperationException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Löst das <see cref="E:System.Windows.Forms.Form.Load"/>-Ereignis aus.
        /// </summary>
        /// <param name="e">Die Ereignisdaten.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Event, das aufkommt, wenn der Druck durchgeführt werden soll. Bietet die 
        /// Möglichkeit, die Druckeinstellungen zu ändern.
        /// </summary>
        public event EventHandler<QuerySettingsEventArgs> QuerySettings;

        /// <summary>
        /// Event, das aufkommt, wenn gedruckt wird.
        /// </summary>
        public event EventHandler<CancelPdfArgs> Printing;

        /// <summary>
        /// Event, das aufkommt, wenn der Druck beendet wird.
        /// </summary>
        public event EventHandler<PdfEventArgs> Printed;

        /// <summary>
        /// Event, das aufkommt, wenn geschlossen wird. Das Schließen kann mit 
        /// einem Parameter abgebrochen werden.
        /// </summary>
        public event EventHandler<CancelPdfArgs> Closing;

        /// <summary>
        /// Event, das aufkommt, wenn geschlossen wird.
        /// </summary>
        public event EventHandler<PdfEventArgs> Closed;

        /// <summary>
        /// Event raised when an user have chosen to add PDF document to central print queue.
        /// </summary>
        public event EventHandler<PdfEventArgs> AddingToCentralPrint;

        /// <summary>
        /// Event is that of the Print interaction.
        /// </summary>
        public event EventHandler<CancelPdfArgs> PrintToSystemPrinter;

        /// <summary>
        /// Raises the <see cref="E:QuerySettings"/> event.
        /// </summary>
        /// <param name="args">The <see cref="QuerySettingsEventArgs"/> instance containing the event data.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="args"/> is <c>null</c>.</exception>
        protected virtual void OnQuerySettings(QuerySettingsEventArgs args)
        {
            Guard.ArgumentNotNull(args, "args");

            if (QuerySettings != null)
            {
                QuerySettings(this, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:Printing"/> event.
        /// </summary>
        /// <param name="args">The <see cref="CancelPdfArgs"/> instance containing the event data.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="args"/> is <c>null</c>.</exception>
        protected virtual void OnPrinting(CancelPdfArgs args)
        {
            Guard.ArgumentNotNull(args, "args");

            if (Printing != null)
            {
                Printing(this, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:Closing"/> event.
        /// </summary>
        /// <param name="args">The <see cref="CancelPdfArgs"/> instance containing the event data.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="args"/> is <c>null</c>.</exception>
        protected virtual void OnClosing(CancelPdfArgs args)
        {
            Guard.ArgumentNotNull(args, "args");
            if (Closing != null)
            {
                Closing(this, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:Closed"/> event.
        /// </summary>
        /// <param name="args">The <see cref="PdfEventArgs"/> instance containing the event data.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="args"/> is <c>null</c>.</exception>
        protected virtual void OnClosed(PdfEventArgs args)
        {
            Guard.ArgumentNotNull(args, "args");

            if (_Viewer != null)
            {
                // The viewer images are disposed before Closed observers are called, so handlers
                // cannot rely on the rendered pages.
                _Viewer.Images.ClearAndDisposeItems();
            }

            if (Closed != null)
            {
                Closed(this, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:AddingToCentralPrint"/> event.
        /// </summary>
        /// <param name="args">The <see cref="PdfEventArgs"/> instance containing the event data.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="args"/> is <c>null</c>.</exception>
        protected void OnAddingToCentralPrint(PdfEventArgs args)
        {
            Guard.ArgumentNotNull(args, "args");

            if (AddingToCentralPrint != null)
            {
                AddingToCentralPrint(this, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:PrintToSystemPrinter"/> event.
        /// </summary>
        /// <param name="args">The <see cref="CancelPdfArgs"/> instance containing the event data.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="args"/> is <c>null</c>.</exception>
        protected virtual void OnPrintToSystemPrinter(CancelPdfArgs args)
        {
            Guard.ArgumentNotNull(args, "args");

            if (PrintToSystemPrinter != null)
            {
                PrintToSystemPrinter(this, args);
            }
        }

        /// <summary>
        ///  Löst das <see cref="E:System.Windows.Forms.Form.FormClosing"/>-Ereignis aus.
        /// </summary>
        /// <param name="e">Ein <see cref="T:System.Windows.Forms.FormClosingEventArgs"/> der ein <see cref="E:System.Windows.Forms.Form.FormClosing"/>-Ereignis enthält.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="e"/> is <c>null</c>.</exception>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            Guard.ArgumentNotNull(e, "e");

            // The same args object goes to Closing and later to Closed, so both carry the document
            // identifier and the Cancel value set by Closing observers.
            CancelPdfArgs args = new CancelPdfArgs(_DocumentIdentifier);
            OnClosing(args);
            e.Cancel = args.Cancel;

            // Closing observers decide first; FormClosing subscribers run afterwards in the base
            // call and can still cancel, and Closed is raised only if nobody did.
            base.OnFormClosing(e);

            if (e.Cancel == false)
            {
                OnClosed(args);
            }
        }

        /// <summary>
        /// Routes the interface call through Form.Close, so the Closing and Closed events are
        /// raised as for any other way of closing.
        /// </summary>
        void IPdfViewer.Close()
        {
            Close();
        }
        #endregion
        #region Command Event Handler
        /// <summary>
        /// Print-Kommando ausführen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPrintClick(object sender, EventArgs e)
        {
            ProcessPrintingCommand(e);
        }

        /// <summary>
        /// Der Printmanager verarbeitet die asynchronen Druckfunktionen. Diese schließen einen erfolgreichen
        /// Abschluss oder auch das Abgebrechen bzw. die Verwerfung der Dokumente ein.
        /// </summary>
        /// <param name="e"></param>
        private void ProcessPrintingCommand(EventArgs e)
        {
            try
            {
                // Workaround:
                // Das ShowDialog-Verhalten unterscheidet sich von des gekapselten Form-Verhaltens 
                // Erst schließen falls der Druck durchgeführt wurde ( PrintingStarted wird auf wird auf true gesetzt )

                if (_PrintManager.IsPrintingStarted == false)
                {
                    Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult profileSettings = null;

                    CentralPrintItem item = new CentralPrintItem();
                    item.UserID = Evlerio.Security.World.Instance.CurrentUser.ID;
                    item.ServiceGUID = SmService.ServiceID.ToString();
                    item.DocumentID = UmService.GetSelectedCostCenter().ID;
                    item.DocumentName = _DocumentIdentifier;
                    item.DocumentType = _DocumentIdentifier;
                    item.CostCenterID = UmService.GetSelectedCostCenter().ID;
                    item.DocumentTypeCaption = _DocumentIdentifier;

                    ServiceManager.GetService<IPdfHandlingService>();

                    // The print service is disposed when the block ends, also on the early
                    // returns.
                    using (Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
                    {
                        if (service == null)
                        {
                            throw new Exception("print service not found.");
                        }

                        if (profileSettings == null)
                        {
                            profileSettings = service.ShowPrintSettings(item);
                        }

                        // When the profile does not allow printing the method returns quietly: no
                        // Printed event, and the window stays open.
                        if (profileSettings.IsPrintingAllowed)
                        {
                            PrinterSettings printerSettings = profileSettings.PrintingSettings.ProfilePrinterSettings;
                            PageSettings pageSettings = profileSettings.PrintingSettings.ProfilePageSettings;

                            QuerySettingsEventArgs querySettingsEvent = new QuerySettingsEventArgs(_DocumentIdentifier, printerSettings, pageSettings, true, true);
                            // Configure reads the local printer and page settings and only the
                            // scale flag from the event, so a handler changes the printout by
                            // editing the passed settings objects or ScalteToFit.
                            OnQuerySettings(querySettingsEvent);

                            // Observers hear of the job before it is configured and sent; the
                            // error path below raises the same event again with true.
                            OnPrinting(new CancelPdfArgs(_DocumentIdentifier, false));

                            PdfUtils.Configure(_Document, printerSettings, pageSettings, querySettingsEvent.ScalteToFit);

                            // ScaleMode comes from the system printing property container and
                            // defaults to true when the property is not set.
                            bool isScaleMode = AppRuntime.PropertyService.GetPropertyContainer(0, Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(Services.PropertyService.Common.UncPathHelper.ExtractPath("/System/Printing/")), false).GetBoolean("ScaleMode", true);

                            _PrintManager.Print(isScaleMode);

                            // A canceled job also returns here, so Printed is raised and the
                            // window closed only after a job that was not canceled.
                            if (_PrintManager.IsPrintingCanceled == true)
                            {
                                return;
                            }
                        }    // if profileSettings.IsPrintingAllowed
                        else
                        {
                            return;
                        }
                    }       // using service


                    if (Printed != null)
                    {
                        Printed(this, new PdfEventArgs(_DocumentIdentifier));
                    }

                    // Closing after the job raises Closing and Closed; a Closing observer can
                    // still keep the window open.
                    Close();
                }       // isPrintingStarted == false
            }
            catch (Exception)
            {
                // Every failure lands here, including a missing scheinmanagement, user management
                // or print service; observers get Printing again with true and the window stays
                // open.
                MessageDialog.ShowError(string.Format("{0}", SR.PrintPdfException));

                // ggf. ist ein Fehler beim Drucken aufgetreten, informiere den Observer.
                OnPrinting(new CancelPdfArgs(_DocumentIdentifier, true));
            }
        }

        /// <summary>
        /// Kommando Central-Print ausführen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCentralPrintClick(object sender, EventArgs e)
        {
            ProcessCentralPrintCommand();
        }

        private void ProcessCentralPrintCommand()
        {
            // Adding to the central queue is refused with a message while a print job of this
            // window is running.
            if (_PrintManager.IsPrintingStarted == false)
            {
                PdfEventArgs args = new PdfEventArgs(_DocumentIdentifier);
                // With no caption set, the file name of the identifier without extension is used;
                // the observer receives it together with the identifier.
                args.DocumentCaption = string.IsNullOrEmpty(_DocumentCaption) ? Path.GetFileNameWithoutExtension(_DocumentIdentifier) : _DocumentCaption;
                //IdentKey wird in MainForm verarbeitet.
                OnAddingToCentralPrint(args);
                // Close follows unconditionally, so only a Closing observer can keep the window
                // open after adding to the queue.
                Close();
            }
            else
            {
                MessageBox.Show("Es läuft bereits ein Druckvorgang.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Close-Kommando ausführen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCloseClick(object sender, EventArgs e)
        {
            // The DialogResult set here is what ShowDialog returns; Close then runs the Closing
            // and Closed notifications.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            // A modal caller receives Cancel; observers are notified just as on a normal close.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Ist der ImageViewer nicht im Modus ImageSizeMode.Zoom dann setzen, danach
        /// den Zoomfaktor um 10 erhöhen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnZoomIn(object sender, EventArgs e)
        {
            if (_Viewer.SizeMode != ImageSizeMode.Zoom)
            {
                _Viewer.SizeMode = ImageSizeMode.Zoom;
            }

            // Steps are absolute percentage points: 100 becomes 110, 110 becomes 120.
            _Viewer.Zoom += 10;
        }

        /// <summary>
        /// Ist der ImageViewer nicht im Modus ImageSizeMode.Zoom dann setzen, danach
        /// den Zoomfaktor um 10 verringern.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnZoomOut(object sender, EventArgs e)
        {
            if (_Viewer.SizeMode != ImageSizeMode.Zoom)
            {
                _Viewer.SizeMode = ImageSizeMode.Zoom;
            }
            _Viewer.Zoom -= 10;

        }

        /// <summary>
        /// ImageViewer in den Modus SizeMode.FitIntoViewPort setzen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnZoomFit(object sender, EventArgs e)
        {
            // This handler also runs when the button's client size changes, so a layout change
            // resets the viewer to fit mode at zoom 100.
            if (_Viewer.SizeMode != ImageSizeMode.FitIntoViewPort)
            {
                _Viewer.SizeMode = ImageSizeMode.FitIntoViewPort;
            }

            _Viewer.Zoom = 100;
        }

        /// <summary>
        /// ImageViewer in den Modus ImageSizeMode.Zoom mit 100 Prozent setzen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnZoomRestore(object sender, EventArgs e)
        {
            // Also wired to the button's ClientSizeChanged, so a layout change resets the viewer
            // to Zoom mode at 100 percent.
            if (_Viewer.SizeMode != ImageSizeMode.Zoom)
            {
                _Viewer.SizeMode = ImageSizeMode.Zoom;
            }

            _Viewer.Zoom = 100;
        }

        /// <summary>
        /// Abgeleitetes Event setzen, damit nur gedruckt wird wenn das Dokument vollständig an den
        /// Printer gesendet wurde
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPagesViewerPaintReady(object sender, EventArgs e)
        {
            RenderingComplete = true;
        }

        #endregion

        private string CreateHeaderFromFileName(string fullFileName)
        {
            // LastIndexOf yields -1 without a separator, so the whole string is kept:
            // "C:\Docs\Brief.pdf" becomes "Brief.pdf", while "Brief.pdf" stays unchanged.
            string caption = fullFileName.Substring(fullFileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            return CreateHeader(caption);
        }

        private string CreateHeader(string caption)
        {
            // Caption "Brief.pdf" gives the viewer name from SR followed by " - [Brief.pdf]",
            // formatted in the current UI culture.
            return string.Format(CultureInfo.CurrentUICulture, "{0} - [{1}]", SR.PdfViewerName, caption);
        }

        #region Properties
        /// <summary>
        /// Boolean-Wert der anzeigt, ob das aktuelle PDF-Dokument vollständig ausgegeben wurde bzw. noch wird.
        /// Bei True ist es dann möglich, die Abarbeitung des Druckens weiter voranzutreiben.
        /// </summary>
        private bool RenderingComplete
        {
            get
            {
                lock (_SyncObject)
                {
                    return _RenderingComplete;
                }
            }

            set
            {
                lock (_SyncObject)
                {
                    _RenderingComplete = value;
                }
            }
        }
        #endregion

        #region Control EventHandler

        private void _BtnPrint_Click(object sender, EventArgs e)
        {
            ProcessPrintingCommand(e);
        }

        private void _BtnAddToCentralPrint_Click(object sender, EventArgs e)
        {
            ProcessCentralPrintCommand();
        }

        private void _BtnRotate_Click(object sender, EventArgs e)
        {
            RotateClockWise();
        }

        private void RotateClockWise()
        {
            // Steps through 0, 90, 180, 270 and back to 0.
            if (_Viewer.ImageRotationAngle != 270)
                _Viewer.ImageRotationAngle += 90;
            else
                _Viewer.ImageRotationAngle = 0;
        }


        #endregion

        #region navigation
        /// <summary>
        /// Paging is enabled only with more than one image; otherwise all four buttons are off and
        /// the label reads "1 / 1", even when nothing is loaded.
        /// </summary>
        private void UpdateNavigationButtons()
        {
            bool isDocumentLoaded = (_Viewer.Image != null);
            int imagesInDocument = _Viewer.Images.Count;
            bool isMultiImage = _Viewer.Images.Count > 1;

            if (isDocumentLoaded && isMultiImage) 
            {
                _BtnStart.Enabled = (_Viewer.FocusedIndex > 0);
                _BtnPrevious.Enabled = (_Viewer.FocusedIndex > 0);

                _BtnNext.Enabled = (_Viewer.FocusedIndex < imagesInDocument - 1);
                _BtnLastPage.Enabled = (_Viewer.FocusedIndex < imagesInDocument-1);
                
                // FocusedIndex is zero-based, so index 2 of 5 images shows "3 / 5".
                lblPage.Text = (_Viewer.FocusedIndex + 1).ToString() + " / " + imagesInDocument.ToString();
            }
            else
            {
                _BtnStart.Enabled = _BtnPrevious.Enabled = _BtnNext.Enabled = _BtnLastPage.Enabled = false;
                lblPage.Text = "1 / 1";
            }
        }

        private void _BtnNext_Click(object sender, EventArgs e)
        {
            Navigate(NavigationDirection.Next);     
        }

        /// <summary>
        /// Does nothing unless more than one image is loaded; each direction stops at the first or
        /// last image instead of wrapping.
        /// </summary>
        private void Navigate(NavigationDirection navigateTo)
        {
            bool isDocumentLoaded = (_Viewer.Image != null);
            int imagesInDocument = _Viewer.Images.Count;
            bool isMultiImage = _Viewer.Images.Count > 1;

            if (isDocumentLoaded && imagesInDocument > 0 && isMultiImage)
            {
                switch (navigateTo)
                {
                    case NavigationDirection.Next:
                        if (_Viewer.FocusedIndex < imagesInDocument - 1)
                            _Viewer.FocusedIndex += 1;
                        break;
                    case NavigationDirection.Previous:
                        if (_Viewer.FocusedIndex > 0)
                            _Viewer.FocusedIndex -= 1;
                        break;
                    case NavigationDirection.First:
                        if (_Viewer.FocusedIndex != 0)
                            _Viewer.FocusedIndex = 0;
                        break;
                    case NavigationDirection.Last:
                        if (_Viewer.FocusedIndex != imagesInDocument - 1)
                            _Viewer.FocusedIndex = imagesInDocument - 1;
                        break;
                }
                UpdateNavigationButtons();
            }
        }

        private void _BtnLastPage_Click(object sender, EventArgs e)
        {
            Navigate(NavigationDirection.Last);
        }

        private void _BtnPrevious_Click(object sender, EventArgs e)
        {
            Navigate(NavigationDirection.Previous);
        }

        private void _BtnStart_Click(object sender, EventArgs e)
        {
            Navigate(NavigationDirection.First);
        }

        #endregion navigation

        #region Printing
        
        private enum NavigationDirection
        {
            Next,
            Previous,
            First,
            Last
        }

        private void _BtnPrintWindows_Click(object sender, EventArgs e)
        {
            PrintWindows(false);
        }

        private void _BtnPrintWindowsWithMenu_Click(object sender, EventArgs e)
        {
           PrintWindows(true);
        }

        private void _TsPrintWindows_Click(object sender, EventArgs e)
        {
            PrintWindows(false);
        }

        /// <summary>
        /// This path bypasses the print profile, does not check IsPrintingStarted and raises
        /// neither Printing nor Printed; observers only see the later close.
        /// </summary>
        private void PrintWindows(bool ShowSelectionDialog)
        {
            _PrintManager.Print(ShowSelectionDialog, false, true);

            // The window closes unless the print manager reports the job as canceled.
            if (_PrintManager.IsPrintingCanceled == false)
            {
                Close();
            }
            
        }
        private void _TsPrintWindowsMenu_Click(object sender, EventArgs e)
        {
            PrintWindows(true);
        }
        #endregion

        private void _Viewer_ImageLoaded(object sender, ImageLoadedEventArgs e)
        {
            if (e.Image != null)
            {
                // Updates the size label for every image the viewer loads, not only for the first
                // one.
                sizeLabel.Text = calculateImageSize(e.Image.Width, e.Image.Height, e.Image.Resolution);
            }
        }



        private string calculateImageSize(int width, int height, Vintasoft.Imaging.Resolution resolution)
        {
            // Pixels divided by dots per inch, then times 2.54 for centimetres. A page of 2480 x
            // 3508 pixels at 300 dpi gives 8.27 x 11.69 inch, shown as "21 x 29,7 cm".
            double widthInch = width / resolution.Horizontal;
            double heightInch = height / resolution.Vertical;

            // 2.54f is a float literal widened to double, so the factor is not exactly 2.54; the
            // two-decimal format hides the difference.
            double widthCm = widthInch * 2.54f;
            double heightCm = heightInch * 2.54f;
            
            // German culture is fixed, so the comma is the decimal separator regardless of the UI
            // culture, and "0.##" drops trailing zeros.
            return "Größe (BxH): " + widthCm.ToString("0.##", CultureInfo.CreateSpecificCulture("de-DE")) + " x " + heightCm.ToString("0.##", CultureInfo.CreateSpecificCulture("de-DE")) + " cm";
        }
        #endregion
    }

}
