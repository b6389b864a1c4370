using System;
using System.Linq;
using System.Windows.Forms;
using System.Security;

using System.IO.Compression;
using WebViewControlErrorStatus = Microsoft.Web.WebView2.Core.CoreWebView2WebErrorStatus;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// Result of a finished navigation. Every property keeps its default of false or 0 until the
    /// raiser sets it.
    /// </summary>
    public class WebViewNavigationCompletedEventArgs : EventArgs
    {
        public WebViewNavigationCompletedEventArgs() :base()
        {
        }

        public bool IsSuccess { get; set; }
        public long NavigationId { get; set; }
        public WebViewControlErrorStatus ErrorStatus { get; set; }
        public Int32 HttpStatusCode { get; set; }

    }

    public class WebViewControlFailedEventArgs : EventArgs
    {
        public WebViewControlFailedEventArgs() : base()
        {
        }

        /// <summary>
        /// Convenience constructor that sets only the fail reason.
        /// </summary>
        public WebViewControlFailedEventArgs(WebViewControlFailReason failReason) : this()
        {
            FailReason = failReason;
        }

        public WebViewControlFailReason FailReason { get; set; }
    }
    /// <summary>
    /// Has the same shape as the completed args, so the raiser can fill both the same way.
    /// </summary>
    public class WebViewNavigationStartingEventArgs : EventArgs
    {
        public WebViewNavigationStartingEventArgs()
        {
        }

        public bool IsSuccess { get; set; }
        public long NavigationId { get; set; }
        public WebViewControlErrorStatus ErrorStatus { get; set; }
        public Int32 HttpStatusCode { get; set; }
    }

    /// <summary>
    /// used as the main buffer DTO for the controll
    /// </summary>
    class WebViewRequestBufferDTO
    {

        /// <summary>
        /// contain the html string from the server/database
        /// </summary>
        public string hmtlStringTarget { get; set; }

        /// <summary>
        /// uri of the page to display (inkl. schemed)
        /// </summary>
        public Uri uriTarget { get; set; }

        /// <summary>
        /// contain the content bytes from the server/database
        /// </summary>
        public byte[] content { get; set; }

        /// <summary>
        /// mark, if the content is a PDF
        /// </summary>
        public bool contentIsPDF { get; set; }

        /// <summary>
        /// the local path on the harddisk
        /// </summary>
        public string localFilePath { get; set; }

    }

}
