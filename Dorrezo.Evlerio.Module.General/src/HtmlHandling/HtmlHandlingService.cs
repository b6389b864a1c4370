/*
 * Exposes the HTML viewer through IHtmlHandlingService. Each call creates a new dialog, shows it
 * modally, and disposes it once it closes. Initialize and Shutdown do nothing.
 */
namespace Dorrezo.Evlerio.Module.General.HtmlHandling
{
    using System;
    using Dorrezo.Evlerio.Client.Services;

    public class HtmlHandlingService : IHtmlHandlingService
    {
        public string Description
        {
            get { return "display of HTML documents"; }
        }

        public void Initialize()
        {
        }

        public string Name
        {
            get { return "IHtmlHandlingService"; }
        }

        public Guid ServiceID
        {
            // A new Guid is created on each read, but its value is always the same.
            get { return new Guid("6778007a-6e98-4226-8f58-6de7b984ed2b"); }
        }

        public void Shutdown()
        {
        }

        private void ShowHTMLInViewer(byte[] htmlContent, string caption)
        {
            // The using block disposes the form after ShowDialog returns.
            using (var dlviewer = new HtmlDialogViewer())
            {
                dlviewer.Show(htmlContent, caption);
            }
        }

        /// <summary>
        /// This is an explicit interface implementation, so the viewer can only be reached through
        /// the interface.
        /// </summary>
        void IHtmlHandlingService.ShowHTMLInViewer(byte[] htmlContent, string caption) {
            ShowHTMLInViewer(htmlContent, caption);
        }
    }
}
