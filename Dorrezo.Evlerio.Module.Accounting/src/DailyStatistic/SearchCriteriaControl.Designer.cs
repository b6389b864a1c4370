namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    partial class SearchCriteriaControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox _GbSearchInput;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStartDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpMaxDate;
        private System.Windows.Forms.TextBox _tbPatient;
        private System.Windows.Forms.MaskedTextBox _tbBirthDate;
        private System.Windows.Forms.Button _btnStartSearch;
        private System.Windows.Forms.ComboBox _cbDisplay;
        private System.Windows.Forms.Button _btnKtSearch;
        private System.Windows.Forms.TextBox _tbKtSearch;
        private System.Windows.Forms.Label _lblTime;
        private System.Windows.Forms.RadioButton _rbTimeSpan;
        private System.Windows.Forms.RadioButton _rbQuarter;
        private System.Windows.Forms.ComboBox _cbQuartal;
        private System.Windows.Forms.Label _lblKasse;
        private System.Windows.Forms.Label _lblDisplay;
        private System.Windows.Forms.Label _lblBirthDate;
        private System.Windows.Forms.Label _lblGender;
        private System.Windows.Forms.ComboBox _cbGender;
        private System.Windows.Forms.Label _lblScheinUnterGruppe;
        private System.Windows.Forms.ComboBox _cbScheinUnterGruppe;
        private System.Windows.Forms.Label _lblScheinType;
        private System.Windows.Forms.ComboBox _cbScheinType;
        private System.Windows.Forms.Label _LblPatient;
        private System.Windows.Forms.Label _LblGebuehrenOrdnung;
        private System.Windows.Forms.ComboBox _cbGebOrd;
        private System.Windows.Forms.ComboBox cbCareProvider;
        private System.Windows.Forms.Label labelCareProvider;
        private System.Windows.Forms.CheckBox chkLeistungInsteadOfPatVisit;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchCriteriaControl));
            this._GbSearchInput = new System.Windows.Forms.GroupBox();
            this.cbCareProvider = new System.Windows.Forms.ComboBox();
            this.labelCareProvider = new System.Windows.Forms.Label();
            this._dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._dtpMaxDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbPatient = new System.Windows.Forms.TextBox();
            this._tbBirthDate = new System.Windows.Forms.MaskedTextBox();
            this._btnStartSearch = new System.Windows.Forms.Button();
            this._cbDisplay = new System.Windows.Forms.ComboBox();
            this._btnKtSearch = new System.Windows.Forms.Button();
            this._tbKtSearch = new System.Windows.Forms.TextBox();
            this._lblTime = new System.Windows.Forms.Label();
            this._rbTimeSpan = new System.Windows.Forms.RadioButton();
            this._rbQuarter = new System.Windows.Forms.RadioButton();
            this._cbQuartal = new System.Windows.Forms.ComboBox();
            this._lblKasse = new System.Windows.Forms.Label();
            this._lblDisplay = new System.Windows.Forms.Label();
            this._lblBirthDate = new System.Windows.Forms.Label();
            this._lblGender = new System.Windows.Forms.Label();
            this._cbGender = new System.Windows.Forms.ComboBox();
            this._lblScheinUnterGruppe = new System.Windows.Forms.Label();
            this._cbScheinUnterGruppe = new System.Windows.Forms.ComboBox();
            this._lblScheinType = new System.Windows.Forms.Label();
            this._cbScheinType = new System.Windows.Forms.ComboBox();
            this._LblPatient = new System.Windows.Forms.Label();
            this._LblGebuehrenOrdnung = new System.Windows.Forms.Label();
            this._cbGebOrd = new System.Windows.Forms.ComboBox();
            this.chkLeistungInsteadOfPatVisit = new System.Windows.Forms.CheckBox();
            this._GbSearchInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).BeginInit();
            this.SuspendLayout();
            // 
            // _GbSearchInput
            // 
            resources.ApplyResources(this._GbSearchInput, "_GbSearchInput");
            this._GbSearchInput.Controls.Add(this.chkLeistungInsteadOfPatVisit);
            this._GbSearchInput.Controls.Add(this.cbCareProvider);
            this._GbSearchInput.Controls.Add(this.labelCareProvider);
            this._GbSearchInput.Controls.Add(this._dtpStartDate);
            this._GbSearchInput.Controls.Add(this._dtpMaxDate);
            this._GbSearchInput.Controls.Add(this._tbPatient);
            this._GbSearchInput.Controls.Add(this._tbBirthDate);
            this._GbSearchInput.Controls.Add(this._btnStartSearch);
            this._GbSearchInput.Controls.Add(this._cbDisplay);
            this._GbSearchInput.Controls.Add(this._btnKtSearch);
            this._GbSearchInput.Controls.Add(this._tbKtSearch);
            this._GbSearchInput.Controls.Add(this._lblTime);
            this._GbSearchInput.Controls.Add(this._rbTimeSpan);
            this._GbSearchInput.Controls.Add(this._rbQuarter);
            this._GbSearchInput.Controls.Add(this._cbQuartal);
            this._GbSearchInput.Controls.Add(this._lblKasse);
            this._GbSearchInput.Controls.Add(this._lblDisplay);
            this._GbSearchInput.Controls.Add(this._lblBirthDate);
            this._GbSearchInput.Controls.Add(this._lblGender);
            this._GbSearchInput.Controls.Add(this._cbGender);
            this._GbSearchInput.Controls.Add(this._lblScheinUnterGruppe);
            this._GbSearchInput.Controls.Add(this._cbScheinUnterGruppe);
            this._GbSearchInput.Controls.Add(this._lblScheinType);
            this._GbSearchInput.Controls.Add(this._cbScheinType);
            this._GbSearchInput.Controls.Add(this._LblPatient);
            this._GbSearchInput.Controls.Add(this._LblGebuehrenOrdnung);
            this._GbSearchInput.Controls.Add(this._cbGebOrd);
            this._GbSearchInput.Name = "_GbSearchInput";
            this._GbSearchInput.TabStop = false;
            // 
            // cbCareProvider
            // 
            this.cbCareProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCareProvider.FormattingEnabled = true;
            resources.ApplyResources(this.cbCareProvider, "cbCareProvider");
            this.cbCareProvider.Name = "cbCareProvider";
            // 
            // labelCareProvider
            // 
            resources.ApplyResources(this.labelCareProvider, "labelCareProvider");
            this.labelCareProvider.Name = "labelCareProvider";
            // 
            // _dtpStartDate
            // 
            resources.ApplyResources(this._dtpStartDate, "_dtpStartDate");
            this._dtpStartDate.Name = "_dtpStartDate";
            this._dtpStartDate.ValueChanged += new System.EventHandler(this._dtpStartDate_ValueChanged);
            // 
            // _dtpMaxDate
            // 
            resources.ApplyResources(this._dtpMaxDate, "_dtpMaxDate");
            this._dtpMaxDate.Name = "_dtpMaxDate";
            this._dtpMaxDate.ValueChanged += new System.EventHandler(this._dtpMaxDate_ValueChanged);
            // 
            // _tbPatient
            // 
            resources.ApplyResources(this._tbPatient, "_tbPatient");
            this._tbPatient.Name = "_tbPatient";
            // 
            // _tbBirthDate
            // 
            resources.ApplyResources(this._tbBirthDate, "_tbBirthDate");
            this._tbBirthDate.Name = "_tbBirthDate";
            this._tbBirthDate.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludePrompt;
            // 
            // _btnStartSearch
            // 
            resources.ApplyResources(this._btnStartSearch, "_btnStartSearch");
            this._btnStartSearch.Name = "_btnStartSearch";
            this._btnStartSearch.UseVisualStyleBackColor = true;
            this._btnStartSearch.Click += new System.EventHandler(this._btnStartSearch_Click);
            // 
            // _cbDisplay
            // 
            this._cbDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbDisplay.FormattingEnabled = true;
            resources.ApplyResources(this._cbDisplay, "_cbDisplay");
            this._cbDisplay.Name = "_cbDisplay";
            // 
            // _btnKtSearch
            // 
            resources.ApplyResources(this._btnKtSearch, "_btnKtSearch");
            this._btnKtSearch.Name = "_btnKtSearch";
            this._btnKtSearch.UseVisualStyleBackColor = true;
            this._btnKtSearch.Click += new System.EventHandler(this._btnKtSearch_Click);
            // 
            // _tbKtSearch
            // 
            resources.ApplyResources(this._tbKtSearch, "_tbKtSearch");
            this._tbKtSearch.Name = "_tbKtSearch";
            this._tbKtSearch.ReadOnly = true;
            this._tbKtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this._tbKtSearch_KeyDown);
            // 
            // _lblTime
            // 
            resources.ApplyResources(this._lblTime, "_lblTime");
            this._lblTime.Name = "_lblTime";
            // 
            // _rbTimeSpan
            // 
            resources.ApplyResources(this._rbTimeSpan, "_rbTimeSpan");
            this._rbTimeSpan.Name = "_rbTimeSpan";
            this._rbTimeSpan.TabStop = true;
            this._rbTimeSpan.UseVisualStyleBackColor = true;
            this._rbTimeSpan.CheckedChanged += new System.EventHandler(this._rbTimeSpan_CheckedChanged);
            // 
            // _rbQuarter
            // 
            resources.ApplyResources(this._rbQuarter, "_rbQuarter");
            this._rbQuarter.Name = "_rbQuarter";
            this._rbQuarter.TabStop = true;
            this._rbQuarter.UseVisualStyleBackColor = true;
            this._rbQuarter.CheckedChanged += new System.EventHandler(this._rbQuarter_CheckedChanged);
            // 
            // _cbQuartal
            // 
            this._cbQuartal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbQuartal.FormattingEnabled = true;
            resources.ApplyResources(this._cbQuartal, "_cbQuartal");
            this._cbQuartal.Name = "_cbQuartal";
            this._cbQuartal.SelectedIndexChanged += new System.EventHandler(this._cbQuartal_SelectedIndexChanged);
            // 
            // _lblKasse
            // 
            resources.ApplyResources(this._lblKasse, "_lblKasse");
            this._lblKasse.Name = "_lblKasse";
            // 
            // _lblDisplay
            // 
            resources.ApplyResources(this._lblDisplay, "_lblDisplay");
            this._lblDisplay.Name = "_lblDisplay";
            // 
            // _lblBirthDate
            // 
            resources.ApplyResources(this._lblBirthDate, "_lblBirthDate");
            this._lblBirthDate.Name = "_lblBirthDate";
            // 
            // _lblGender
            // 
            resources.ApplyResources(this._lblGender, "_lblGender");
            this._lblGender.Name = "_lblGender";
            // 
            // _cbGender
            // 
            this._cbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbGender.FormattingEnabled = true;
            resources.ApplyResources(this._cbGender, "_cbGender");
            this._cbGender.Name = "_cbGender";
            // 
            // _lblScheinUnterGruppe
            // 
            resources.ApplyResources(this._lblScheinUnterGruppe, "_lblScheinUnterGruppe");
            this._lblScheinUnterGruppe.Name = "_lblScheinUnterGruppe";
            // 
            // _cbScheinUnterGruppe
            // 
            this._cbScheinUnterGruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbScheinUnterGruppe.FormattingEnabled = true;
            resources.ApplyResources(this._cbScheinUnterGruppe, "_cbScheinUnterGruppe");
            this._cbScheinUnterGruppe.Name = "_cbScheinUnterGruppe";
            // 
            // _lblScheinType
            // 
            resources.ApplyResources(this._lblScheinType, "_lblScheinType");
            this._lblScheinType.Name = "_lblScheinType";
            // 
            // _cbScheinType
            // 
            this._cbScheinType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbScheinType.FormattingEnabled = true;
            resources.ApplyResources(this._cbScheinType, "_cbScheinType");
            this._cbScheinType.Name = "_cbScheinType";
            this._cbScheinType.SelectedIndexChanged += new System.EventHandler(this._cbScheinType_SelectedIndexChanged);
            // 
            // _LblPatient
            // 
            resources.ApplyResources(this._LblPatient, "_LblPatient");
            this._LblPatient.Name = "_LblPatient";
            // 
            // _LblGebuehrenOrdnung
            // 
            resources.ApplyResources(this._LblGebuehrenOrdnung, "_LblGebuehrenOrdnung");
            this._LblGebuehrenOrdnung.Name = "_LblGebuehrenOrdnung";
            // 
            // _cbGebOrd
            // 
            this._cbGebOrd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbGebOrd.FormattingEnabled = true;
            resources.ApplyResources(this._cbGebOrd, "_cbGebOrd");
            this._cbGebOrd.Name = "_cbGebOrd";
            this._cbGebOrd.SelectedValueChanged += new System.EventHandler(this._cbGebOrd_SelectedValueChanged);
            // 
            // chkLeistungInsteadOfPatVisit
            // 
            resources.ApplyResources(this.chkLeistungInsteadOfPatVisit, "chkLeistungInsteadOfPatVisit");
            this.chkLeistungInsteadOfPatVisit.Name = "chkLeistungInsteadOfPatVisit";
            this.chkLeistungInsteadOfPatVisit.UseVisualStyleBackColor = true;
            // 
            // SearchCriteriaControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._GbSearchInput);
            this.Name = "SearchCriteriaControl";
            this._GbSearchInput.ResumeLayout(false);
            this._GbSearchInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
