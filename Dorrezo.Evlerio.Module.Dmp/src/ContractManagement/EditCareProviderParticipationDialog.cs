/*
 * Lets the user edit the from and until dates of one care provider participation, keeping them
 * within optional min and max bounds. The constructor stores the participation and bounds, builds
 * the controls, then Initialize loads the dates and decides which pickers are editable. On OK,
 * OnOkButtonClick checks the from date with CheckSelectedParticipationFromDate and then the until
 * date with CancelCareProviderParticipationDialog.CheckParticipationUntilDate. It writes dates
 * into the participation only when those checks pass. If a check fails, it sets e.Cancel and moves
 * focus to the offending picker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Dmp.ContractManagement
{
    /// <summary>
    /// Summary description for EditCareProviderParticipationDialog.
    /// </summary>
    public class EditCareProviderParticipationDialog : DialogBase
    {
        /// <summary>
        /// The participation being edited. OnOkButtonClick writes the picked dates into it only
        /// when validation passes.
        /// </summary>
        private CareProviderParticipation _CareProviderParticipation;

        /// <summary>
        /// Lower bound for the from date, compared by date part only. When null, the check is
        /// skipped.
        /// </summary>
        private DateTime? _ParticipationMinDate;

        /// <summary>
        /// Upper bound that is only handed on to CheckParticipationUntilDate.
        /// </summary>
        private DateTime? _ParticipationMaxDate;

        private IContainer components;

        private Label labParticipationFrom;

        private Label lblInfo;

        private CustomDateTimePicker dtpParticipationFrom;

        private CustomDateTimePicker dtpParticipationUntil;

        private Label labParticipationTo;

        private Label _LabelCareProvider;

        public EditCareProviderParticipationDialog(CareProviderParticipation careProviderParticipation, DateTime? participationMinDate, DateTime? participationMaxDate, bool checkPatientParticipationExistance, string careProviderName)
        {
            _CareProviderParticipation = careProviderParticipation;
            _ParticipationMinDate = participationMinDate;
            _ParticipationMaxDate = participationMaxDate;
            // Required for Windows Form Designer support
            InitializeComponent();
            // Must run after InitializeComponent, because it sets values on the pickers that
            // method creates.
            Initialize(checkPatientParticipationExistance, careProviderName);
        }

        private void Initialize(bool checkPatientParticipationExistance, string careProviderName)
        {
            dtpParticipationFrom.Value = _CareProviderParticipation.ParticipationFrom;
            dtpParticipationUntil.Value = _CareProviderParticipation.ParticipationUntil;
            lblInfo.Text = SR.EditCareProviderParticipationDialog_lblInfo;
            labParticipationFrom.Text = SR.EditCareProviderParticipationDialog_labParticipationFrom;
            labParticipationTo.Text = SR.EditCareProviderParticipationDialog_labParticipationTo;
            // The from picker is editable only when a from date exists and
            // checkPatientParticipationExistance is false. The until picker is editable only when
            // an until date exists.
            dtpParticipationFrom.Enabled = _CareProviderParticipation.ParticipationFrom.HasValue && (!checkPatientParticipationExistance);
            dtpParticipationUntil.Enabled = _CareProviderParticipation.ParticipationUntil.HasValue;
            _LabelCareProvider.Text = careProviderName;
            // Focus goes to the first editable picker, falling back to the until picker.
            if (dtpParticipationFrom.Enabled)
            {
                dtpParticipationFrom.Focus();
                dtpParticipationFrom.Select();
            }
            else
            {
                dtpParticipationUntil.Focus();
                dtpParticipationUntil.Select();
            }
        }

        /// <summary>
        /// Returns true without checking when the from picker is disabled. Otherwise it requires a
        /// value, a date not before the min date, and a date strictly before a set until date. It
        /// shows an error and returns false at the first failure. Example: from 10 Mar with until
        /// 10 Mar fails, because 10 Mar &lt;= 10 Mar.
        /// </summary>
        private bool CheckSelectedParticipationFromDate()
        {
            if (dtpParticipationFrom.Enabled)
            {
                // null
                if (dtpParticipationFrom.Value == null)
                {
                    MessageDialog.ShowError(
                        string.Format(CultureInfo.CurrentCulture, SR.ContractManagement_EmptyField, SR.EditCareProviderParticipationDialog_labParticipationFrom));
                    return false;
                }

                // ParticipationFrom Date >= MinParticipationFrom
                if (_ParticipationMinDate != null)
                {
                    // Only date parts are compared, so times on either side are ignored.
                    if (dtpParticipationFrom.DateTime.Date < _ParticipationMinDate.Value.Date)
                    {
                        MessageDialog.ShowError(SR.ContractManagement_ParticipationFromBeforLatestParticipationUntil);
                        return false;
                    }
                }

                // ParticipationFrom < ParticipationUntil
                if (dtpParticipationUntil.Value != null)
                {
                    if (dtpParticipationUntil.DateTime.Date <= dtpParticipationFrom.DateTime.Date)
                    {
                        MessageDialog.ShowError(SR.ContractManagement_ParticipationFromBeforParticipationUntil);
                        return false;
                    }
                }
            }
            return true;
        }

        #region Overrides

        /// <summary>
        /// Does nothing beyond the base call when the participation has no from date. Otherwise the
        /// from check runs first, and the until check runs only if that passed and the until picker
        /// is editable.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            if (_CareProviderParticipation.ParticipationFrom != null)
            {
                if (!CheckSelectedParticipationFromDate())
                {
                    dtpParticipationFrom.Focus();
                    dtpParticipationFrom.SelectAll();
                    e.Cancel = true;
                }
                if (dtpParticipationUntil.Enabled && !e.Cancel)
                {
                    DateTime? adaptedDateTime;
                    if (CancelCareProviderParticipationDialog.CheckParticipationUntilDate(dtpParticipationUntil.Value, dtpParticipationFrom.DateTime, _ParticipationMaxDate, out adaptedDateTime, this))
                    {
                        // Stores only the date part of the picked until date.
                        _CareProviderParticipation.ParticipationUntil = dtpParticipationUntil.DateTime.Date;
                    }
                    else
                    {
                        dtpParticipationUntil.Focus();
                        dtpParticipationUntil.SelectAll();
                        e.Cancel = true;
                    }
                }
                if (!e.Cancel)
                {
                    // Written last, so the from date is stored only when neither check set
                    // e.Cancel.
                    _CareProviderParticipation.ParticipationFrom = dtpParticipationFrom.DateTime.Date;
                }
            }
            // Called in every case, with e.Cancel carrying the validation result.
            base.OnOkButtonClick(e);
        }

        #endregion Overrides

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditCareProviderParticipationDialog));
            this.lblInfo = new Label();
            this.labParticipationFrom = new Label();
            this.dtpParticipationFrom = new CustomDateTimePicker();
            this.dtpParticipationUntil = new CustomDateTimePicker();
            this.labParticipationTo = new Label();
            this._LabelCareProvider = new Label();
            Label dispatchTypeLabel = new Label();
            this.ContentPanel.SuspendLayout();
            ((ISupportInitialize)(this.dtpParticipationFrom)).BeginInit();
            ((ISupportInitialize)(this.dtpParticipationUntil)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._LabelCareProvider);
            this.ContentPanel.Controls.Add(dispatchTypeLabel);
            this.ContentPanel.Controls.Add(this.dtpParticipationUntil);
            this.ContentPanel.Controls.Add(this.labParticipationTo);
            this.ContentPanel.Controls.Add(this.dtpParticipationFrom);
            this.ContentPanel.Controls.Add(this.labParticipationFrom);
            this.ContentPanel.Controls.Add(this.lblInfo);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // dispatchTypeLabel
            // 
            resources.ApplyResources(dispatchTypeLabel, "dispatchTypeLabel");
            dispatchTypeLabel.BackColor = Color.Transparent;
            dispatchTypeLabel.Name = "dispatchTypeLabel";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoEllipsis = true;
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // labParticipationFrom
            // 
            this.labParticipationFrom.AutoEllipsis = true;
            resources.ApplyResources(this.labParticipationFrom, "labParticipationFrom");
            this.labParticipationFrom.Name = "labParticipationFrom";
            // 
            // dtpParticipationFrom
            // 
            this.dtpParticipationFrom.FillUpCenturyNumber = 20;
            resources.ApplyResources(this.dtpParticipationFrom, "dtpParticipationFrom");
            this.dtpParticipationFrom.Mode = CustomDateTimePicker.CustomDateTimeControlMode.DateTimeEditor;
            this.dtpParticipationFrom.Name = "dtpParticipationFrom";
            this.dtpParticipationFrom.NotifyDateAutoChangedMessage = null;
            this.dtpParticipationFrom.PromptChar = ' ';
            this.dtpParticipationFrom.SelectedDate = null;
            this.dtpParticipationFrom.Value = null;
            // 
            // dtpParticipationUntil
            // 
            this.dtpParticipationUntil.FillUpCenturyNumber = 20;
            resources.ApplyResources(this.dtpParticipationUntil, "dtpParticipationUntil");
            this.dtpParticipationUntil.Mode = CustomDateTimePicker.CustomDateTimeControlMode.DateTimeEditor;
            this.dtpParticipationUntil.Name = "dtpParticipationUntil";
            this.dtpParticipationUntil.NotifyDateAutoChangedMessage = null;
            this.dtpParticipationUntil.PromptChar = ' ';
            this.dtpParticipationUntil.SelectedDate = null;
            this.dtpParticipationUntil.Value = null;
            // 
            // labParticipationTo
            // 
            this.labParticipationTo.AutoEllipsis = true;
            resources.ApplyResources(this.labParticipationTo, "labParticipationTo");
            this.labParticipationTo.Name = "labParticipationTo";
            // 
            // _LabelCareProvider
            // 
            resources.ApplyResources(this._LabelCareProvider, "_LabelCareProvider");
            this._LabelCareProvider.Name = "_LabelCareProvider";
            // 
            // EditCareProviderParticipationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "EditCareProviderParticipationDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((ISupportInitialize)(this.dtpParticipationFrom)).EndInit();
            ((ISupportInitialize)(this.dtpParticipationUntil)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
