/*
 * Shows a modal dialog that asks for the date a care provider's contract participation ends, a
 * cancellation reason and whether to show the cancellation form. The constructor builds the
 * controls, puts the contract name into the captions, binds the reason list and keeps the
 * participation start and offer end dates. Accept sends the picker value and both stored dates to
 * S3CContractManagement.CheckParticipationUntilDate and closes with OK only when that check
 * passes. Cancel closes with Cancel, and the caller reads the three public properties for the
 * user's entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security.S3C;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagementS3C
{
    /// <summary>
    /// Dialog zum Beenden der Vertragsteilnahme eines Leistungserbringers.
    /// Fragt das Enddatum der Teilnahme und den Kündigungsgrund ab.
    /// </summary>
    public class CancelCareProviderParticipationDialog : Form
    {
        #region Members and Properties

        private DateTime _ParticipationFrom;
        /// <summary>
        /// Stays null when the contract offer has no end date, and is passed to the date check as
        /// it is.
        /// </summary>
        private DateTime? _ContractOfferEnd;

        /// <summary>
        /// the date until the participation is valid
        /// </summary>
        public DateTime ParticipationUntil
        {
            get
            {
                // An empty picker gives DateTime.MinValue here rather than an exception.
                return Convert.ToDateTime(_dtpParticipationUntil.Value);
            }
        }

        /// <summary>
        /// What was the issue to end participation?
        /// </summary>
        public CauseOfCancellation CauseOfCancellation
        {
            get
            {
                // No ValueMember is set, so SelectedValue is the selected CauseOfCancellation
                // object itself.
                return (CauseOfCancellation)_cbCauseOfCancelation.SelectedValue;
            }
        }

        /// <summary>
        /// Does the user want to print the cancellation form?
        /// </summary>
        public bool ShowCancellationFormular
        {
            get
            {
                // When the constructor disabled the check box, the user cannot change it, so this
                // returns the state it was given by the resources.
                return _cbShowForm.Checked;
            }
        }

        #endregion

        #region ctor

        /// <summary>
        /// Creates CancelCareProviderParticipationDialog form instance.
        /// </summary>
        /// <param name="participationFrom">start date of the participation</param>
        /// <param name="contractOfferEnd">date until cancelation is possible</param>
        public CancelCareProviderParticipationDialog(List<CauseOfCancellation> reasons, bool enableFormCheckBox, DateTime participationFrom, string contractName, DateTime? contractOfferEnd)
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it replaces the resource texts
            // applied there with SR strings that include the contract name.
            Initialize(contractName);
            // The remaining fields and bindings are set after the controls exist.
            // _ParticipationFrom and _ContractOfferEnd are only read when Accept is clicked.
            _cbShowForm.Enabled = enableFormCheckBox;
            _ParticipationFrom = participationFrom;
            _ContractOfferEnd = contractOfferEnd;
            _cbCauseOfCancelation.DataSource = reasons;
            // Each item is shown by its Reason member, while the item object itself stays the
            // selected value.
            _cbCauseOfCancelation.DisplayMember = "Reason";
            // With an empty reason list, nothing is selected and CauseOfCancellation has no
            // selected value to return.
            if (_cbCauseOfCancelation.Items.Count > 0)
            {
                _cbCauseOfCancelation.SelectedIndex = 0;
            }
            // Gives the Accept button the first focus.
            _ubAccept.Select();
        }
        #endregion

        /// <summary>
        /// Sets every caption from SR. The info text and the Accept caption get the contract name
        /// formatted into them, and a null name formats as empty text.
        /// </summary>
        private void Initialize(string contractName)
        {
            lblInfo.Text = string.Format(SR.CancelCareProviderParticipationDialog_Info, contractName);
            lblCauseOfCancellation.Text = SR.CancelCareProviderParticipationDialog_lblCauseOfCancellation;
            labParticipationUntil.Text = SR.CancelCareProviderParticipationDialog_labParticipationUntil;
            Text = SR.CancelCareProviderParticipationDialog_FormCaption;
            _ubCancel.Text = SR.btn_Cancel;
            _ubAccept.Text = string.Format(SR.CancelCareProviderParticipationDialog_ubAccept, contractName);
        }

        /// <summary>
        /// Keeps the dialog open and lets the user correct the date when the check fails.
        /// </summary>
        private void _ubAccept_Click(object sender, EventArgs e)
        {
            DateTime? newDate = null;
            // The dialog closes with OK only if the shared check accepts the entered end date, the
            // start date and the offer end.
            if (S3CContractManagement.CheckParticipationUntilDate(_dtpParticipationUntil.Value, _ParticipationFrom, _ContractOfferEnd, out newDate, this))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            // This runs whether or not the check passed. Any date the check proposes replaces the
            // picker value, with the time part dropped.
            if (newDate.HasValue)
            {
                _dtpParticipationUntil.DateTime = newDate.Value.Date;
            }
        }

        /// <summary>
        /// The designer also gives this button Cancel as its DialogResult and makes it the form's
        /// CancelButton.
        /// </summary>
        private void _ubCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The components container is disposed only if it exists, and the base call then disposes
        /// the form and its child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the controls with layout suspended, applies the localized resources and wires
        /// both click handlers. It also sets Accept and Cancel as the form's Enter and Escape
        /// buttons. The date picker starts with a null Value, so ParticipationUntil stays empty
        /// until the user enters a date.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CancelCareProviderParticipationDialog));
            this.lblInfo = new System.Windows.Forms.Label();
            this.labParticipationUntil = new System.Windows.Forms.Label();
            this.lblCauseOfCancellation = new System.Windows.Forms.Label();
            this._cbCauseOfCancelation = new System.Windows.Forms.ComboBox();
            this._cbShowForm = new System.Windows.Forms.CheckBox();
            this._dtpParticipationUntil = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this.ContentPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this._ubCancel = new Infragistics.Win.Misc.UltraButton();
            this._ubAccept = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this._dtpParticipationUntil)).BeginInit();
            this.ContentPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoEllipsis = true;
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // labParticipationUntil
            // 
            resources.ApplyResources(this.labParticipationUntil, "labParticipationUntil");
            this.labParticipationUntil.Name = "labParticipationUntil";
            // 
            // lblCauseOfCancellation
            // 
            resources.ApplyResources(this.lblCauseOfCancellation, "lblCauseOfCancellation");
            this.lblCauseOfCancellation.Name = "lblCauseOfCancellation";
            // 
            // _cbCauseOfCancelation
            // 
            this._cbCauseOfCancelation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbCauseOfCancelation.FormattingEnabled = true;
            resources.ApplyResources(this._cbCauseOfCancelation, "_cbCauseOfCancelation");
            this._cbCauseOfCancelation.Name = "_cbCauseOfCancelation";
            // 
            // _cbShowForm
            // 
            resources.ApplyResources(this._cbShowForm, "_cbShowForm");
            this._cbShowForm.Name = "_cbShowForm";
            this._cbShowForm.UseVisualStyleBackColor = true;
            // 
            // _dtpParticipationUntil
            // 
            this._dtpParticipationUntil.FillUpCenturyNumber = 20;
            resources.ApplyResources(this._dtpParticipationUntil, "_dtpParticipationUntil");
            this._dtpParticipationUntil.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.DateTimeEditor;
            this._dtpParticipationUntil.Name = "_dtpParticipationUntil";
            this._dtpParticipationUntil.PromptChar = ' ';
            this._dtpParticipationUntil.SelectedDate = null;
            this._dtpParticipationUntil.Value = null;
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this._dtpParticipationUntil);
            this.ContentPanel.Controls.Add(this._cbShowForm);
            this.ContentPanel.Controls.Add(this._cbCauseOfCancelation);
            this.ContentPanel.Controls.Add(this.lblCauseOfCancellation);
            this.ContentPanel.Controls.Add(this.labParticipationUntil);
            this.ContentPanel.Controls.Add(this.lblInfo);
            this.ContentPanel.Name = "ContentPanel";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ContentPanel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._ubCancel);
            this.panel2.Controls.Add(this._ubAccept);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // _ubCancel
            // 
            this._ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._ubCancel, "_ubCancel");
            this._ubCancel.Name = "_ubCancel";
            this._ubCancel.Click += new System.EventHandler(this._ubCancel_Click);
            // 
            // _ubAccept
            // 
            resources.ApplyResources(this._ubAccept, "_ubAccept");
            this._ubAccept.Name = "_ubAccept";
            this._ubAccept.Click += new System.EventHandler(this._ubAccept_Click);
            // 
            // CancelCareProviderParticipationDialog
            // 
            this.AcceptButton = this._ubAccept;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._ubCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CancelCareProviderParticipationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this._dtpParticipationUntil)).EndInit();
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stays null unless a designer component adds itself to it. Dispose checks for this.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Label lblInfo;
        private ComboBox _cbCauseOfCancelation;
        private Label lblCauseOfCancellation;
        private Label labParticipationUntil;
        private CheckBox _cbShowForm;
        /// <summary>
        /// Its Value is nullable and is passed unchanged to the date check, and its DateTime
        /// property takes any corrected date.
        /// </summary>
        private CustomDateTimePicker _dtpParticipationUntil;
        private Panel ContentPanel;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private Infragistics.Win.Misc.UltraButton _ubCancel;
        private Infragistics.Win.Misc.UltraButton _ubAccept;
        #endregion
    }
}
