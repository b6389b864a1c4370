/*
 * Lets the user edit the dosage and interval of a high-prescription entry and shows the date by
 * which the package will run out. The constructor fills the controls from the entry and computes
 * that date. While it does, _Initialize keeps the change and validation handlers from
 * recalculating or showing errors when the combo value is set. Dosage is shown in units but held
 * on the entry in hundredths. Dosage, interval and date are written back into the passed entry, in
 * place, only when OK passes every check.
 */
using System;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Client.UI;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs
{
    public partial class HighPrescriptionDialog : DialogBase
    {
    #region Attributes

        private PcnAtcForHighPrescriptionDosage _Entry = null;
        /// <summary>
        /// Set before InitializeComponent and cleared last, so events raised while the controls are
        /// being filled are ignored.
        /// </summary>
        private bool                            _Initialize = true;

    #endregion

    #region Constructors

        public HighPrescriptionDialog(PcnAtcForHighPrescriptionDosage entry)
        {
            this._Initialize = true;

            InitializeComponent();

            this._Entry = entry;

            InitControls();

            SetInitialFocus();

            this._Initialize = false;
        }

    #endregion

    #region Methods

        public void CalculateDate()
        {
            decimal decWert = 0;
            // An empty, non-numeric or non-positive dosage leaves the date unchanged, which also
            // avoids dividing by zero.
            if (decimal.TryParse(this.tbDosage.Text, out decWert)
                && (decWert > 0))
            {
                // The package amount is also in hundredths, so amount/100 divided by the dosage
                // gives the number of intervals the package covers: PackageAmount 3000 with dosage
                // 1.5 gives 30 / 1.5 = 20.
                decimal decDays = Convert.ToDecimal(
                    this._Entry.PackageAmount) 
                    / 100
                    / decWert;

                // That count is used as days for Daily (today + 20) and as days times seven for
                // Weekly (today + 140). For Monthly it is whole months, and Convert.ToInt32 rounds
                // to nearest with ties to even, so 2.5 becomes 2. Any other interval leaves the
                // picker unchanged.
                switch ((PcnAtcForHighPrescriptionInterval)this.cmbInterval.SelectedValue)
                {
                    case PcnAtcForHighPrescriptionInterval.Daily:
                        this.dtpReachFor.Value = DateTime.Today.AddDays(Convert.ToDouble(decDays));
                        break;
                    case PcnAtcForHighPrescriptionInterval.Weekly:
                        this.dtpReachFor.Value = DateTime.Today.AddDays(Convert.ToDouble(decDays) * 7);
                        break;
                    case PcnAtcForHighPrescriptionInterval.Monthly:
                        this.dtpReachFor.Value = DateTime.Today.AddMonths(Convert.ToInt32(decDays));
                        break;
                    default:
                        break;
                }
            }
        }

        private void InitControls()
        {
            ContainerTools.FillComboBoxEnum(this.cmbInterval, typeof(PcnAtcForHighPrescriptionInterval));

            if (this._Entry != null)
            {
                this.tbMedicament.Text = this._Entry.Name;
                // The stored dosage is in hundredths, so 125 is shown as "1.25".
                this.tbDosage.Text = ((decimal)this._Entry.Dosage / 100).ToString("0.00");
                this.cmbInterval.SelectedValue = this._Entry.Interval;
            }
            else
            {
                this.tbMedicament.Text = String.Empty;
                this.tbDosage.Text = String.Empty;
                this.cmbInterval.SelectedValue = PcnAtcForHighPrescriptionInterval.Undefined;
            }

            CalculateDate();
        }

        private void SetInitialFocus()
        {
            this.tbDosage.Select();
        }

    #endregion

    #region Events

        private void cmbInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this._Initialize)
            {
                CalculateDate();
            }
        }

        /// <summary>
        /// Checks run in this order: mandatory fields, numeric, above zero, interval. The first
        /// failure cancels and focuses its control. Index 0 counts as no interval.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            string strMsg = this.mandatoryFieldExtender.CreateDefaultErrorMessage();

            if (!String.IsNullOrEmpty(strMsg))
            {
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this, strMsg);
                e.Cancel = true;
                this.tbDosage.Select();
            }
            else
            {
                decimal decWert = 0;
                if (!decimal.TryParse(this.tbDosage.Text, out decWert))
                {
                    Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this, "Bitte geben Sie einen numerischen Wert ein!");
                    e.Cancel = true;
                    this.tbDosage.Select();
                }
                else if (decWert <= 0)
                {
                    Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this, "Bitte geben Sie einen numerischen Wert größer 0 ein!");
                    e.Cancel = true;
                    this.tbDosage.Select();
                }
                else if (this.cmbInterval.SelectedIndex <= 0)
                {
                    Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this, "Bitte wählen Sie ein Intervall aus!");
                    e.Cancel = true;
                    this.cmbInterval.Select();
                }
                else
                {
                    // Multiplying by 100 converts back to hundredths, so 1.25 becomes 125. The
                    // date is taken from the picker as shown, including any manual change made
                    // after the last calculation.
                    this._Entry.Dosage = Convert.ToInt64(decWert * 100);
                    this._Entry.Interval = (PcnAtcForHighPrescriptionInterval)this.cmbInterval.SelectedValue;
                    this._Entry.Date = this.dtpReachFor.Value;

                    base.OnOkButtonClick(e);
                }
            }
        }

        private void tbDosage_Validating(object sender, CancelEventArgs e)
        {
            if (!this._Initialize)
            {
                decimal decWert;
                if (!decimal.TryParse(this.tbDosage.Text, out decWert))
                {
                    Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this, "Bitte geben Sie einen numerischen Wert ein!");
                    this.tbDosage.Select();
                    e.Cancel = true;
                }
                else if ((decWert * 4) != decimal.Truncate(decWert * 4))
                {
                    Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this, "Bitte geben Sie einen numerischen Wert in 0.25 Schritten ein!");
                    this.tbDosage.Select();
                    e.Cancel = true;
                }
                else
                {
                    // A valid dosage recalculates the date as soon as the box loses focus.
                    CalculateDate();
                }
            }
        }

        private void tbDosage_Enter(object sender, EventArgs e)
        {
            // Selecting all the text on entry means a typed value replaces the old dosage instead
            // of being added to it.
            if (!String.IsNullOrEmpty(this.tbDosage.Text)
                && (this.tbDosage.Text.Length > 0))
            {
                this.tbDosage.SelectionStart = 0;
                this.tbDosage.SelectionLength = this.tbDosage.Text.Length;
            }
        }

    #endregion
    }
}
