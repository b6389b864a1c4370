namespace Dorrezo.Evlerio.Module.EmergencyManagement
{
    /// <summary>
    /// 
    /// </summary>
    partial class EmergencyDataControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmergencyDataControl));
            this.groupBoxCave = new System.Windows.Forms.GroupBox();
            this.textBoxCave5 = new System.Windows.Forms.TextBox();
            this.textBoxCave4 = new System.Windows.Forms.TextBox();
            this.textBoxCave3 = new System.Windows.Forms.TextBox();
            this.textBoxCave2 = new System.Windows.Forms.TextBox();
            this.labelCave5 = new System.Windows.Forms.Label();
            this.labelCave4 = new System.Windows.Forms.Label();
            this.labelCave3 = new System.Windows.Forms.Label();
            this.labelCave2 = new System.Windows.Forms.Label();
            this.labelCave1 = new System.Windows.Forms.Label();
            this.textBoxCave1 = new System.Windows.Forms.TextBox();
            this.groupBoxDOP = new System.Windows.Forms.GroupBox();
            this.ultraGridDOP = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.buttonDeleteEmergencyDiagnosisOps = new System.Windows.Forms.Button();
            this.buttonAddEmergencyProcedures = new System.Windows.Forms.Button();
            this.buttonAddEmergencyOperations = new System.Windows.Forms.Button();
            this.ButtonAddEmergencyDiagnosis = new System.Windows.Forms.Button();
            this.groupBoxMed = new System.Windows.Forms.GroupBox();
            this.ultraGridMed = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.buttonDeleteMed = new System.Windows.Forms.Button();
            this.buttonAddMed = new System.Windows.Forms.Button();
            this.groupBoxAU = new System.Windows.Forms.GroupBox();
            this.ultraGridAU = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.buttonDeleteIncompatibilities = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.buttonAddIncompatibility = new System.Windows.Forms.Button();
            this.groupBoxAttendingPhysican = new System.Windows.Forms.GroupBox();
            this.textBoxAttPhysAddTel = new System.Windows.Forms.TextBox();
            this.textBoxAttPhysTel = new System.Windows.Forms.TextBox();
            this.textBoxAttPhysName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxContactToNotify = new System.Windows.Forms.GroupBox();
            this.textBoxConToNotifyAddTel = new System.Windows.Forms.TextBox();
            this.textBoxConToNotifyTel = new System.Windows.Forms.TextBox();
            this.textBoxConToNotifyName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBoxAcceptance = new System.Windows.Forms.GroupBox();
            this.radioButtonAccDisclaim = new System.Windows.Forms.RadioButton();
            this.radioButtonAcc = new System.Windows.Forms.RadioButton();
            this.dateTimePickerAccDate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxAccPhysican = new System.Windows.Forms.TextBox();
            this.groupBoxSignature = new System.Windows.Forms.GroupBox();
            this.labelSignatureDate = new System.Windows.Forms.Label();
            this.labelSignatureTime = new System.Windows.Forms.Label();
            this.labelSignaturePhysican = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBoxComments = new System.Windows.Forms.GroupBox();
            this.textBoxComments = new System.Windows.Forms.TextBox();
            this.groupBoxCave.SuspendLayout();
            this.groupBoxDOP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridDOP)).BeginInit();
            this.groupBoxMed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridMed)).BeginInit();
            this.groupBoxAU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridAU)).BeginInit();
            this.groupBoxAttendingPhysican.SuspendLayout();
            this.groupBoxContactToNotify.SuspendLayout();
            this.groupBoxAcceptance.SuspendLayout();
            this.groupBoxSignature.SuspendLayout();
            this.groupBoxComments.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCave
            // 
            resources.ApplyResources(this.groupBoxCave, "groupBoxCave");
            this.groupBoxCave.Controls.Add(this.textBoxCave5);
            this.groupBoxCave.Controls.Add(this.textBoxCave4);
            this.groupBoxCave.Controls.Add(this.textBoxCave3);
            this.groupBoxCave.Controls.Add(this.textBoxCave2);
            this.groupBoxCave.Controls.Add(this.labelCave5);
            this.groupBoxCave.Controls.Add(this.labelCave4);
            this.groupBoxCave.Controls.Add(this.labelCave3);
            this.groupBoxCave.Controls.Add(this.labelCave2);
            this.groupBoxCave.Controls.Add(this.labelCave1);
            this.groupBoxCave.Controls.Add(this.textBoxCave1);
            this.groupBoxCave.Name = "groupBoxCave";
            this.groupBoxCave.TabStop = false;
            // 
            // textBoxCave5
            // 
            resources.ApplyResources(this.textBoxCave5, "textBoxCave5");
            this.textBoxCave5.Name = "textBoxCave5";
            this.textBoxCave5.TextChanged += new System.EventHandler(this.textBoxCave_TextChanged);
            // 
            // textBoxCave4
            // 
            resources.ApplyResources(this.textBoxCave4, "textBoxCave4");
            this.textBoxCave4.Name = "textBoxCave4";
            this.textBoxCave4.TextChanged += new System.EventHandler(this.textBoxCave_TextChanged);
            // 
            // textBoxCave3
            // 
            resources.ApplyResources(this.textBoxCave3, "textBoxCave3");
            this.textBoxCave3.Name = "textBoxCave3";
            this.textBoxCave3.TextChanged += new System.EventHandler(this.textBoxCave_TextChanged);
            // 
            // textBoxCave2
            // 
            resources.ApplyResources(this.textBoxCave2, "textBoxCave2");
            this.textBoxCave2.Name = "textBoxCave2";
            this.textBoxCave2.TextChanged += new System.EventHandler(this.textBoxCave_TextChanged);
            // 
            // labelCave5
            // 
            resources.ApplyResources(this.labelCave5, "labelCave5");
            this.labelCave5.Name = "labelCave5";
            // 
            // labelCave4
            // 
            resources.ApplyResources(this.labelCave4, "labelCave4");
            this.labelCave4.Name = "labelCave4";
            // 
            // labelCave3
            // 
            resources.ApplyResources(this.labelCave3, "labelCave3");
            this.labelCave3.Name = "labelCave3";
            // 
            // labelCave2
            // 
            resources.ApplyResources(this.labelCave2, "labelCave2");
            this.labelCave2.Name = "labelCave2";
            // 
            // labelCave1
            // 
            resources.ApplyResources(this.labelCave1, "labelCave1");
            this.labelCave1.Name = "labelCave1";
            // 
            // textBoxCave1
            // 
            resources.ApplyResources(this.textBoxCave1, "textBoxCave1");
            this.textBoxCave1.Name = "textBoxCave1";
            this.textBoxCave1.TextChanged += new System.EventHandler(this.textBoxCave_TextChanged);
            // 
            // groupBoxDOP
            // 
            resources.ApplyResources(this.groupBoxDOP, "groupBoxDOP");
            this.groupBoxDOP.Controls.Add(this.ultraGridDOP);
            this.groupBoxDOP.Controls.Add(this.buttonDeleteEmergencyDiagnosisOps);
            this.groupBoxDOP.Controls.Add(this.buttonAddEmergencyProcedures);
            this.groupBoxDOP.Controls.Add(this.buttonAddEmergencyOperations);
            this.groupBoxDOP.Controls.Add(this.ButtonAddEmergencyDiagnosis);
            this.groupBoxDOP.Name = "groupBoxDOP";
            this.groupBoxDOP.TabStop = false;
            // 
            // ultraGridDOP
            // 
            resources.ApplyResources(this.ultraGridDOP, "ultraGridDOP");
            this.ultraGridDOP.Name = "ultraGridDOP";
            this.ultraGridDOP.SizeChanged += new System.EventHandler(this.ultraGridDOP_SizeChanged);
            this.ultraGridDOP.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGridDOP_InitializeRow);
            this.ultraGridDOP.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.BeforeExitEditModeShared);
            this.ultraGridDOP.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridDOP_InitializeLayout);
            // 
            // buttonDeleteEmergencyDiagnosisOps
            // 
            resources.ApplyResources(this.buttonDeleteEmergencyDiagnosisOps, "buttonDeleteEmergencyDiagnosisOps");
            this.buttonDeleteEmergencyDiagnosisOps.Name = "buttonDeleteEmergencyDiagnosisOps";
            this.buttonDeleteEmergencyDiagnosisOps.UseVisualStyleBackColor = true;
            this.buttonDeleteEmergencyDiagnosisOps.Click += new System.EventHandler(this.buttonDeleteEmergencyDiagnosisOps_Click);
            // 
            // buttonAddEmergencyProcedures
            // 
            resources.ApplyResources(this.buttonAddEmergencyProcedures, "buttonAddEmergencyProcedures");
            this.buttonAddEmergencyProcedures.Name = "buttonAddEmergencyProcedures";
            this.buttonAddEmergencyProcedures.UseVisualStyleBackColor = true;
            this.buttonAddEmergencyProcedures.Click += new System.EventHandler(this.buttonAddEmergencyProcedures_Click);
            // 
            // buttonAddEmergencyOperations
            // 
            resources.ApplyResources(this.buttonAddEmergencyOperations, "buttonAddEmergencyOperations");
            this.buttonAddEmergencyOperations.Name = "buttonAddEmergencyOperations";
            this.buttonAddEmergencyOperations.UseVisualStyleBackColor = true;
            this.buttonAddEmergencyOperations.Click += new System.EventHandler(this.buttonAddEmergencyOperations_Click);
            // 
            // ButtonAddEmergencyDiagnosis
            // 
            resources.ApplyResources(this.ButtonAddEmergencyDiagnosis, "ButtonAddEmergencyDiagnosis");
            this.ButtonAddEmergencyDiagnosis.Name = "ButtonAddEmergencyDiagnosis";
            this.ButtonAddEmergencyDiagnosis.UseVisualStyleBackColor = true;
            this.ButtonAddEmergencyDiagnosis.Click += new System.EventHandler(this.buttonAddEmergencyDiagnosis_Click);
            // 
            // groupBoxMed
            // 
            resources.ApplyResources(this.groupBoxMed, "groupBoxMed");
            this.groupBoxMed.Controls.Add(this.ultraGridMed);
            this.groupBoxMed.Controls.Add(this.buttonDeleteMed);
            this.groupBoxMed.Controls.Add(this.buttonAddMed);
            this.groupBoxMed.Name = "groupBoxMed";
            this.groupBoxMed.TabStop = false;
            // 
            // ultraGridMed
            // 
            resources.ApplyResources(this.ultraGridMed, "ultraGridMed");
            this.ultraGridMed.Name = "ultraGridMed";
            this.ultraGridMed.SizeChanged += new System.EventHandler(this.ultraGridMed_SizeChanged);
            this.ultraGridMed.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGridMed_InitializeRow);
            this.ultraGridMed.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.BeforeExitEditModeShared);
            this.ultraGridMed.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridMed_InitializeLayout);
            // 
            // buttonDeleteMed
            // 
            resources.ApplyResources(this.buttonDeleteMed, "buttonDeleteMed");
            this.buttonDeleteMed.Name = "buttonDeleteMed";
            this.buttonDeleteMed.UseVisualStyleBackColor = true;
            this.buttonDeleteMed.Click += new System.EventHandler(this.buttonDeleteMed_Click);
            // 
            // buttonAddMed
            // 
            resources.ApplyResources(this.buttonAddMed, "buttonAddMed");
            this.buttonAddMed.Name = "buttonAddMed";
            this.buttonAddMed.UseVisualStyleBackColor = true;
            this.buttonAddMed.Click += new System.EventHandler(this.buttonAddMed_Click);
            // 
            // groupBoxAU
            // 
            resources.ApplyResources(this.groupBoxAU, "groupBoxAU");
            this.groupBoxAU.Controls.Add(this.ultraGridAU);
            this.groupBoxAU.Controls.Add(this.buttonDeleteIncompatibilities);
            this.groupBoxAU.Controls.Add(this.button9);
            this.groupBoxAU.Controls.Add(this.buttonAddIncompatibility);
            this.groupBoxAU.Name = "groupBoxAU";
            this.groupBoxAU.TabStop = false;
            // 
            // ultraGridAU
            // 
            resources.ApplyResources(this.ultraGridAU, "ultraGridAU");
            this.ultraGridAU.Name = "ultraGridAU";
            this.ultraGridAU.SizeChanged += new System.EventHandler(this.ultraGridAU_SizeChanged);
            this.ultraGridAU.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGridAU_InitializeRow);
            this.ultraGridAU.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.BeforeExitEditModeShared);
            this.ultraGridAU.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridAU_InitializeLayout);
            // 
            // buttonDeleteIncompatibilities
            // 
            resources.ApplyResources(this.buttonDeleteIncompatibilities, "buttonDeleteIncompatibilities");
            this.buttonDeleteIncompatibilities.Name = "buttonDeleteIncompatibilities";
            this.buttonDeleteIncompatibilities.UseVisualStyleBackColor = true;
            this.buttonDeleteIncompatibilities.Click += new System.EventHandler(this.buttonDeleteIncompatibilities_Click);
            // 
            // button9
            // 
            resources.ApplyResources(this.button9, "button9");
            this.button9.Name = "button9";
            this.button9.UseVisualStyleBackColor = true;
            // 
            // buttonAddIncompatibility
            // 
            resources.ApplyResources(this.buttonAddIncompatibility, "buttonAddIncompatibility");
            this.buttonAddIncompatibility.Name = "buttonAddIncompatibility";
            this.buttonAddIncompatibility.UseVisualStyleBackColor = true;
            this.buttonAddIncompatibility.Click += new System.EventHandler(this.buttonAddIncompatibility_Click);
            // 
            // groupBoxAttendingPhysican
            // 
            resources.ApplyResources(this.groupBoxAttendingPhysican, "groupBoxAttendingPhysican");
            this.groupBoxAttendingPhysican.Controls.Add(this.textBoxAttPhysAddTel);
            this.groupBoxAttendingPhysican.Controls.Add(this.textBoxAttPhysTel);
            this.groupBoxAttendingPhysican.Controls.Add(this.textBoxAttPhysName);
            this.groupBoxAttendingPhysican.Controls.Add(this.label3);
            this.groupBoxAttendingPhysican.Controls.Add(this.label2);
            this.groupBoxAttendingPhysican.Controls.Add(this.label1);
            this.groupBoxAttendingPhysican.Name = "groupBoxAttendingPhysican";
            this.groupBoxAttendingPhysican.TabStop = false;
            // 
            // textBoxAttPhysAddTel
            // 
            resources.ApplyResources(this.textBoxAttPhysAddTel, "textBoxAttPhysAddTel");
            this.textBoxAttPhysAddTel.Name = "textBoxAttPhysAddTel";
            // 
            // textBoxAttPhysTel
            // 
            resources.ApplyResources(this.textBoxAttPhysTel, "textBoxAttPhysTel");
            this.textBoxAttPhysTel.Name = "textBoxAttPhysTel";
            // 
            // textBoxAttPhysName
            // 
            resources.ApplyResources(this.textBoxAttPhysName, "textBoxAttPhysName");
            this.textBoxAttPhysName.Name = "textBoxAttPhysName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBoxContactToNotify
            // 
            resources.ApplyResources(this.groupBoxContactToNotify, "groupBoxContactToNotify");
            this.groupBoxContactToNotify.Controls.Add(this.textBoxConToNotifyAddTel);
            this.groupBoxContactToNotify.Controls.Add(this.textBoxConToNotifyTel);
            this.groupBoxContactToNotify.Controls.Add(this.textBoxConToNotifyName);
            this.groupBoxContactToNotify.Controls.Add(this.label4);
            this.groupBoxContactToNotify.Controls.Add(this.label5);
            this.groupBoxContactToNotify.Controls.Add(this.label6);
            this.groupBoxContactToNotify.Name = "groupBoxContactToNotify";
            this.groupBoxContactToNotify.TabStop = false;
            // 
            // textBoxConToNotifyAddTel
            // 
            resources.ApplyResources(this.textBoxConToNotifyAddTel, "textBoxConToNotifyAddTel");
            this.textBoxConToNotifyAddTel.Name = "textBoxConToNotifyAddTel";
            // 
            // textBoxConToNotifyTel
            // 
            resources.ApplyResources(this.textBoxConToNotifyTel, "textBoxConToNotifyTel");
            this.textBoxConToNotifyTel.Name = "textBoxConToNotifyTel";
            // 
            // textBoxConToNotifyName
            // 
            resources.ApplyResources(this.textBoxConToNotifyName, "textBoxConToNotifyName");
            this.textBoxConToNotifyName.Name = "textBoxConToNotifyName";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // groupBoxAcceptance
            // 
            resources.ApplyResources(this.groupBoxAcceptance, "groupBoxAcceptance");
            this.groupBoxAcceptance.Controls.Add(this.radioButtonAccDisclaim);
            this.groupBoxAcceptance.Controls.Add(this.radioButtonAcc);
            this.groupBoxAcceptance.Controls.Add(this.dateTimePickerAccDate);
            this.groupBoxAcceptance.Controls.Add(this.label7);
            this.groupBoxAcceptance.Controls.Add(this.textBoxAccPhysican);
            this.groupBoxAcceptance.Name = "groupBoxAcceptance";
            this.groupBoxAcceptance.TabStop = false;
            // 
            // radioButtonAccDisclaim
            // 
            resources.ApplyResources(this.radioButtonAccDisclaim, "radioButtonAccDisclaim");
            this.radioButtonAccDisclaim.Name = "radioButtonAccDisclaim";
            this.radioButtonAccDisclaim.UseVisualStyleBackColor = true;
            this.radioButtonAccDisclaim.CheckedChanged += new System.EventHandler(this.radioButtonAccDisclaim_CheckedChanged);
            // 
            // radioButtonAcc
            // 
            resources.ApplyResources(this.radioButtonAcc, "radioButtonAcc");
            this.radioButtonAcc.Checked = true;
            this.radioButtonAcc.Name = "radioButtonAcc";
            this.radioButtonAcc.TabStop = true;
            this.radioButtonAcc.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerAccDate
            // 
            resources.ApplyResources(this.dateTimePickerAccDate, "dateTimePickerAccDate");
            this.dateTimePickerAccDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerAccDate.Name = "dateTimePickerAccDate";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBoxAccPhysican
            // 
            resources.ApplyResources(this.textBoxAccPhysican, "textBoxAccPhysican");
            this.textBoxAccPhysican.Name = "textBoxAccPhysican";
            // 
            // groupBoxSignature
            // 
            resources.ApplyResources(this.groupBoxSignature, "groupBoxSignature");
            this.groupBoxSignature.Controls.Add(this.labelSignatureDate);
            this.groupBoxSignature.Controls.Add(this.labelSignatureTime);
            this.groupBoxSignature.Controls.Add(this.labelSignaturePhysican);
            this.groupBoxSignature.Controls.Add(this.label10);
            this.groupBoxSignature.Controls.Add(this.label9);
            this.groupBoxSignature.Controls.Add(this.label8);
            this.groupBoxSignature.Name = "groupBoxSignature";
            this.groupBoxSignature.TabStop = false;
            // 
            // labelSignatureDate
            // 
            resources.ApplyResources(this.labelSignatureDate, "labelSignatureDate");
            this.labelSignatureDate.Name = "labelSignatureDate";
            // 
            // labelSignatureTime
            // 
            resources.ApplyResources(this.labelSignatureTime, "labelSignatureTime");
            this.labelSignatureTime.Name = "labelSignatureTime";
            // 
            // labelSignaturePhysican
            // 
            resources.ApplyResources(this.labelSignaturePhysican, "labelSignaturePhysican");
            this.labelSignaturePhysican.Name = "labelSignaturePhysican";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // groupBoxComments
            // 
            resources.ApplyResources(this.groupBoxComments, "groupBoxComments");
            this.groupBoxComments.Controls.Add(this.textBoxComments);
            this.groupBoxComments.Name = "groupBoxComments";
            this.groupBoxComments.TabStop = false;
            // 
            // textBoxComments
            // 
            resources.ApplyResources(this.textBoxComments, "textBoxComments");
            this.textBoxComments.Name = "textBoxComments";
            // 
            // EmergencyDataControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxComments);
            this.Controls.Add(this.groupBoxSignature);
            this.Controls.Add(this.groupBoxAcceptance);
            this.Controls.Add(this.groupBoxContactToNotify);
            this.Controls.Add(this.groupBoxAttendingPhysican);
            this.Controls.Add(this.groupBoxAU);
            this.Controls.Add(this.groupBoxMed);
            this.Controls.Add(this.groupBoxDOP);
            this.Controls.Add(this.groupBoxCave);
            this.Name = "EmergencyDataControl";
            this.groupBoxCave.ResumeLayout(false);
            this.groupBoxCave.PerformLayout();
            this.groupBoxDOP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridDOP)).EndInit();
            this.groupBoxMed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridMed)).EndInit();
            this.groupBoxAU.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridAU)).EndInit();
            this.groupBoxAttendingPhysican.ResumeLayout(false);
            this.groupBoxAttendingPhysican.PerformLayout();
            this.groupBoxContactToNotify.ResumeLayout(false);
            this.groupBoxContactToNotify.PerformLayout();
            this.groupBoxAcceptance.ResumeLayout(false);
            this.groupBoxAcceptance.PerformLayout();
            this.groupBoxSignature.ResumeLayout(false);
            this.groupBoxComments.ResumeLayout(false);
            this.groupBoxComments.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxCave;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxDOP;
        /// <summary>
        /// 
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridDOP;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Button buttonDeleteEmergencyDiagnosisOps;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Button buttonAddEmergencyProcedures;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Button buttonAddEmergencyOperations;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Button ButtonAddEmergencyDiagnosis;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxMed;
        /// <summary>
        /// 
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridMed;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Button buttonDeleteMed;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Button buttonAddMed;
        /// <summary>
        /// 
        /// </summary>
		private System.Windows.Forms.GroupBox groupBoxAU;
		/// <summary>
		/// 
		/// </summary>
		private System.Windows.Forms.Button buttonDeleteIncompatibilities;
		/// <summary>
		/// 
		/// </summary>
		private System.Windows.Forms.Button button9;
		/// <summary>
		/// 
		/// </summary>
		private System.Windows.Forms.Button buttonAddIncompatibility;
		/// <summary>
		/// 
		/// </summary>
        private System.Windows.Forms.GroupBox groupBoxAttendingPhysican;
		/// <summary>
		/// 
		/// </summary>
		private System.Windows.Forms.TextBox textBoxAttPhysAddTel;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.TextBox textBoxAttPhysTel;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.TextBox textBoxAttPhysName;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxContactToNotify;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.TextBox textBoxConToNotifyAddTel;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.TextBox textBoxConToNotifyTel;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.TextBox textBoxConToNotifyName;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxAcceptance;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonAccDisclaim;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonAcc;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePickerAccDate;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.TextBox textBoxAccPhysican;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxSignature;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label labelSignatureTime;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label labelSignaturePhysican;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label labelSignatureDate;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxComments;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.TextBox textBoxCave1;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label labelCave1;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.TextBox textBoxCave3;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.TextBox textBoxCave2;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label labelCave5;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label labelCave4;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label labelCave3;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label labelCave2;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.TextBox textBoxCave5;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.TextBox textBoxCave4;
        /// <summary>
        /// 
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridAU;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.TextBox textBoxComments;
    }
}
