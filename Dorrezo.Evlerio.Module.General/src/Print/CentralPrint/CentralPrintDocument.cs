/*
 * Shows the central print view as a document in the client's document framework. Its title comes
 * from a resource string, and its id is a fixed key. The constructor stores the print service.
 * InitSubViews builds the view with that service and adds it to the child window. OnClosed
 * disposes the view and drops the service reference.
 */
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.General.Print.CentralPrint
{
    /// <summary>
    /// Represents a central (task) print document.
    /// </summary>
    public class CentralPrintDocument : Dorrezo.Evlerio.Client.DocumentView.Document
    {
        private CentralPrintView _PrintView;

        /// <summary>
        /// Liefert die Titlezeile des CentralPrintView.
        /// </summary>
        public override string Title
        {
            get { return SR.CentralPrintTitle; }
        }

        public override string LongTitle
        {
            get { return Title; }
        }

        public override string DocumentId
        {
            // Every instance reports the same constant, so the id never distinguishes one instance
            // from another.
            get { return DefaultDocumentKey; }
        }

        /// <summary>
        /// Default key for this document.
        /// </summary>
        public const string DefaultDocumentKey = "Druckauftragsverwaltung";
        private CentralPrintService _CentralPrintService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CentralPrintDocument"/> class.
        /// </summary>
        public CentralPrintDocument(CentralPrintService centralPrintService)
        {
            _CentralPrintService = centralPrintService;
        }

        protected override void InitCommands()
        {
            base.InitCommands();
        }

        protected override void OnClosed(FormClosedEventArgs e)
        {
            if (_PrintView != null)
                _PrintView.Dispose();

            // Runs after the view is disposed. From here on, a later InitSubViews would hand the
            // view a null service.
            this._CentralPrintService = null;

            base.OnClosed(e);
        }

        protected override void InitSubViews(Dorrezo.Evlerio.Client.Layouts.IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            // The view needs the service stored by the constructor. Its commands are set up only
            // after it has been added to the child window.
            _PrintView = new CentralPrintView(this, _CentralPrintService);
            childWindow.AddSubView(SR.CentralPrintTitle, _PrintView, SR.CentralPrintTitle);
            _PrintView.InitCommands();
        }

        public void RefreshChildWindows()
        {
        }
    }
}
