namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    partial class IvSearchCriteriaControl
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
            if (_KtService != null)
            {
                KtService.NewSearchWindowAdded -= KtService_KTSearchWindowCreated;
                _KtService = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IvSearchCriteriaControl));
            this._GbSearchInput = new System.Windows.Forms.GroupBox();
            this._btnStartSearch = new Infragistics.Win.Misc.UltraButton();
            this._dateTimePickerPeriodEnd = new System.Windows.Forms.DateTimePicker();
            this._dateTimePickerPeriodStart = new System.Windows.Forms.DateTimePicker();
            this._rbDate = new System.Windows.Forms.RadioButton();
            this._rbQuarter = new System.Windows.Forms.RadioButton();
            this._lblTime = new System.Windows.Forms.Label();
            this.cb_ErrorState = new System.Windows.Forms.ComboBox();
            this.labelErrorState = new System.Windows.Forms.Label();
            this.cbCareProvider = new System.Windows.Forms.ComboBox();
            this.labelCareProvider = new System.Windows.Forms.Label();
            this._cbDisplay = new System.Windows.Forms.ComboBox();
            this._btnKtSearch = new System.Windows.Forms.Button();
            this._tbKtSearch = new System.Windows.Forms.TextBox();
            this._cbQuartal = new System.Windows.Forms.ComboBox();
            this._lblKasse = new System.Windows.Forms.Label();
            this._lblDisplay = new System.Windows.Forms.Label();
            this._lblAccountingState = new System.Windows.Forms.Label();
            this._cbAccountingState = new System.Windows.Forms.ComboBox();
            this._cbLeistungen = new System.Windows.Forms.ComboBox();
            this._lblLeistungen = new System.Windows.Forms.Label();
            this._cbContracts = new System.Windows.Forms.ComboBox();
            this._LblContract = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._GbSearchInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // _GbSearchInput
            // 
            resources.ApplyResources(this._GbSearchInput, "_GbSearchInput");
            this._GbSearchInput.Controls.Add(this._btnStartSearch);
            this._GbSearchInput.Controls.Add(this._dateTimePickerPeriodEnd);
            this._GbSearchInput.Controls.Add(this._dateTimePickerPeriodStart);
            this._GbSearchInput.Controls.Add(this._rbDate);
            this._GbSearchInput.Controls.Add(this._rbQuarter);
            this._GbSearchInput.Controls.Add(this._lblTime);
            this._GbSearchInput.Controls.Add(this.cb_ErrorState);
            this._GbSearchInput.Controls.Add(this.labelErrorState);
            this._GbSearchInput.Controls.Add(this.cbCareProvider);
            this._GbSearchInput.Controls.Add(this.labelCareProvider);
            this._GbSearchInput.Controls.Add(this._cbDisplay);
            this._GbSearchInput.Controls.Add(this._btnKtSearch);
            this._GbSearchInput.Controls.Add(this._tbKtSearch);
            this._GbSearchInput.Controls.Add(this._cbQuartal);
            this._GbSearchInput.Controls.Add(this._lblKasse);
            this._GbSearchInput.Controls.Add(this._lblDisplay);
            this._GbSearchInput.Controls.Add(this._lblAccountingState);
            this._GbSearchInput.Controls.Add(this._cbAccountingState);
            this._GbSearchInput.Controls.Add(this._cbLeistungen);
            this._GbSearchInput.Controls.Add(this._lblLeistungen);
            this._GbSearchInput.Controls.Add(this._cbContracts);
            this._GbSearchInput.Controls.Add(this._LblContract);
            this._GbSearchInput.Name = "_GbSearchInput";
            this._GbSearchInput.TabStop = false;
            // 
            // _btnStartSearch
            // 
            resources.ApplyResources(this._btnStartSearch, "_btnStartSearch");
            this._btnStartSearch.Name = "_btnStartSearch";
            this._btnStartSearch.Click += new System.EventHandler(this._btnStartSearch_Click);
            // 
            // _dateTimePickerPeriodEnd
            // 
            resources.ApplyResources(this._dateTimePickerPeriodEnd, "_dateTimePickerPeriodEnd");
            this._dateTimePickerPeriodEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateTimePickerPeriodEnd.Name = "_dateTimePickerPeriodEnd";
            this._dateTimePickerPeriodEnd.ValueChanged += new System.EventHandler(this.DateTimePickerPeriodEndValueChanged);
            // 
            // _dateTimePickerPeriodStart
            // 
            resources.ApplyResources(this._dateTimePickerPeriodStart, "_dateTimePickerPeriodStart");
            this._dateTimePickerPeriodStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._dateTimePickerPeriodStart.Name = "_dateTimePickerPeriodStart";
            this._dateTimePickerPeriodStart.ValueChanged += new System.EventHandler(this.DateTimePickerPeriodStartValueChanged);
            // 
            // _rbDate
            // 
            resources.ApplyResources(this._rbDate, "_rbDate");
            this._rbDate.Name = "_rbDate";
            this._rbDate.Tag = "date";
            this._rbDate.UseVisualStyleBackColor = true;
            this._rbDate.CheckedChanged += new System.EventHandler(this.RbDateCheckedChanged);
            // 
            // _rbQuarter
            // 
            this._rbQuarter.Checked = true;
            resources.ApplyResources(this._rbQuarter, "_rbQuarter");
            this._rbQuarter.Name = "_rbQuarter";
            this._rbQuarter.TabStop = true;
            this._rbQuarter.Tag = "quarter";
            this._rbQuarter.UseVisualStyleBackColor = true;
            this._rbQuarter.CheckedChanged += new System.EventHandler(this.RbQuarterCheckedChanged);
            // 
            // _lblTime
            // 
            resources.ApplyResources(this._lblTime, "_lblTime");
            this._lblTime.Name = "_lblTime";
            // 
            // cb_ErrorState
            // 
            resources.ApplyResources(this.cb_ErrorState, "cb_ErrorState");
            this.cb_ErrorState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ErrorState.FormattingEnabled = true;
            this.cb_ErrorState.Name = "cb_ErrorState";
            // 
            // labelErrorState
            // 
            resources.ApplyResources(this.labelErrorState, "labelErrorState");
            this.labelErrorState.Name = "labelErrorState";
            // 
            // cbCareProvider
            // 
            this.cbCareProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCareProvider.FormattingEnabled = true;
            resources.ApplyResources(this.cbCareProvider, "cbCareProvider");
            this.cbCareProvider.Name = "cbCareProvider";
            this.cbCareProvider.SelectedValueChanged += new System.EventHandler(this.CbCareProvider_SelectedValueChanged);
            // 
            // labelCareProvider
            // 
            resources.ApplyResources(this.labelCareProvider, "labelCareProvider");
            this.labelCareProvider.Name = "labelCareProvider";
            // 
            // _cbDisplay
            // 
            resources.ApplyResources(this._cbDisplay, "_cbDisplay");
            this._cbDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbDisplay.FormattingEnabled = true;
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
            // _cbQuartal
            // 
            this._cbQuartal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbQuartal.FormattingEnabled = true;
            resources.ApplyResources(this._cbQuartal, "_cbQuartal");
            this._cbQuartal.Name = "_cbQuartal";
            this._cbQuartal.SelectedIndexChanged += new System.EventHandler(this.cbQuartal_SelectedIndexChanged);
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
            // _lblAccountingState
            // 
            resources.ApplyResources(this._lblAccountingState, "_lblAccountingState");
            this._lblAccountingState.Name = "_lblAccountingState";
            // 
            // _cbAccountingState
            // 
            resources.ApplyResources(this._cbAccountingState, "_cbAccountingState");
            this._cbAccountingState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbAccountingState.FormattingEnabled = true;
            this._cbAccountingState.Name = "_cbAccountingState";
            // 
            // _cbLeistungen
            // 
            resources.ApplyResources(this._cbLeistungen, "_cbLeistungen");
            this._cbLeistungen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLeistungen.FormattingEnabled = true;
            this._cbLeistungen.Name = "_cbLeistungen";
            // 
            // _lblLeistungen
            // 
            resources.ApplyResources(this._lblLeistungen, "_lblLeistungen");
            this._lblLeistungen.Name = "_lblLeistungen";
            // 
            // _cbContracts
            // 
            resources.ApplyResources(this._cbContracts, "_cbContracts");
            this._cbContracts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbContracts.FormattingEnabled = true;
            this._cbContracts.Name = "_cbContracts";
            this._cbContracts.SelectedValueChanged += new System.EventHandler(this._cbContracts_SelectedValueChanged);
            // 
            // _LblContract
            // 
            resources.ApplyResources(this._LblContract, "_LblContract");
            this._LblContract.Name = "_LblContract";
            // 
            // IvSearchCriteriaControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._GbSearchInput);
            this.Name = "IvSearchCriteriaControl";
            this._GbSearchInput.ResumeLayout(false);
            this._GbSearchInput.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _GbSearchInput;
        private System.Windows.Forms.ComboBox _cbDisplay;
        private System.Windows.Forms.Button _btnKtSearch;
        private System.Windows.Forms.TextBox _tbKtSearch;
        private System.Windows.Forms.ComboBox _cbQuartal;
        private System.Windows.Forms.Label _lblKasse;
        private System.Windows.Forms.Label _lblDisplay;
        private System.Windows.Forms.Label _lblAccountingState;
        private System.Windows.Forms.ComboBox _cbAccountingState;
        private System.Windows.Forms.ComboBox _cbLeistungen;
        private System.Windows.Forms.Label _lblLeistungen;
        private System.Windows.Forms.ComboBox _cbContracts;
        private System.Windows.Forms.Label _LblContract;
        private System.Windows.Forms.ComboBox cbCareProvider;
        private System.Windows.Forms.Label labelCareProvider;
        private System.Windows.Forms.Label labelErrorState;
        private System.Windows.Forms.ComboBox cb_ErrorState;
        private System.Windows.Forms.Label _lblTime;
        private System.Windows.Forms.RadioButton _rbDate;
        private System.Windows.Forms.RadioButton _rbQuarter;
        private System.Windows.Forms.DateTimePicker _dateTimePickerPeriodEnd;
        private System.Windows.Forms.DateTimePicker _dateTimePickerPeriodStart;
        private Infragistics.Win.Misc.UltraButton _btnStartSearch;
        private System.Windows.Forms.ToolTip toolTip1;

    }
}
