/*
 * Lets the user pick the start date of a care provider's participation in a DMP contract. The
 * constructor stores the optional minimum start date, builds the designer controls, replaces their
 * texts with localized resources and focuses the date picker. Pressing OK runs CheckParticipation,
 * and only if it passes does the dialog close with DialogResult.OK, after which the caller reads
 * ParticipationFrom.
 */
namespace Dorrezo.Evlerio.Module.Dmp.ContractManagement
{
    using Dorrezo.Evlerio.Client.UI;
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    

    public partial class ActivateCareProviderParticipationDialog : Form
    {

        private Nullable<DateTime> _ParticipationMinDate;
                        private DateTime _ContractOfferStart;
        private DateTime _ContractOfferEnd = DateTime.Now.AddYears(10);

        public ActivateCareProviderParticipationDialog(string contractName,
                                                       Nullable<DateTime> participationMinStartDate,
                                                       DateTime contractOfferStart,
                                                       DateTime contractOfferEnd,
                                                       string careProviderName)
        {
            _ParticipationMinDate = participationMinStartDate;
            _ContractOfferEnd = contractOfferEnd;
            _ContractOfferStart = contractOfferStart;


            InitializeComponent();

            InitilizeControls(contractName,
                              careProviderName);

            dtpParticipationFrom.Focus();
            dtpParticipationFrom.Select();
        }


        private void InitilizeControls(string contractName,
                                       string careProviderName)
        {
            _LabelCareProvider.Text = careProviderName;
            // Overwrites the designer's hard-coded German caption and cancel text with resource
            // strings.
            Text = SR.CareProviderParticipationActivateDialog_FormCaption;
            _ubCancel.Text = SR.btn_Cancel;

            lblInfo1.Text = string.Format(SR.CareProviderParticipationActivateDialog_lblInfo1, contractName);
        }


        /// <summary>
        /// Drops any time of day from the picked date. It is meant to be read after the dialog
        /// closed with OK, when a date is known to be set.
        /// </summary>
        public DateTime ParticipationFrom
        {
            get
            {
                return dtpParticipationFrom.DateTime.Date;
            }
        }

        #region event handlers

        private bool CheckParticipation()
        {

            if (dtpParticipationFrom.Value == null)
            {
                MessageDialog.ShowError(string.Format(CultureInfo.CurrentCulture,
                                                      SR.ContractManagement_EmptyField,
                                                      SR.EditCareProviderParticipationDialog_labParticipationFrom));
                return false;
            }


            // Without a minimum date, any non-empty date passes. With one, the picked date must be
            // strictly later: for a minimum of 31.03 a pick of 31.03 is rejected and 01.04 is
            // accepted.
            if (_ParticipationMinDate.HasValue)
            {
                DateTime selectedParticipationFrom = Convert.ToDateTime(dtpParticipationFrom.Value);
                if (selectedParticipationFrom <= _ParticipationMinDate)
                {
                    MessageDialog.ShowError(SR.ContractManagement_ParticipationFromBeforParticipationUntil);
                    return false;
                }
            }
            return true;
        }

        private void _ubCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void _ubAccept_Click(object sender, EventArgs e)
        {
            if (CheckParticipation())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // On a failed check the dialog stays open and the entry is selected, so the user
                // can type a new date straight away.
                dtpParticipationFrom.Focus();
                dtpParticipationFrom.SelectAll();
            }
        }


        #endregion
    }
}
