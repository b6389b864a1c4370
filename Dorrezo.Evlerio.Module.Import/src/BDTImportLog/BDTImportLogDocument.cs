/*
 * Hosts the BDT import log in a child window. InitSubViews adds a single BDTImportLogView
 * captioned with the BDTLog resource. While the document is active, the ribbon cancel button
 * closes that window. Activation and deactivation notices are filtered to this instance, so
 * notices about other documents pass through without reaching the base class.
 */
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Import.BDTImportLog
{
    public class BDTImportLogDocument : Document
    {
        private BDTImportLogView _importLogView;

        public override string DocumentId
        {
            get
            {
                return "BDTImportLogDocument";
            }
        }

        /// <summary>
        /// Static key passed when the child window is created; it returns the same text as
        /// DocumentId.
        /// </summary>
        public static string DocumentKey
        {
            get
            {
                return "BDTImportLogDocument";
            }
        }

        /// <summary>
        /// The long title is the same localized BDTLog text as Title.
        /// </summary>
        public override string LongTitle
        {
            get
            {
                return this.Title;
            }
        }

        public override string Title
        {
            get
            {
                return SR.BDTLog;
            }
        }

        public BDTImportLogDocument ()
        {
        }

        public override void OnActivated (ChildWindowNotifyEventArgs e)
        {
            if (e.Document != this)
            {
                return;
            }
            base.OnActivated(e);
            try
            {
                // Binds the ribbon cancel button to OnCommandClose and enables it each time this
                // document becomes active. A failure here is only written to the trace output, so
                // activation still completes.
                ServiceManager.GetService<IUIService>().BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(this.OnCommandClose)).Enabled = true;
            }
            catch (Exception exception1)
            {
                Trace.WriteLine(exception1.Message);
            }
        }

        public override void OnDeactivated (ChildWindowNotifyEventArgs e)
        {
            if (e.Document != this)
            {
                return;
            }
            base.OnDeactivated(e);
        }

        private void OnCommandClose (object sender, CommandEventArgs e)
        {
            // Runs only through the cancel binding made in OnActivated.
            this.ChildWindow.Close();
        }

        protected override void InitSubViews (IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            this._importLogView = new BDTImportLogView();
            // The view is kept in _importLogView and registered under BDTImportLogViewKey, with
            // the BDTLog resource as its caption.
            childWindow.AddSubView(BDTImportLogView.BDTImportLogViewKey, this._importLogView, SR.BDTLog);
        }

        protected override void OnClosed (FormClosedEventArgs e)
        {
            base.OnClosed(e);
        }
    }
}
