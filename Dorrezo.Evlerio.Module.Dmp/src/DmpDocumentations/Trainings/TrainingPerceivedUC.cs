/*
 * Shows four training-status options and keeps a nullable DmpTrainingStatus in step with them. The
 * TrainingPerceived setter stores a value and checks the matching button. Any button change
 * recomputes the value from the buttons and raises CheckedChanged to the parent. Because of this,
 * setting the property can itself raise CheckedChanged when a check state changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Trainings
{
    [ToolboxItem(false)]
    public partial class TrainingPerceivedUC : UserControl
    {
        /// <summary>
        /// Null means no option is selected.
        /// </summary>
        private DmpTrainingStatus? _TrainingPerceived;

        [Description("Promotes the CheckedChanged event of the included option buttons to the parent.")]
        [Category("Misc")]
        public event EventHandler CheckedChanged;

        public TrainingPerceivedUC()
        {
            InitializeComponent();
        }

        internal DmpTrainingStatus? TrainingPerceived
        {
            get
            {
                return this._TrainingPerceived;
            }
            set
            {
                // Stored before BindData so the button handlers triggered by binding recompute it
                // from the checked buttons.
                this._TrainingPerceived = value;
                this.BindData();
            }
        }

        private void BindData()
        {
            // A null value returns early without unchecking anything, so a previously checked
            // option stays checked; a status outside the four cases also changes nothing.
            if (this._TrainingPerceived == null)
                return;

            switch (_TrainingPerceived)
            {
                case DmpTrainingStatus.CurrentlyNotPossible:
                    this._optTrainingCurrentlyNotPossible.Checked = true;
                    break;
                case DmpTrainingStatus.No:
                    this._optTrainingNo.Checked = true;
                    break;
                case DmpTrainingStatus.NotAdvised:
                    this._optTrainingNotAdvised.Checked = true;
                    break;
                case DmpTrainingStatus.Yes:
                    this._optTrainingYes.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// True only when none of the four options is checked; parent controls use it to color a
        /// required label.
        /// </summary>
        public bool NothingChecked()
        {
            return !this._optTrainingYes.Checked && !this._optTrainingCurrentlyNotPossible.Checked 
                && !this._optTrainingNotAdvised.Checked && !this._optTrainingNo.Checked;
        }

        /// <summary>
        /// Promotes the CheckedChanged event of the included option buttons to the parent.
        /// </summary>
        protected virtual void OnCheckedChanged()
        {
            // Raised only when a subscriber is attached.
            if (CheckedChanged != null)
            {
                CheckedChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// All four buttons share this handler. It resets the value to null, then tests Yes, No,
        /// CurrentlyNotPossible and NotAdvised in that order, so the last checked one tested wins.
        /// With none checked, the value stays null.
        /// </summary>
        private void _optTraining_CheckedChanged(object sender, EventArgs e)
        {
            this._TrainingPerceived = null;

            if (this._optTrainingYes.Checked)
                this._TrainingPerceived = DmpTrainingStatus.Yes;
            if (this._optTrainingNo.Checked)
                this._TrainingPerceived = DmpTrainingStatus.No;
            if (this._optTrainingCurrentlyNotPossible.Checked)
                this._TrainingPerceived = DmpTrainingStatus.CurrentlyNotPossible;
            if (this._optTrainingNotAdvised.Checked)
                this._TrainingPerceived = DmpTrainingStatus.NotAdvised;

            this.OnCheckedChanged();
        }
    }
}
