using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Module.Forms.Properties;
using Dorrezo.Evlerio.Module.Forms.UI;
namespace Dorrezo.Evlerio.Module.Forms
{
    public partial class KVRezeptControl
    {
        #region Designer-Felder
        private System.ComponentModel.IContainer components;
        private UI.PatientHeader patientHeader;
        private SurgeryStamp surgeryStamp;
        private System.Windows.Forms.TextBox customTextBoxEmployer;
        private System.Windows.Forms.Button customButtonMapPrivatRezept;
        private UI.MedicamentSelections medicamentSelections;
        private CustomCheckBox customCheckBoxSonstige;
        private System.Windows.Forms.Panel panel1;
        private CustomRadioButton customRadioButtonChargable;
        private CustomRadioButton customRadioButtonNonChargable;
        private CustomCheckBox customCheckBoxNoctu;
        private System.Windows.Forms.Panel panel2;
        private CustomRadioButton customRadioButtonAccident;
        private CustomRadioButton customRadioButtonPrivAccident;
        private System.Windows.Forms.Panel panel3;
        private CustomCheckBox customRadioButtonClinicConsumable;
        private CustomCheckBox customRadioButtonSerum;
        private CustomCheckBox customRadioButtonAdditives;
        private CustomCheckBox customRadioButtonBVG;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor customUltraDateTimeEditorAccident;
        private CustomCheckBox customCheckBoxReason;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panelPatientHeaderBorderSetter;
        #endregion

        #region Designer method InitializeComponent
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KVRezeptControl));
            this.patientHeader = new PatientHeader();
            this.patientHeader.FulfillsVaendg = this.FulfillsVaendg;
            this.patientHeader.IsPrivateHeader = this.UsePrivateHeader;
            this.panelPatientHeaderBorderSetter = new System.Windows.Forms.Panel();
            this.surgeryStamp = new SurgeryStamp();
            this.customTextBoxEmployer = new System.Windows.Forms.TextBox();
            this.customButtonMapPrivatRezept = new System.Windows.Forms.Button();
            this.medicamentSelections = new MedicamentSelections();
            this.customCheckBoxSonstige = new CustomCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.customRadioButtonChargable = new CustomRadioButton();
            this.customRadioButtonNonChargable = new CustomRadioButton();
            this.customCheckBoxNoctu = new CustomCheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.customRadioButtonAccident = new CustomRadioButton();
            this.customRadioButtonPrivAccident = new CustomRadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.customCheckBoxReason = new CustomCheckBox();
            this.customRadioButtonClinicConsumable = new CustomCheckBox();
            this.customRadioButtonSerum = new CustomCheckBox();
            this.customRadioButtonAdditives = new CustomCheckBox();
            this.customRadioButtonBVG = new CustomCheckBox();
            this.customUltraDateTimeEditorAccident = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customUltraDateTimeEditorAccident)).BeginInit();
            this.SuspendLayout();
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
            // surgeryStamp
            // 
            resources.ApplyResources(this.surgeryStamp, "surgeryStamp");
            this.surgeryStamp.Name = "surgeryStamp";
            this.toolTip.SetToolTip(this.surgeryStamp, resources.GetString("surgeryStamp.ToolTip"));
            // 
            // customTextBoxEmployer
            // 
            resources.ApplyResources(this.customTextBoxEmployer, "customTextBoxEmployer");
            this.customTextBoxEmployer.Name = "customTextBoxEmployer";
            this.toolTip.SetToolTip(this.customTextBoxEmployer, resources.GetString("customTextBoxEmployer.ToolTip"));
            // 
            // customButtonMapPrivatRezept
            // 
            resources.ApplyResources(this.customButtonMapPrivatRezept, "customButtonMapPrivatRezept");
            this.customButtonMapPrivatRezept.Name = "customButtonMapPrivatRezept";
            this.toolTip.SetToolTip(this.customButtonMapPrivatRezept, resources.GetString("customButtonMapPrivatRezept.ToolTip"));
            this.customButtonMapPrivatRezept.UseVisualStyleBackColor = true;
            this.customButtonMapPrivatRezept.Click += new System.EventHandler(this.ButtonMapPrivatRezept_Click);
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
            this.customRadioButtonChargable.Checked = true;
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
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.customRadioButtonAccident);
            this.panel2.Controls.Add(this.customRadioButtonPrivAccident);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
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
            this.customRadioButtonAccident.CheckedChanged += new System.EventHandler(this.CustomRadioButtonAccident_CheckedChanged);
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
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.customRadioButtonClinicConsumable);
            this.panel3.Controls.Add(this.customRadioButtonSerum);
            this.panel3.Controls.Add(this.customRadioButtonAdditives);
            this.panel3.Controls.Add(this.customRadioButtonBVG);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // customCheckBoxReason
            // 
            this.customCheckBoxReason.BackColor = System.Drawing.SystemColors.Control;
            this.customCheckBoxReason.CheckedStateText = "X";
            resources.ApplyResources(this.customCheckBoxReason, "customCheckBoxReason");
            this.customCheckBoxReason.Name = "customCheckBoxReason";
            this.toolTip.SetToolTip(this.customCheckBoxReason, resources.GetString("customCheckBoxReason.ToolTip"));
            this.customCheckBoxReason.ToolTipText = "";
            this.customCheckBoxReason.UseVisualStyleBackColor = false;
            // 
            // customRadioButtonClinicConsumable
            // 
            this.customRadioButtonClinicConsumable.CheckedStateText = "9";
            resources.ApplyResources(this.customRadioButtonClinicConsumable, "customRadioButtonClinicConsumable");
            this.customRadioButtonClinicConsumable.Name = "customRadioButtonClinicConsumable";
            this.toolTip.SetToolTip(this.customRadioButtonClinicConsumable, resources.GetString("customRadioButtonClinicConsumable.ToolTip"));
            this.customRadioButtonClinicConsumable.ToolTipText = "";
            this.customRadioButtonClinicConsumable.UseVisualStyleBackColor = true;
            // 
            // customRadioButtonSerum
            // 
            this.customRadioButtonSerum.CheckedStateText = "8";
            resources.ApplyResources(this.customRadioButtonSerum, "customRadioButtonSerum");
            this.customRadioButtonSerum.Name = "customRadioButtonSerum";
            this.toolTip.SetToolTip(this.customRadioButtonSerum, resources.GetString("customRadioButtonSerum.ToolTip"));
            this.customRadioButtonSerum.ToolTipText = "";
            this.customRadioButtonSerum.UseVisualStyleBackColor = true;
            // 
            // customRadioButtonAdditives
            // 
            this.customRadioButtonAdditives.CheckedStateText = "7";
            resources.ApplyResources(this.customRadioButtonAdditives, "customRadioButtonAdditives");
            this.customRadioButtonAdditives.Name = "customRadioButtonAdditives";
            this.toolTip.SetToolTip(this.customRadioButtonAdditives, resources.GetString("customRadioButtonAdditives.ToolTip"));
            this.customRadioButtonAdditives.ToolTipText = "";
            this.customRadioButtonAdditives.UseVisualStyleBackColor = true;
            // 
            // customRadioButtonBVG
            // 
            this.customRadioButtonBVG.CheckedStateText = "6";
            resources.ApplyResources(this.customRadioButtonBVG, "customRadioButtonBVG");
            this.customRadioButtonBVG.Name = "customRadioButtonBVG";
            this.toolTip.SetToolTip(this.customRadioButtonBVG, resources.GetString("customRadioButtonBVG.ToolTip"));
            this.customRadioButtonBVG.ToolTipText = "";
            this.customRadioButtonBVG.UseVisualStyleBackColor = true;
            // 
            // customUltraDateTimeEditorAccident
            // 
            resources.ApplyResources(this.customUltraDateTimeEditorAccident, "customUltraDateTimeEditorAccident");
            this.customUltraDateTimeEditorAccident.FormatString = "dd.MM.yy";
            this.customUltraDateTimeEditorAccident.MaskInput = "{LOC}dd/mm/yy";
            this.customUltraDateTimeEditorAccident.Name = "customUltraDateTimeEditorAccident";
            this.toolTip.SetToolTip(this.customUltraDateTimeEditorAccident, resources.GetString("customUltraDateTimeEditorAccident.ToolTip"));
            this.customUltraDateTimeEditorAccident.Value = null;
            // 
            // $this (KVRezeptControl)
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Dorrezo.Evlerio.Module.Forms.Properties.Resources.m016_scanExtern_592x420;
            this.Controls.Add(this.customUltraDateTimeEditorAccident);
            this.Controls.Add(this.panelPatientHeaderBorderSetter);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.customCheckBoxReason);
            this.Controls.Add(this.customCheckBoxNoctu);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.customCheckBoxSonstige);
            this.Controls.Add(this.medicamentSelections);
            this.Controls.Add(this.customButtonMapPrivatRezept);
            this.Controls.Add(this.customTextBoxEmployer);
            this.Controls.Add(this.surgeryStamp);
            this.Controls.Add(this.patientHeader);
            this.Name = "KVRezeptControl";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customUltraDateTimeEditorAccident)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
