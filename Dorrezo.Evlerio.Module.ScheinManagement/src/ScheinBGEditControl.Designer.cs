namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    partial class ScheinBGEditControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheinBGEditControl));
            this.labelScheinType = new System.Windows.Forms.Label();
            this.gbCareProvider = new System.Windows.Forms.GroupBox();
            this.cbCostCenter = new System.Windows.Forms.ComboBox();
            this.labelCareprovider = new System.Windows.Forms.Label();
            this.labelAbrechnungsart = new System.Windows.Forms.Label();
            this.cbAbrechnungsArt = new System.Windows.Forms.ComboBox();
            this.checkBoxPostpone = new System.Windows.Forms.CheckBox();
            this.dtePostponedDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.rbPVS = new System.Windows.Forms.RadioButton();
            this.rbRechnung = new System.Windows.Forms.RadioButton();
            this.kvkDataControl = new KvkDataControl();
            this.cbBehandlungsArt = new System.Windows.Forms.ComboBox();
            this.labelBehandlungsart = new System.Windows.Forms.Label();
            this.labelEmployer = new System.Windows.Forms.Label();
            this.pbEraseBG = new System.Windows.Forms.Button();
            this.pbBGSearch = new System.Windows.Forms.Button();
            this.tbBGIK = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pbEmployerSearch = new System.Windows.Forms.Button();
            this.pbEraseEmployer = new System.Windows.Forms.Button();
            this.tbEmployer = new System.Windows.Forms.TextBox();
            this.gbEmployeeData = new System.Windows.Forms.GroupBox();
            this.tbPlaceOfAccident = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.mtbStopWorkingTime = new System.Windows.Forms.MaskedTextBox();
            this.mtbStartWorkingTime = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.mtbTimeArrivedOn = new System.Windows.Forms.MaskedTextBox();
            this.mtbTimeOfAccident = new System.Windows.Forms.MaskedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dteDayArrivedOn = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteDayOfAccident = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dteEmployedSince = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tbEmployedAs = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gbWayOfAccident = new System.Windows.Forms.GroupBox();
            this.cbStaffAccident = new System.Windows.Forms.CheckBox();
            this.tbReferenceNumber = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbCountry = new System.Windows.Forms.ComboBox();
            this.gbCareProvider.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtePostponedDate)).BeginInit();
            this.gbEmployeeData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteDayArrivedOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDayOfAccident)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEmployedSince)).BeginInit();
            this.gbWayOfAccident.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelScheinType
            // 
            resources.ApplyResources(this.labelScheinType, "labelScheinType");
            this.labelScheinType.Name = "labelScheinType";
            // 
            // gbCareProvider
            // 
            this.gbCareProvider.Controls.Add(this.cbCostCenter);
            this.gbCareProvider.Controls.Add(this.labelCareprovider);
            resources.ApplyResources(this.gbCareProvider, "gbCareProvider");
            this.gbCareProvider.Name = "gbCareProvider";
            this.gbCareProvider.TabStop = false;
            // 
            // cbCostCenter
            // 
            this.cbCostCenter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCostCenter.FormattingEnabled = true;
            resources.ApplyResources(this.cbCostCenter, "cbCostCenter");
            this.cbCostCenter.Name = "cbCostCenter";
            // 
            // labelCareprovider
            // 
            resources.ApplyResources(this.labelCareprovider, "labelCareprovider");
            this.labelCareprovider.Name = "labelCareprovider";
            // 
            // labelAbrechnungsart
            // 
            resources.ApplyResources(this.labelAbrechnungsart, "labelAbrechnungsart");
            this.labelAbrechnungsart.Name = "labelAbrechnungsart";
            // 
            // cbAbrechnungsArt
            // 
            this.cbAbrechnungsArt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAbrechnungsArt.FormattingEnabled = true;
            resources.ApplyResources(this.cbAbrechnungsArt, "cbAbrechnungsArt");
            this.cbAbrechnungsArt.Name = "cbAbrechnungsArt";
            this.cbAbrechnungsArt.SelectedIndexChanged += new System.EventHandler(this.cbAbrechnungsArt_SelectedIndexChanged);
            // 
            // checkBoxPostpone
            // 
            resources.ApplyResources(this.checkBoxPostpone, "checkBoxPostpone");
            this.checkBoxPostpone.Name = "checkBoxPostpone";
            this.checkBoxPostpone.UseVisualStyleBackColor = true;
            this.checkBoxPostpone.CheckedChanged += new System.EventHandler(this.CheckBoxPostpone_CheckedChanged);
            // 
            // dtePostponedDate
            // 
            resources.ApplyResources(this.dtePostponedDate, "dtePostponedDate");
            this.dtePostponedDate.Name = "dtePostponedDate";
            // 
            // rbPVS
            // 
            resources.ApplyResources(this.rbPVS, "rbPVS");
            this.rbPVS.Name = "rbPVS";
            this.rbPVS.TabStop = true;
            this.rbPVS.UseVisualStyleBackColor = true;
            this.rbPVS.CheckedChanged += new System.EventHandler(this.RechnungsStellungCheckedChanged);
            // 
            // rbRechnung
            // 
            resources.ApplyResources(this.rbRechnung, "rbRechnung");
            this.rbRechnung.Name = "rbRechnung";
            this.rbRechnung.TabStop = true;
            this.rbRechnung.UseVisualStyleBackColor = true;
            this.rbRechnung.CheckedChanged += new System.EventHandler(this.RechnungsStellungCheckedChanged);
            // 
            // kvkDataControl
            // 
            this.kvkDataControl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.kvkDataControl, "kvkDataControl");
            this.kvkDataControl.Name = "kvkDataControl";
            this.kvkDataControl.ProofOfInsuranceCheckable = true;
            this.kvkDataControl.ProofOfInsuranceChecked = false;
            // 
            // cbBehandlungsArt
            // 
            this.cbBehandlungsArt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBehandlungsArt.FormattingEnabled = true;
            resources.ApplyResources(this.cbBehandlungsArt, "cbBehandlungsArt");
            this.cbBehandlungsArt.Name = "cbBehandlungsArt";
            this.cbBehandlungsArt.SelectedIndexChanged += new System.EventHandler(this.cbBehandlungsArt_SelectedIndexChanged);
            // 
            // labelBehandlungsart
            // 
            resources.ApplyResources(this.labelBehandlungsart, "labelBehandlungsart");
            this.labelBehandlungsart.Name = "labelBehandlungsart";
            // 
            // labelEmployer
            // 
            resources.ApplyResources(this.labelEmployer, "labelEmployer");
            this.labelEmployer.Name = "labelEmployer";
            // 
            // pbEraseBG
            // 
            this.pbEraseBG.Image = SR.Erase;
            resources.ApplyResources(this.pbEraseBG, "pbEraseBG");
            this.pbEraseBG.Name = "pbEraseBG";
            this.pbEraseBG.UseVisualStyleBackColor = true;
            this.pbEraseBG.Click += new System.EventHandler(this.pbEraseBG_Click);
            // 
            // pbBGSearch
            // 
            this.pbBGSearch.Image = SR.Adressensuche_16x16;
            resources.ApplyResources(this.pbBGSearch, "pbBGSearch");
            this.pbBGSearch.Name = "pbBGSearch";
            this.pbBGSearch.UseVisualStyleBackColor = true;
            this.pbBGSearch.Click += new System.EventHandler(this.pbBGSearch_Click);
            // 
            // tbBGIK
            // 
            resources.ApplyResources(this.tbBGIK, "tbBGIK");
            this.tbBGIK.Name = "tbBGIK";
            this.tbBGIK.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pbEmployerSearch
            // 
            resources.ApplyResources(this.pbEmployerSearch, "pbEmployerSearch");
            this.pbEmployerSearch.Name = "pbEmployerSearch";
            this.pbEmployerSearch.UseVisualStyleBackColor = true;
            this.pbEmployerSearch.Click += new System.EventHandler(this.pbEmployerSearch_Click);
            // 
            // pbEraseEmployer
            // 
            this.pbEraseEmployer.Image = SR.Erase;
            resources.ApplyResources(this.pbEraseEmployer, "pbEraseEmployer");
            this.pbEraseEmployer.Name = "pbEraseEmployer";
            this.pbEraseEmployer.UseVisualStyleBackColor = true;
            this.pbEraseEmployer.Click += new System.EventHandler(this.pbEraseEmployer_Click);
            // 
            // tbEmployer
            // 
            resources.ApplyResources(this.tbEmployer, "tbEmployer");
            this.tbEmployer.Name = "tbEmployer";
            this.tbEmployer.ReadOnly = true;
            // 
            // gbEmployeeData
            // 
            this.gbEmployeeData.Controls.Add(this.cbCountry);
            this.gbEmployeeData.Controls.Add(this.tbPlaceOfAccident);
            this.gbEmployeeData.Controls.Add(this.label11);
            this.gbEmployeeData.Controls.Add(this.mtbStopWorkingTime);
            this.gbEmployeeData.Controls.Add(this.mtbStartWorkingTime);
            this.gbEmployeeData.Controls.Add(this.label10);
            this.gbEmployeeData.Controls.Add(this.label9);
            this.gbEmployeeData.Controls.Add(this.mtbTimeArrivedOn);
            this.gbEmployeeData.Controls.Add(this.mtbTimeOfAccident);
            this.gbEmployeeData.Controls.Add(this.label8);
            this.gbEmployeeData.Controls.Add(this.dteDayArrivedOn);
            this.gbEmployeeData.Controls.Add(this.dteDayOfAccident);
            this.gbEmployeeData.Controls.Add(this.dteEmployedSince);
            this.gbEmployeeData.Controls.Add(this.tbEmployedAs);
            this.gbEmployeeData.Controls.Add(this.label6);
            this.gbEmployeeData.Controls.Add(this.label7);
            this.gbEmployeeData.Controls.Add(this.label5);
            this.gbEmployeeData.Controls.Add(this.label4);
            this.gbEmployeeData.Controls.Add(this.label3);
            this.gbEmployeeData.Controls.Add(this.label2);
            resources.ApplyResources(this.gbEmployeeData, "gbEmployeeData");
            this.gbEmployeeData.Name = "gbEmployeeData";
            this.gbEmployeeData.TabStop = false;
            // 
            // tbPlaceOfAccident
            // 
            resources.ApplyResources(this.tbPlaceOfAccident, "tbPlaceOfAccident");
            this.tbPlaceOfAccident.Name = "tbPlaceOfAccident";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // mtbStopWorkingTime
            // 
            resources.ApplyResources(this.mtbStopWorkingTime, "mtbStopWorkingTime");
            this.mtbStopWorkingTime.Name = "mtbStopWorkingTime";
            this.mtbStopWorkingTime.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // mtbStartWorkingTime
            // 
            resources.ApplyResources(this.mtbStartWorkingTime, "mtbStartWorkingTime");
            this.mtbStartWorkingTime.Name = "mtbStartWorkingTime";
            this.mtbStartWorkingTime.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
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
            // mtbTimeArrivedOn
            // 
            resources.ApplyResources(this.mtbTimeArrivedOn, "mtbTimeArrivedOn");
            this.mtbTimeArrivedOn.Name = "mtbTimeArrivedOn";
            this.mtbTimeArrivedOn.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // mtbTimeOfAccident
            // 
            resources.ApplyResources(this.mtbTimeOfAccident, "mtbTimeOfAccident");
            this.mtbTimeOfAccident.Name = "mtbTimeOfAccident";
            this.mtbTimeOfAccident.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // dteDayArrivedOn
            // 
            resources.ApplyResources(this.dteDayArrivedOn, "dteDayArrivedOn");
            this.dteDayArrivedOn.Name = "dteDayArrivedOn";
            this.dteDayArrivedOn.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            // 
            // dteDayOfAccident
            // 
            resources.ApplyResources(this.dteDayOfAccident, "dteDayOfAccident");
            this.dteDayOfAccident.Name = "dteDayOfAccident";
            this.dteDayOfAccident.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            // 
            // dteEmployedSince
            // 
            resources.ApplyResources(this.dteEmployedSince, "dteEmployedSince");
            this.dteEmployedSince.Name = "dteEmployedSince";
            this.dteEmployedSince.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            // 
            // tbEmployedAs
            // 
            resources.ApplyResources(this.tbEmployedAs, "tbEmployedAs");
            this.tbEmployedAs.Name = "tbEmployedAs";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            // gbWayOfAccident
            // 
            this.gbWayOfAccident.Controls.Add(this.cbStaffAccident);
            this.gbWayOfAccident.Controls.Add(this.tbReferenceNumber);
            this.gbWayOfAccident.Controls.Add(this.label12);
            resources.ApplyResources(this.gbWayOfAccident, "gbWayOfAccident");
            this.gbWayOfAccident.Name = "gbWayOfAccident";
            this.gbWayOfAccident.TabStop = false;
            // 
            // cbStaffAccident
            // 
            resources.ApplyResources(this.cbStaffAccident, "cbStaffAccident");
            this.cbStaffAccident.Name = "cbStaffAccident";
            this.cbStaffAccident.UseVisualStyleBackColor = true;
            // 
            // tbReferenceNumber
            // 
            resources.ApplyResources(this.tbReferenceNumber, "tbReferenceNumber");
            this.tbReferenceNumber.Name = "tbReferenceNumber";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // cbCountry
            // 
            this.cbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCountry.FormattingEnabled = true;
            resources.ApplyResources(this.cbCountry, "cbCountry");
            this.cbCountry.Name = "cbCountry";
            // 
            // ScheinBGEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.gbWayOfAccident);
            this.Controls.Add(this.gbEmployeeData);
            this.Controls.Add(this.tbEmployer);
            this.Controls.Add(this.pbEraseEmployer);
            this.Controls.Add(this.pbEmployerSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbEraseBG);
            this.Controls.Add(this.pbBGSearch);
            this.Controls.Add(this.tbBGIK);
            this.Controls.Add(this.labelEmployer);
            this.Controls.Add(this.cbBehandlungsArt);
            this.Controls.Add(this.labelBehandlungsart);
            this.Controls.Add(this.rbRechnung);
            this.Controls.Add(this.rbPVS);
            this.Controls.Add(this.dtePostponedDate);
            this.Controls.Add(this.checkBoxPostpone);
            this.Controls.Add(this.cbAbrechnungsArt);
            this.Controls.Add(this.labelAbrechnungsart);
            this.Controls.Add(this.gbCareProvider);
            this.Controls.Add(this.labelScheinType);
            this.Controls.Add(this.kvkDataControl);
            this.Name = "ScheinBGEditControl";
            this.gbCareProvider.ResumeLayout(false);
            this.gbCareProvider.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtePostponedDate)).EndInit();
            this.gbEmployeeData.ResumeLayout(false);
            this.gbEmployeeData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteDayArrivedOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDayOfAccident)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEmployedSince)).EndInit();
            this.gbWayOfAccident.ResumeLayout(false);
            this.gbWayOfAccident.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private KvkDataControl kvkDataControl;
        private System.Windows.Forms.Label labelScheinType;
        private System.Windows.Forms.GroupBox gbCareProvider;
        private System.Windows.Forms.Label labelCareprovider;
        private System.Windows.Forms.ComboBox cbCostCenter;
        private System.Windows.Forms.Label labelAbrechnungsart;
        private System.Windows.Forms.ComboBox cbAbrechnungsArt;
        private System.Windows.Forms.CheckBox checkBoxPostpone;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtePostponedDate;
        private System.Windows.Forms.RadioButton rbPVS;
        private System.Windows.Forms.RadioButton rbRechnung;
        private System.Windows.Forms.ComboBox cbBehandlungsArt;
        private System.Windows.Forms.Label labelBehandlungsart;
        private System.Windows.Forms.Label labelEmployer;
        private System.Windows.Forms.Button pbEraseBG;
        private System.Windows.Forms.Button pbBGSearch;
        private System.Windows.Forms.TextBox tbBGIK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button pbEmployerSearch;
        private System.Windows.Forms.Button pbEraseEmployer;
        private System.Windows.Forms.TextBox tbEmployer;
        private System.Windows.Forms.GroupBox gbEmployeeData;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteEmployedSince;
        private System.Windows.Forms.TextBox tbEmployedAs;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteDayArrivedOn;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteDayOfAccident;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.MaskedTextBox mtbTimeArrivedOn;
        private System.Windows.Forms.MaskedTextBox mtbTimeOfAccident;
        private System.Windows.Forms.MaskedTextBox mtbStopWorkingTime;
        private System.Windows.Forms.MaskedTextBox mtbStartWorkingTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbPlaceOfAccident;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox gbWayOfAccident;
        private System.Windows.Forms.TextBox tbReferenceNumber;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox cbStaffAccident;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cbCountry;
    }
}
