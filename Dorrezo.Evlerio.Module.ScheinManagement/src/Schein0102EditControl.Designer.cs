using Dorrezo.Evlerio.Win;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    partial class Schein0102EditControl
    {
#region Vom Komponentendesigner generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorValidUntil;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorValidFrom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxDocNoReferer;
        private System.Windows.Forms.TextBox textBoxDocNoFirstReferrer;
        private System.Windows.Forms.Label labelDocNoFirstReferrer;
        private Fk4209InputControl textBoxInstruction;
        private System.Windows.Forms.Label labelExceptionIndication;
        private System.Windows.Forms.MaskedTextBox textBoxExceptionIndication;
        private System.Windows.Forms.CheckBox checkBoxAcceptedPsychotherapy;
        private System.Windows.Forms.TextBox textBoxReferrers;
        private System.Windows.Forms.TextBox textBoxAddressee;
        private System.Windows.Forms.Label label15;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorPlannedAccouchement;
        private System.Windows.Forms.Label labelPlannedAccouchement;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButtonReferOther;
        private System.Windows.Forms.RadioButton radioButtonReferNo;
        private System.Windows.Forms.Panel panel4221;
        private System.Windows.Forms.RadioButton radioButtonSonstige;
        private System.Windows.Forms.RadioButton radioButtonBB;
        private System.Windows.Forms.RadioButton radioButtonPraeventiv;
        private System.Windows.Forms.RadioButton radioButtonKurativ;
        private Fk4235InputControl ultraDateTimeEditorDecisionOfAcceptance;
        private System.Windows.Forms.GroupBox groupBoxLabor;
        private System.Windows.Forms.Button btnDetails;
        private System.Windows.Forms.Label labelLanrReferer;
        private System.Windows.Forms.TextBox textBoxLanrReferer;
        private System.Windows.Forms.Label labelLanrFirstReferer;
        private System.Windows.Forms.TextBox textBoxLanrFirstReferer;
        private FKXML2STRInputControl textBoxDiagnosis;
        private FKXML2STRInputControl textBoxEvidence;
        private FKXML2STRInputControl textBoxOrder;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBoxReducedEntitlement;
        private System.Windows.Forms.Button pbDoctorSearch;
        private System.Windows.Forms.Label lblInsertDiagnoses;
        private System.Windows.Forms.TextBox tbPseudoLanrRefererKH;
        private System.Windows.Forms.Label lblPseudoLanrRefererKH;
        private System.Windows.Forms.TextBox tbPseudoLanrFirstRefererKH;
        private System.Windows.Forms.Label lblPseudoLanrFirstRefererKH;

#endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Schein0102EditControl));
            this.ultraDateTimeEditorValidUntil = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraDateTimeEditorValidFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxInstruction = new Dorrezo.Evlerio.Module.ScheinManagement.Fk4209InputControl();
            this.labelDocNoFirstReferrer = new System.Windows.Forms.Label();
            this.textBoxDocNoFirstReferrer = new System.Windows.Forms.TextBox();
            this.textBoxDocNoReferer = new System.Windows.Forms.TextBox();
            this.labelExceptionIndication = new System.Windows.Forms.Label();
            this.textBoxExceptionIndication = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxAcceptedPsychotherapy = new System.Windows.Forms.CheckBox();
            this.textBoxReferrers = new System.Windows.Forms.TextBox();
            this.textBoxAddressee = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ultraDateTimeEditorPlannedAccouchement = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelPlannedAccouchement = new System.Windows.Forms.Label();
            this.radioButtonReferNo = new System.Windows.Forms.RadioButton();
            this.radioButtonReferOther = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel4221 = new System.Windows.Forms.Panel();
            this.radioButtonSonstige = new System.Windows.Forms.RadioButton();
            this.radioButtonBB = new System.Windows.Forms.RadioButton();
            this.radioButtonPraeventiv = new System.Windows.Forms.RadioButton();
            this.radioButtonKurativ = new System.Windows.Forms.RadioButton();
            this.ultraDateTimeEditorDecisionOfAcceptance = new Dorrezo.Evlerio.Module.ScheinManagement.Fk4235InputControl();
            this.groupBoxLabor = new System.Windows.Forms.GroupBox();
            this.tbPseudoLanrFirstRefererKH = new System.Windows.Forms.TextBox();
            this.lblPseudoLanrFirstRefererKH = new System.Windows.Forms.Label();
            this.textBoxLanrFirstReferer = new System.Windows.Forms.TextBox();
            this.labelLanrFirstReferer = new System.Windows.Forms.Label();
            this.btnDetails = new System.Windows.Forms.Button();
            this.labelLanrReferer = new System.Windows.Forms.Label();
            this.textBoxLanrReferer = new System.Windows.Forms.TextBox();
            this.textBoxOrder = new Dorrezo.Evlerio.Module.ScheinManagement.FKXML2STRInputControl();
            this.textBoxEvidence = new Dorrezo.Evlerio.Module.ScheinManagement.FKXML2STRInputControl();
            this.textBoxDiagnosis = new Dorrezo.Evlerio.Module.ScheinManagement.FKXML2STRInputControl();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxReducedEntitlement = new System.Windows.Forms.CheckBox();
            this.pbDoctorSearch = new System.Windows.Forms.Button();
            this.lblInsertDiagnoses = new System.Windows.Forms.Label();
            this.tbPseudoLanrRefererKH = new System.Windows.Forms.TextBox();
            this.lblPseudoLanrRefererKH = new System.Windows.Forms.Label();
            this.panelScheinSpecificContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorValidUntil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorValidFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorPlannedAccouchement)).BeginInit();
            this.panel4221.SuspendLayout();
            this.groupBoxLabor.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelScheinSpecificContent
            // 
            resources.ApplyResources(this.panelScheinSpecificContent, "panelScheinSpecificContent");
            this.panelScheinSpecificContent.Controls.Add(this.tbPseudoLanrRefererKH);
            this.panelScheinSpecificContent.Controls.Add(this.lblPseudoLanrRefererKH);
            this.panelScheinSpecificContent.Controls.Add(this.lblInsertDiagnoses);
            this.panelScheinSpecificContent.Controls.Add(this.pbDoctorSearch);
            this.panelScheinSpecificContent.Controls.Add(this.textBoxEvidence);
            this.panelScheinSpecificContent.Controls.Add(this.groupBoxLabor);
            this.panelScheinSpecificContent.Controls.Add(this.label9);
            this.panelScheinSpecificContent.Controls.Add(this.textBoxDiagnosis);
            this.panelScheinSpecificContent.Controls.Add(this.label7);
            this.panelScheinSpecificContent.Controls.Add(this.textBoxOrder);
            this.panelScheinSpecificContent.Controls.Add(this.textBoxLanrReferer);
            this.panelScheinSpecificContent.Controls.Add(this.labelLanrReferer);
            this.panelScheinSpecificContent.Controls.Add(this.textBoxInstruction);
            this.panelScheinSpecificContent.Controls.Add(this.textBoxReferrers);
            this.panelScheinSpecificContent.Controls.Add(this.radioButtonReferOther);
            this.panelScheinSpecificContent.Controls.Add(this.textBoxDocNoReferer);
            this.panelScheinSpecificContent.Controls.Add(this.label8);
            this.panelScheinSpecificContent.Controls.Add(this.radioButtonReferNo);
            this.panelScheinSpecificContent.Controls.Add(this.label1);
            this.panelScheinSpecificContent.Controls.Add(this.ultraDateTimeEditorPlannedAccouchement);
            this.panelScheinSpecificContent.Controls.Add(this.labelPlannedAccouchement);
            this.panelScheinSpecificContent.Controls.Add(this.textBoxAddressee);
            this.panelScheinSpecificContent.Controls.Add(this.label15);
            this.panelScheinSpecificContent.Controls.Add(this.ultraDateTimeEditorValidUntil);
            this.panelScheinSpecificContent.Controls.Add(this.ultraDateTimeEditorValidFrom);
            this.panelScheinSpecificContent.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBoxSdk, "groupBoxSdk");
            resources.ApplyResources(this.checkBoxDeferSchein, "checkBoxDeferSchein");
            // 
            // ultraDateTimeEditorValidUntil
            // 
            this.ultraDateTimeEditorValidUntil.DateTime = new System.DateTime(2008, 2, 25, 0, 0, 0, 0);
            this.mandatoryFieldExtender.SetDescription(this.ultraDateTimeEditorValidUntil, resources.GetString("ultraDateTimeEditorValidUntil.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.ultraDateTimeEditorValidUntil, null);
            this.mandatoryFieldExtender.SetForceInput(this.ultraDateTimeEditorValidUntil, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.ultraDateTimeEditorValidUntil, false);
            resources.ApplyResources(this.ultraDateTimeEditorValidUntil, "ultraDateTimeEditorValidUntil");
            this.ultraDateTimeEditorValidUntil.Name = "ultraDateTimeEditorValidUntil";
            this.mandatoryFieldExtender.SetSortIndex(this.ultraDateTimeEditorValidUntil, -1);
            this.ultraDateTimeEditorValidUntil.Value = new System.DateTime(2008, 2, 25, 0, 0, 0, 0);
            // 
            // ultraDateTimeEditorValidFrom
            // 
            this.ultraDateTimeEditorValidFrom.DateTime = new System.DateTime(2008, 2, 25, 0, 0, 0, 0);
            this.mandatoryFieldExtender.SetDescription(this.ultraDateTimeEditorValidFrom, resources.GetString("ultraDateTimeEditorValidFrom.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.ultraDateTimeEditorValidFrom, null);
            this.mandatoryFieldExtender.SetForceInput(this.ultraDateTimeEditorValidFrom, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.ultraDateTimeEditorValidFrom, false);
            resources.ApplyResources(this.ultraDateTimeEditorValidFrom, "ultraDateTimeEditorValidFrom");
            this.ultraDateTimeEditorValidFrom.Name = "ultraDateTimeEditorValidFrom";
            this.mandatoryFieldExtender.SetSortIndex(this.ultraDateTimeEditorValidFrom, -1);
            this.ultraDateTimeEditorValidFrom.Value = new System.DateTime(2008, 2, 25, 0, 0, 0, 0);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBoxInstruction
            // 
            this.textBoxInstruction.AcceptsReturn = true;
            resources.ApplyResources(this.textBoxInstruction, "textBoxInstruction");
            this.mandatoryFieldExtender.SetDescription(this.textBoxInstruction, resources.GetString("textBoxInstruction.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxInstruction, null);
            this.mandatoryFieldExtender.SetForceInput(this.textBoxInstruction, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxInstruction, false);
            this.textBoxInstruction.Name = "textBoxInstruction";
            this.mandatoryFieldExtender.SetSortIndex(this.textBoxInstruction, -1);
            // 
            // labelDocNoFirstReferrer
            // 
            resources.ApplyResources(this.labelDocNoFirstReferrer, "labelDocNoFirstReferrer");
            this.labelDocNoFirstReferrer.Name = "labelDocNoFirstReferrer";
            // 
            // textBoxDocNoFirstReferrer
            // 
            resources.ApplyResources(this.textBoxDocNoFirstReferrer, "textBoxDocNoFirstReferrer");
            this.mandatoryFieldExtender.SetDescription(this.textBoxDocNoFirstReferrer, resources.GetString("textBoxDocNoFirstReferrer.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxDocNoFirstReferrer, null);
            this.mandatoryFieldExtender.SetForceInput(this.textBoxDocNoFirstReferrer, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxDocNoFirstReferrer, false);
            this.textBoxDocNoFirstReferrer.Name = "textBoxDocNoFirstReferrer";
            this.mandatoryFieldExtender.SetSortIndex(this.textBoxDocNoFirstReferrer, -1);
            this.toolTip.SetToolTip(this.textBoxDocNoFirstReferrer, resources.GetString("textBoxDocNoFirstReferrer.ToolTip"));
            // 
            // textBoxDocNoReferer
            // 
            resources.ApplyResources(this.textBoxDocNoReferer, "textBoxDocNoReferer");
            this.mandatoryFieldExtender.SetDescription(this.textBoxDocNoReferer, resources.GetString("textBoxDocNoReferer.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxDocNoReferer, null);
            this.mandatoryFieldExtender.SetForceInput(this.textBoxDocNoReferer, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxDocNoReferer, false);
            this.textBoxDocNoReferer.Name = "textBoxDocNoReferer";
            this.mandatoryFieldExtender.SetSortIndex(this.textBoxDocNoReferer, -1);
            this.toolTip.SetToolTip(this.textBoxDocNoReferer, resources.GetString("textBoxDocNoReferer.ToolTip"));
            // 
            // labelExceptionIndication
            // 
            resources.ApplyResources(this.labelExceptionIndication, "labelExceptionIndication");
            this.labelExceptionIndication.Name = "labelExceptionIndication";
            // 
            // textBoxExceptionIndication
            // 
            this.mandatoryFieldExtender.SetDescription(this.textBoxExceptionIndication, resources.GetString("textBoxExceptionIndication.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxExceptionIndication, null);
            this.mandatoryFieldExtender.SetForceInput(this.textBoxExceptionIndication, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxExceptionIndication, false);
            resources.ApplyResources(this.textBoxExceptionIndication, "textBoxExceptionIndication");
            this.textBoxExceptionIndication.Name = "textBoxExceptionIndication";
            this.mandatoryFieldExtender.SetSortIndex(this.textBoxExceptionIndication, -1);
            // 
            // checkBoxAcceptedPsychotherapy
            // 
            resources.ApplyResources(this.checkBoxAcceptedPsychotherapy, "checkBoxAcceptedPsychotherapy");
            this.checkBoxAcceptedPsychotherapy.Name = "checkBoxAcceptedPsychotherapy";
            this.checkBoxAcceptedPsychotherapy.UseVisualStyleBackColor = true;
            this.checkBoxAcceptedPsychotherapy.CheckedChanged += new System.EventHandler(this.CheckBoxAcceptedPsychotherapy_CheckedChanged);
            // 
            // textBoxReferrers
            // 
            resources.ApplyResources(this.textBoxReferrers, "textBoxReferrers");
            this.mandatoryFieldExtender.SetDescription(this.textBoxReferrers, resources.GetString("textBoxReferrers.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxReferrers, null);
            this.mandatoryFieldExtender.SetForceInput(this.textBoxReferrers, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxReferrers, false);
            this.textBoxReferrers.Name = "textBoxReferrers";
            this.mandatoryFieldExtender.SetSortIndex(this.textBoxReferrers, -1);
            // 
            // textBoxAddressee
            // 
            resources.ApplyResources(this.textBoxAddressee, "textBoxAddressee");
            this.mandatoryFieldExtender.SetDescription(this.textBoxAddressee, resources.GetString("textBoxAddressee.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxAddressee, null);
            this.mandatoryFieldExtender.SetForceInput(this.textBoxAddressee, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxAddressee, false);
            this.textBoxAddressee.Name = "textBoxAddressee";
            this.mandatoryFieldExtender.SetSortIndex(this.textBoxAddressee, -1);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // ultraDateTimeEditorPlannedAccouchement
            // 
            this.ultraDateTimeEditorPlannedAccouchement.DateTime = new System.DateTime(2008, 2, 25, 0, 0, 0, 0);
            this.mandatoryFieldExtender.SetDescription(this.ultraDateTimeEditorPlannedAccouchement, resources.GetString("ultraDateTimeEditorPlannedAccouchement.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.ultraDateTimeEditorPlannedAccouchement, null);
            this.mandatoryFieldExtender.SetForceInput(this.ultraDateTimeEditorPlannedAccouchement, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.ultraDateTimeEditorPlannedAccouchement, false);
            resources.ApplyResources(this.ultraDateTimeEditorPlannedAccouchement, "ultraDateTimeEditorPlannedAccouchement");
            this.ultraDateTimeEditorPlannedAccouchement.Name = "ultraDateTimeEditorPlannedAccouchement";
            this.mandatoryFieldExtender.SetSortIndex(this.ultraDateTimeEditorPlannedAccouchement, -1);
            this.ultraDateTimeEditorPlannedAccouchement.Value = new System.DateTime(2008, 2, 25, 0, 0, 0, 0);
            // 
            // labelPlannedAccouchement
            // 
            resources.ApplyResources(this.labelPlannedAccouchement, "labelPlannedAccouchement");
            this.labelPlannedAccouchement.Name = "labelPlannedAccouchement";
            // 
            // radioButtonReferNo
            // 
            this.radioButtonReferNo.Checked = true;
            resources.ApplyResources(this.radioButtonReferNo, "radioButtonReferNo");
            this.radioButtonReferNo.Name = "radioButtonReferNo";
            this.radioButtonReferNo.TabStop = true;
            this.radioButtonReferNo.UseVisualStyleBackColor = true;
            // 
            // radioButtonReferOther
            // 
            resources.ApplyResources(this.radioButtonReferOther, "radioButtonReferOther");
            this.radioButtonReferOther.Name = "radioButtonReferOther";
            this.radioButtonReferOther.UseVisualStyleBackColor = true;
            this.radioButtonReferOther.CheckedChanged += new System.EventHandler(this.RadioButtonReferOther_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel4221
            // 
            this.panel4221.Controls.Add(this.radioButtonSonstige);
            this.panel4221.Controls.Add(this.radioButtonBB);
            this.panel4221.Controls.Add(this.radioButtonPraeventiv);
            this.panel4221.Controls.Add(this.radioButtonKurativ);
            resources.ApplyResources(this.panel4221, "panel4221");
            this.panel4221.Name = "panel4221";
            // 
            // radioButtonSonstige
            // 
            this.radioButtonSonstige.AutoCheck = false;
            resources.ApplyResources(this.radioButtonSonstige, "radioButtonSonstige");
            this.radioButtonSonstige.Name = "radioButtonSonstige";
            this.radioButtonSonstige.TabStop = true;
            this.radioButtonSonstige.UseVisualStyleBackColor = true;
            this.radioButtonSonstige.Click += new System.EventHandler(this.RadioButton4221_Click);
            // 
            // radioButtonBB
            // 
            this.radioButtonBB.AutoCheck = false;
            resources.ApplyResources(this.radioButtonBB, "radioButtonBB");
            this.radioButtonBB.Name = "radioButtonBB";
            this.radioButtonBB.TabStop = true;
            this.radioButtonBB.UseVisualStyleBackColor = true;
            this.radioButtonBB.Click += new System.EventHandler(this.RadioButton4221_Click);
            // 
            // radioButtonPraeventiv
            // 
            this.radioButtonPraeventiv.AutoCheck = false;
            resources.ApplyResources(this.radioButtonPraeventiv, "radioButtonPraeventiv");
            this.radioButtonPraeventiv.Name = "radioButtonPraeventiv";
            this.radioButtonPraeventiv.TabStop = true;
            this.radioButtonPraeventiv.UseVisualStyleBackColor = true;
            this.radioButtonPraeventiv.Click += new System.EventHandler(this.RadioButton4221_Click);
            // 
            // radioButtonKurativ
            // 
            this.radioButtonKurativ.AutoCheck = false;
            resources.ApplyResources(this.radioButtonKurativ, "radioButtonKurativ");
            this.radioButtonKurativ.Name = "radioButtonKurativ";
            this.radioButtonKurativ.TabStop = true;
            this.radioButtonKurativ.UseVisualStyleBackColor = true;
            this.radioButtonKurativ.Click += new System.EventHandler(this.RadioButton4221_Click);
            // 
            // ultraDateTimeEditorDecisionOfAcceptance
            // 
            resources.ApplyResources(this.ultraDateTimeEditorDecisionOfAcceptance, "ultraDateTimeEditorDecisionOfAcceptance");
            this.ultraDateTimeEditorDecisionOfAcceptance.Name = "ultraDateTimeEditorDecisionOfAcceptance";
            // 
            // groupBoxLabor
            // 
            resources.ApplyResources(this.groupBoxLabor, "groupBoxLabor");
            this.groupBoxLabor.Controls.Add(this.tbPseudoLanrFirstRefererKH);
            this.groupBoxLabor.Controls.Add(this.lblPseudoLanrFirstRefererKH);
            this.groupBoxLabor.Controls.Add(this.textBoxLanrFirstReferer);
            this.groupBoxLabor.Controls.Add(this.labelLanrFirstReferer);
            this.groupBoxLabor.Controls.Add(this.panel4221);
            this.groupBoxLabor.Controls.Add(this.textBoxDocNoFirstReferrer);
            this.groupBoxLabor.Controls.Add(this.labelDocNoFirstReferrer);
            this.groupBoxLabor.Controls.Add(this.textBoxExceptionIndication);
            this.groupBoxLabor.Controls.Add(this.labelExceptionIndication);
            this.groupBoxLabor.Name = "groupBoxLabor";
            this.groupBoxLabor.TabStop = false;
            // 
            // tbPseudoLanrFirstRefererKH
            // 
            resources.ApplyResources(this.tbPseudoLanrFirstRefererKH, "tbPseudoLanrFirstRefererKH");
            this.mandatoryFieldExtender.SetDescription(this.tbPseudoLanrFirstRefererKH, resources.GetString("tbPseudoLanrFirstRefererKH.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbPseudoLanrFirstRefererKH, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbPseudoLanrFirstRefererKH, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbPseudoLanrFirstRefererKH, false);
            this.tbPseudoLanrFirstRefererKH.Name = "tbPseudoLanrFirstRefererKH";
            this.mandatoryFieldExtender.SetSortIndex(this.tbPseudoLanrFirstRefererKH, -1);
            this.toolTip.SetToolTip(this.tbPseudoLanrFirstRefererKH, resources.GetString("tbPseudoLanrFirstRefererKH.ToolTip"));
            // 
            // lblPseudoLanrFirstRefererKH
            // 
            resources.ApplyResources(this.lblPseudoLanrFirstRefererKH, "lblPseudoLanrFirstRefererKH");
            this.lblPseudoLanrFirstRefererKH.Name = "lblPseudoLanrFirstRefererKH";
            this.toolTip.SetToolTip(this.lblPseudoLanrFirstRefererKH, resources.GetString("lblPseudoLanrFirstRefererKH.ToolTip"));
            // 
            // textBoxLanrFirstReferer
            // 
            resources.ApplyResources(this.textBoxLanrFirstReferer, "textBoxLanrFirstReferer");
            this.mandatoryFieldExtender.SetDescription(this.textBoxLanrFirstReferer, resources.GetString("textBoxLanrFirstReferer.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxLanrFirstReferer, null);
            this.mandatoryFieldExtender.SetForceInput(this.textBoxLanrFirstReferer, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxLanrFirstReferer, false);
            this.textBoxLanrFirstReferer.Name = "textBoxLanrFirstReferer";
            this.mandatoryFieldExtender.SetSortIndex(this.textBoxLanrFirstReferer, -1);
            this.toolTip.SetToolTip(this.textBoxLanrFirstReferer, resources.GetString("textBoxLanrFirstReferer.ToolTip"));
            // 
            // labelLanrFirstReferer
            // 
            resources.ApplyResources(this.labelLanrFirstReferer, "labelLanrFirstReferer");
            this.labelLanrFirstReferer.Name = "labelLanrFirstReferer";
            this.toolTip.SetToolTip(this.labelLanrFirstReferer, resources.GetString("labelLanrFirstReferer.ToolTip"));
            // 
            // btnDetails
            // 
            resources.ApplyResources(this.btnDetails, "btnDetails");
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Click += new System.EventHandler(this.BtnDetails_Click);
            // 
            // labelLanrReferer
            // 
            resources.ApplyResources(this.labelLanrReferer, "labelLanrReferer");
            this.labelLanrReferer.Name = "labelLanrReferer";
            this.labelLanrReferer.MouseEnter += new System.EventHandler(this.labelLanrReferer_MouseEnter);
            // 
            // textBoxLanrReferer
            // 
            resources.ApplyResources(this.textBoxLanrReferer, "textBoxLanrReferer");
            this.mandatoryFieldExtender.SetDescription(this.textBoxLanrReferer, resources.GetString("textBoxLanrReferer.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxLanrReferer, null);
            this.mandatoryFieldExtender.SetForceInput(this.textBoxLanrReferer, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxLanrReferer, false);
            this.textBoxLanrReferer.Name = "textBoxLanrReferer";
            this.mandatoryFieldExtender.SetSortIndex(this.textBoxLanrReferer, -1);
            this.toolTip.SetToolTip(this.textBoxLanrReferer, resources.GetString("textBoxLanrReferer.ToolTip"));
            this.textBoxLanrReferer.MouseEnter += new System.EventHandler(this.textBoxLanrReferer_MouseEnter);
            // 
            // textBoxOrder
            // 
            this.textBoxOrder.AcceptsReturn = true;
            this.mandatoryFieldExtender.SetDescription(this.textBoxOrder, resources.GetString("textBoxOrder.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxOrder, null);
            this.mandatoryFieldExtender.SetForceInput(this.textBoxOrder, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxOrder, false);
            resources.ApplyResources(this.textBoxOrder, "textBoxOrder");
            this.textBoxOrder.Name = "textBoxOrder";
            this.mandatoryFieldExtender.SetSortIndex(this.textBoxOrder, -1);
            // 
            // textBoxEvidence
            // 
            this.textBoxEvidence.AcceptsReturn = true;
            this.mandatoryFieldExtender.SetDescription(this.textBoxEvidence, resources.GetString("textBoxEvidence.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxEvidence, null);
            this.mandatoryFieldExtender.SetForceInput(this.textBoxEvidence, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxEvidence, false);
            resources.ApplyResources(this.textBoxEvidence, "textBoxEvidence");
            this.textBoxEvidence.Name = "textBoxEvidence";
            this.mandatoryFieldExtender.SetSortIndex(this.textBoxEvidence, -1);
            // 
            // textBoxDiagnosis
            // 
            this.textBoxDiagnosis.AcceptsReturn = true;
            this.mandatoryFieldExtender.SetDescription(this.textBoxDiagnosis, resources.GetString("textBoxDiagnosis.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.textBoxDiagnosis, null);
            this.mandatoryFieldExtender.SetForceInput(this.textBoxDiagnosis, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.textBoxDiagnosis, false);
            resources.ApplyResources(this.textBoxDiagnosis, "textBoxDiagnosis");
            this.textBoxDiagnosis.Name = "textBoxDiagnosis";
            this.mandatoryFieldExtender.SetSortIndex(this.textBoxDiagnosis, -1);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // checkBoxReducedEntitlement
            // 
            resources.ApplyResources(this.checkBoxReducedEntitlement, "checkBoxReducedEntitlement");
            this.checkBoxReducedEntitlement.Name = "checkBoxReducedEntitlement";
            this.checkBoxReducedEntitlement.UseVisualStyleBackColor = true;
            // 
            // pbDoctorSearch
            // 
            resources.ApplyResources(this.pbDoctorSearch, "pbDoctorSearch");
            this.pbDoctorSearch.Name = "pbDoctorSearch";
            this.pbDoctorSearch.UseVisualStyleBackColor = true;
            this.pbDoctorSearch.Click += new System.EventHandler(this.pbDoctorSearch_Click);
            // 
            // lblInsertDiagnoses
            // 
            resources.ApplyResources(this.lblInsertDiagnoses, "lblInsertDiagnoses");
            this.lblInsertDiagnoses.BackColor = System.Drawing.Color.Transparent;
            this.lblInsertDiagnoses.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblInsertDiagnoses.Name = "lblInsertDiagnoses";
            this.lblInsertDiagnoses.Click += new System.EventHandler(this.lblInsertDiagnoses_Click);
            // 
            // tbPseudoLanrRefererKH
            // 
            resources.ApplyResources(this.tbPseudoLanrRefererKH, "tbPseudoLanrRefererKH");
            this.mandatoryFieldExtender.SetDescription(this.tbPseudoLanrRefererKH, resources.GetString("tbPseudoLanrRefererKH.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbPseudoLanrRefererKH, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbPseudoLanrRefererKH, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbPseudoLanrRefererKH, false);
            this.tbPseudoLanrRefererKH.Name = "tbPseudoLanrRefererKH";
            this.mandatoryFieldExtender.SetSortIndex(this.tbPseudoLanrRefererKH, -1);
            this.toolTip.SetToolTip(this.tbPseudoLanrRefererKH, resources.GetString("tbPseudoLanrRefererKH.ToolTip"));
            // 
            // lblPseudoLanrRefererKH
            // 
            resources.ApplyResources(this.lblPseudoLanrRefererKH, "lblPseudoLanrRefererKH");
            this.lblPseudoLanrRefererKH.Name = "lblPseudoLanrRefererKH";
            this.toolTip.SetToolTip(this.lblPseudoLanrRefererKH, resources.GetString("lblPseudoLanrRefererKH.ToolTip"));
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxReducedEntitlement);
            this.Controls.Add(this.btnDetails);
            this.Controls.Add(this.checkBoxAcceptedPsychotherapy);
            this.Controls.Add(this.ultraDateTimeEditorDecisionOfAcceptance);
            this.Name = "Schein0102EditControl";
            this.Controls.SetChildIndex(this.ultraDateTimeEditorDecisionOfAcceptance, 0);
            this.Controls.SetChildIndex(this.checkBoxDeferSchein, 0);
            this.Controls.SetChildIndex(this.checkBoxAcceptedPsychotherapy, 0);
            this.Controls.SetChildIndex(this.panelScheinSpecificContent, 0);
            this.Controls.SetChildIndex(this.groupBoxSdk, 0);
            this.Controls.SetChildIndex(this.btnDetails, 0);
            this.Controls.SetChildIndex(this.checkBoxReducedEntitlement, 0);
            this.panelScheinSpecificContent.ResumeLayout(false);
            this.panelScheinSpecificContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorValidUntil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorValidFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorPlannedAccouchement)).EndInit();
            this.panel4221.ResumeLayout(false);
            this.groupBoxLabor.ResumeLayout(false);
            this.groupBoxLabor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
