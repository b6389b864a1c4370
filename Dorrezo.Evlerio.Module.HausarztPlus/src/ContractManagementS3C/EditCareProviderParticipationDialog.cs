/*
 * Edits one care provider participation in place: the constructor stores the participation and its
 * allowed start-date bounds, builds the controls, then Initialize copies the dates into the
 * pickers and fills the group list from the care providers of the participation's S3C contract. On
 * OK, OnOkButtonClick checks the start date against the bounds and the end date through
 * S3CContractManagement.CheckParticipationUntilDate. It writes the dates, group and delete flag
 * back onto the same object only when no check has cancelled. A failed check sets e.Cancel and may
 * move a picker to a corrected date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common;
using Dorrezo.Evlerio.Security.S3C;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagementS3C
{
    public partial class EditCareProviderParticipationDialog : DialogBase
    {
        /// <summary>
        /// The caller's object itself is changed on OK, so the caller sees the edits without any
        /// copy being returned.
        /// </summary>
        CareProviderParticipation _CareProviderParticipation;
        /// <summary>
        /// Start-date bounds, compared by date only and inclusive; null means no bound on that
        /// side.
        /// </summary>
        DateTime? _ParticipationMinDate;
        DateTime? _ParticipationMaxDate;
        private IUserManagementService _UmService;

        public EditCareProviderParticipationDialog(CareProviderParticipation careProviderParticipation, DateTime? participationMinDate, DateTime? participationMaxDate, bool checkPatientParticipationExistance, CareProvider careProvider)
        {
            _CareProviderParticipation = careProviderParticipation;
            _ParticipationMinDate = participationMinDate;
            _ParticipationMaxDate = participationMaxDate;
            _UmService = ServiceManager.GetService<IUserManagementService>();
            // Must run before Initialize, which writes into the controls created here.
            InitializeComponent();
            Initialize(checkPatientParticipationExistance, careProvider);
        }

        private void Initialize(bool checkPatientParticipationExistance, CareProvider careProvider)
        {
            dtpParticipationFrom.Value = _CareProviderParticipation.ParticipationFrom;
            dtpParticipationUntil.Value = _CareProviderParticipation.ParticipationUntil;

            lblInfo.Text = SR.EditCareProviderParticipationDialog_lblInfo;
            lblInfo2.Text = SR.EditCareProviderParticipationDialog_lblInfo2;
            labParticipationFrom.Text = SR.EditCareProviderParticipationDialog_labParticipationFrom;
            labParticipationTo.Text = SR.EditCareProviderParticipationDialog_labParticipationTo;
            _cbDelete.Text = SR.EditCareProviderParticipationDialog_cbDelete;
            // Deletion is offered only for participations with no start date or one after today: a
            // start tomorrow enables it, a start today disables it.
            _cbDelete.Enabled = _CareProviderParticipation.ParticipationFrom == null || _CareProviderParticipation.ParticipationFrom > DateTime.Today;

            if (careProvider != null)
            {
                //Aufbau der Gruppen
                _cbGroup.DataSource = null;
                // DataSource is cleared first because WinForms rejects Items.Clear while a data
                // source is bound.
                _cbGroup.Items.Clear();
                List<ComboBoxItem> groups = new List<ComboBoxItem>();
                S3CDataContainer dataContainer = World.Instance.S3CContracts.GetContract(_CareProviderParticipation.IdentifyingContractName);
                if (dataContainer != null)
                {
                    foreach (S3CCareProvider doc in dataContainer.ContractForCareProvider)
                    {
                        // Care providers sharing an ID give one entry, and the first description
                        // seen is kept.
                        if (!groups.Exists(p => p.Tag.ToString().Equals(doc.ID)))
                        {
                            groups.Add(new ComboBoxItem(doc.Description, doc.ID));
                        }
                    }
                }
                _cbGroup.DisplayMember = "Text";
                _cbGroup.ValueMember = "Tag";
                _cbGroup.DataSource = groups;
                //wenn Gruppe nicht eindeutig identifizierbar ist bleibt Feld leer.
                _cbGroup.Enabled = groups.Count > 1;
                //Auswahlgruppeneintrage sollten zuerst durch IDs und nicht durch die Beschreibung identifiziert werden
                ComboBoxItem selectedGroup = groups.Count == 1 ? groups[0] : null;
                // A single group is preselected by default; an item whose Tag equals the stored
                // Group overrides that, and IDs are unique, so at most one matches. With several
                // groups and no match, nothing is selected.
                foreach (ComboBoxItem item in _cbGroup.Items)
                {
                    if (item.Tag.ToString().Equals(_CareProviderParticipation.Group))
                    {
                        selectedGroup = item; 
                    }
                }
                _cbGroup.SelectedItem = selectedGroup; //Identifier für die Praxisgruppe
                //Ende Aufbau der Gruppen
            }
            

            // The start date is editable only if one exists and checkPatientParticipationExistance
            // is false; the end date only if one already exists.
            dtpParticipationFrom.Enabled = _CareProviderParticipation.ParticipationFrom != null && !checkPatientParticipationExistance;
            dtpParticipationUntil.Enabled = _CareProviderParticipation.ParticipationUntil != null;
        }

        /// <summary>
        /// On a violation, the error is shown, the picker is reset to the broken bound and false is
        /// returned. Example: minimum 01.04, entry 15.03 gives an error, the picker shows 01.04 and
        /// OK is cancelled.
        /// </summary>
        bool CheckSelectedParticipationFromDate()
        {
            if (_ParticipationMinDate.HasValue)
            {
                if (dtpParticipationFrom.DateTime.Date < _ParticipationMinDate.Value.Date)
                {
                    MessageDialog.ShowError(string.Format(SR.EditCareProviderParticipationDialog_ParticipationFromBeforeMessage, _ParticipationMinDate.Value.ToString("dd.MM.yyyy")));
                    dtpParticipationFrom.Value = _ParticipationMinDate;
                    return false;
                }
            }
            if (_ParticipationMaxDate.HasValue)
            {
                if (dtpParticipationFrom.DateTime.Date > _ParticipationMaxDate.Value.Date)
                {
                    MessageDialog.ShowError(string.Format(SR.EditCareProviderParticipationDialog_ParticipationFromAfterMessage, _ParticipationMaxDate.Value.ToString("dd.MM.yyyy")));
                    dtpParticipationFrom.Value = _ParticipationMaxDate;
                    return false;
                }
            }
            return true;
        }

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // Without an existing start date, none of the dates or the group is saved; only the
            // delete flag below is saved.
            if (_CareProviderParticipation.ParticipationFrom != null)
            {
                if (!CheckSelectedParticipationFromDate())
                    e.Cancel = true;

                if (dtpParticipationUntil.Enabled && e.Cancel == false)
                {
                    DateTime? suggestedDate = null;
                    // The end date must be today or later, after the start date and not after the
                    // maximum. For the maximum case no suggestion comes back, so the picker keeps
                    // its value.
                    if (S3CContractManagement.CheckParticipationUntilDate(dtpParticipationUntil.Value, dtpParticipationFrom.DateTime, _ParticipationMaxDate, out suggestedDate, this))
                        _CareProviderParticipation.ParticipationUntil = dtpParticipationUntil.DateTime.Date;
                    else
                    {
                        if (suggestedDate != null)
                            dtpParticipationUntil.DateTime = ((DateTime)suggestedDate).Date;
                        e.Cancel = true;
                    }
                }

                if (e.Cancel == false)
                {
                    // The time part is dropped before storing.
                    _CareProviderParticipation.ParticipationFrom = dtpParticipationFrom.DateTime.Date;
                    string group = string.Empty;
                    // With no selection, the group is stored as an empty string.
                    if (_cbGroup.SelectedValue != null)
                    {
                        ComboBoxItem item = _cbGroup.SelectedItem as ComboBoxItem;
                        if (item != null)
                        {
                            group = item.Tag.ToString();
                        }
                    }
                    _CareProviderParticipation.Group = group;
                }
            }
            // Only written when every earlier check passed.
            if (e.Cancel == false)
                _CareProviderParticipation.IsDeleted = _cbDelete.Checked;
            // The base receives the same arguments, including any Cancel set above.
            base.OnOkButtonClick(e);
        }

        private void dtpParticipationFrom_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
