/*
 * Builds a prescription form control with a patient header, a stamp, three medication pickers and
 * a button that asks the host to map the form to the KvPrescription template. The button's
 * visibility is set from two places: Initiate hides it when the found KVK has the private
 * insurance type, and OnCostCenterSelectionChanged shows it only for statutory, IV or BG billing,
 * so the later of the two calls decides. ValidateFormularControl requires at least one chosen
 * medication. CreateFormularInstanceDescription lists the pickers' display strings after the
 * template name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Forms.UI;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Forms
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Rezept für Privatpatienten
    /// </summary>
    [ToolboxItem(false)]
    public class PrivatRezeptControl : FormularControl
    {
        /// <summary>
        /// The flags come before InitializeComponent so the patient header receives them. The
        /// medication search is started only after the pickers exist, and the handler is called
        /// once to set the button's first visibility from the current cost center.
        /// </summary>
        internal PrivatRezeptControl(bool fulfillsVaendg, bool usePrivateHeader)
        {
            FulfillsVaendg = fulfillsVaendg;
            UsePrivateHeader = usePrivateHeader;

            Initiate();
            IsZoomable = true;
            InitializeComponent();
            medicamentSelections.InitMedicationSearch();
            OnCostCenterSelectionChanged(null, EventArgs.Empty);
        }

        /// <summary>
        /// Same sequence as the other constructor, without setting the header flags.
        /// </summary>
        public PrivatRezeptControl()
        {
            Initiate();
            IsZoomable = true;
            InitializeComponent();
            medicamentSelections.InitMedicationSearch();
            OnCostCenterSelectionChanged(null, EventArgs.Empty);
        }

        #region FormularControl methods

        /// <summary>
        /// Formularinitialisierung
        /// </summary>
        /// <param name="patient">Der aktuelle Patient</param>
        /// <param name="kvk">Die aktuelle KVK</param>
        /// <param name="schein">Der aktuelle Fall</param>
        /// <param name="isNewFormular">Signalisiert, dass das Formular neu angelegt und nicht aufgerufen wurde</param>
        public override void Initiate(Patient patient, KVK kvk, Schein schein, bool isNewFormular)
        {
            // The method stops after the base call when it leaves this.patient null.
            base.Initiate(patient, kvk, schein, isNewFormular);
            if (this.patient == null)
            {
                return;
            }
            
            // The KVK is looked up in order: the passed one, then the patient's own, then the
            // service lookup for the quarter starting at schein.ValidFrom.
            if (kvk == null)
            {
                kvk = patient.GetKvk();
                if (kvk == null)
                {
                    kvk = ServiceManager.GetService<IPatientManagementService>().GetKvkForQuarter(patient.PatientID, schein.ValidFrom, false, this);
                }
            }

            // If no KVK is found, the button visibility is left as it was.
            if (kvk != null)
            {
                customButtonMapKVRezept.Visible = kvk.InsuranceType != InsuranceTypes.Private;
            }
        }

        /// <summary>
        /// Prüft, ob mindestens ein Medikament ausgewählt wurde.
        /// </summary>
        /// <returns>Gibt eine Liste von Fehlermeldungen zurück.</returns>
        public List<string> ValidateFormularControl()
        {
            // An empty list means the form is valid; otherwise it holds exactly one message.
            List<string> states = new List<string>();

            bool containsAtLeastOneMedication = false;

            foreach (Control ctrl in medicamentSelections.Controls)
            {
                // Only MedicamentSelection children count, and one with a non-null
                // SelectedPharmaceuticalOccurence is enough.
                if (ctrl is MedicamentSelection && ((MedicamentSelection)ctrl).SelectedPharmaceuticalOccurence != null)
                {
                    containsAtLeastOneMedication = true;
                }
            }

            if (!containsAtLeastOneMedication)
            {
                states.Add("Es muss mindestens ein Medikament ausgewählt werden.");
            }

            return states;
        }

        protected override void OnCostCenterSelectionChanged(object sender, EventArgs e)
        {
            base.OnCostCenterSelectionChanged(sender, e);

            // Without a cost center the button keeps its current visibility.
            if (CurrentCostCenter == null) return;

            customButtonMapKVRezept.Visible = CurrentCostCenter.AbrechnungsArtGesetzlich ||
                                                CurrentCostCenter.AbrechnungsArtIV ||
                                                CurrentCostCenter.AbrechnungsArtBG;

        }

        /// <summary>
        /// The Vaendg background replaces the designer image only when the container is non-null
        /// and fulfils Vaendg.
        /// </summary>
        protected internal override void AllocateVandgBack(Beo.Forms.FormularContainer fc)
        {
            base.AllocateVandgBack(fc);
            if (fc == null || !fc.FulfilsVaendg) return;

            BackgroundImage = SR.VANDG_Privatrezept;
        }

        /// <summary>
        /// For example, with two pickers showing "A" and "B", the text grows to "&lt;name&gt;: A,
        /// B," and TrimEnd cuts it to "&lt;name&gt;: A, B". If every picker string is empty, only
        /// the trailing run is removed and the result is "&lt;name&gt;:".
        /// </summary>
        internal override string CreateFormularInstanceDescription()
        {
            //Rezepte: Privatrezept, Medikament1, {Medikament2, Medikament3}
            string fiText = string.Format("{0}{1}", FormularTemplateName.PrivatePrescription, ":");
            for (int i = 0; i < medicamentSelections.Count; i++)
            {
                MedicamentSelection ms = medicamentSelections[i];

                fiText = string.Format("{0} {1}{2}", fiText, ms.GetPhamaceuticalVisualizationString(), ",");
            }

            return fiText.TrimEnd(',', ' ');
        }
        #endregion

        #region eventhandler

        /// <summary>
        /// The click does not convert anything here; it raises a mapping request naming the
        /// KvPrescription template for the host to handle.
        /// </summary>
        private void CustomButtonMapKVRezept_Click(object sender, EventArgs e)
        {
            OnMappingRequested(this, new MappingRequestedEventArgs(FormularTemplateName.KvPrescription));
        }

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the tooltip created with it.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrivatRezeptControl));
            this.customRadioButtonPrivAccident = new Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton();
            this.surgeryStamp = new Dorrezo.Evlerio.Module.Forms.UI.SurgeryStamp();
            this.patientHeader = new Dorrezo.Evlerio.Module.Forms.UI.PatientHeader();
            this.patientHeader.FulfillsVaendg = this.FulfillsVaendg;
            this.patientHeader.IsPrivateHeader = this.UsePrivateHeader;
            this.panelPatientHeaderBorderSetter = new System.Windows.Forms.Panel();
            this.customButtonMapKVRezept = new System.Windows.Forms.Button();
            this.medicamentSelections = new Dorrezo.Evlerio.Module.Forms.UI.MedicamentSelections();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // customRadioButtonPrivAccident
            // 
            this.customRadioButtonPrivAccident.CheckedStateText = "X";
            resources.ApplyResources(this.customRadioButtonPrivAccident, "customRadioButtonPrivAccident");
            this.customRadioButtonPrivAccident.IsStandard = false;
            this.customRadioButtonPrivAccident.Name = "customRadioButtonPrivAccident";
            this.customRadioButtonPrivAccident.TabStop = true;
            this.toolTip.SetToolTip(this.customRadioButtonPrivAccident, resources.GetString("customRadioButtonPrivAccident.ToolTip"));
            this.customRadioButtonPrivAccident.ToolTipText = "";
            this.customRadioButtonPrivAccident.UseVisualStyleBackColor = true;
            // 
            // surgeryStamp
            // 
            resources.ApplyResources(this.surgeryStamp, "surgeryStamp");
            this.surgeryStamp.Name = "surgeryStamp";
            this.toolTip.SetToolTip(this.surgeryStamp, resources.GetString("surgeryStamp.ToolTip"));
            // 
            // patientHeader
            // 
            this.patientHeader.BackColor = System.Drawing.Color.Transparent;
            this.patientHeader.BorderSetterControl = this.panelPatientHeaderBorderSetter;
            this.patientHeader.DeviationDownPx = 0;
            this.patientHeader.DeviationRightPx = 0;
            resources.ApplyResources(this.patientHeader, "patientHeader");
            this.patientHeader.Name = "patientHeader";
            this.toolTip.SetToolTip(this.patientHeader, resources.GetString("patientHeader.ToolTip"));
            this.patientHeader.UseAlternativePatientData = true;
            // 
            // panelPatientHeaderBorderSetter
            // 
            this.panelPatientHeaderBorderSetter.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panelPatientHeaderBorderSetter, "panelPatientHeaderBorderSetter");
            this.panelPatientHeaderBorderSetter.Name = "panelPatientHeaderBorderSetter";
            // 
            // customButtonMapKVRezept
            // 
            resources.ApplyResources(this.customButtonMapKVRezept, "customButtonMapKVRezept");
            this.customButtonMapKVRezept.Name = "customButtonMapKVRezept";
            this.toolTip.SetToolTip(this.customButtonMapKVRezept, resources.GetString("customButtonMapKVRezept.ToolTip"));
            this.customButtonMapKVRezept.UseVisualStyleBackColor = true;
            this.customButtonMapKVRezept.Click += new System.EventHandler(this.CustomButtonMapKVRezept_Click);
            // 
            // medicamentSelections
            // 
            this.medicamentSelections.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.medicamentSelections, "medicamentSelections");
            this.medicamentSelections.Name = "medicamentSelections";
            this.medicamentSelections.SelectionBoxCount = 3;
            this.medicamentSelections.ShowAmountInput = true;
            this.medicamentSelections.ShowAutIdems = true;
            this.toolTip.SetToolTip(this.medicamentSelections, resources.GetString("medicamentSelections.ToolTip"));
            // 
            // PrivatRezeptControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Dorrezo.Evlerio.Module.Forms.Properties.Resources.m016_privatRezRC2_592x420;
            this.Controls.Add(this.panelPatientHeaderBorderSetter);
            this.Controls.Add(this.customRadioButtonPrivAccident);
            this.Controls.Add(this.surgeryStamp);
            this.Controls.Add(this.patientHeader);
            this.Controls.Add(this.customButtonMapKVRezept);
            this.Controls.Add(this.medicamentSelections);
            this.Name = "PrivatRezeptControl";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The visibility of this button is rewritten by both Initiate and
        /// OnCostCenterSelectionChanged.
        /// </summary>
        private System.Windows.Forms.Button customButtonMapKVRezept;
        private Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton customRadioButtonPrivAccident;
        /// <summary>
        /// The designer sets this to three boxes, with amount input and aut-idem options shown.
        /// </summary>
        private Dorrezo.Evlerio.Module.Forms.UI.MedicamentSelections medicamentSelections;
        private System.Windows.Forms.Panel panelPatientHeaderBorderSetter;
        private Dorrezo.Evlerio.Module.Forms.UI.PatientHeader patientHeader;
        private Dorrezo.Evlerio.Module.Forms.UI.SurgeryStamp surgeryStamp;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
