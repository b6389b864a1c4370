/*
 * Hosts the prescription form and decides whether it is marked fee-liable or fee-exempt from the
 * patient's exemption for the card's cost center. Initiate compares the exemption end with today,
 * but only for a new form. The creation-date handler compares it with the form's creation date,
 * and OnParentChanged re-runs that handler with the date stored on the parent Formular. The
 * constructors must set FulfillsVaendg and UsePrivateHeader before InitializeComponent, because
 * InitializeComponent copies both into the patient header when it creates it.
 * ValidateFormularControl and CreateFormularInstanceDescription read the finished control state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Module.Forms.Properties;
using Dorrezo.Evlerio.Module.Forms.UI;

namespace Dorrezo.Evlerio.Module.Forms
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    [ToolboxItem(false)]
    public partial class KVRezeptControl : FormularControl
    {
        #region ctor
        /// <summary>
        /// InitMedicationSearch runs last because medicamentSelections only exists once
        /// InitializeComponent has run.
        /// </summary>
        public KVRezeptControl()
        {
            this.Initiate();
            this.IsZoomable = true;
            this.InitializeComponent();
            this.CreationDateChanged += new EventHandler<PatientHeader.CreationDateChangedEventArgs>(this.KVRezeptControl_CreationDateChanged);
            this.medicamentSelections.InitMedicationSearch();
        }

        /// <summary>
        /// Both flags are assigned before InitializeComponent so that the new patient header
        /// receives these values rather than the defaults.
        /// </summary>
        internal KVRezeptControl(bool fulfillsVaendg, bool usePrivateHeader)
        {
            this.FulfillsVaendg = fulfillsVaendg;
            this.UsePrivateHeader = usePrivateHeader;
            this.Initiate();
            this.IsZoomable = true;
            this.InitializeComponent();
            this.CreationDateChanged += new EventHandler<PatientHeader.CreationDateChangedEventArgs>(this.KVRezeptControl_CreationDateChanged);
            this.medicamentSelections.InitMedicationSearch();
        }
        #endregion

        #region Methoden
        #region public
        /// <summary>
        /// Existing forms and patients without an exemption end keep whatever is checked, which for
        /// a fresh control is the designer default, fee-liable.
        /// </summary>
        public override void Initiate(Patient patient, KVK kvk, Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein, bool isNewFormular)
        {
            base.Initiate(patient, kvk, schein, isNewFormular);
            if (patient != null && isNewFormular && kvk != null && patient.GetExemptionForCostCenter(kvk.CostCenterId).FreeOfChargeUntil != null)
            {
                // Only the dates are compared, so an exemption ending today still counts as
                // fee-exempt.
                this.customRadioButtonNonChargable.Checked = patient.GetExemptionForCostCenter(kvk.CostCenterId).FreeOfChargeUntil.Value.Date >= DateTime.Now.Date;
                this.customRadioButtonChargable.Checked = !customRadioButtonNonChargable.Checked;
            }
        }

        /// <summary>
        /// Handler zum Trigger neue Formularvorlagen einem Formular-Instanz zuzuweisen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonMapPrivatRezept_Click(object sender, EventArgs e)
        {
            // Raises a request to switch this instance to the private prescription template; the
            // control itself does not change anything here.
            this.OnMappingRequested(this, new MappingRequestedEventArgs(FormularTemplateName.PrivatePrescription));
        }

        /// <summary>
        /// Collects every failed rule rather than stopping at the first one, so an empty list means
        /// the form is valid.
        /// </summary>
        public System.Collections.Generic.List<string> ValidateFormularControl()
        {
            var errorPool = new System.Collections.Generic.List<string>();

            if (this.customRadioButtonChargable.Checked == false && this.customRadioButtonNonChargable.Checked == false)
            {
                errorPool.Add("Das Rezept muss entweder als 'gebührenpflichtig' oder als 'gebührenfrei' deklariert sein.");
            }

            bool wasSomeMedicationSelected = false;
            // Only direct children that are MedicamentSelection count, and the loop stops at the
            // first one with a selected item.
            foreach (Control ctr in this.medicamentSelections.Controls)
            {
                if (ctr is MedicamentSelection
                    && ((MedicamentSelection)ctr).SelectedPharmaceuticalOccurence != null)
                {
                    wasSomeMedicationSelected = true; break;
                }
            }
            if (!wasSomeMedicationSelected)
                errorPool.Add("Es muss mindestens ein Medikament ausgewählt werden.");


            if (this.customRadioButtonAccident.Checked)
            {
                // A missing date and a missing employer both produce this same single message.
                if (this.customUltraDateTimeEditorAccident.Value == null || string.IsNullOrEmpty(this.customTextBoxEmployer.Text))
                    errorPool.Add("Handelt es sich um einen Arbeitsunfall, dann muss sowohl das entsprechende Datum als auch der Arbeitgeber eingetragen werden.");
            }

            // Runs only when a date exists, so a work accident with a date but no employer can add
            // both messages, while a missing date adds only the previous one.
            if (this.customRadioButtonAccident.Checked && this.customUltraDateTimeEditorAccident.Value != null && this.customUltraDateTimeEditorAccident.DateTime > this.customUltraDateTimeEditorAccident.MaxDate)
            {
                errorPool.Add("Der Arbeitsunfall ist später datiert, als es das Tagesdatum des Formulars erlaubt.");
            }

            return errorPool;
        }

        /// <summary>
        /// Aktiviert bzw. deaktiviert die entsprechenden Felder der Arbeitsunfalldeklaration.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomRadioButtonAccident_CheckedChanged(object sender, EventArgs e)
        {
            // This also fires when the accident button is unchecked because another button in its
            // panel was chosen, so the date and employer are cleared and disabled and no stale
            // values remain.
            if (!this.customRadioButtonAccident.Checked)
            {
                this.customUltraDateTimeEditorAccident.Value = null;
                this.customUltraDateTimeEditorAccident.Text = string.Empty;
                this.customUltraDateTimeEditorAccident.Enabled = false;
                this.customTextBoxEmployer.Text = string.Empty;
                this.customTextBoxEmployer.Enabled = false;
            }
            else
            {
                this.customUltraDateTimeEditorAccident.Enabled = true;
                this.customTextBoxEmployer.Enabled = true;
            }
        }

        /// <summary>
        /// Anpassen der Vorbelegung entsprechend der gewählten Gebührenart.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KVRezeptControl_CreationDateChanged(object sender, PatientHeader.CreationDateChangedEventArgs e)
        {
            // Without a patient or card the buttons are left unchanged. Otherwise the form is
            // fee-exempt only when an exemption end exists, a creation date is given and the end
            // is on or after that date. An exemption ending the day before the creation date
            // therefore yields fee-liable.
            if (this.patient != null && this.kvk != null)
            {
                // default = gebührenpflichtig
                this.customRadioButtonNonChargable.Checked = (patient.GetExemptionForCostCenter(this.kvk.CostCenterId).FreeOfChargeUntil != null) && e.CreationDate != null && patient.GetExemptionForCostCenter(this.kvk.CostCenterId).FreeOfChargeUntil.Value.Date >= e.CreationDate.Value.Date;
                this.customRadioButtonChargable.Checked = !customRadioButtonNonChargable.Checked;
            }
        }

        /// <summary>
        /// When the control is placed in a Formular that has instance data, the defaults follow
        /// that form's stored creation date instead of today's date from Initiate.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (this.patient == null)
                return;

            var currentFormularControl = this.Parent as Formular;
            if (currentFormularControl == null || currentFormularControl.FormularInstanceData == null)
                return;

            this.KVRezeptControl_CreationDateChanged(this, new PatientHeader.CreationDateChangedEventArgs(currentFormularControl.FormularInstanceData.CreationDate));
        }

        internal override string CreateFormularInstanceDescription()
        {
            var descriptionString = string.Format("{0}:", FormularTemplateName.KvPrescription);

            // With two selections rendering as A and B, the string grows to "name: A, B," before
            // trimming.
            for (int i = 0; i < this.medicamentSelections.Count; i++)
            {
                var ms = this.medicamentSelections[i];
                descriptionString = string.Format("{0} {1},", descriptionString, ms.GetPhamaceuticalVisualizationString());
            }

            // Überflüssiges Komma am Ende entfernen
            return descriptionString.TrimEnd(new char[] { ',', ' ' });
        }

        #endregion

        #region internal
        /// <summary>
        /// KV-Rezept 
        /// </summary>
        /// <param name="fc"></param>
        protected internal override void AllocateVandgBack(FormularContainer fc)
        {
            // The base background stays unless the container fulfils the requirement, in which
            // case this form's own image replaces it.
            base.AllocateVandgBack(fc);
            if (fc != null && fc.FulfilsVaendg)
                this.BackgroundImage = SR.VANDG_KV_Rezept;
        }
        #endregion
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // The components container holds the tooltip created in InitializeComponent and is
            // released only on an explicit dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
