/*
 * Opens URLs in browser child windows and prints URL-addressed documents through a hidden browser
 * control. Showing or navigating builds a LinksDocument and hands it to the layout manager.
 * Printing first marks each descriptor as not printed, then creates a PrintWebBrowser on the given
 * synchronization context. When the page finishes loading, the browser asks the print service for
 * settings, switches the Windows default printer through WMI, prints or previews, and disposes
 * itself. Disposal restores the earlier default printer and passes the descriptor to the callback,
 * once per document.
 */
using System;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Links
{
	internal class LinksService : ILinksService, IService, ICommonService, IPrintClientService
	{
		#region Methods

		public void NavigateTo(Uri Url)
		{
			if ( null == Url )
			{
				throw new ArgumentNullException("Url");
			}

            // Every window opened here uses the browser caption text as its title, whatever the
            // URL is.
            AppRuntime.LayoutManager.CreateChildWindow(new LinksDocument(Url, SR.BrowserSubViewCaption));
		}

        public string Description => "Open a browser with the assigned URL";

        public void Initialize()
        {
        }

        public string Name => "LinksService";

        /// <summary>
        /// A new Guid is built on each read, but it always has the same value.
        /// </summary>
        public Guid ServiceID => new Guid ("F9F06779-9278-4a45-BD89-DCCCBE1A362D");

        public void Shutdown()
        {
        }

        #region ICommonService Members

        public void ShowDocument(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor document)
        {
            if(document == null)
            {
                throw new ArgumentNullException("showDocument");
            }

            // The descriptor's DocumentType is parsed as an absolute URI, so text that is not a
            // valid URI makes the Uri constructor throw.
            Uri documentUri = new Uri(document.DocumentType);
            this.NavigateTo(documentUri);
        }

        #endregion

        #region IPrintClientService Members
        public void PrintDocument(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor printDocument, bool showPreview, SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
        {
            Guard.ArgumentNotNull(printDocument, nameof(printDocument));
            Guard.ArgumentNotNull(printDocumentDelegate, nameof(printDocumentDelegate));

            // An InvalidOperationException leaves SuccessfulPrinted false and the caller gets
            // no exception.
            try
            {
                printDocument.SuccessfulPrinted = false;
                PrintDocumentInternal(printDocument, showPreview, context, printDocumentDelegate);
            }
            catch (System.InvalidOperationException)
            {
            }
        }

        public void PrintDocument(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor[] printDocuments, SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
        {
            Guard.ArgumentNotNull(printDocuments, nameof(printDocuments));
            Guard.ArgumentNotNull(printDocumentDelegate, nameof(printDocumentDelegate));

            // The first InvalidOperationException stops the loop; documents before it are still
            // printed, the rest are skipped.
            try
            {
                foreach (var printDocument in printDocuments)
                {
                    printDocument.SuccessfulPrinted = false;
                    PrintDocumentInternal(printDocument, false, context, printDocumentDelegate);
                }
            }
            catch (System.InvalidOperationException)
            {
            }
        }

        private void PrintDocumentInternal(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor printDocument, bool showPreview, SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
        {
            Guard.ArgumentNotNull(printDocument, nameof(printDocument));

                //browser control has to be created in the main thread
            try
            {
                PrintWebBrowser webBrowserForPrinting = null;
                // Send runs the delegate synchronously on the context's thread, so the control is
                // created there. Printing happens later, in the DocumentCompleted handler, after
                // this method has already returned. The state argument is passed but the delegate
                // ignores it.
                context.Send(delegate { webBrowserForPrinting = new PrintWebBrowser(showPreview, printDocument, printDocumentDelegate); }, printDocument);
                webBrowserForPrinting = null;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A WebBrowser browser control for print and print preview.
        /// </summary>
        private class PrintWebBrowser : WebBrowser
        {
            #region Private Var

            private bool _ShowPreview;
            private Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor _PrintDocument;
            private DocumentsPrintedDelegate _PrintDocumentDelegate;
            /// <summary>
            /// Records the printer that was the system default when the browser was built, so that
            /// Dispose can switch back to it.
            /// </summary>
            private string _DefaultPrinter;
            #endregion

            #region Constructors
            public PrintWebBrowser(bool showPreview, Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor printDocument, DocumentsPrintedDelegate printDocumentDelegate)
            {
                _ShowPreview = showPreview;
                _PrintDocument = printDocument;
                _PrintDocumentDelegate = printDocumentDelegate;
                // The current default printer is captured before navigation starts and before the
                // handler can change the default.
                IdentifyDefaultPrinter();
                Uri documentUri = new Uri(printDocument.DocumentType);
                base.Url = documentUri;
                base.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(PrintWebBrowser_DocumentCompleted);
            }
            #endregion

            #region "Events"
            /// <summary>
            /// Print or print preview after the document has completed loading.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void PrintWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
            {
                // The handler can fire more than once, for example for frames, so it acts only
                // when the whole page reports Complete.
                if (base.ReadyState == WebBrowserReadyState.Complete)
                {
                    try
                    {
                    using (IPrintService printService = ServiceManager.GetService<IPrintService>())
                    {
                        if (printService == null)
                        {
                            // Returning here still runs the finally block. Disposal therefore
                            // reports the descriptor with SuccessfulPrinted still false.
                            return;
                        }

                        Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult result = printService.CreatePrintSettings(_PrintDocument);

                        if (result != null && result.IsPrintingAllowed)
                        {
                            // A non-zero WMI return code means the profile's printer could not be
                            // made the default. The thrown exception still passes through the
                            // finally block, so the earlier default is restored.
                            if (SetDefaultPrinter(result.PrintingSettings.ProfilePrinterSettings.PrinterName) != 0)
                                throw new Exception(string.Format(SR.SystemPrinterNotFound, result.PrintingSettings.ProfilePrinterSettings.PrinterName));

                            if (!_ShowPreview)
                            {
                                this.Print();
                                _PrintDocument.SuccessfulPrinted = true;
                            }
                            else
                            {
                                this.ShowPrintPreviewDialog();
                                _PrintDocument.SuccessfulPrinted = true;
                            }
                        }
                    }
                    }
                    finally
                    {
                    // Disposing ends this browser's single use. It also triggers the printer
                    // restore and the callback in Dispose.
                    this.Dispose(true);
                    }
                }
            }
            #endregion

            #region Private Methods
            private void IdentifyDefaultPrinter()
            {
                // Checks every installed printer. If more than one reports itself as default, the
                // last one found is kept. If none does, the field stays null and Dispose skips the
                // restore.
                foreach (string printerName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings();
                    settings.PrinterName = printerName;
                    if (settings.IsDefaultPrinter)
                    {
                        _DefaultPrinter = printerName;
                    }
                }
            }

            private int SetDefaultPrinter(string printerName)
            {
                // Backslashes and single quotes are escaped for the WMI object path. A network
                // printer named \\srv\P1 becomes \\\\srv\\P1 inside the quoted DeviceId.
                string escapedName = printerName?.Replace("\\", "\\\\").Replace("'", "\\'");

                string query = "win32_printer.DeviceId='" + escapedName + "'";

                int rc;

                using (ManagementObject printer = new ManagementObject(query))
                {
                    ManagementBaseObject returnObject = printer.InvokeMethod("SetDefaultPrinter", null, null);

                    // ReturnValue comes back as a boxed uint, which must be unboxed as uint before
                    // it can be converted to int. Zero means success.
                    rc = (int)(uint)returnObject.Properties["ReturnValue"].Value;
                }

                return rc;
            }
            #endregion

            #region Overrides
            /// <summary>
            /// Dispose.
            /// </summary>
            /// <param name="disposing"></param>
            protected override void Dispose(bool disposing)
            {
                // Switches the default back to the printer captured at construction, then lets the
                // base control release its resources.
                if (_DefaultPrinter != null)
                    this.SetDefaultPrinter(_DefaultPrinter);
                base.Dispose(disposing);
                base.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(this.PrintWebBrowser_DocumentCompleted);

                // The callback receives a one-element array. A batch print therefore gets one
                // callback per document, each after that document's browser is disposed.
                if (_PrintDocumentDelegate != null)
                {
                    _PrintDocumentDelegate(new Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor[] { _PrintDocument });
                }

                _PrintDocumentDelegate = null;
                _PrintDocument = null;
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
