/*
 * Asks for the date on which a patient's contract participation ends and checks that date when OK
 * is pressed. Each constructor stores the participation start and a lower bound, then presets the
 * date picker. The contract-name variant shows the name and proposes the end of the quarter
 * containing now, while the other proposes a date supplied by the caller. On OK the chosen date
 * must be present, not before the lower bound and not before the start date. Otherwise an error is
 * shown, the picker is reset to the bound that failed and the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    /// <summary>
    /// Beendet die Teilnahme am KV-System
    /// </summary>
    public class CancelPatientParticipationDialog : DialogBase
    {
        #region Fields

        /// <summary>
        /// Start of the participation. The end date accepted on OK may not fall before this value's
        /// date part.
        /// </summary>
        private DateTime _ParicipationFrom;
        private bool _IsProxyParticipation;
        /// <summary>
        /// Lower bound for the end date. It is checked first on OK and becomes the reset value when
        /// the picker is empty or earlier.
        /// </summary>
        private DateTime _MinDate;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _lbParticipationUntil;
        private System.Windows.Forms.Label _lbInfoText;
        private System.Windows.Forms.Label _lbInfo;
        /// <summary>
        /// The designer leaves this with a null value, and each constructor then assigns a proposed
        /// date.
        /// </summary>
        private Dorrezo.Evlerio.Win.CustomDateTimePicker _dtParticipationUntil;
        private System.Windows.Forms.Label _lblContractName;

        #endregion

        #region Construction

        /// <summary>
        /// Erstellt eine neue Instanz der CancelPatientParticipationDialog-Klasse
        /// </summary>
        /// <param name="contractName">Vertragsname, der als Info angezeigt werden soll</param>
        /// <param name="paricipationFrom">Ausgewähltes Datum von Verträgen</param>
        /// <param name="isProxyParticipation">Ist die Teilnahme eine Vertretungssituation?</param>
        /// <param name="minDate">
        /// Spätestes Datum, an dem die Beendigung eines Vertrages für den Patienten wirksam wird
        /// </param>
        public CancelPatientParticipationDialog(string contractName, DateTime paricipationFrom, bool isProxyParticipation, DateTime minDate)
        {
            _IsProxyParticipation = isProxyParticipation;
            // The label and the date picker exist only after this call, so every line that touches
            // them must come after it.
            InitializeComponent();
            // Uses the local clock, so the preset end date is the last day of whichever quarter
            // contains the moment the dialog is built.
            Quarter currentQuarter = new Quarter(DateTime.Now);
            _ParicipationFrom = paricipationFrom;
            _lblContractName.Text = contractName;
            _dtParticipationUntil.Value = currentQuarter.GetEndDate();
            _MinDate = minDate;
        }

        /// <summary>
        /// Erstellt eine neue Instanz der CancelPatientParticipationDialog-Klasse
        /// </summary>
        /// <param name="proposedDate">Voreingestelltes Datum</param>
        /// <param name="paricipationFrom">Vertragsbeginn</param>
        /// <param name="isProxyParticipation">Ist die Teilnahme eine Vertretungssituation?</param>
        /// <param name="minDate">
        /// Spätestes Datum, an dem die Beendigung eines Vertrages für den Patienten wirksam wird
        /// </param>
        public CancelPatientParticipationDialog(DateTime proposedDate, DateTime paricipationFrom, bool isProxyParticipation, DateTime minDate)
        {
            _IsProxyParticipation = isProxyParticipation;
            InitializeComponent();
            _ParicipationFrom = paricipationFrom;
            // The caller's proposal is shown unchanged, and nothing checks it until OK is pressed.
            _dtParticipationUntil.Value = proposedDate;
            _MinDate = minDate;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Bestätigung der Teilnahme am KV-System wird durchgeführt
        /// </summary>
        /// <param name="e">CancelEventArgs</param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            DateTime endOfQuarterParticipationFromDate = new Quarter(_ParicipationFrom.Date).GetEndDate();

            // An empty picker fails this test just as a date before _MinDate does. If _MinDate is
            // a quarter's last day and the user picks two weeks earlier, the message shows
            // _MinDate as dd.MM.yyyy, the picker jumps to _MinDate and e.Cancel keeps the dialog
            // open.
            if (_dtParticipationUntil.Value == null || Convert.ToDateTime(_dtParticipationUntil.Value) < _MinDate)
            {
                MessageDialog.ShowError(string.Format(SR.CancelPatientParticipationDialog_DateNowAllowed, _MinDate.ToString("dd.MM.yyyy")));
                _dtParticipationUntil.DateTime = _MinDate;
                e.Cancel = true;
                return;
            }

            // Compares date parts only, so an end on the same day the participation starts passes.
            if (_dtParticipationUntil.DateTime.Date < _ParicipationFrom.Date)
            {
                MessageDialog.ShowError(string.Format(SR.CancelCareProviderParticipationDialog_SelectedDateInvalid, _ParicipationFrom.ToString("dd.MM.yyyy")));
                _dtParticipationUntil.DateTime = _ParicipationFrom.Date;
                e.Cancel = true;
                return;
            }

            // Reached only when both checks pass, so the base OK handling runs only for an
            // accepted date.
            base.OnOkButtonClick(e);
        }

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen freigegeben werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CancelPatientParticipationDialog));
            this._lbInfoText = new System.Windows.Forms.Label();
            this._lbParticipationUntil = new System.Windows.Forms.Label();
            this._lbInfo = new System.Windows.Forms.Label();
            this._dtParticipationUntil = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this._lblContractName = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtParticipationUntil)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._lblContractName);
            this.ContentPanel.Controls.Add(this._lbInfo);
            this.ContentPanel.Controls.Add(this._dtParticipationUntil);
            this.ContentPanel.Controls.Add(this._lbParticipationUntil);
            this.ContentPanel.Controls.Add(this._lbInfoText);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // _lbInfoText
            // 
            this._lbInfoText.AutoEllipsis = true;
            resources.ApplyResources(this._lbInfoText, "_lbInfoText");
            this._lbInfoText.Name = "_lbInfoText";
            // 
            // _lbParticipationUntil
            // 
            this._lbParticipationUntil.AutoEllipsis = true;
            resources.ApplyResources(this._lbParticipationUntil, "_lbParticipationUntil");
            this._lbParticipationUntil.Name = "_lbParticipationUntil";
            // 
            // _lbInfo
            // 
            this._lbInfo.AutoEllipsis = true;
            resources.ApplyResources(this._lbInfo, "_lbInfo");
            this._lbInfo.Name = "_lbInfo";
            // 
            // _dtParticipationUntil
            // 
            this._dtParticipationUntil.FillUpCenturyNumber = 19;
            resources.ApplyResources(this._dtParticipationUntil, "_dtParticipationUntil");
            this._dtParticipationUntil.Mode = default(Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode);
            this._dtParticipationUntil.Name = "_dtParticipationUntil";
            this._dtParticipationUntil.NotifyDateAutoChangedMessage = null;
            this._dtParticipationUntil.SelectedDate = null;
            this._dtParticipationUntil.Value = null;
            // 
            // _lblContractName
            // 
            this._lblContractName.AutoEllipsis = true;
            resources.ApplyResources(this._lblContractName, "_lblContractName");
            this._lblContractName.Name = "_lblContractName";
            // 
            // CancelPatientParticipationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CancelPatientParticipationDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtParticipationUntil)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Ermöglicht den Zugriff in EndDatum der Auswahl.
        /// </summary>
        /// <value>The date.</value>
        public DateTime ParticipationUntil
        {
            // Converts the picker's Value and drops the time of day. The setter writes Value
            // directly and bypasses the checks made on OK.
            get { return Convert.ToDateTime(_dtParticipationUntil.Value).Date; }
            set { _dtParticipationUntil.Value = value; }
        }

        /// <summary>
        /// Ergänzt den Infotext um den Vertragsnamen.
        /// </summary>
        public string ContractName
        {
            // Appends instead of replacing, so each assignment adds another name to the info
            // label's existing text.
            set { _lbInfo.Text += value; }
        }
        #endregion

    }
}
