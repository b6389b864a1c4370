using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Control with special fields of an instance of <see cref="AmbulanteBehandlung">FK 4101</see>.
    /// </summary>
    [ToolboxItem(false)]    
    internal partial class Schein0101EditControl : ScheinEditControl
    {
        private PsychotherapyDialog _Fk4235Control;
        /// <summary>
        /// Stays true until OnLoad finishes, so check changes during setup neither open the dialog
        /// nor ask about deleting data.
        /// </summary>
        private bool _IsInit = true;

        /// <summary>
        /// Create a new instance of <see cref="Schein0101EditControl"/>.
        /// </summary>
        public Schein0101EditControl()
        {
            InitializeComponent();
            _Fk4235Control = new PsychotherapyDialog();
        }

        /// <see cref="ScheinEditControl.ScheinName"/>
        public override string ScheinName
        {
            get { return SR.ScheinName0101; }
        }

        /// <see cref="ScheinEditControl.Schein"/>
        public override Schein Schein
        {
            get { return base.Schein; }
            set
            {
                AmbulanteBehandlung localSchein = value as AmbulanteBehandlung;

                if (localSchein == null)
                {
                    throw new ArgumentOutOfRangeException("value");
                }

                base.Schein = value;

                // Guards against the base setter leaving Schein null; the bindings below need a
                // form.
                if (Schein == null)
                {
                    return;
                }

                // ReadValue pushes the current form values into the editors at once instead of
                // waiting for the next binding update.
                ultraDateTimeEditorValidFrom.DataBindings.Add("Value", localSchein, "FK4125Von", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                ultraDateTimeEditorValidUntil.DataBindings.Add("Value", localSchein, "FK4125Bis", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                checkBoxAcceptedPsychotherapy.Checked = localSchein.FK4234;

                // The fk4235 detail control can be only affected by the data source when the checkbox FK4234 is TRUE.
                ultraDateTimeEditorDecisionOfAcceptance.Visible = false;

                // set visibility at first
                btnDetails.Visible = localSchein.FK4234;
                
                // Now set the databinding (work only with FK4234 = true)
                _Fk4235Control.DataBindings.Clear();
                // The quarter must be set before the binding reads FK4235, because the dialog
                // depends on the quarter.
                _Fk4235Control.Quarter = Schein.FK4101;
                _Fk4235Control.DataBindings.Add("Fk4235ValueList", localSchein, "FK4235", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                // Load the data source in the control for automatic restore of the previous entered data.
                _Fk4235Control.Fk4235ValueList = localSchein.FK4235;

                checkBoxPsychoCausesChecked.DataBindings.Add("Checked", Schein, "FK4236", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

                // Reduced entitlement exists only from quarter 2/2011 onwards; CheckReadyToSave
                // uses the same bound, so older forms never write FK4204.
                if (new QuarterComparer().Compare(Schein.FK4101, 22011) >= 0)
                {
                    checkBoxReducedEntitlement.Visible = true;
                    checkBoxReducedEntitlement.Checked = localSchein.FK4204;
                }
                else
                {
                    checkBoxReducedEntitlement.Visible = false;
                }

                KvkDataControl.EnableKTSearch = UmService != null && UmService.GetSelectedCostCenter().AbrechnungsArtGesetzlich && AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.KT_BY_TI);
            }
        }

        /// <see cref="ScheinEditControl.Patient"/>
        public override Patient Patient
        {
            get { return base.Patient; }
            set
            {
                base.Patient = value;
                if (Patient == null)
                {
                    return;
                }

                // The delivery date can only be edited for female patients or patients whose
                // gender is uncertain; the binding itself is still added for everyone.
                ultraDateTimeEditorPlannedAccouchement.Enabled = Patient.Gender == GenderDef.weiblich || Patient.Gender == GenderDef.fraglich;
                ultraDateTimeEditorPlannedAccouchement.DataBindings.Add("Value", Patient, "DayOfDelivery", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
            }
        }

        /// <see cref="ScheinEditControl.SaveSchein"/>
        public override void SaveSchein(CancelEventArgs e)
        {
            // Unsaved forms (ScheinId zero or below) take their creation date as FK4102 before the
            // base save runs.
            if (Schein.ScheinId <= 0)
            {
                var ambulanteBehandlung = Schein as AmbulanteBehandlung;
                ambulanteBehandlung.FK4102 = ambulanteBehandlung.CreationDate;                   
            }

            base.SaveSchein(e);
        }

        /// <summary>
        /// If the checkbox of FK4234 ist checked, the detail button should be visible
        /// and the dialog of psychotherapy should be opened (not while the init).
        /// </summary>
        /// <param name="sender">The checkbox of FK4234 because of the event.</param>
        /// <param name="e">The arguments of the event.</param>
        private void CheckBoxAcceptedPsychotherapy_CheckedChanged(object sender, EventArgs e)
        {
            ultraDateTimeEditorDecisionOfAcceptance.Enabled = checkBoxAcceptedPsychotherapy.Checked;
            btnDetails.Visible = checkBoxAcceptedPsychotherapy.Checked;
            
            if (checkBoxAcceptedPsychotherapy.Checked)
            {
                // The visible inline editor means a quarter before 1/2008; there the date list
                // becomes a forced mandatory field instead of the dialog opening.
                if (ultraDateTimeEditorDecisionOfAcceptance.Visible)
                {
                    // make visible field mandatory
                    this.mandatoryFieldExtender.SetIsMandatoryField(ultraDateTimeEditorDecisionOfAcceptance.DateListView, true);
                    this.mandatoryFieldExtender.SetDescriptionControl(ultraDateTimeEditorDecisionOfAcceptance.DateListView, checkBoxAcceptedPsychotherapy);
                    this.mandatoryFieldExtender.SetDescription(ultraDateTimeEditorDecisionOfAcceptance.DateListView, checkBoxAcceptedPsychotherapy.Text);
                    this.mandatoryFieldExtender.SetForceInput(ultraDateTimeEditorDecisionOfAcceptance.DateListView, true);
                }
                else if (!_IsInit)
                {
                    // If "Schein" is diplayed Quarter is already set
                    _Fk4235Control.ShowDialog(this);
                }
            }
            else
            {
                // Mandatory of ultraDateTimeEditorDecisionOfAcceptance have to be overwritten,
                // because mandatory is set in of mandatory check manager without reverse option
                // for FK 4234 becouse there is in none 2009.
                this.mandatoryFieldExtender.SetIsMandatoryField(ultraDateTimeEditorDecisionOfAcceptance.DateListView, false);

                // Asking before deletion happens only when entries exist, initialisation is over
                // and the quarter is 1/2008 or later; otherwise the list is cleared without
                // asking.
                if (_Fk4235Control.Fk4235ValueList != null && _Fk4235Control.Fk4235ValueList.Count > 0 && !_IsInit
                    && new QuarterComparer().Compare(Schein.FK4101, 12008) >= 0)
                {
                    if (MessageDialog.YesNo(this, SR.PsychotherapyDialog_DeleteFK4234) == DialogResult.No)
                    {
                        // no init value
                        _IsInit = true;
                        checkBoxAcceptedPsychotherapy.Checked = true;
                        _IsInit = false;
                    }
                    else                       
                    {
                        ((AmbulanteBehandlung)Schein).FK4235.Clear();
                    }
                }
                else
                {
                    // Only the inline editor used before 1/2008 is cleared here; when it is
                    // hidden, the dialog data stays untouched.
                    if (!_IsInit && ultraDateTimeEditorDecisionOfAcceptance.Visible)
                    {
                        ((AmbulanteBehandlung)Schein).FK4235.Clear();
                        ultraDateTimeEditorDecisionOfAcceptance.Fk4235ValueList = null;
                    }
                }
            }
        }

        /// <see cref="ScheinEditControl.ResetBasicControlsAfterFalltrennung"/>
        protected override void ResetBasicControlsAfterFalltrennung()
        {
            base.ResetBasicControlsAfterFalltrennung();

            // no init of FK 4234 --> Contol FK 4235
            _IsInit = true;
            checkBoxAcceptedPsychotherapy.Checked = false;
            checkBoxPsychoCausesChecked.Checked = false;

            // A new dialog discards the psychotherapy entries of the form that was split off.
            _Fk4235Control.Dispose();
            _Fk4235Control = new PsychotherapyDialog();
            _Fk4235Control.Quarter = Schein.FK4101;
            ((AmbulanteBehandlung)Schein).FK4235.Clear();
            _Fk4235Control.DataBindings.Add("Fk4235ValueList", Schein, "FK4235", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();

            this.KvkDataControl.ScheinCreationDate = Schein.CreationDate;
            // End no init.
            _IsInit = false;
        }

        /// <see cref="Control.OnLoad"/>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Color myBack = Schein.ScheinColor;
            BackColor = myBack;
            if (ParentForm != null)
            {
                ParentForm.BackColor = myBack;
            }

            // From here on, user changes to the FK4234 checkbox may open the dialog.
            _IsInit = false;
        }

        /// <summary>
        /// Details button is only enabled if the checkbox FK4234 is checked. 
        /// The psychotherapy dialog shows up, when the detail button is clicked.
        /// </summary>
        /// <param name="sender">Ignored.</param>
        /// <param name="e">Ignored.</param>
        private void BtnDetails_Click(object sender, EventArgs e)
        {
            _Fk4235Control.ShowDialog(this);
        }

        /// <see cref="ScheinEditControl.ComboBoxQuarter_SelectedValueChanged"/>
        protected override void ComboBoxQuarter_SelectedValueChanged(object sender, EventArgs e)
        {
            base.ComboBoxQuarter_SelectedValueChanged(sender, e);

            QuarterSelection control = sender as QuarterSelection;
            
            if (control == null || !(control.SelectedValue is int))
            {
                return;
            }

            // During initialisation the Schein setter has already arranged the bindings; only a
            // change by the user rebinds here.
            if (!_IsInit)
            {
                // From 1/2008 the approval details are entered in the dialog; earlier quarters use
                // the inline date editor. Either way, the previous FK4235 entries are cleared
                // because they belong to the old quarter.
                if (new QuarterComparer().Compare(Schein.FK4101, 12008) >= 0)
                {
                    btnDetails.Visible = checkBoxAcceptedPsychotherapy.Checked;
                    ultraDateTimeEditorDecisionOfAcceptance.Visible = false;
                    mandatoryFieldExtender.SetIsMandatoryField(ultraDateTimeEditorDecisionOfAcceptance.DateListView, false);

                    ultraDateTimeEditorDecisionOfAcceptance.DataBindings.Clear();
                    _Fk4235Control.DataBindings.Clear();
                    _Fk4235Control.Quarter = Schein.FK4101;

                    ((AmbulanteBehandlung)Schein).FK4235.Clear();
                    _Fk4235Control.DataBindings.Add("Fk4235ValueList", Schein, "FK4235", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                }
                else
                {
                    btnDetails.Visible = false;
                    ultraDateTimeEditorDecisionOfAcceptance.Visible = true;
                    ultraDateTimeEditorDecisionOfAcceptance.DataBindings.Clear();

                    ((AmbulanteBehandlung)Schein).FK4235.Clear();
                    _Fk4235Control.DataBindings.Clear();
                    ultraDateTimeEditorDecisionOfAcceptance.DataBindings.Add("Fk4235ValueList", Schein, "FK4235", true, DataSourceUpdateMode.OnPropertyChanged).ReadValue();
                    // Runs the checkbox logic again so the newly visible inline editor picks up
                    // the mandatory setting for the current check state.
                    CheckBoxAcceptedPsychotherapy_CheckedChanged(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Check all data in the control.
        /// </summary>
        /// <returns>null ==> ready to save.</returns>
        public override ScheinReadyToSave CheckReadyToSave()
        {
            // Update FK 4234 with explicitly causes by psychotherapie.
            ((AmbulanteBehandlung)this.Schein).FK4234 = this.checkBoxAcceptedPsychotherapy.Checked;

            // UpdateFK 4204 with explicitly reduced fee.
            if (new QuarterComparer().Compare(Schein.FK4101, 22011) >= 0)
            {
                ((AmbulanteBehandlung)this.Schein).FK4204 = this.checkBoxReducedEntitlement.Checked;
            }

            return base.CheckReadyToSave();
        }
    }
}
