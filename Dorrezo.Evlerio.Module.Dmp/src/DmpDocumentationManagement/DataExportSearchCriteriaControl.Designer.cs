namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement
{
    partial class DataExportSearchCriteriaControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            if (disposing && _UMService != null)
            {
                _UMService.CostCenterSelectionChanged -= _UMService_CostCenterSelectionChanged;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbSetting = new System.Windows.Forms.GroupBox();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelStartButton = new System.Windows.Forms.Panel();
            this.btnStartSearch = new System.Windows.Forms.Button();
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.panelPatientInfo = new System.Windows.Forms.Panel();
            this.tbBirthDate = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this.tbPatient = new System.Windows.Forms.TextBox();
            this.lblDA = new System.Windows.Forms.Label();
            this.lblPatient = new System.Windows.Forms.Label();
            this._CbDa = new System.Windows.Forms.ComboBox();
            this.lblBirthDate = new System.Windows.Forms.Label();
            this.btnKt_DAS_Search = new System.Windows.Forms.Button();
            this.tbKt_DAS_Search = new System.Windows.Forms.TextBox();
            this.lblHealthInsurance_DAS = new System.Windows.Forms.Label();
            this.tbCaseNumber = new System.Windows.Forms.TextBox();
            this.lblCaseNumber = new System.Windows.Forms.Label();
            this._CbIndikation = new System.Windows.Forms.ComboBox();
            this.lblIndication = new System.Windows.Forms.Label();
            this.panelDistance2 = new System.Windows.Forms.Panel();
            this.gbStatus = new System.Windows.Forms.GroupBox();
            this.cbExported = new System.Windows.Forms.CheckBox();
            this.cbNotChecked = new System.Windows.Forms.CheckBox();
            this.cbIncorrect = new System.Windows.Forms.CheckBox();
            this.cbOk = new System.Windows.Forms.CheckBox();
            this.panelDistance1 = new System.Windows.Forms.Panel();
            this.gbPeriod = new System.Windows.Forms.GroupBox();
            this.lblUntil = new System.Windows.Forms.Label();
            this.udtDateUntil = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udtDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.rbNoPeriod = new System.Windows.Forms.RadioButton();
            this.rbDate = new System.Windows.Forms.RadioButton();
            this.rbQuarter = new System.Windows.Forms.RadioButton();
            this.uceQuarter = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panelCareProvider = new System.Windows.Forms.Panel();
            this.lblCareProvider = new System.Windows.Forms.Label();
            this._uceCareProvider = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbVersandliste = new System.Windows.Forms.CheckBox();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this._bottomPanel = new System.Windows.Forms.Panel();
            this.pbExportProgress = new System.Windows.Forms.ProgressBar();
            this.lblExportProgress = new System.Windows.Forms.Label();
            this._SearchFor = new System.Windows.Forms.Label();
            this._HideLabel = new System.Windows.Forms.Label();
            this._hideButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbSetting.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelStartButton.SuspendLayout();
            this.gbSearch.SuspendLayout();
            this.panelPatientInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBirthDate)).BeginInit();
            this.gbStatus.SuspendLayout();
            this.gbPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udtDateUntil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceQuarter)).BeginInit();
            this.panelCareProvider.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uceCareProvider)).BeginInit();
            this.panelInfo.SuspendLayout();
            this._bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSetting
            // 
            this.gbSetting.BackColor = System.Drawing.Color.Transparent;
            this.gbSetting.Controls.Add(this.panelContent);
            this.gbSetting.Controls.Add(this._bottomPanel);
            this.gbSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSetting.Location = new System.Drawing.Point(0, 3);
            this.gbSetting.Name = "gbSetting";
            this.gbSetting.Size = new System.Drawing.Size(982, 164);
            this.gbSetting.TabIndex = 2;
            this.gbSetting.TabStop = false;
            this.gbSetting.Text = "Einstellungen";
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panelMain);
            this.panelContent.Controls.Add(this.panelCareProvider);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(3, 16);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(976, 116);
            this.panelContent.TabIndex = 1;
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.Controls.Add(this.panelStartButton);
            this.panelMain.Controls.Add(this.gbSearch);
            this.panelMain.Controls.Add(this.panelDistance2);
            this.panelMain.Controls.Add(this.gbStatus);
            this.panelMain.Controls.Add(this.panelDistance1);
            this.panelMain.Controls.Add(this.gbPeriod);
            this.panelMain.Location = new System.Drawing.Point(0, 23);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(973, 93);
            this.panelMain.TabIndex = 55;
            // 
            // panelStartButton
            // 
            this.panelStartButton.Controls.Add(this.btnStartSearch);
            this.panelStartButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelStartButton.Location = new System.Drawing.Point(892, 0);
            this.panelStartButton.Name = "panelStartButton";
            this.panelStartButton.Size = new System.Drawing.Size(78, 93);
            this.panelStartButton.TabIndex = 10;
            // 
            // btnStartSearch
            // 
            this.btnStartSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnStartSearch.Location = new System.Drawing.Point(6, 65);
            this.btnStartSearch.Name = "btnStartSearch";
            this.btnStartSearch.Size = new System.Drawing.Size(70, 23);
            this.btnStartSearch.TabIndex = 120;
            this.btnStartSearch.Text = "Starten";
            this.btnStartSearch.UseVisualStyleBackColor = true;
            this.btnStartSearch.Click += new System.EventHandler(this.BtnStartSearch_Click);
            // 
            // gbSearch
            // 
            this.gbSearch.Controls.Add(this.panelPatientInfo);
            this.gbSearch.Controls.Add(this.btnKt_DAS_Search);
            this.gbSearch.Controls.Add(this.tbKt_DAS_Search);
            this.gbSearch.Controls.Add(this.lblHealthInsurance_DAS);
            this.gbSearch.Controls.Add(this.tbCaseNumber);
            this.gbSearch.Controls.Add(this.lblCaseNumber);
            this.gbSearch.Controls.Add(this._CbIndikation);
            this.gbSearch.Controls.Add(this.lblIndication);
            this.gbSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbSearch.Location = new System.Drawing.Point(400, 0);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(492, 93);
            this.gbSearch.TabIndex = 8;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "Suche nach";
            // 
            // panelPatientInfo
            // 
            this.panelPatientInfo.Controls.Add(this.tbBirthDate);
            this.panelPatientInfo.Controls.Add(this.tbPatient);
            this.panelPatientInfo.Controls.Add(this.lblDA);
            this.panelPatientInfo.Controls.Add(this.lblPatient);
            this.panelPatientInfo.Controls.Add(this._CbDa);
            this.panelPatientInfo.Controls.Add(this.lblBirthDate);
            this.panelPatientInfo.Location = new System.Drawing.Point(239, 16);
            this.panelPatientInfo.Name = "panelPatientInfo";
            this.panelPatientInfo.Size = new System.Drawing.Size(245, 74);
            this.panelPatientInfo.TabIndex = 9;
            // 
            // tbBirthDate
            // 
            this.tbBirthDate.DateTime = new System.DateTime(1850, 1, 1, 0, 0, 0, 0);
            this.tbBirthDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tbBirthDate.FillUpCenturyNumber = 19;
            this.tbBirthDate.Location = new System.Drawing.Point(104, 26);
            this.tbBirthDate.MinDate = new System.DateTime(1850, 1, 1, 0, 0, 0, 0);
            this.tbBirthDate.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.DateTimeEditor;
            this.tbBirthDate.Name = "tbBirthDate";
            this.tbBirthDate.NotifyDateAutoChanged = true;
            this.tbBirthDate.NotifyDateAutoChangedMessage = "Das eingegebene Datum ist nicht gültig. Bitte geben Sie ein gültiges Datum ein.";
            this.tbBirthDate.SelectedDate = null;
            this.tbBirthDate.Size = new System.Drawing.Size(130, 21);
            this.tbBirthDate.TabIndex = 1;
            this.tbBirthDate.Value = null;
            // 
            // tbPatient
            // 
            this.tbPatient.Location = new System.Drawing.Point(104, 4);
            this.tbPatient.MaxLength = 65;
            this.tbPatient.Name = "tbPatient";
            this.tbPatient.Size = new System.Drawing.Size(129, 20);
            this.tbPatient.TabIndex = 0;
            this.tbPatient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPatient_KeyPress);
            // 
            // lblDA
            // 
            this.lblDA.AutoSize = true;
            this.lblDA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDA.Location = new System.Drawing.Point(4, 55);
            this.lblDA.Name = "lblDA";
            this.lblDA.Size = new System.Drawing.Size(94, 13);
            this.lblDA.TabIndex = 4;
            this.lblDA.Text = "Datenannahmest.:";
            // 
            // lblPatient
            // 
            this.lblPatient.AutoSize = true;
            this.lblPatient.Location = new System.Drawing.Point(4, 3);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Size = new System.Drawing.Size(43, 13);
            this.lblPatient.TabIndex = 0;
            this.lblPatient.Text = "Patient:";
            // 
            // _CbDa
            // 
            this._CbDa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._CbDa.DropDownWidth = 300;
            this._CbDa.FormattingEnabled = true;
            this._CbDa.Items.AddRange(new object[] {
            "Alle",
            "Männlich",
            "Weiblich"});
            this._CbDa.Location = new System.Drawing.Point(104, 51);
            this._CbDa.Name = "_CbDa";
            this._CbDa.Size = new System.Drawing.Size(130, 21);
            this._CbDa.TabIndex = 2;
            this._CbDa.SelectedIndexChanged += new System.EventHandler(this._CbDa_SelectedIndexChanged);
            // 
            // lblBirthDate
            // 
            this.lblBirthDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBirthDate.Location = new System.Drawing.Point(4, 23);
            this.lblBirthDate.Name = "lblBirthDate";
            this.lblBirthDate.Size = new System.Drawing.Size(64, 28);
            this.lblBirthDate.TabIndex = 2;
            this.lblBirthDate.Text = "Geburts- datum:";
            // 
            // btnKt_DAS_Search
            // 
            this.btnKt_DAS_Search.AutoSize = true;
            this.btnKt_DAS_Search.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnKt_DAS_Search.Location = new System.Drawing.Point(211, 66);
            this.btnKt_DAS_Search.Name = "btnKt_DAS_Search";
            this.btnKt_DAS_Search.Size = new System.Drawing.Size(26, 23);
            this.btnKt_DAS_Search.TabIndex = 3;
            this.btnKt_DAS_Search.Tag = "kt";
            this.btnKt_DAS_Search.Text = "...";
            this.btnKt_DAS_Search.UseVisualStyleBackColor = true;
            this.btnKt_DAS_Search.Click += new System.EventHandler(this.BtnKtSearch_Click);
            // 
            // tbKt_DAS_Search
            // 
            this.tbKt_DAS_Search.Location = new System.Drawing.Point(77, 68);
            this.tbKt_DAS_Search.Name = "tbKt_DAS_Search";
            this.tbKt_DAS_Search.ReadOnly = true;
            this.tbKt_DAS_Search.Size = new System.Drawing.Size(131, 20);
            this.tbKt_DAS_Search.TabIndex = 2;
            this.tbKt_DAS_Search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbKt_DAS_Search_KeyDown);
            // 
            // lblHealthInsurance_DAS
            // 
            this.lblHealthInsurance_DAS.AutoSize = true;
            this.lblHealthInsurance_DAS.Location = new System.Drawing.Point(8, 69);
            this.lblHealthInsurance_DAS.Name = "lblHealthInsurance_DAS";
            this.lblHealthInsurance_DAS.Size = new System.Drawing.Size(39, 13);
            this.lblHealthInsurance_DAS.TabIndex = 4;
            this.lblHealthInsurance_DAS.Text = "Kasse:";
            // 
            // tbCaseNumber
            // 
            this.tbCaseNumber.Location = new System.Drawing.Point(77, 41);
            this.tbCaseNumber.MaxLength = 7;
            this.tbCaseNumber.Name = "tbCaseNumber";
            this.tbCaseNumber.Size = new System.Drawing.Size(160, 20);
            this.tbCaseNumber.TabIndex = 1;
            // 
            // lblCaseNumber
            // 
            this.lblCaseNumber.AutoSize = true;
            this.lblCaseNumber.Location = new System.Drawing.Point(8, 44);
            this.lblCaseNumber.Name = "lblCaseNumber";
            this.lblCaseNumber.Size = new System.Drawing.Size(63, 13);
            this.lblCaseNumber.TabIndex = 1;
            this.lblCaseNumber.Text = "Fallnummer:";
            // 
            // _CbIndikation
            // 
            this._CbIndikation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._CbIndikation.FormattingEnabled = true;
            this._CbIndikation.Items.AddRange(new object[] {
            "Alle",
            "Diabetes mellitus Typ 2",
            "KHK"});
            this._CbIndikation.Location = new System.Drawing.Point(77, 16);
            this._CbIndikation.Name = "_CbIndikation";
            this._CbIndikation.Size = new System.Drawing.Size(160, 21);
            this._CbIndikation.TabIndex = 0;
            // 
            // lblIndication
            // 
            this.lblIndication.AutoSize = true;
            this.lblIndication.Location = new System.Drawing.Point(7, 20);
            this.lblIndication.Name = "lblIndication";
            this.lblIndication.Size = new System.Drawing.Size(56, 13);
            this.lblIndication.TabIndex = 0;
            this.lblIndication.Text = "Indikation:";
            // 
            // panelDistance2
            // 
            this.panelDistance2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDistance2.Location = new System.Drawing.Point(395, 0);
            this.panelDistance2.Name = "panelDistance2";
            this.panelDistance2.Size = new System.Drawing.Size(5, 93);
            this.panelDistance2.TabIndex = 7;
            // 
            // gbStatus
            // 
            this.gbStatus.Controls.Add(this.cbExported);
            this.gbStatus.Controls.Add(this.cbNotChecked);
            this.gbStatus.Controls.Add(this.cbIncorrect);
            this.gbStatus.Controls.Add(this.cbOk);
            this.gbStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbStatus.Location = new System.Drawing.Point(298, 0);
            this.gbStatus.Name = "gbStatus";
            this.gbStatus.Size = new System.Drawing.Size(97, 93);
            this.gbStatus.TabIndex = 6;
            this.gbStatus.TabStop = false;
            this.gbStatus.Text = "Status";
            // 
            // cbExported
            // 
            this.cbExported.AutoSize = true;
            this.cbExported.Location = new System.Drawing.Point(7, 72);
            this.cbExported.Name = "cbExported";
            this.cbExported.Size = new System.Drawing.Size(70, 17);
            this.cbExported.TabIndex = 3;
            this.cbExported.Text = "Exportiert";
            this.cbExported.UseVisualStyleBackColor = true;
            // 
            // cbNotChecked
            // 
            this.cbNotChecked.AutoSize = true;
            this.cbNotChecked.Location = new System.Drawing.Point(7, 55);
            this.cbNotChecked.Name = "cbNotChecked";
            this.cbNotChecked.Size = new System.Drawing.Size(87, 17);
            this.cbNotChecked.TabIndex = 2;
            this.cbNotChecked.Text = "Nicht geprüft";
            this.cbNotChecked.UseVisualStyleBackColor = true;
            // 
            // cbIncorrect
            // 
            this.cbIncorrect.AutoSize = true;
            this.cbIncorrect.Location = new System.Drawing.Point(7, 38);
            this.cbIncorrect.Name = "cbIncorrect";
            this.cbIncorrect.Size = new System.Drawing.Size(73, 17);
            this.cbIncorrect.TabIndex = 1;
            this.cbIncorrect.Text = "Fehlerhaft";
            this.cbIncorrect.UseVisualStyleBackColor = true;
            // 
            // cbOk
            // 
            this.cbOk.AutoSize = true;
            this.cbOk.Location = new System.Drawing.Point(7, 20);
            this.cbOk.Name = "cbOk";
            this.cbOk.Size = new System.Drawing.Size(41, 17);
            this.cbOk.TabIndex = 0;
            this.cbOk.Text = "OK";
            this.cbOk.UseVisualStyleBackColor = true;
            // 
            // panelDistance1
            // 
            this.panelDistance1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDistance1.Location = new System.Drawing.Point(293, 0);
            this.panelDistance1.Name = "panelDistance1";
            this.panelDistance1.Size = new System.Drawing.Size(5, 93);
            this.panelDistance1.TabIndex = 5;
            // 
            // gbPeriod
            // 
            this.gbPeriod.Controls.Add(this.lblUntil);
            this.gbPeriod.Controls.Add(this.udtDateUntil);
            this.gbPeriod.Controls.Add(this.udtDateFrom);
            this.gbPeriod.Controls.Add(this.rbNoPeriod);
            this.gbPeriod.Controls.Add(this.rbDate);
            this.gbPeriod.Controls.Add(this.rbQuarter);
            this.gbPeriod.Controls.Add(this.uceQuarter);
            this.gbPeriod.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbPeriod.Location = new System.Drawing.Point(0, 0);
            this.gbPeriod.Name = "gbPeriod";
            this.gbPeriod.Size = new System.Drawing.Size(293, 93);
            this.gbPeriod.TabIndex = 4;
            this.gbPeriod.TabStop = false;
            this.gbPeriod.Text = "Zeitraum";
            // 
            // lblUntil
            // 
            this.lblUntil.AutoSize = true;
            this.lblUntil.Location = new System.Drawing.Point(175, 71);
            this.lblUntil.Name = "lblUntil";
            this.lblUntil.Size = new System.Drawing.Size(23, 13);
            this.lblUntil.TabIndex = 5;
            this.lblUntil.Text = "bis:";
            // 
            // udtDateUntil
            // 
            this.udtDateUntil.Enabled = false;
            this.udtDateUntil.Location = new System.Drawing.Point(202, 67);
            this.udtDateUntil.Name = "udtDateUntil";
            this.udtDateUntil.Size = new System.Drawing.Size(84, 21);
            this.udtDateUntil.TabIndex = 2;
            this.udtDateUntil.ValueChanged += new System.EventHandler(this.udtDateUntil_ValueChanged);
            // 
            // udtDateFrom
            // 
            this.udtDateFrom.Enabled = false;
            this.udtDateFrom.Location = new System.Drawing.Point(88, 67);
            this.udtDateFrom.Name = "udtDateFrom";
            this.udtDateFrom.Size = new System.Drawing.Size(84, 21);
            this.udtDateFrom.TabIndex = 1;
            this.udtDateFrom.ValueChanged += new System.EventHandler(this.udtDateFrom_ValueChanged);
            // 
            // rbNoPeriod
            // 
            this.rbNoPeriod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbNoPeriod.Location = new System.Drawing.Point(6, 16);
            this.rbNoPeriod.Name = "rbNoPeriod";
            this.rbNoPeriod.Size = new System.Drawing.Size(147, 18);
            this.rbNoPeriod.TabIndex = 0;
            this.rbNoPeriod.Tag = "none";
            this.rbNoPeriod.Text = "keine Einschränkung";
            this.rbNoPeriod.UseVisualStyleBackColor = true;
            // 
            // rbDate
            // 
            this.rbDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbDate.Location = new System.Drawing.Point(6, 68);
            this.rbDate.Name = "rbDate";
            this.rbDate.Size = new System.Drawing.Size(86, 18);
            this.rbDate.TabIndex = 3;
            this.rbDate.Tag = "date";
            this.rbDate.Text = "Datum von:";
            this.rbDate.UseVisualStyleBackColor = true;
            this.rbDate.CheckedChanged += new System.EventHandler(this.RbDate_CheckedChanged);
            // 
            // rbQuarter
            // 
            this.rbQuarter.Checked = true;
            this.rbQuarter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbQuarter.Location = new System.Drawing.Point(6, 43);
            this.rbQuarter.Name = "rbQuarter";
            this.rbQuarter.Size = new System.Drawing.Size(76, 18);
            this.rbQuarter.TabIndex = 1;
            this.rbQuarter.TabStop = true;
            this.rbQuarter.Tag = "quarter";
            this.rbQuarter.Text = "Quartal";
            this.rbQuarter.UseVisualStyleBackColor = true;
            this.rbQuarter.CheckedChanged += new System.EventHandler(this.RbQuarter_CheckedChanged);
            // 
            // uceQuarter
            // 
            this.uceQuarter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceQuarter.Location = new System.Drawing.Point(88, 41);
            this.uceQuarter.Name = "uceQuarter";
            this.uceQuarter.Size = new System.Drawing.Size(84, 21);
            this.uceQuarter.TabIndex = 0;
            // 
            // panelCareProvider
            // 
            this.panelCareProvider.BackColor = System.Drawing.Color.Transparent;
            this.panelCareProvider.Controls.Add(this.lblCareProvider);
            this.panelCareProvider.Controls.Add(this._uceCareProvider);
            this.panelCareProvider.Controls.Add(this.cbVersandliste);
            this.panelCareProvider.Controls.Add(this.panelInfo);
            this.panelCareProvider.Location = new System.Drawing.Point(0, 0);
            this.panelCareProvider.Name = "panelCareProvider";
            this.panelCareProvider.Size = new System.Drawing.Size(973, 26);
            this.panelCareProvider.TabIndex = 3;
            // 
            // lblCareProvider
            // 
            this.lblCareProvider.AutoSize = true;
            this.lblCareProvider.Location = new System.Drawing.Point(3, 4);
            this.lblCareProvider.Name = "lblCareProvider";
            this.lblCareProvider.Size = new System.Drawing.Size(114, 13);
            this.lblCareProvider.TabIndex = 1;
            this.lblCareProvider.Text = "Anzeige für Behandler:";
            // 
            // _uceCareProvider
            // 
            this._uceCareProvider.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._uceCareProvider.Location = new System.Drawing.Point(123, 2);
            this._uceCareProvider.Name = "_uceCareProvider";
            this._uceCareProvider.Size = new System.Drawing.Size(169, 21);
            this._uceCareProvider.TabIndex = 2;
            // 
            // cbVersandliste
            // 
            this.cbVersandliste.AutoSize = true;
            this.cbVersandliste.Location = new System.Drawing.Point(400, 4);
            this.cbVersandliste.Name = "cbVersandliste";
            this.cbVersandliste.Size = new System.Drawing.Size(131, 17);
            this.cbVersandliste.TabIndex = 56;
            this.cbVersandliste.Text = "eVersandliste erstellen";
            this.cbVersandliste.UseVisualStyleBackColor = true;
            // 
            // panelInfo
            // 
            this.panelInfo.BackColor = System.Drawing.Color.Transparent;
            this.panelInfo.Controls.Add(this.lblInfo);
            this.panelInfo.Location = new System.Drawing.Point(5, 3);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(956, 19);
            this.panelInfo.TabIndex = 556;
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(6, 2);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(899, 14);
            this.lblInfo.TabIndex = 555;
            this.lblInfo.Text = "Diese Übersicht zeigt die zu erwartenden DMP Dokumentationen. Patienten, welche seit 4 Quartalen nicht mehr dokumentiert wurden, werden in der Übersicht nicht mehr angezeigt.";
            // 
            // _bottomPanel
            // 
            this._bottomPanel.Controls.Add(this.pbExportProgress);
            this._bottomPanel.Controls.Add(this.lblExportProgress);
            this._bottomPanel.Controls.Add(this._SearchFor);
            this._bottomPanel.Controls.Add(this._HideLabel);
            this._bottomPanel.Controls.Add(this._hideButton);
            this._bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._bottomPanel.Location = new System.Drawing.Point(3, 132);
            this._bottomPanel.Name = "_bottomPanel";
            this._bottomPanel.Size = new System.Drawing.Size(976, 29);
            this._bottomPanel.TabIndex = 11;
            // 
            // pbExportProgress
            // 
            this.pbExportProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbExportProgress.Location = new System.Drawing.Point(88, 3);
            this.pbExportProgress.Name = "pbExportProgress";
            this.pbExportProgress.Size = new System.Drawing.Size(734, 23);
            this.pbExportProgress.TabIndex = 113;
            this.pbExportProgress.Visible = false;
            // 
            // lblExportProgress
            // 
            this.lblExportProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblExportProgress.AutoSize = true;
            this.lblExportProgress.Location = new System.Drawing.Point(8, 8);
            this.lblExportProgress.Name = "lblExportProgress";
            this.lblExportProgress.Size = new System.Drawing.Size(69, 13);
            this.lblExportProgress.TabIndex = 112;
            this.lblExportProgress.Text = "Export läuft...";
            this.lblExportProgress.Visible = false;
            // 
            // _SearchFor
            // 
            this._SearchFor.AutoSize = true;
            this._SearchFor.Location = new System.Drawing.Point(6, 8);
            this._SearchFor.Name = "_SearchFor";
            this._SearchFor.Size = new System.Drawing.Size(0, 13);
            this._SearchFor.TabIndex = 111;
            this._SearchFor.Visible = false;
            // 
            // _HideLabel
            // 
            this._HideLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._HideLabel.AutoSize = true;
            this._HideLabel.Location = new System.Drawing.Point(837, 8);
            this._HideLabel.Name = "_HideLabel";
            this._HideLabel.Size = new System.Drawing.Size(97, 13);
            this._HideLabel.TabIndex = 0;
            this._HideLabel.Text = "Details ausblenden";
            // 
            // _hideButton
            // 
            this._hideButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._hideButton.AutoSize = true;
            this._hideButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._hideButton.Location = new System.Drawing.Point(940, 3);
            this._hideButton.Name = "_hideButton";
            this._hideButton.Size = new System.Drawing.Size(33, 23);
            this._hideButton.TabIndex = 1;
            this._hideButton.Text = ">>";
            this._hideButton.UseVisualStyleBackColor = true;
            this._hideButton.Click += new System.EventHandler(this._hideButtonClicked);
            // 
            // DataExportSearchCriteriaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbSetting);
            this.Name = "DataExportSearchCriteriaControl";
            this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.Size = new System.Drawing.Size(982, 167);
            this.Load += new System.EventHandler(this.DataExportSearchCriteriaControl_Load);
            this.gbSetting.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelStartButton.ResumeLayout(false);
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            this.panelPatientInfo.ResumeLayout(false);
            this.panelPatientInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBirthDate)).EndInit();
            this.gbStatus.ResumeLayout(false);
            this.gbStatus.PerformLayout();
            this.gbPeriod.ResumeLayout(false);
            this.gbPeriod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udtDateUntil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceQuarter)).EndInit();
            this.panelCareProvider.ResumeLayout(false);
            this.panelCareProvider.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._uceCareProvider)).EndInit();
            this.panelInfo.ResumeLayout(false);
            this._bottomPanel.ResumeLayout(false);
            this._bottomPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbSetting;
        private System.Windows.Forms.Label lblCareProvider;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.GroupBox gbPeriod;
        private System.Windows.Forms.RadioButton rbNoPeriod;
        private System.Windows.Forms.RadioButton rbDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtDateFrom;
        private System.Windows.Forms.RadioButton rbQuarter;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceQuarter;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtDateUntil;
        private System.Windows.Forms.Label lblUntil;
        private System.Windows.Forms.GroupBox gbStatus;
        private System.Windows.Forms.CheckBox cbExported;
        private System.Windows.Forms.CheckBox cbNotChecked;
        private System.Windows.Forms.CheckBox cbIncorrect;
        private System.Windows.Forms.CheckBox cbOk;
        private System.Windows.Forms.GroupBox gbSearch;
        private System.Windows.Forms.Label lblHealthInsurance_DAS;
        private System.Windows.Forms.TextBox tbCaseNumber;
        private System.Windows.Forms.Label lblCaseNumber;
        private System.Windows.Forms.Label lblIndication;
        private System.Windows.Forms.Button btnKt_DAS_Search;
        private System.Windows.Forms.TextBox tbKt_DAS_Search;
        private System.Windows.Forms.Label lblBirthDate;
        private System.Windows.Forms.TextBox tbPatient;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.Label lblDA;
        private System.Windows.Forms.ComboBox _CbDa;
        private System.Windows.Forms.Button btnStartSearch;
        private System.Windows.Forms.Panel panelCareProvider;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Label lblInfo;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _uceCareProvider;
        private System.Windows.Forms.Panel panelPatientInfo;
        private System.Windows.Forms.Panel panelDistance1;
        private System.Windows.Forms.Panel panelDistance2;
        private System.Windows.Forms.ComboBox _CbIndikation;
        private System.Windows.Forms.Panel _bottomPanel;
        private System.Windows.Forms.Button _hideButton;
        private System.Windows.Forms.Label _HideLabel;
        private System.Windows.Forms.Label _SearchFor;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelStartButton;
        private Dorrezo.Evlerio.Win.CustomDateTimePicker tbBirthDate;
        private System.Windows.Forms.ProgressBar pbExportProgress;
        private System.Windows.Forms.Label lblExportProgress;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cbVersandliste;
    }
}
