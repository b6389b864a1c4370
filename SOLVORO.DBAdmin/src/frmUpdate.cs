/*
 * Shows the update control full screen and drives it through a fixed sequence. The constructor
 * stores the options, Load passes them to the control's Init, InitFinished starts the update
 * through AutoStart and blocks user closing, and ImportFinished lifts the block and closes the
 * form. On a close that goes ahead, the control's error state is copied into HasError for the
 * caller.
 */
using System;
using System.ServiceProcess;
using System.Windows.Forms;

namespace SOLVORO.DBAdmin
{
    /// <summary>
    /// Dieses Formular dient als Fenster zum Einspielen von Datenbank-Updates.
    /// </summary>
    public partial class frmUpdate : Form
    {
        private bool _noBackup;
        private bool _isPNPEdition;
        private bool _structureUpdateOnly;
        private string _AlternativeZIP = string.Empty;
        private string _AddKVRegions;
        private bool _unzipOnlyIfEmpty;
        private string _nurEinKatalog;
        /// <summary>
        /// True from InitFinished until ImportFinished; while set, the user cannot close the
        /// window.
        /// </summary>
        private bool _preventClosing;
        /// <summary>
        /// Filled only when the form actually closes, so it is read after the form is gone.
        /// </summary>
        public bool HasError;

        #region Class Constructor, Init & Dispose Resources

        public frmUpdate(string nurEinKatalog, bool unzipOnlyIfEmpty, bool noBackup, bool isPNPEdition, bool structureUpdateOnly, string AlternateZIP, string AddKVRegions)
            : base()
        {
            _noBackup = noBackup;
            _structureUpdateOnly = structureUpdateOnly;
            _unzipOnlyIfEmpty = unzipOnlyIfEmpty;
            _AlternativeZIP = AlternateZIP;
            _AddKVRegions = AddKVRegions;
            _isPNPEdition = isPNPEdition;
            _nurEinKatalog = nurEinKatalog;
            //
            // Erforderlich für die Windows Form-Designerunterstützung.
            //
            InitializeComponent();
        }

        public frmUpdate(string nurEinKatalog, bool unzipOnlyIfEmpty, bool noBackup, bool isPNPEdition, string AlternateZIP, string AddKVRegions)
            : this(nurEinKatalog, unzipOnlyIfEmpty, noBackup, isPNPEdition, false, AlternateZIP, AddKVRegions)
        {

        }

        /// <summary>
        /// Defaults to a full update with backup, no alternative ZIP and null for the KV regions.
        /// </summary>
        public frmUpdate()
            : this(string.Empty, false, false, false, false, string.Empty, null)
        {

        }

        #endregion

        #region Event Handlers

        private void ctlUpdate1_ImportFinished(object sender, EventArgs e)
        {
            // Close from code reaches FormClosing as UserClosing, so the flag must be cleared
            // first or this close would be cancelled.
            _preventClosing = false;
            this.Close();
        }

        private void frmUpdate_Load(object sender, EventArgs e)
        {
            // Makes the window visible before Init runs.
            this.Show();
            this.ctlUpdate1.Dock = DockStyle.Fill;
            this.ctlUpdate1.Init(_nurEinKatalog, _isPNPEdition, _structureUpdateOnly, _unzipOnlyIfEmpty, _AlternativeZIP, _AddKVRegions);

            this.Text = string.Format("Datenbankupdate - DBAdmin Build v {0}", System.Windows.Forms.Application.ProductVersion);
        }

        private void ctlUpdate1_InitFinished(object sender, EventArgs e)
        {
            _preventClosing = true;
            // Only the backup, edition and structure-only flags reach AutoStart; the ZIP, KV
            // regions, catalogue and unzip options were already passed to Init.
            this.ctlUpdate1.AutoStart(_noBackup, _isPNPEdition, _structureUpdateOnly, string.Empty);
        }

        private void frmUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            switch (e.CloseReason)
            {
                case CloseReason.None:
                case CloseReason.UserClosing:

                    if (_preventClosing)
                    {
                        e.Cancel = true;
                    }

                    break;
                // Closes for any other reason, such as Windows shutdown or the task manager, are
                // never blocked.
                default:
                    e.Cancel = false;
                    break;
            }

            if (!e.Cancel)
            {
                this.HasError = this.ctlUpdate1.HasError;
            }
        }

        #endregion
    }
}
