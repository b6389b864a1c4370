/*
 * Lets the user edit one care provider's participation in a contract: its from and until dates,
 * LANR, fee annex, dispatch type and a delete flag. The constructor stores the participation and
 * the allowed range for the from date, then Initialize copies the values into the controls and
 * decides from the stored dates which controls stay editable. Every change of the from date
 * rebuilds the fee annex list through FillFeeAnnexes, because which annexes qualify depends on
 * that date and the current cost center. On OK the inputs are checked in turn, any failure cancels
 * the close, and control values are written back into the passed participation object only when
 * nothing cancelled.
 */
namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement
{
    using Dorrezo.Evlerio.Beo.Forms;
    using Dorrezo.Evlerio.Client.Dialogs;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Security.Wrapper;
    using Dorrezo.Evlerio.Win;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using System;
    using SR = Dorrezo.Evlerio.Module.HausarztPlus.SR;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class EditCareProviderParticipationDialog : DialogBase
    {
        /// <summary>
        /// Fetched once when the dialog is created; it supplies the selected cost center when fee
        /// annexes are filtered.
        /// </summary>
        private IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();
        /// <summary>
        /// Edited in place: OK writes the accepted values into this same instance, so the caller
        /// sees them without a copy being returned.
        /// </summary>
        private CareProviderParticipation _CareProviderParticipation;
        /// <summary>
        /// Lower and upper bounds for the from date; null means that side is unbounded. The upper
        /// bound is also handed to the until date check.
        /// </summary>
        private DateTime? _ParticipationMinDate;
        private DateTime? _ParticipationMaxDate;
        /// <summary>
        /// True when the participation has no LANR yet but numbers are offered, which makes
        /// choosing one mandatory on OK and drives the red or black label color.
        /// </summary>
        private bool _CheckLANR;
        private IContainer components;
        private Label labParticipationFrom;
        private Label lblInfo;
        private CheckBox _cbDelete;
        private CustomDateTimePicker dtpParticipationFrom;
        private CustomDateTimePicker dtpParticipationUntil;
        private Label labParticipationTo;
        private Label lblInfo2;
        private ComboBox _cbDispatchType;
        private ComboBox _cbLANR;
        private Label _labelLANR;
        private ComboBox _cbFeeAnnex;
        private System.Windows.Forms.ToolTip toolTip1;

        public EditCareProviderParticipationDialog(CareProviderParticipation careProviderParticipation, DateTime? participationMinDate, DateTime? participationMaxDate, bool checkPatientParticipationExistance, CareProvider careProvider, System.Collections.Generic.List<ComboBoxItem> dispatchItems)
        {
            // These fields are assigned before InitializeComponent and Initialize run, because
            // Initialize reads them while filling the controls.
            this._CareProviderParticipation = careProviderParticipation;
            this._ParticipationMinDate = participationMinDate;
            this._ParticipationMaxDate = participationMaxDate;
            this.InitializeComponent();
            this.Initialize(checkPatientParticipationExistance, careProvider, dispatchItems);
        }

        private void Initialize(bool checkPatientParticipationExistance, CareProvider careProvider, System.Collections.Generic.List<ComboBoxItem> dispatchItems)
        {
            this._CheckLANR = false;
            this.dtpParticipationFrom.Value = this._CareProviderParticipation.ParticipationFrom;
            this.dtpParticipationUntil.Value = this._CareProviderParticipation.ParticipationUntil;
            this.lblInfo.Text = SR.EditCareProviderParticipationDialog_lblInfo;
            this.lblInfo2.Text = SR.EditCareProviderParticipationDialog_lblInfo2; 
            this.labParticipationFrom.Text = SR.EditCareProviderParticipationDialog_labParticipationFrom;
            this.labParticipationTo.Text = SR.EditCareProviderParticipationDialog_labParticipationTo;
            this._cbDelete.Text = SR.EditCareProviderParticipationDialog_cbDelete;

            this._cbDispatchType.DisplayMember = "Text";
            this._cbDispatchType.ValueMember = "Tag";
            this._cbDispatchType.DataSource = dispatchItems;
            // The combo's values are the Tag of each ComboBoxItem; if the stored dispatch type
            // matches none, SelectedValue stays null and the first entry is taken, which requires
            // dispatchItems to hold at least one item.
            this._cbDispatchType.SelectedValue = this._CareProviderParticipation.DefaultDispatchType;
            if (this._cbDispatchType.SelectedValue == null)
            {
                this._cbDispatchType.SelectedIndex = 0;
            }
            this._cbDispatchType.Enabled = false;

            // Deleting is offered only for a participation with no from date or one starting after
            // today. Example: a from date of tomorrow enables the box, a from date of today
            // disables it.
            this._cbDelete.Enabled = !this._CareProviderParticipation.ParticipationFrom.HasValue || this._CareProviderParticipation.ParticipationFrom > DateTime.Today;

            if (careProvider != null)
            {
                // Because the delete box is always enabled when there is no from date, the second
                // part of this condition reduces to the participation having a from date; without
                // one, the LANR list is cleared and disabled.
                if ((careProvider.CareProviderNumbers != null) && (careProvider.CareProviderNumbers.Items != null) && (careProvider.CareProviderNumbers.Items.Count > 0)
                    && !(this._cbDelete.Enabled && !this._CareProviderParticipation.ParticipationFrom.HasValue))
                {
                    this._cbLANR.DataSource = careProvider.CareProviderNumbers.Items;
                    if (!string.IsNullOrEmpty(this._CareProviderParticipation.LANR))
                    {
                        this._cbLANR.SelectedItem = this._CareProviderParticipation.LANR;
                        this._labelLANR.ForeColor = System.Drawing.Color.Black;
                        // With a single number there is nothing to choose, so the combo is locked
                        // on that one.
                        this._cbLANR.Enabled = this._cbLANR.Items.Count > 1;
                    }
                    else
                    {
                        this._labelLANR.ForeColor = System.Drawing.Color.Red;
                        this._cbLANR.SelectedIndex = -1;
                        // Nothing is preselected, so the user must pick a number; the label stays
                        // red until _cbLANR_SelectedIndexChanged sees a selection.
                        this._CheckLANR = true;
                    }
                }
                else
                {
                    this._cbLANR.DataSource = null;
                    this._cbLANR.Enabled = false;
                }
            }
            // The from date is editable only when one already exists and
            // checkPatientParticipationExistance is false.
            this.dtpParticipationFrom.Enabled = this._CareProviderParticipation.ParticipationFrom.HasValue && (checkPatientParticipationExistance == false);
            // The until date is editable only when one is already stored; OnOkButtonClick writes
            // it back only in that case.
            this.dtpParticipationUntil.Enabled = this._CareProviderParticipation.ParticipationUntil.HasValue;
            this._cbDispatchType.Enabled = this._cbDispatchType.Enabled && this._CareProviderParticipation.ParticipationFrom.HasValue;
            // Narrows whatever enabled state the fee annex combo already has to participations
            // that have a from date.
            this._cbFeeAnnex.Enabled = this._cbFeeAnnex.Enabled && this._CareProviderParticipation.ParticipationFrom.HasValue;
        }

        /// <summary>
        /// Compares date parts only. On a violation it shows the bound, resets the picker to it and
        /// returns false, so the user sees the corrected date and must confirm again. Example:
        /// minimum 01.04, picked 15.03, the picker becomes 01.04 and the result is false.
        /// </summary>
        private bool CheckSelectedParticipationFromDate()
        {
            if (this._ParticipationMinDate.HasValue == true)
            {
                if (this.dtpParticipationFrom.DateTime.Date < this._ParticipationMinDate.Value.Date)
                {
                    MessageDialog.ShowError(string.Format(SR.EditCareProviderParticipationDialog_ParticipationFromBeforeMessage, this._ParticipationMinDate.Value.ToString("dd.MM.yyyy")));
                    this.dtpParticipationFrom.Value = this._ParticipationMinDate.Value;
                    return false;
                }
            }
            if (this._ParticipationMaxDate.HasValue == true)
            {
                if (this.dtpParticipationFrom.DateTime.Date > this._ParticipationMaxDate.Value.Date)
                {
                    MessageDialog.ShowError(string.Format(SR.EditCareProviderParticipationDialog_ParticipationFromAfterMessage, this._ParticipationMaxDate.Value.ToString("dd.MM.yyyy")));                    
                    this.dtpParticipationFrom.Value = this._ParticipationMaxDate.Value;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the fee annex choices for the chosen from date. With no from date every annex is
        /// skipped and the list ends up empty. An annex is kept when its range holds the date, or
        /// else when it has no end (ValidUntil equal to DateTime.MinValue) or ends on or after the
        /// date, and the contract has FromCostCenter meta information for the selected cost center
        /// on that date.
        /// </summary>
        private void FillFeeAnnexes()
        {

            Cursor.Current = Cursors.WaitCursor;

            System.Collections.Generic.List<ComboBoxItem> items = new System.Collections.Generic.List<ComboBoxItem>();
            IntegratedCareContract contract = null;

            CostCenterBase selectedCostCenter = _UmService.GetSelectedCostCenter();

            // The contract is looked up in the module contracts or the integrated care contracts,
            // depending on what IsModulContract reports for its name; a null result leaves the
            // list empty.
            if (World.Instance.IntegratedCareContracts.IsModulContract(_CareProviderParticipation.IdentifyingContractName))
            {
                contract = World.Instance.IntegratedCareContracts.getModulContract(_CareProviderParticipation.IdentifyingContractName);
            }
            else
            {
                contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_CareProviderParticipation.IdentifyingContractName);                
            }

            if (contract != null)
            {
                foreach (Dorrezo.Evlerio.Security.Wrapper.FeeAnnex annex in contract.FeeAnnexes.FeeAnnexes)
                {
                    if (!dtpParticipationFrom.SelectedDate.HasValue || !annex.IsInRange(dtpParticipationFrom.SelectedDate.Value))
                    {
                        if (!dtpParticipationFrom.SelectedDate.HasValue)
                        {
                            continue;
                        }
                        if (!annex.ValidUntil.Equals(DateTime.MinValue) && !(annex.ValidUntil >= dtpParticipationFrom.SelectedDate.Value))
                        {
                            continue;
                        }
                        if (!contract.hasMetaInformation(selectedCostCenter, MetaInformationType.FromCostCenter, dtpParticipationFrom.SelectedDate.Value))
                        {
                            continue;
                        }
                    }
                    items.Add(new ComboBoxItem(annex.Description, annex.IdentifyingName));
                }
            }

            Cursor.Current = Cursors.Default;

            // A "no selection" entry with an empty Tag is added only when there are at least two
            // annexes. Example: three annexes give four items, the combo is enabled and starts on
            // "no selection"; one annex gives one item, preselected, with the combo disabled.
            if (items != null && items.Count > 0 && items.Count > 1)
            {
                items.Insert(0, new ComboBoxItem(SR.CareProviderParticipationActivateDialog_NoSelection, string.Empty));
            }

            this._cbFeeAnnex.DisplayMember = "Text";
            this._cbFeeAnnex.ValueMember = "Tag";
            this._cbFeeAnnex.DataSource = items;
            this._cbFeeAnnex.Enabled = (items != null && items.Count > 1);

            if (items != null && items.Count > 0)
            {
                this._cbFeeAnnex.SelectedIndex = 0;
            }

            // A stored annex name takes precedence over the default first entry.
            if (!String.IsNullOrEmpty(this._CareProviderParticipation.FeeAnnexIdentifyingName))
            {
                this._cbFeeAnnex.SelectedValue = this._CareProviderParticipation.FeeAnnexIdentifyingName;
            }
            else if (items.Count > 0)
            {
                this._cbFeeAnnex.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The fields are written only when every check has passed, so a cancel leaves the
        /// participation as it was.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // This sets Cancel but does not return, so the date checks below still run and can
            // show their own messages.
            if (_CheckLANR && this._cbLANR.SelectedIndex == -1)
            {
                MessageDialog.ShowError(SR.LANR_NotExist);
                e.Cancel = true;
            }

            if (this._CareProviderParticipation.ParticipationFrom.HasValue == true)
            {
                if (!this.CheckSelectedParticipationFromDate())
                {
                    e.Cancel = true;
                }

                if (this.dtpParticipationUntil.Enabled == true && e.Cancel == false)
                {
                    DateTime? suggestion;
                    // When the until date is rejected, the helper may propose a date; it is put
                    // into the picker and the close is cancelled so the user can review it.
                    if (!ContractManagementS3C.S3CContractManagement.CheckParticipationUntilDate(this.dtpParticipationUntil.Value, this.dtpParticipationFrom.DateTime, this._ParticipationMaxDate, out suggestion, this))
                    {
                        if (suggestion.HasValue)
                            this.dtpParticipationUntil.DateTime = suggestion.Value.Date;
                        e.Cancel = true;
                    }
                }

                if (e.Cancel == false)
                {
                    World.Instance.IntegratedCareContracts.getIntegratedCareContract(this._CareProviderParticipation.CostCenterID, this._CareProviderParticipation.IdentifyingContractName, DateTime.Today);
                    // SelectedValue is the Tag of the chosen ComboBoxItem, which is cast to
                    // DispatchType here and when it is stored below.
                    DispatchType dt = (DispatchType)this._cbDispatchType.SelectedValue;
                    // The online connection is checked only when switching from WELDELOR to an
                    // electronic type. If no IHausarztPlusService is registered, the check counts
                    // as passed.
                    if (dt == DispatchType.Both || dt == DispatchType.Online)
                    {
                        if (this._CareProviderParticipation.DefaultDispatchType == DispatchType.WELDELOR)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            var hausarzt = ServiceManager.GetService<IHausarztPlusService>();
                            bool noconnection = (hausarzt != null) ? !hausarzt.CheckWELDELORConnectivity(false) : false;
                            this.Cursor = Cursors.Default;

                            if (noconnection)
                            {
                                MessageDialog.ShowError(SR.CareProviderParticipationEditDialog_OnlineNotPossible);
                                // Falls back to WELDELOR so the combo matches the dispatch type that
                                // stays stored.
                                this._cbDispatchType.SelectedValue = DispatchType.WELDELOR;
                                e.Cancel = true;
                            }
                        }
                    }
                }

                if (e.Cancel == false)
                {
                    this._CareProviderParticipation.DefaultDispatchType = (DispatchType)this._cbDispatchType.SelectedValue;
                    // Gives the empty string when "no selection" is chosen, and null when the list
                    // is empty.
                    this._CareProviderParticipation.FeeAnnexIdentifyingName = (string)this._cbFeeAnnex.SelectedValue;
                    this._CareProviderParticipation.LANR = (string)this._cbLANR.SelectedItem;
                    // Only the date part is stored, dropping any time of day from the picker.
                    this._CareProviderParticipation.ParticipationFrom = this.dtpParticipationFrom.DateTime.Date;
                    if (this.dtpParticipationUntil.Enabled == true)
                    {
                        this._CareProviderParticipation.ParticipationUntil = this.dtpParticipationUntil.DateTime.Date;
                    }
                }

            }

            // The delete flag is written on every accepted OK, including for participations
            // without a from date, where it is the only value written besides none of the other
            // fields.
            if (e.Cancel == false)
            {
                this._CareProviderParticipation.IsDeleted = this._cbDelete.Checked;
            }

            // Called last so the base class receives the Cancel value set by the checks above.
            base.OnOkButtonClick(e);
        }

        private void _cbLANR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Colors change only while a LANR is mandatory; otherwise the label keeps the color
            // Initialize gave it.
            if (this._CheckLANR)
            {
                if (this._cbLANR.SelectedIndex == -1)
                {
                    this._labelLANR.ForeColor = System.Drawing.Color.Red;                    
                }
                else
                {
                    this._labelLANR.ForeColor = System.Drawing.Color.Black;
                }
            }
        }

        private void _cbFeeAnnex_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tooltip = string.Empty;

            // Shows the full text of the chosen annex as a tooltip; with no selection the empty
            // string clears the tooltip.
            if (_cbFeeAnnex.SelectedIndex > -1)
            {
                ComboBoxItem item = (_cbFeeAnnex.SelectedItem as ComboBoxItem);
                if (item != null)
                {
                    tooltip = item.Text;
                }
            }

            toolTip1.SetToolTip(_cbFeeAnnex, tooltip);

        }

        private void dtpParticipationFrom_ValueChanged(object sender, EventArgs e)
        {
            // Which fee annexes qualify depends on the from date, so the list is rebuilt on every
            // change.
            FillFeeAnnexes();
        }
    }
}
