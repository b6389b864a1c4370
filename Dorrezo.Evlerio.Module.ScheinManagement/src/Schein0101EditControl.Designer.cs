namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    partial class Schein0101EditControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _Fk4235Control?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Schein0101EditControl));
            this.checkBoxAcceptedPsychotherapy = new System.Windows.Forms.CheckBox();
            this.checkBoxPsychoCausesChecked = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ultraDateTimeEditorValidFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraDateTimeEditorValidUntil = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelPlannedAccouchement = new System.Windows.Forms.Label();
            this.ultraDateTimeEditorPlannedAccouchement = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraDateTimeEditorDecisionOfAcceptance = new Dorrezo.Evlerio.Module.ScheinManagement.Fk4235InputControl();
            this.btnDetails = new System.Windows.Forms.Button();
            this.checkBoxReducedEntitlement = new System.Windows.Forms.CheckBox();
            this.panelScheinSpecificContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorValidFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorValidUntil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorPlannedAccouchement)).BeginInit();
            this.SuspendLayout();
            // 
            // panelScheinSpecificContent
            // 
            resources.ApplyResources(this.panelScheinSpecificContent, "panelScheinSpecificContent");
            this.panelScheinSpecificContent.Controls.Add(this.ultraDateTimeEditorPlannedAccouchement);
            this.panelScheinSpecificContent.Controls.Add(this.labelPlannedAccouchement);
            this.panelScheinSpecificContent.Controls.Add(this.ultraDateTimeEditorValidUntil);
            this.panelScheinSpecificContent.Controls.Add(this.ultraDateTimeEditorValidFrom);
            this.panelScheinSpecificContent.Controls.Add(this.label6);
            // 
            // groupBoxSdk
            // 
            resources.ApplyResources(this.groupBoxSdk, "groupBoxSdk");
            // 
            // checkBoxDeferSchein
            // 
            resources.ApplyResources(this.checkBoxDeferSchein, "checkBoxDeferSchein");
            // 
            // checkBoxAcceptedPsychotherapy
            // 
            resources.ApplyResources(this.checkBoxAcceptedPsychotherapy, "checkBoxAcceptedPsychotherapy");
            this.checkBoxAcceptedPsychotherapy.Name = "checkBoxAcceptedPsychotherapy";
            this.checkBoxAcceptedPsychotherapy.UseVisualStyleBackColor = true;
            this.checkBoxAcceptedPsychotherapy.CheckedChanged += new System.EventHandler(this.CheckBoxAcceptedPsychotherapy_CheckedChanged);
            // 
            // checkBoxPsychoCausesChecked
            // 
            resources.ApplyResources(this.checkBoxPsychoCausesChecked, "checkBoxPsychoCausesChecked");
            this.checkBoxPsychoCausesChecked.Name = "checkBoxPsychoCausesChecked";
            this.checkBoxPsychoCausesChecked.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // ultraDateTimeEditorValidFrom
            // 
            this.mandatoryFieldExtender.SetDescription(this.ultraDateTimeEditorValidFrom, resources.GetString("ultraDateTimeEditorValidFrom.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.ultraDateTimeEditorValidFrom, null);
            this.mandatoryFieldExtender.SetForceInput(this.ultraDateTimeEditorValidFrom, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.ultraDateTimeEditorValidFrom, false);
            resources.ApplyResources(this.ultraDateTimeEditorValidFrom, "ultraDateTimeEditorValidFrom");
            this.ultraDateTimeEditorValidFrom.Name = "ultraDateTimeEditorValidFrom";
            this.mandatoryFieldExtender.SetSortIndex(this.ultraDateTimeEditorValidFrom, -1);
            // 
            // ultraDateTimeEditorValidUntil
            // 
            this.mandatoryFieldExtender.SetDescription(this.ultraDateTimeEditorValidUntil, resources.GetString("ultraDateTimeEditorValidUntil.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.ultraDateTimeEditorValidUntil, null);
            this.mandatoryFieldExtender.SetForceInput(this.ultraDateTimeEditorValidUntil, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.ultraDateTimeEditorValidUntil, false);
            resources.ApplyResources(this.ultraDateTimeEditorValidUntil, "ultraDateTimeEditorValidUntil");
            this.ultraDateTimeEditorValidUntil.Name = "ultraDateTimeEditorValidUntil";
            this.mandatoryFieldExtender.SetSortIndex(this.ultraDateTimeEditorValidUntil, -1);
            // 
            // labelPlannedAccouchement
            // 
            resources.ApplyResources(this.labelPlannedAccouchement, "labelPlannedAccouchement");
            this.labelPlannedAccouchement.Name = "labelPlannedAccouchement";
            // 
            // ultraDateTimeEditorPlannedAccouchement
            // 
            this.mandatoryFieldExtender.SetDescription(this.ultraDateTimeEditorPlannedAccouchement, resources.GetString("ultraDateTimeEditorPlannedAccouchement.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.ultraDateTimeEditorPlannedAccouchement, null);
            this.mandatoryFieldExtender.SetForceInput(this.ultraDateTimeEditorPlannedAccouchement, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.ultraDateTimeEditorPlannedAccouchement, false);
            resources.ApplyResources(this.ultraDateTimeEditorPlannedAccouchement, "ultraDateTimeEditorPlannedAccouchement");
            this.ultraDateTimeEditorPlannedAccouchement.Name = "ultraDateTimeEditorPlannedAccouchement";
            this.mandatoryFieldExtender.SetSortIndex(this.ultraDateTimeEditorPlannedAccouchement, -1);
            // 
            // ultraDateTimeEditorDecisionOfAcceptance
            // 
            resources.ApplyResources(this.ultraDateTimeEditorDecisionOfAcceptance, "ultraDateTimeEditorDecisionOfAcceptance");
            this.ultraDateTimeEditorDecisionOfAcceptance.Name = "ultraDateTimeEditorDecisionOfAcceptance";
            // 
            // btnDetails
            // 
            resources.ApplyResources(this.btnDetails, "btnDetails");
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Click += new System.EventHandler(this.BtnDetails_Click);
            // 
            // checkBoxReducedEntitlement
            // 
            resources.ApplyResources(this.checkBoxReducedEntitlement, "checkBoxReducedEntitlement");
            this.checkBoxReducedEntitlement.Name = "checkBoxReducedEntitlement";
            this.checkBoxReducedEntitlement.UseVisualStyleBackColor = true;
            // 
            // Schein0101EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxReducedEntitlement);
            this.Controls.Add(this.btnDetails);
            this.Controls.Add(this.ultraDateTimeEditorDecisionOfAcceptance);
            this.Controls.Add(this.checkBoxAcceptedPsychotherapy);
            this.Controls.Add(this.checkBoxPsychoCausesChecked);
            this.MinimumSize = new System.Drawing.Size(742, 480);
            this.Name = "Schein0101EditControl";
            this.Controls.SetChildIndex(this.checkBoxDeferSchein, 0);
            this.Controls.SetChildIndex(this.checkBoxPsychoCausesChecked, 0);
            this.Controls.SetChildIndex(this.checkBoxAcceptedPsychotherapy, 0);
            this.Controls.SetChildIndex(this.panelScheinSpecificContent, 0);
            this.Controls.SetChildIndex(this.groupBoxSdk, 0);
            this.Controls.SetChildIndex(this.ultraDateTimeEditorDecisionOfAcceptance, 0);
            this.Controls.SetChildIndex(this.btnDetails, 0);
            this.Controls.SetChildIndex(this.checkBoxReducedEntitlement, 0);
            this.panelScheinSpecificContent.ResumeLayout(false);
            this.panelScheinSpecificContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorValidFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorValidUntil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorPlannedAccouchement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxAcceptedPsychotherapy;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBoxPsychoCausesChecked;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorPlannedAccouchement;
        private System.Windows.Forms.Label labelPlannedAccouchement;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorValidUntil;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorValidFrom;
        private Fk4235InputControl ultraDateTimeEditorDecisionOfAcceptance;
        private System.Windows.Forms.Button btnDetails;
        private System.Windows.Forms.CheckBox checkBoxReducedEntitlement;
    }
}
