/*
 * Asks for the date on which a care provider's DMP contract participation ends. The accept handler
 * passes the picker's raw value and the stored participation start to the public static
 * CheckParticipationUntilDate. That method shows an error and returns false at the first broken
 * rule. Only on true does the dialog close with DialogResult.OK, so ParticipationUntil is read
 * afterwards. Because the check is static and takes an optional maximum date and an owner control,
 * it can be run without this dialog.
 */
namespace Dorrezo.Evlerio.Module.Dmp.ContractManagement
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Client.UI;



    public partial class CancelCareProviderParticipationDialog : Form
    {

        private DateTime _ParticipationFrom;
        private Nullable<DateTime> _ContractOfferEnd;


        public CancelCareProviderParticipationDialog(DateTime participationFrom,
                                                     string contractName,
                                                     Nullable<DateTime> contractOfferEnd,
                                                     string careProviderName)
        {
            // Controls are built first so Initialize can overwrite their texts with resource
            // strings and the picker can take focus.
            InitializeComponent();

            _ParticipationFrom = participationFrom;
            _ContractOfferEnd = contractOfferEnd;

            Initialize(contractName,
                       careProviderName);

            _dtpParticipationUntil.Focus();
            _dtpParticipationUntil.Select();
        }


        private void Initialize(string contractName,
                                string careProviderName)
        {
            _LabelCareProvider.Text = careProviderName;
            lblInfo.Text = SR.CancelCareProviderParticipationDialog_Info;
            labParticipationUntil.Text = SR.CancelCareProviderParticipationDialog_labParticipationUntil;
            Text = SR.CancelCareProviderParticipationDialog_FormCaption;
            _ubCancel.Text = SR.btn_Cancel;
        }

        #region event handlers
        private void _ubAccept_Click(object sender, EventArgs e)
        {
            DateTime? suggesedDate = null;
            // No maximum date is passed here, so only the empty, past and before-start rules
            // apply.
            if (CheckParticipationUntilDate(_dtpParticipationUntil.Value,
                                            _ParticipationFrom,
                                            null,
                                            out suggesedDate,
                                            this))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                _dtpParticipationUntil.Focus();
                _dtpParticipationUntil.SelectAll();
            } 

            // Runs whether or not the check passed. A suggested date, when present, replaces the
            // picked one with its time of day removed.
            if (suggesedDate.HasValue)
            {
                _dtpParticipationUntil.DateTime = suggesedDate.Value.Date; 
            }
           
        }

        private void _ubCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion


        public DateTime ParticipationUntil
        {
            get
            {
                // Converts the picker's value to a DateTime. It is valid after an OK close, since
                // the check rejects an empty value.
                return Convert.ToDateTime(_dtpParticipationUntil.Value);
            }
        }

        /// <summary>
        /// Checks, in order, that a value is entered, that it is not before today, that it is after
        /// participationFrom, and that it is not after the optional maximum date. All comparisons
        /// use dates only.
        /// </summary>
        public static bool CheckParticipationUntilDate(object selectedDate,
                                                        DateTime participationFrom,
                                                        DateTime? _ParticipationMaxDate,
                                                        out DateTime? suggestedDate,
                                                        Control owner)
        {
            suggestedDate = null;


            if (null == selectedDate)
            {
                MessageDialog.ShowError(owner,
                                        string.Format(CultureInfo.CurrentCulture,
                                                      SR.ContractManagement_EmptyField,
                                                      SR.CancelCareProviderParticipationDialog_labParticipationUntil));

                return false;
            }

            // The cast requires selectedDate to be a boxed DateTime; any other type throws
            // InvalidCastException.
            DateTime participationUntil = (DateTime)selectedDate;

            DateTime comparisonDate;

            // The earliest date named in the message is today, or the day after the start if the
            // start is today or later. Example: today 10.05 and start 12.05 give 13.05, while
            // today 10.05 and start 01.05 give 10.05.
            if (participationUntil.Date < DateTime.Today)
            {
                comparisonDate = DateTime.Today;

                if (comparisonDate <= participationFrom.Date)
                {
                    comparisonDate = participationFrom.Date.AddDays(1);
                }

                MessageDialog.ShowError(string.Format(SR.ContractManagement_InvalidParticipationUntil,
                                                      comparisonDate.ToString("dd.MM.yyyy",
                                                                              CultureInfo.CurrentCulture)));
                return false;
            }

            // A date equal to the start day is rejected too, so an end on 12.05 needs a start no
            // later than 11.05.
            if (participationUntil.Date <= participationFrom.Date)
            {
                comparisonDate = participationFrom.AddDays(1);

                MessageDialog.ShowError(string.Format(SR.ContractManagement_InvalidParticipationUntil,
                                                          comparisonDate.ToString("dd.MM.yyyy",
                                                                                  CultureInfo.CurrentCulture)));
                    return false;
            }




            if (_ParticipationMaxDate.HasValue)
            {
                if (participationUntil.Date > _ParticipationMaxDate.Value.Date)
                {
                    comparisonDate = participationFrom.AddDays(1);

                    MessageDialog.ShowError(string.Format(SR.ContractManagement_InvalidParticipationUntil,
                                                         comparisonDate.ToString("dd.MM.yyyy",
                                                                                 CultureInfo.CurrentCulture)));
                    return false;
                }
            }

            return true;
        }
    }
}
