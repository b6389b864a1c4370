/*
 * Modal progress form for the participant import. Once shown, it runs the presenter's Import on a
 * background thread, keeps the returned ImportError list and the three out values in fields, and
 * closes itself when the call ends. These fields are written by the worker and read by the
 * presenter only after ShowDialog has returned. Closing while the import is still running aborts
 * the worker thread.
 */
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Services.Import.Contract;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Import
{
    public partial class ParticipantImportProgressDialog : Form
    {
        private ParticipantImportPresenter _Presenter;

        private string _FileName;

        private List<ImportError> _Results;

        private string _Bsnr;

        private string _Lanr;

        private string _WeldelorId;

        /// <summary>
        /// True from thread start until Import returns; OnClosing uses it to decide whether to
        /// abort the worker.
        /// </summary>
        private bool _ThreadIsRunning;

        private System.Threading.Thread _Thread;

        public List<ImportError> Results
        {
            get
            {
                return this._Results;
            }
        }

        public string Bsnr
        {
            get
            {
                return this._Bsnr;
            }
        }

        public string Lanr
        {
            get
            {
                return this._Lanr;
            }
        }

        public string WeldelorId
        {
            get
            {
                return this._WeldelorId;
            }
        }

        public ParticipantImportProgressDialog()
        {
            this.InitializeComponent();
        }

        public ParticipantImportProgressDialog(ParticipantImportPresenter presenter, string fileName) : this()
        {
            this._Presenter = presenter;
            this._FileName = fileName;
            // Starts as an empty list, so Results is not null if the form closes before the import
            // finishes.
            this._Results = new List<ImportError>();
        }

        /// <summary>
        /// Starting from OnShown means the window handle already exists when the worker later calls
        /// Invoke.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.ImportParticipants();
        }

        private void ImportParticipants()
        {
            this._ThreadIsRunning = true;
            using (CursorControl cursorControl = new CursorControl())
            {
                this._Thread = new System.Threading.Thread(() =>
                {
                    this._Results = this._Presenter.Import(this._FileName, out this._Bsnr, out this._Lanr, out this._WeldelorId);
                    // Cleared before Close is invoked, so OnClosing does not abort the very thread
                    // that is waiting on Invoke.
                    this._ThreadIsRunning = false;
                    // Invoke runs Close on the UI thread and blocks the worker until it returns.
                    base.Invoke(new ParticipantImportProgressDialog.CloseDelegate(this.Close));
                });
                this._Thread.IsBackground = true;
                this._Thread.Start();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (this._ThreadIsRunning)
            {
                this._Thread.Abort();
            }
            base.OnClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private delegate void CloseDelegate();
    }
}
