using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

namespace Dorrezo.Evlerio.Module.Forms
{
    using System.ComponentModel;

    [ToolboxItem(false)]
    public class BTMRezeptControl : UI.FormularControl
    {
        private System.ComponentModel.IContainer components;
        private Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton customRadioButtonClinicConsumable;
        private Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton customRadioButtonAccident;
        private Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton customRadioButtonPrivAccident;
        private System.Windows.Forms.Panel panel2;
        private Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton customRadioButtonBVG;
        private System.Windows.Forms.Panel panel3;
        private Dorrezo.Evlerio.Module.Forms.UI.CustomCheckBox customCheckBoxNoctu;
        private System.Windows.Forms.Panel panel1;
        private Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton customRadioButtonChargable;
        private Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton customRadioButtonNonChargable;
        private Dorrezo.Evlerio.Module.Forms.UI.CustomCheckBox customCheckBoxSonstige;
        private Dorrezo.Evlerio.Module.Forms.UI.SurgeryStamp surgeryStamp;
        private Dorrezo.Evlerio.Module.Forms.UI.PatientHeader patientHeader;
        private Dorrezo.Evlerio.Module.Forms.UI.MedicamentSelections medicamentSelections;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panelPatientHeaderBorderSetter;

        /// <summary>
        /// Creates a new print version.
        /// </summary>
        public BTMRezeptControl()
        {
            this.Initiate();

            this.IsZoomable = true;
            
            this.InitializeComponent();

            // subscribe to date change in header
            this.CreationDateChanged += new System.EventHandler<UI.PatientHeader.CreationDateChangedEventArgs>(BTMRezeptControl_CreationDateChanged);

            // initiiere den Search für Medikamente
            this.medicamentSelections.InitMedicationSearch();
        }

        /// <summary>
        /// Creates a new print version.
        /// </summary>
        /// <param name="fulfillsVaendg">Gibt an, ob das Formular die VÄndG-Anforderungen erfüllt</param>
        /// <param name="usePrivateHeader">Gibt an, ob der private Patientenkopf verwendet wird</param>
        internal BTMRezeptControl(bool fulfillsVaendg, bool usePrivateHeader)
        {
            this.FulfillsVaendg = fulfillsVaendg;
            this.UsePrivateHeader = usePrivateHeader;
            this.Initiate();

            this.IsZoomable = true;

            this.InitializeComponent();
            
            // subscribe to date change in header
            this.CreationDateChanged += new System.EventHandler<UI.PatientHeader.CreationDateChangedEventArgs>(BTMRezeptControl_CreationDateChanged);

            // initiiere den Search für Medikamente
            this.medicamentSelections.InitMedicationSearch();
        }

        /// <summary>
        /// Method to handle CreationDateChanged-Event from PatientHeader control.
        /// </summary>
        /// <param name="sender">Object that is triggering the event.</param>
        /// <param name="e">CreationDateChangedEventArgs that contains the changed CreationDate</param>
        private void BTMRezeptControl_CreationDateChanged(object sender,
                                                          UI.PatientHeader.CreationDateChangedEventArgs e)
        {
            if (this.patient is null) { return; } // keine Patientendaten geladen, keine Verarbeitung

            // current creation date for which we check
            System.DateTime ausstellungsDatum = (e.CreationDate != null ? e.CreationDate.Value : System.DateTime.Now);

            // free of charge until date
            System.DateTime freeOfChargeUntilDate = this.kvk is null ?
                System.DateTime.MinValue :
                    this.patient.GetExemptionForCostCenter(this.kvk.CostCenterId).FreeOfChargeUntil != null ?
                        this.patient.GetExemptionForCostCenter(this.kvk.CostCenterId).FreeOfChargeUntil.Value :
                        System.DateTime.MinValue;

            if (System.DateTime.Compare(ausstellungsDatum, freeOfChargeUntilDate) == -1)
            {
                this.customRadioButtonNonChargable.Checked = true;
            }
            else
            {
                this.customRadioButtonChargable.Checked = true;
            }
        }

        /// <summary>
        /// Re-evaluates the creation date of the parent form instance
        /// once the control has been attached to a parent.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);

            if (this.patient is null) { return; } // keine Patientendaten geladen, keine Verarbeitung

            if (this.Parent is UI.Formular parent &&
                parent.FormularInstanceData != null)
            {
                this.BTMRezeptControl_CreationDateChanged(this,
                                                           new UI.PatientHeader.
                                                               CreationDateChangedEventArgs(parent.
                                                               FormularInstanceData.CreationDate));
            }
        }

        /// <summary>
        /// Create the desired form instance description.
        /// </summary>
        /// <returns>Returns the formular instance speciific description.</returns>
        internal override string CreateFormularInstanceDescription()
        {
            string description = $"{Beo.Forms.FormularTemplateName.BtmPrescription}:";

            for (int i = 0; i < this.medicamentSelections.Count; i++)
            {
                UI.MedicamentSelection current = this.medicamentSelections[i];
                description += $" {current.GetPhamaceuticalVisualizationString()},";
            }

            return description.TrimEnd(',', ' ');
        }

        /// <summary>
        /// Sets the VANDG Background for the Rezepterstellung.
        /// </summary>
        /// <param name="fc">The formular container.</param>
        protected internal override void AllocateVandgBack(Beo.Forms.FormularContainer fc)
        {
            base.AllocateVandgBack(fc);

            if (fc is null || fc.FulfilsVaendg == false) { return; }

            System.Drawing.Image vandgBackground = SR.VANDG_BTM_Rezept;
            this.BackgroundImage = vandgBackground;            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer-generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTMRezeptControl));
            this.customRadioButtonClinicConsumable = new Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton();
            this.customRadioButtonAccident = new Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton();
            this.customRadioButtonPrivAccident = new Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.customRadioButtonBVG = new Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.customCheckBoxNoctu = new Dorrezo.Evlerio.Module.Forms.UI.CustomCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.customRadioButtonChargable = new Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton();
            this.customRadioButtonNonChargable = new Dorrezo.Evlerio.Module.Forms.UI.CustomRadioButton();
            this.customCheckBoxSonstige = new Dorrezo.Evlerio.Module.Forms.UI.CustomCheckBox();
            this.surgeryStamp = new Dorrezo.Evlerio.Module.Forms.UI.SurgeryStamp();
            this.patientHeader = new Dorrezo.Evlerio.Module.Forms.UI.PatientHeader();
            this.patientHeader.FulfillsVaendg = this.FulfillsVaendg;
            this.patientHeader.IsPrivateHeader = this.UsePrivateHeader;
            this.panelPatientHeaderBorderSetter = new System.Windows.Forms.Panel();
            this.medicamentSelections = new Dorrezo.Evlerio.Module.Forms.UI.MedicamentSelections();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // customRadioButtonClinicConsumable
            // 
            this.customRadioButtonClinicConsumable.CheckedStateText = "9";
            resources.ApplyResources(this.customRadioButtonClinicConsumable, "customRadioButtonClinicConsumable");
            this.customRadioButtonClinicConsumable.IsStandard = false;
            this.customRadioButtonClinicConsumable.Name = "customRadioButtonClinicConsumable";
            this.customRadioButtonClinicConsumable.TabStop = true;
            this.toolTip.SetToolTip(this.customRadioButtonClinicConsumable, resources.GetString("customRadioButtonClinicConsumable.ToolTip"));
            this.customRadioButtonClinicConsumable.ToolTipText = "";
            this.customRadioButtonClinicConsumable.UseVisualStyleBackColor = true;
            // 
            // customRadioButtonAccident
            // 
            this.customRadioButtonAccident.CheckedStateText = "X";
            resources.ApplyResources(this.customRadioButtonAccident, "customRadioButtonAccident");
            this.customRadioButtonAccident.IsStandard = false;
            this.customRadioButtonAccident.Name = "customRadioButtonAccident";
            this.customRadioButtonAccident.TabStop = true;
            this.toolTip.SetToolTip(this.customRadioButtonAccident, resources.GetString("customRadioButtonAccident.ToolTip"));
            this.customRadioButtonAccident.ToolTipText = "";
            this.customRadioButtonAccident.UseVisualStyleBackColor = true;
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
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.customRadioButtonAccident);
            this.panel2.Controls.Add(this.customRadioButtonPrivAccident);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // customRadioButtonBVG
            // 
            this.customRadioButtonBVG.CheckedStateText = "6";
            resources.ApplyResources(this.customRadioButtonBVG, "customRadioButtonBVG");
            this.customRadioButtonBVG.IsStandard = false;
            this.customRadioButtonBVG.Name = "customRadioButtonBVG";
            this.customRadioButtonBVG.TabStop = true;
            this.toolTip.SetToolTip(this.customRadioButtonBVG, resources.GetString("customRadioButtonBVG.ToolTip"));
            this.customRadioButtonBVG.ToolTipText = "";
            this.customRadioButtonBVG.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.customRadioButtonClinicConsumable);
            this.panel3.Controls.Add(this.customRadioButtonBVG);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // customCheckBoxNoctu
            // 
            this.customCheckBoxNoctu.BackColor = System.Drawing.SystemColors.Control;
            this.customCheckBoxNoctu.CheckedStateText = "X";
            resources.ApplyResources(this.customCheckBoxNoctu, "customCheckBoxNoctu");
            this.customCheckBoxNoctu.Name = "customCheckBoxNoctu";
            this.toolTip.SetToolTip(this.customCheckBoxNoctu, resources.GetString("customCheckBoxNoctu.ToolTip"));
            this.customCheckBoxNoctu.ToolTipText = "";
            this.customCheckBoxNoctu.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.customRadioButtonChargable);
            this.panel1.Controls.Add(this.customRadioButtonNonChargable);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // customRadioButtonChargable
            // 
            this.customRadioButtonChargable.CheckedStateText = "X";
            resources.ApplyResources(this.customRadioButtonChargable, "customRadioButtonChargable");
            this.customRadioButtonChargable.IsStandard = false;
            this.customRadioButtonChargable.Name = "customRadioButtonChargable";
            this.customRadioButtonChargable.TabStop = true;
            this.toolTip.SetToolTip(this.customRadioButtonChargable, resources.GetString("customRadioButtonChargable.ToolTip"));
            this.customRadioButtonChargable.ToolTipText = "";
            this.customRadioButtonChargable.UseVisualStyleBackColor = true;
            // 
            // customRadioButtonNonChargable
            // 
            this.customRadioButtonNonChargable.CheckedStateText = "X";
            resources.ApplyResources(this.customRadioButtonNonChargable, "customRadioButtonNonChargable");
            this.customRadioButtonNonChargable.IsStandard = false;
            this.customRadioButtonNonChargable.Name = "customRadioButtonNonChargable";
            this.customRadioButtonNonChargable.TabStop = true;
            this.toolTip.SetToolTip(this.customRadioButtonNonChargable, resources.GetString("customRadioButtonNonChargable.ToolTip"));
            this.customRadioButtonNonChargable.ToolTipText = "";
            this.customRadioButtonNonChargable.UseVisualStyleBackColor = true;
            // 
            // customCheckBoxSonstige
            // 
            this.customCheckBoxSonstige.BackColor = System.Drawing.SystemColors.Control;
            this.customCheckBoxSonstige.CheckedStateText = "X";
            resources.ApplyResources(this.customCheckBoxSonstige, "customCheckBoxSonstige");
            this.customCheckBoxSonstige.Name = "customCheckBoxSonstige";
            this.toolTip.SetToolTip(this.customCheckBoxSonstige, resources.GetString("customCheckBoxSonstige.ToolTip"));
            this.customCheckBoxSonstige.ToolTipText = "";
            this.customCheckBoxSonstige.UseVisualStyleBackColor = false;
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
            // medicamentSelections
            // 
            this.medicamentSelections.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.medicamentSelections, "medicamentSelections");
            this.medicamentSelections.Name = "medicamentSelections";
            this.medicamentSelections.SelectionBoxCount = 3;
            this.medicamentSelections.ShowAutIdems = true;
            this.toolTip.SetToolTip(this.medicamentSelections, resources.GetString("medicamentSelections.ToolTip"));
            // 
            // BTMRezeptControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Dorrezo.Evlerio.Module.Forms.Properties.Resources.m016_BtMRezMW_592x420;
            this.Controls.Add(this.panelPatientHeaderBorderSetter);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.customCheckBoxNoctu);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.customCheckBoxSonstige);
            this.Controls.Add(this.surgeryStamp);
            this.Controls.Add(this.patientHeader);
            this.Controls.Add(this.medicamentSelections);
            this.Name = "BTMRezeptControl";
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
