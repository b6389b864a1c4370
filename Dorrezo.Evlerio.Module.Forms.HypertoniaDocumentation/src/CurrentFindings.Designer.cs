using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation
{
    partial class CurrentFindings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurrentFindings));
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbHdl = new System.Windows.Forms.MaskedTextBox();
            this.tbCholesterin = new System.Windows.Forms.MaskedTextBox();
            this.tbLdl = new System.Windows.Forms.MaskedTextBox();
            this.tbGlucose = new System.Windows.Forms.MaskedTextBox();
            this.tbWeight = new System.Windows.Forms.MaskedTextBox();
            this.tbSize = new System.Windows.Forms.MaskedTextBox();
            this.tbBloodPressureDiastolic = new System.Windows.Forms.MaskedTextBox();
            this.tbBloodPressureSystolic = new System.Windows.Forms.MaskedTextBox();
            this.cbLabNotPerformed = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.tbProcamRisk = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLable = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cbPatientBpSMedication = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbRelativeFirstGradeHeartAttack = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbProcamScore = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.tbBmi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.cbMovement = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbAlimentation = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbProcamRisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProcamScore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBmi)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.tbHdl);
            this.ultraGroupBox1.Controls.Add(this.tbCholesterin);
            this.ultraGroupBox1.Controls.Add(this.tbLdl);
            this.ultraGroupBox1.Controls.Add(this.tbGlucose);
            this.ultraGroupBox1.Controls.Add(this.tbWeight);
            this.ultraGroupBox1.Controls.Add(this.tbSize);
            this.ultraGroupBox1.Controls.Add(this.tbBloodPressureDiastolic);
            this.ultraGroupBox1.Controls.Add(this.tbBloodPressureSystolic);
            this.ultraGroupBox1.Controls.Add(this.cbLabNotPerformed);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox1.Controls.Add(this.tbProcamRisk);
            this.ultraGroupBox1.Controls.Add(this.ultraLable);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.cbPatientBpSMedication);
            this.ultraGroupBox1.Controls.Add(this.cbRelativeFirstGradeHeartAttack);
            this.ultraGroupBox1.Controls.Add(this.tbProcamScore);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.tbBmi);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Controls.Add(this.cbMovement);
            this.ultraGroupBox1.Controls.Add(this.cbAlimentation);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.SupportThemes = false;
            // 
            // tbHdl
            // 
            resources.ApplyResources(this.tbHdl, "tbHdl");
            this.tbHdl.Name = "tbHdl";
            this.tbHdl.Validating += new System.ComponentModel.CancelEventHandler(this.OnHdlValidating);
            this.tbHdl.Validated += new System.EventHandler(this.UpdateUi);
            // 
            // tbCholesterin
            // 
            resources.ApplyResources(this.tbCholesterin, "tbCholesterin");
            this.tbCholesterin.Name = "tbCholesterin";
            this.tbCholesterin.Validating += new System.ComponentModel.CancelEventHandler(this.OnCholesterinValidating);
            this.tbCholesterin.Validated += new System.EventHandler(this.UpdateUi);
            // 
            // tbLdl
            // 
            resources.ApplyResources(this.tbLdl, "tbLdl");
            this.tbLdl.Name = "tbLdl";
            this.tbLdl.Validating += new System.ComponentModel.CancelEventHandler(this.OnLdlValidating);
            this.tbLdl.Validated += new System.EventHandler(this.UpdateUi);
            // 
            // tbGlucose
            // 
            resources.ApplyResources(this.tbGlucose, "tbGlucose");
            this.tbGlucose.Name = "tbGlucose";
            this.tbGlucose.Validating += new System.ComponentModel.CancelEventHandler(this.OnGlucoseValidating);
            this.tbGlucose.Validated += new System.EventHandler(this.UpdateUi);
            // 
            // tbWeight
            // 
            resources.ApplyResources(this.tbWeight, "tbWeight");
            this.tbWeight.Name = "tbWeight";
            this.tbWeight.Validating += new System.ComponentModel.CancelEventHandler(this.OnWeightValidating);
            this.tbWeight.Validated += new System.EventHandler(this.UpdateUi);
            // 
            // tbSize
            // 
            resources.ApplyResources(this.tbSize, "tbSize");
            this.tbSize.Name = "tbSize";
            this.tbSize.Validating += new System.ComponentModel.CancelEventHandler(this.OnSizeValidating);
            this.tbSize.Validated += new System.EventHandler(this.UpdateUi);
            // 
            // tbBloodPressureDiastolic
            // 
            resources.ApplyResources(this.tbBloodPressureDiastolic, "tbBloodPressureDiastolic");
            this.tbBloodPressureDiastolic.Name = "tbBloodPressureDiastolic";
            this.tbBloodPressureDiastolic.Validating += new System.ComponentModel.CancelEventHandler(this.OnBloodPressureDiastolicValidating);
            this.tbBloodPressureDiastolic.Validated += new System.EventHandler(this.UpdateUi);
            // 
            // tbBloodPressureSystolic
            // 
            resources.ApplyResources(this.tbBloodPressureSystolic, "tbBloodPressureSystolic");
            this.tbBloodPressureSystolic.Name = "tbBloodPressureSystolic";
            this.tbBloodPressureSystolic.Validating += new System.ComponentModel.CancelEventHandler(this.OnBloodPressureSystolicValidating);
            this.tbBloodPressureSystolic.Validated += new System.EventHandler(this.UpdateUi);
            // 
            // cbLabNotPerformed
            // 
            resources.ApplyResources(this.cbLabNotPerformed, "cbLabNotPerformed");
            this.cbLabNotPerformed.Name = "cbLabNotPerformed";
            this.cbLabNotPerformed.CheckedChanged += new System.EventHandler(this.OnLabNotPerformedChanged);
            // 
            // ultraLabel13
            // 
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // tbProcamRisk
            // 
            resources.ApplyResources(this.tbProcamRisk, "tbProcamRisk");
            this.tbProcamRisk.Name = "tbProcamRisk";
            // 
            // ultraLable
            // 
            resources.ApplyResources(this.ultraLable, "ultraLable");
            this.ultraLable.Name = "ultraLable";
            // 
            // ultraLabel11
            // 
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // cbPatientBpSMedication
            // 
            resources.ApplyResources(this.cbPatientBpSMedication, "cbPatientBpSMedication");
            this.cbPatientBpSMedication.Name = "cbPatientBpSMedication";
            this.cbPatientBpSMedication.AfterCheckStateChanged += new Infragistics.Win.CheckEditor.AfterCheckStateChangedHandler(this.OnProcamCheckboxChanged);
            this.cbPatientBpSMedication.Validated += new System.EventHandler(this.OnProcamCheckboxChanged);
            // 
            // cbRelativeFirstGradeHeartAttack
            // 
            resources.ApplyResources(this.cbRelativeFirstGradeHeartAttack, "cbRelativeFirstGradeHeartAttack");
            this.cbRelativeFirstGradeHeartAttack.Name = "cbRelativeFirstGradeHeartAttack";
            this.cbRelativeFirstGradeHeartAttack.AfterCheckStateChanged += new Infragistics.Win.CheckEditor.AfterCheckStateChangedHandler(this.OnProcamCheckboxChanged);
            this.cbRelativeFirstGradeHeartAttack.Validated += new System.EventHandler(this.OnProcamCheckboxChanged);
            // 
            // tbProcamScore
            // 
            resources.ApplyResources(this.tbProcamScore, "tbProcamScore");
            this.tbProcamScore.Name = "tbProcamScore";
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // tbBmi
            // 
            resources.ApplyResources(this.tbBmi, "tbBmi");
            this.tbBmi.Name = "tbBmi";
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cbMovement
            // 
            resources.ApplyResources(this.cbMovement, "cbMovement");
            this.cbMovement.Name = "cbMovement";
            // 
            // cbAlimentation
            // 
            resources.ApplyResources(this.cbAlimentation, "cbAlimentation");
            this.cbAlimentation.Name = "cbAlimentation";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // CurrentFindings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "CurrentFindings";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbProcamRisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProcamScore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBmi)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbProcamScore;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBmi;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel label5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMovement;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAlimentation;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRelativeFirstGradeHeartAttack;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPatientBpSMedication;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbProcamRisk;
        private Infragistics.Win.Misc.UltraLabel ultraLable;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbLabNotPerformed;
        private MaskedTextBox tbBloodPressureSystolic;
        private MaskedTextBox tbBloodPressureDiastolic;
        private MaskedTextBox tbGlucose;
        private MaskedTextBox tbWeight;
        private MaskedTextBox tbSize;
        private MaskedTextBox tbHdl;
        private MaskedTextBox tbCholesterin;
        private MaskedTextBox tbLdl;
    }
}
