/*
 * Hosts a WebView2 browser control that fills this user control and shows HTML strings or bytes,
 * URIs, PDF bytes or local files in it. A navigate call made while the inner control's Source is
 * still null starts core initialization and parks its target in lastRequest. The
 * initialization-completed handler then attaches the navigation and process-failure handlers,
 * replays that one parked request and clears it. If initialization fails, the inner control is
 * swapped for a fresh one, at most twice in a row. Browser failures and finished navigations are
 * re-raised as this class's own events.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// Web-view control to represent html code (e.g. output of a report)
    /// based on the Chromium base 'chrome' control ...
    /// </summary>
    /// <remarks>
    /// The underlying base control can throw exceptions, which cannot be caught... terminating the program...
    /// </remarks>
    public class ModernWebView : UserControl
    {

        /// <summary>
        /// Only builds the designer components. Core initialization starts later, from
        /// InitializeAsync, which each navigate method calls while Source is still null.
        /// </summary>
        public ModernWebView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds one pending request. A second request made before initialization completes
        /// replaces the first, so only the latest is replayed.
        /// </summary>
        private WebViewRequestBufferDTO lastRequest = null;

        /// <summary>
        /// Counts consecutive failed initializations. Values 0 and 1 pass the check, so two
        /// replacements are tried before giving up. A success resets it to 0.
        /// </summary>
        private int retryCounter;

        /// <summary>
        /// Path of the last temp file written for a large PDF; deleted on the next one or on dispose.
        /// </summary>
        private string lastTempPdfPath;

        /// <summary>
        /// IO and access errors are swallowed, so a file still locked by the browser stays on disk
        /// instead of throwing.
        /// </summary>
        private void DeleteLastTempPdf()
        {
            if (lastTempPdfPath != null)
            {
                try { File.Delete(lastTempPdfPath); }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
                // Cleared even when the delete failed, so the same path is never tried again.
                lastTempPdfPath = null;
            }
        }

        /// <summary>
        /// async void, so callers cannot await completion; the outcome arrives through
        /// CoreWebView2InitializationCompleted. Errors thrown by the await are only traced.
        /// </summary>
        public async void InitializeAsync()
        {
            // Removing before adding keeps exactly one subscription when several navigate calls
            // each start initialization.
            webView2Control.CoreWebView2InitializationCompleted -= WebView2Control_CoreWebView2InitializationCompleted;
            webView2Control.CoreWebView2InitializationCompleted += WebView2Control_CoreWebView2InitializationCompleted;
            try
            {
                await webView2Control.EnsureCoreWebView2Async(null);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error initializing WebView2 Core: " + ex.Message);
            }
        }

        /// <summary>
        /// Uses the same remove-then-add pattern so repeated calls never double-subscribe.
        /// ProcessFailed can only be hooked once CoreWebView2 exists. A call made before
        /// initialization skips it, and the call from the initialization-completed handler adds it.
        /// </summary>
        private void AttachControlEventHandlers(Microsoft.Web.WebView2.WinForms.WebView2 control)
        {
            //detach
            control.NavigationCompleted -= WebView2Control_NavigationCompleted;
            if (control.CoreWebView2 != null)
            {
                control.CoreWebView2.ProcessFailed -= CoreWebView2_ProcessFailed;
            }

            //attach
            control.NavigationCompleted += WebView2Control_NavigationCompleted;
            if (control.CoreWebView2 != null)
            {
                control.CoreWebView2.ProcessFailed += CoreWebView2_ProcessFailed;
            }
        }

        /// <summary>
        /// Starts core initialization when the control loads.
        /// </summary>
        private void ModernWebView_Load(object sender, EventArgs e)
        {
            InitializeAsync();
        }

        /// <summary>
        /// Raised with a reason mapped from the browser's process-failure kind.
        /// </summary>
        public event EventHandler<WebViewControlFailedEventArgs> WebViewFailed;

        /// <summary>
        /// Raised with the status values copied from the browser's navigation-completed args.
        /// </summary>
        public event EventHandler<WebViewNavigationCompletedEventArgs> WebViewNavigationCompleted;

        /// <summary>
        /// Runs for the original inner control and for each replacement, since
        /// GetReplacementControl subscribes it too.
        /// </summary>
        private void WebView2Control_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            if (!e.IsSuccess)
            {
                Trace.WriteLine("Error initializing WebView2 Core: " + e.InitializationException.Message);
                // Trace: first failure takes the counter from 0 to 1 and reinitializes, second
                // from 1 to 2 and reinitializes, third stops.
                if (retryCounter < 2)
                {
                    retryCounter++;
                    ReinitWebViewControl();
                }
                // Returning early keeps lastRequest, so a later successful initialization can
                // still replay it.
                return;
            }
            else
            {
                retryCounter = 0;
            }

            AttachControlEventHandlers(webView2Control);

            // Only the first populated target is used, in this order: content (PDF or HTML by the
            // flag), then URI, then HTML string, then local file path.
            if (lastRequest != null)
            {
                //if we have buffered content, then this must have been a user request; fulfill it now
                if (lastRequest.content != null)
                {
                    if (lastRequest.contentIsPDF)
                    {
                        // Replayed PDF bytes take the same size-based route as a direct call.
                        NavigateToPDF(lastRequest.content);
                    }
                    else
                    {
                        // The caller's encoding is not buffered, so replayed HTML bytes are always
                        // decoded as UTF-8.
                        NavigateToHTML(lastRequest.content);
                    }
                }
                else if (lastRequest.uriTarget != null)
                {
                    NavigateToUri(lastRequest.uriTarget);
                }
                else if (!string.IsNullOrEmpty(lastRequest.hmtlStringTarget))
                {
                    NavigateToHTMLString(lastRequest.hmtlStringTarget);
                }
                else if (!string.IsNullOrEmpty(lastRequest.localFilePath))
                {
                    NavigateToLocalFile(lastRequest.localFilePath);
                }
                // Cleared after dispatch so the request is not replayed on a later initialization.
                lastRequest = null;
            }
        }

        private void CoreWebView2_ProcessFailed(object sender, CoreWebView2ProcessFailedEventArgs e)
        {
            if (WebViewFailed != null)
            {
                WebViewControlFailedEventArgs args = null;

                // Any failure kind not listed here maps to Unknown.
                switch (e.ProcessFailedKind)
                {
                    case CoreWebView2ProcessFailedKind.BrowserProcessExited:
                        args = new WebViewControlFailedEventArgs(WebViewControlFailReason.BrowserProcessExited);
                        break;
                    case CoreWebView2ProcessFailedKind.RenderProcessExited:
                        args = new WebViewControlFailedEventArgs(WebViewControlFailReason.RenderProcessExited);
                        break;
                    case CoreWebView2ProcessFailedKind.RenderProcessUnresponsive:
                        args = new WebViewControlFailedEventArgs(WebViewControlFailReason.RenderProcessUnresponsive);
                        break;
                    default:
                        args = new WebViewControlFailedEventArgs(WebViewControlFailReason.Unknown);
                        break;
                }
                if (args != null)
                {
                    WebViewFailed(this, args);
                }
            }
        }

        private void WebView2Control_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (WebViewNavigationCompleted != null)
            {
                // NavigationId is cast from the browser's unsigned id to long.
                WebViewNavigationCompletedEventArgs args = new WebViewNavigationCompletedEventArgs()
                {
                    ErrorStatus = e.WebErrorStatus,
                    HttpStatusCode = e.HttpStatusCode,
                    IsSuccess = e.IsSuccess,
                    NavigationId = (long)e.NavigationId
                };
                WebViewNavigationCompleted(this, args);
            }
        }

        /// <summary>
        /// The swap is queued with BeginInvoke on the old control, so it runs on the UI thread
        /// after the current handler returns. The old control is removed and disposed before its
        /// replacement is created from its creation properties.
        /// </summary>
        public void ReinitWebViewControl()
        {
            webView2Control.BeginInvoke(new Action(() =>
            {
                //detach old
                Controls.Remove(webView2Control);
                webView2Control.Dispose();

                //with new environment:
                webView2Control = this.GetReplacementControl(false);
                // Background and docking are set again because the replacement is a fresh control
                // that has not gone through InitializeComponent.
                webView2Control.DefaultBackgroundColor = Color.Transparent;
                webView2Control.Dock = DockStyle.Fill;
                Controls.Add(webView2Control);

            }));
        }

        /// <summary>
        /// With true, four creation settings are copied into a new properties object. With false,
        /// the old properties object itself is reused.
        /// </summary>
        private Microsoft.Web.WebView2.WinForms.WebView2 GetReplacementControl(bool useNewEnvironment)
        {
            Microsoft.Web.WebView2.WinForms.WebView2 old = webView2Control;
            Microsoft.Web.WebView2.WinForms.WebView2 newControl = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)(newControl)).BeginInit();

            if (useNewEnvironment)
            {
                newControl.CreationProperties = new Microsoft.Web.WebView2.WinForms.CoreWebView2CreationProperties();
                newControl.CreationProperties.BrowserExecutableFolder = old.CreationProperties.BrowserExecutableFolder;
                newControl.CreationProperties.Language = old.CreationProperties.Language;
                newControl.CreationProperties.UserDataFolder = old.CreationProperties.UserDataFolder;
                newControl.CreationProperties.AdditionalBrowserArguments = old.CreationProperties.AdditionalBrowserArguments;
            }
            else
            {
                newControl.CreationProperties = old.CreationProperties;
            }
            // Subscribed here so a failed initialization of the replacement also reaches the retry
            // logic.
            newControl.CoreWebView2InitializationCompleted += WebView2Control_CoreWebView2InitializationCompleted;
            AttachControlEventHandlers(newControl);

            // Setting Source inside BeginInit/EndInit gives the replacement a non-null Source. The
            // navigate methods then send requests to it directly instead of buffering them.
            newControl.Source = new Uri("about:blank");
            ((System.ComponentModel.ISupportInitialize)(newControl)).EndInit();

            return newControl;
        }

        /// <summary>
        /// Queued on the UI thread. It needs CoreWebView2 to exist by the time the action runs.
        /// </summary>
        public void ReloadWebViewControl()
        {
            webView2Control.BeginInvoke(new Action(() =>
            {
                webView2Control.CoreWebView2.Reload();
            }));
        }



        /// <summary>
        /// A null or empty string is ignored. A null Source counts as "not ready", and the string
        /// is buffered.
        /// </summary>
        public void NavigateToHTMLString(string htmlString)
        {
            if (!string.IsNullOrEmpty(htmlString))
            {
                if (webView2Control.Source == null)
                {
                    this.InitializeAsync();
                    lastRequest = new WebViewRequestBufferDTO()
                    {
                        hmtlStringTarget = htmlString
                    };
                }
                else
                {
                    webView2Control.NavigateToString(htmlString);
                }
            }
        }

        /// <summary>
        /// Bytes are decoded with UTF-8 without a byte-order mark unless another encoding is given.
        /// A null or empty array is ignored.
        /// </summary>
        public void NavigateToHTML(byte[] htmlByteArray, Encoding encodingIfNotUTF8 = null)
        {
            if (htmlByteArray != null && htmlByteArray.Length > 0)
            {
                if (webView2Control.Source == null)
                {
                    this.InitializeAsync();
                    lastRequest = new WebViewRequestBufferDTO()
                    {
                        content = htmlByteArray
                    };
                }
                else
                {
                    if (encodingIfNotUTF8 == null)
                    {
                        encodingIfNotUTF8 = new UTF8Encoding(false);
                    }
                    string htmlString = encodingIfNotUTF8.GetString(htmlByteArray);
                    this.NavigateToHTMLString(htmlString);
                }
            }
        }

        /// <summary>
        /// Navigates with the string form of the URI once the control is ready.
        /// </summary>
        public void NavigateToUri(Uri uri)
        {
            if (uri != null)
            {
                if (webView2Control.Source == null)
                {
                    this.InitializeAsync();
                    lastRequest = new WebViewRequestBufferDTO()
                    {
                        uriTarget = uri
                    };
                }
                else
                {
                    webView2Control.CoreWebView2.Navigate(uri.ToString());
                }
            }
        }

        /// <summary>
        /// PDF bytes are either written to a temp file or embedded inline, depending on their
        /// length.
        /// </summary>
        public void NavigateToPDF(byte[] pdfFile)
        {
            if (pdfFile != null && pdfFile.Length > 0)
            {
                if (webView2Control.Source == null)
                {
                    this.InitializeAsync();
                    lastRequest = new WebViewRequestBufferDTO()
                    {
                        content = pdfFile,
                        contentIsPDF = true
                    };
                }
                else
                {
                    // The threshold is 2,097,152 bytes. A 3,000,000-byte PDF goes to a temp file,
                    // while a 1,000,000-byte one is embedded as base64, which becomes about
                    // 1,333,336 characters.
                    if (pdfFile.Length > 2 * 1024 * 1024) //2 MB
                    {
                        //use 'offline' approach to present pdf file:
                        DeleteLastTempPdf();
                        // The "N" format gives 32 hex digits without hyphens, so each temp name is
                        // new.
                        string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
                        // Recorded before writing, so the file is tracked for deletion even if the
                        // write throws.
                        lastTempPdfPath = temp;
                        using (FileStream tempstream = new FileStream(temp, FileMode.Create))
                        {
                            tempstream.Write(pdfFile, 0, pdfFile.Length);
                            tempstream.Flush();
                        }
                        // Shown through the virtual-host mapping in NavigateToLocalFile.
                        NavigateToLocalFile(temp);
                    }
                    else
                    {
                        //use base64 encoding html tag 'embed' to represent the PDF
                        // (Data-URL possible, too) --> less writes on filestream, no temp data to cleanup
                        string pdfData = string.Format("<embed width=\"100%\" height=\"100%\" src=\"data:application/pdf;base64,{0}\" />", Convert.ToBase64String(pdfFile));
                        // The embed tag fills the page and carries the whole PDF in a data URL, so
                        // nothing is written to disk.
                        this.NavigateToHTMLString(pdfData);
                    }
                }
            }
        }

        public void NavigateToLocalFile(string pdfFilePath)
        {
            // A missing file or empty path is silently ignored, and nothing is buffered in that
            // case.
            if (!String.IsNullOrEmpty(pdfFilePath) && File.Exists(pdfFilePath))
            {
                if (webView2Control.Source == null)
                {
                    this.InitializeAsync();
                    lastRequest = new WebViewRequestBufferDTO()
                    {
                        localFilePath = pdfFilePath
                    };
                }
                else
                {
                    #region creating a representation of the PDF from File, to show in browser

                    //!!! per default access to local files is denied
                    // --> 'principal of least privillege'
                    // for more infos see https://docs.microsoft.com/en-us/microsoft-edge/webview2/concepts/security-guidelines
                    //
                    //use a platform API call with SetVirtualHostNameToFolderMapping (prefered approach)
                    webView2Control.CoreWebView2.ClearVirtualHostNameToFolderMapping("tempLocalAsset.tmp");
                    // The whole directory holding the file becomes reachable under the virtual
                    // host name. Clearing the mapping first replaces any earlier mapping to a
                    // different folder.
                    webView2Control.CoreWebView2.SetVirtualHostNameToFolderMapping("tempLocalAsset.tmp", Path.GetDirectoryName(pdfFilePath), Microsoft.Web.WebView2.Core.CoreWebView2HostResourceAccessKind.Deny);
                    // The file is loaded by its name under the mapped host over https.
                    webView2Control.CoreWebView2.Navigate("https://tempLocalAsset.tmp/" + Path.GetFileName(pdfFilePath));

                    #endregion
                }
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView2Control;

        /// <summary>
        /// The temp PDF is deleted only on explicit disposal, not when disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                DeleteLastTempPdf();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Source starts as null. The navigate methods test for that value to decide whether to
        /// buffer a request and start initialization.
        /// </summary>
        private void InitializeComponent()
        {
            this.webView2Control = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)(this.webView2Control)).BeginInit();
            this.SuspendLayout();
            // 
            // webView2Control
            // 
            this.webView2Control.AllowExternalDrop = true;
            this.webView2Control.CreationProperties = null;
            this.webView2Control.DefaultBackgroundColor = System.Drawing.Color.Transparent;
            this.webView2Control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webView2Control.Location = new System.Drawing.Point(0, 0);
            this.webView2Control.Margin = new System.Windows.Forms.Padding(2);
            this.webView2Control.Name = "webView2Control";
            this.webView2Control.Size = new System.Drawing.Size(695, 490);
            this.webView2Control.Source = null;
            this.webView2Control.TabIndex = 8;
            this.webView2Control.ZoomFactor = 1D;
            // 
            // ModernWebView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webView2Control);
            this.Name = "ModernWebView";
            this.Size = new System.Drawing.Size(695, 490);
            ((System.ComponentModel.ISupportInitialize)(this.webView2Control)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
