/*
 * Shows a web page inside a sub-view with back, forward, home, refresh and abort buttons, a
 * loading animation, and print commands bound into the shared ribbon through IUIService. Each
 * button click forwards to an ExecuteHandler method that drives the WebBrowser. The browser's
 * Navigated event starts the animation and disables printing, and DocumentCompleted stops the
 * animation, enables printing and updates the back and forward buttons. OnShowUI binds the ribbon
 * commands each time the view is shown and OnHideUI turns them off, so the enable and disable
 * calls rely on a show having bound them first. The animation is copied from an embedded resource
 * into a temp file on construction and deleted when the view closes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Infragistics.Win.Misc;

using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Links.Util;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Security;
using Infragistics.Win.UltraWinToolTip;
using System.IO;

namespace Dorrezo.Evlerio.Module.Links
{
   
    [ToolboxItem(false)]
    public partial class LinksView : SubView
    {
		#region private fields

        /// <summary>
        /// Path of the temp file holding the loading animation; it stays empty until the
        /// constructor fills it, and OnClosed deletes the file only when this is non-empty.
        /// </summary>
        private string _AnimationTempFilename = string.Empty;
        /// <summary>
        /// Start URL from the Uri constructor, which Home navigates back to; it stays null if only
        /// the parameterless constructor ran.
        /// </summary>
        private Uri _Url = null;
        private IUIService _UIservice;
        /// <summary>
        /// These three service fields are filled on first read by their properties below.
        /// </summary>
        private IPrintService m_objPrintService = null;
        private ILinksService _ILinksService = null;
        private IUserManagementService m_objUserManagementService = null;
        /// <summary>
        /// Holds the descriptor built by the most recent read of PrintDocumentDescriptor.
        /// </summary>
        private CentralPrintItem m_objPrintItem = null;
        /// <summary>
        /// Set only in OnShowUI; OnHideUI dereferences it, so hiding assumes the view was shown at
        /// least once.
        /// </summary>
        private ApplicationCommand cancelCmd;

        #endregion

        #region constructors

        /// <summary>
        /// The Uri constructor chains to this one, so the UI service lookup and the temp animation
        /// file happen for every instance.
        /// </summary>
        public LinksView()
        {
            InitializeComponent();
            _UIservice = ServiceManager.GetService<IUIService>();
            // The animation control takes a file name rather than a stream, so the embedded
            // resource is first written to disk.
            _AnimationTempFilename = SaveResourceToTempFile("Dorrezo.Evlerio.Module.Links.Resources.Load.avi");
			_LoadingIndicator.FileName = _AnimationTempFilename;
        }

        /// <summary>
        /// Copies a manifest resource into a new file from Path.GetTempFileName and returns that
        /// path. If no resource has that name, GetManifestResourceStream returns null and the Read
        /// below throws.
        /// </summary>
        private string SaveResourceToTempFile(string name)
        {
            // GetTempFileName already creates an empty file, and File.Create below overwrites it.
            string tempFile = System.IO.Path.GetTempFileName();
            using(System.IO.Stream resource = this.GetType().Assembly.GetManifestResourceStream(name))
            {
                byte[] buffer = new byte[8 * 1024];
                using(System.IO.Stream output = System.IO.File.Create(tempFile))
                {
                    int count;
                    // Read returns 0 at the end of the stream. A 20000-byte resource is copied in
                    // chunks of 8192, 8192 and 3616 bytes, and only count bytes are written each
                    // time.
                    while((count = resource.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, count);
                    }
                }
            }
            return tempFile;

        }


        /// <summary>
        /// this() runs first, so a null url throws only after the UI service lookup and the temp
        /// file have been done.
        /// </summary>
        public LinksView(Uri url): this()
        {
            if(url == null)
            {
                throw new ArgumentNullException("url");
            }

            _Url = url;
            // Assigning Url starts navigating at once, which later raises Navigated and
            // DocumentCompleted.
            Browser.Url = url;
        }

        #endregion

        #region Properties
        
        #region PrintService
        /// <summary>
        /// Print service
        /// </summary>
        private IPrintService PrintService
        {
            // The service is fetched once and cached. If it is missing, this throws on every read,
            // because the null is never stored as a result.
            get
            {
                if (null == m_objPrintService)
                {
                    // Get a handle to the print service.
                    m_objPrintService =
                        ServiceManager.GetService<IPrintService>();
                    if (null == m_objPrintService)
                    {
                        throw new Exception("print service not found.");
                    }
                }

                return m_objPrintService;
            }
        }
        #endregion

        #region UserManagementService
        /// <summary>
        /// Gets the <see cref="IUserManagementService"/>.
        /// </summary>
        /// <value>The user management service.</value>
        private IUserManagementService UserManagementService
        {
            // Unlike the other service properties, this one looks the service up again on every
            // read and overwrites the field.
            get
            {
                // Get a handle to the user management service.
                m_objUserManagementService =
                    ServiceManager.GetService<IUserManagementService>();

                if (null == m_objUserManagementService)
                {
                    throw new Exception("usermanagement service is null");
                }
                return m_objUserManagementService;
            }
        }
        #endregion

        #region LinkService
        /// <summary>
        /// Link service
        /// </summary>
        private ILinksService LinkService
        {
            get
            {
                if (null == _ILinksService)
                {
                    // Get a handle to the links service.
                    _ILinksService =
                        ServiceManager.GetService<ILinksService>();
                    if (null == _ILinksService)
                    {
                        throw new Exception("link service not found");
                    }
                }

                return _ILinksService;
            }
        }
        #endregion

        #region PrintDocumentDescriptor

        /// <summary>
        /// Print Document Descriptor must be inline with the defintions
        /// in Dorrezo.Evlerio.Services.Printing.Common.CentralPrint
        /// </summary>
        private IPrintDocumentDescriptor PrintDocumentDescriptor
        {
            // Builds a new CentralPrintItem on every read from the current user, the link service
            // ID, the browser's current title, URL and version, and the selected cost center. It
            // needs a loaded page, because Browser.Url.AbsoluteUri is dereferenced.
            get
            {
                //construct document descriptor
                m_objPrintItem = new CentralPrintItem();
                m_objPrintItem.UserID = ((Party)World.Instance.CurrentUser).ID;
                m_objPrintItem.ServiceGUID = LinkService.ServiceID.ToString();
                m_objPrintItem.DocumentID = 999;
                m_objPrintItem.DocumentName = Browser.DocumentTitle;
                // DocumentType carries the absolute URL of the page currently shown.
                m_objPrintItem.DocumentType = Browser.Url.AbsoluteUri;
                m_objPrintItem.CostCenterID = UserManagementService.GetSelectedCostCenter().ID;
                m_objPrintItem.DocumentTypeCaption = Browser.DocumentTitle;
                // This is the version of the browser control, not anything from the page.
                m_objPrintItem.DocumentVersion = Browser.Version.ToString();

                return m_objPrintItem;
            }
        }

        #endregion

        #endregion
        #region methods

        /// <summary>
        /// The print commands are bound disabled and are enabled only once a page has finished
        /// loading. Preview and settings are made visible only while this view is shown.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            this.btnBackward.Enabled = this.Browser.CanGoBack;
            this.btnForward.Enabled = this.Browser.CanGoForward;

            // The ribbon cancel command closes this website's child window through
            // CancelWebsiteHandler.
            cancelCmd = _UIservice.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(CancelWebsiteHandler));
            cancelCmd.Enabled = true;

            //preview button
            _UIservice.BindCommand("ribbon.print", "CPV.Print", new CommandEventHandler(OnPrintDocument)).Enabled = false;
            _UIservice.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", new CommandEventHandler(OnPrintPreviewDocument)).Enabled = false;
            _UIservice.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", new CommandEventHandler(OnPrintSettings)).Enabled = false;
            // Set true here and false in OnHideUI, so preview and settings stay visible only while
            // this view is shown.
            _UIservice["CPV.Preview"].Visible = true;
            _UIservice["CPV.Settings"].Visible = true;
            _UIservice.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint",
                new CommandEventHandler(OnCentralPrint)).Enabled = false;

            // A page that is already complete raises no further DocumentCompleted, so printing is
            // enabled directly. Otherwise Refresh reloads the page so that DocumentCompleted can
            // enable it later.
            if (Browser.ReadyState == WebBrowserReadyState.Complete)
            {
                this.EnablePrintButtons(true);
            }
            else
            {
                this.Browser.Refresh();
            }
        }

        /// <summary>
        /// Calls the Navigated handler by hand with the current URL and a null sender, so the
        /// animation plays and printing is off from the first display.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.Browser_Navigated(null, new WebBrowserNavigatedEventArgs(this.Browser.Url));
        }

        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);
            
            this._LoadingIndicator.Stop();
            // Throws NullReferenceException if OnShowUI never bound the command.
            this.cancelCmd.Enabled = false;
            this.EnablePrintButtons(false);

            this._UIservice["CPV.Preview"].Visible = false;
            this._UIservice["CPV.Settings"].Visible = false;
        }

        /// <summary>
        /// The browser is disposed only when neither the base class nor any handler cancelled the
        /// close.
        /// </summary>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            base.OnClosing(e);
            
            if (!e.Cancel)
            {
                this.Browser.Dispose();
            }
        }

        protected override void OnClosed(FormClosedEventArgs e)
        {
            if(_AnimationTempFilename.Length > 0)
            {
                try
                {
                    _LoadingIndicator.Stop();
                    // Clearing FileName makes the control release the file so Delete can succeed.
                    // Any exception is swallowed, which leaves the file in the temp folder.
                    _LoadingIndicator.FileName = string.Empty; //Release file
                    System.IO.File.Delete(_AnimationTempFilename);
                }
                catch(Exception)
                {
                    // an IOException might be thrown here if the file is still in use
                }
            }

            base.OnClosed(e);
        }

        /// <summary>
        /// Sets all four print commands by id through the UI service indexer; the ids must already
        /// be bound, which OnShowUI does.
        /// </summary>
        private void EnablePrintButtons(bool enable)
        {
            _UIservice["CPV.Print"].Enabled = enable;
            _UIservice["CPV.Preview"].Enabled = enable;
            _UIservice["CPV.Settings"].Enabled = enable;
            _UIservice["ribbon.print.centralprint"].Enabled = enable;
        }

        #region  Commands management

        /// <summary>
        ///Close Website
        ///</summary>
        private void CancelWebsiteHandler(Object sender, CommandEventArgs e)
        {
            // Closes the child window that hosts this document; Handled stops the command going to
            // further handlers.
            base.Document.ChildWindow.Close();
            e.Handled = true;
        }

        #endregion

        #region Tooltips

        /// <summary>
        /// Creates a new Infragistics tooltip for the button on each call and shows it immediately
        /// with the given text.
        /// </summary>
        private void ToolTipByButton(UltraButton btn, string toolTipText)
        {
            Infragistics.Win.ToolTip showToolTip;

            showToolTip = new Infragistics.Win.ToolTip(btn);

            showToolTip.ToolTipText = toolTipText;
            showToolTip.Show();
        }
        #endregion
        
        #endregion

        #region events

        #region cmd links management
        /// <summary>
        /// The attribute ties each method to a command id, and the button click handlers further
        /// down call these methods directly, so the buttons and the commands behave the same.
        /// </summary>
        [ExecuteHandler("Links.Back")]
        private void OnLinksBack(object sender, EventArgs e)
        {
            this.Browser.GoBack();
        }

        [ExecuteHandler("Links.Forward")]
        private void OnLinksForward(object sender, EventArgs e)
        {
            this.Browser.GoForward();
        }

        [ExecuteHandler("Links.Home")]
        private void OnLinksHome(object sender, EventArgs e)
        {
            // Returns to the URL passed to the constructor, not to a browser home page.
            this.Browser.Url = this._Url;
        }

        [ExecuteHandler("Links.Abort")]
        private void OnLinksAbort(object sender, EventArgs e)
        {
            // Stop cancels the pending navigation and any downloads in progress.
            this.Browser.Stop();
        }

        [ExecuteHandler("Links.Refresh")]
        private void OnLinksRefresh(object sender, EventArgs e)
        {
            // The animation is hidden before a full reload. Completely asks for a reload that does
            // not reuse cached copies.
            this._LoadingIndicator.Visible = false;
            this._LoadingIndicator.Stop();
            this.Browser.Refresh(WebBrowserRefreshOption.Completely);
        }

        [ExecuteHandler("Links.Print")]
        private void OnPrintDocument(object sender, EventArgs e)
        {
            // A null browser or URL shows a message and returns; the preview and settings handlers
            // use the same guard.
            if (this.Browser == null || this.Browser.Url == null)
            {
                //show some message: no loaded Page!
                MessageDialog.Show(this, SR.LinkNoLoadedOrExist);
                return;
            }
            // Prints the current document with the current page settings, without showing a
            // dialog.
            this.Browser.Print();
        }
        [ExecuteHandler("Links.PrintPreview")]
        private void OnPrintPreviewDocument(object sender, EventArgs e)
        {
            if (this.Browser == null || this.Browser.Url == null)
            {
                //show some message: no loaded Page!
                MessageDialog.Show(this, SR.LinkNoLoadedOrExist);
                return;
            }
            // Opens the browser's own print preview for the loaded page.
            this.Browser.ShowPrintPreviewDialog();
        }

        [ExecuteHandler("Links.PrintSettings")]
        private void OnPrintSettings(object sender, EventArgs e)
        {
            if (this.Browser == null || this.Browser.Url == null)
            {
                //show some message: no loaded Page!
                MessageDialog.Show(this, SR.LinkNoLoadedOrExist);
                return;
            }
            // Opens the browser's print dialog, so the user picks a printer before printing.
            this.Browser.ShowPrintDialog();
        }

        /// <summary>
        /// Unlike the other print handlers, a missing page here throws out of the handler instead
        /// of showing a message.
        /// </summary>
        [ExecuteHandler("Links.CentralPrint")]
        private void OnCentralPrint(object sender, EventArgs e)
        {
            try 
            {
                if (this.Browser == null || this.Browser.Url == null)
                {
                    throw new Exception("no loaded page exist");
                }
                // Reading PrintDocumentDescriptor can itself throw when the link or user
                // management service is missing.
                this.PrintService.Put2CentralPrint(PrintDocumentDescriptor);
            }
            catch(Exception)
            {
                throw;
            }
        }

        #endregion

        #region eventhandler
        /// <summary>
        /// Link Navigation Begin
        /// </summary>
        void Browser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Runs once navigation to a new document has begun; the animation keeps playing until
            // DocumentCompleted.
            this._LoadingIndicator.Play();
            this._LoadingIndicator.Visible = true;
            this.EnablePrintButtons(false);
        }

        /// <summary>
        /// Link Navigation End
        /// </summary>
        void Browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // On pages with frames, DocumentCompleted fires once for each frame, so these steps
            // can run several times for one page.
            this._LoadingIndicator.Visible = false;
            this._LoadingIndicator.Stop();
            this.EnablePrintButtons(true);

            // The history flags change only after a navigation, so the buttons are refreshed here
            // and again in OnShowUI.
            this.btnBackward.Enabled = Browser.CanGoBack;
            this.btnForward.Enabled = Browser.CanGoForward;
        }

        /// <summary>
        /// Each click handler below only delegates to the matching command method.
        /// </summary>
        private void btnBackward_Click_1(object sender, EventArgs e)
        {
            this.OnLinksBack(sender, e);
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            this.OnLinksForward(sender, e);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.OnLinksRefresh(sender, e);
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            this.OnLinksHome(sender, e);
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            this.OnLinksAbort(sender, e);
        }


        #endregion

        #endregion

        /// <summary>
        /// When disposing, the browser and the components container are released; the container
        /// holds the image list and tooltip manager created with it. The browser may already have
        /// been disposed in OnClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                this.Browser.Dispose();
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }


}
