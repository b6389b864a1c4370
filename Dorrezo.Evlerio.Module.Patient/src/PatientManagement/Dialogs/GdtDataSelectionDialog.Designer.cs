namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    partial class GdtDataSelectionDialog
    {
        private Dorrezo.Evlerio.Win.CareProviderSelection _ComboBoxCareProvider;
        private System.Windows.Forms.GroupBox _gbPhysSelection;
        private System.Windows.Forms.ImageList _InsuranceCardButtonList;
        private System.Windows.Forms.Button _ButtonAddExstingPatient;
        private System.Windows.Forms.CheckBox _CheckBoxProofOfInsuranceAvailable;
        private System.Windows.Forms.GroupBox _gbPdfFile;
        private System.Windows.Forms.Panel _plPdfFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton _rbImportPdf;
        private System.Windows.Forms.ComboBox _cbEntryType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton _rbImportData;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox _ComboBoxCostCenter;
        private System.Windows.Forms.TextBox _tbEntryText;
        private System.Windows.Forms.Label label5;
        private Dorrezo.Evlerio.Win.CustomDateTimePicker _DtpEntryDate;
        private System.Windows.Forms.GroupBox _gbInformation;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox _gbGdtPatient;
        protected Infragistics.Win.Misc.UltraLabel _UltraLabel2;
        private System.Windows.Forms.RadioButton _GdtUndefinedRadio;
        private Dorrezo.Evlerio.Win.CustomDateTimePicker _GdtBirthdate;
        private System.Windows.Forms.TextBox _GdtZipTextBox;
        private System.Windows.Forms.RadioButton _GdtFemaleRadio;
        private System.Windows.Forms.TextBox _GdtCountryTextBox;
        private System.Windows.Forms.TextBox _GdtCityTextBox;
        private System.Windows.Forms.RadioButton _GdtMaleRadio;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox _GdtStreetTextBox;
        private System.Windows.Forms.TextBox _GdtFirstNameTextBox;
        private System.Windows.Forms.TextBox _GdtNameTextBox;
        private System.Windows.Forms.TextBox _GdtPedvPatNrTextBox;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button _ButtonAssignGdtPatient;
        private System.Windows.Forms.GroupBox _gbPatientData;
        private System.Windows.Forms.Button _ButtonAddNewPatient;
        private System.Windows.Forms.Label _lbImportPatientZip;
        private System.Windows.Forms.TextBox _TextBoxPatientCountry;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RadioButton _RadioPatientUndefined;
        private Dorrezo.Evlerio.Win.CustomDateTimePicker _DtpPatientBirthdate;
        private System.Windows.Forms.RadioButton _RadioPatientFemale;
        private System.Windows.Forms.CheckBox _ckPatientPregnancy;
        private System.Windows.Forms.RadioButton _RadioPatientMale;
        private System.Windows.Forms.Label _lbImportPatientBirtdate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label _lbImportPatientFirstName;
        private System.Windows.Forms.TextBox _TextBoxPatientZip;
        private System.Windows.Forms.TextBox _TextBoxPatientCity;
        private System.Windows.Forms.TextBox _TextBoxPatientStreet;
        private System.Windows.Forms.TextBox _TextBoxPatientFirstName;
        private System.Windows.Forms.TextBox _TextBoxPatientName;
        private System.Windows.Forms.TextBox _TextBoxPedvPatientNr;
        private System.Windows.Forms.Label _lbImportPatientName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox _gbSearchPatient;
        private System.Windows.Forms.TextBox _TextBoxSearch;
        private System.Windows.Forms.ComboBox _ComboBoxSearchedPatientResult;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button _ButtonSearch;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label _lblPatientDetail;
        private System.Windows.Forms.Label _lbSelectedPatient;
        private System.Windows.Forms.GroupBox _gbCurrentInsuranceData;
        private System.Windows.Forms.Button _ButtonSearchKt;
        protected Infragistics.Win.Misc.UltraLabel _ulGender;
        private System.Windows.Forms.ToolTip _ttSearchCriteria;
        private Infragistics.Win.UltraWinListView.UltraListView _ListBoxAction;
        private System.Windows.Forms.GroupBox _gbFormular;
        private System.Windows.Forms.Panel _plInsuranceInformtation;
        private System.Windows.Forms.RadioButton _RadioPrivate;
        private System.Windows.Forms.MaskedTextBox _TextBoxInsunranceNumber;
        private System.Windows.Forms.MaskedTextBox _TextBoxStatus;
        private Dorrezo.Evlerio.Win.CustomDateTimePicker _DtpValidUntil;
        private System.Windows.Forms.Label _lbInsuranceNumber;
        private System.Windows.Forms.RadioButton _RadioRetiree;
        private System.Windows.Forms.Label _LabelValidUntil;
        private System.Windows.Forms.Label _lbMembership;
        private System.Windows.Forms.Label _LabelStatus;
        private System.Windows.Forms.RadioButton _RadioFamily;
        private System.Windows.Forms.TextBox _TextBoxExtension;
        private System.Windows.Forms.RadioButton _RadioPrimary;
        private System.Windows.Forms.TextBox _TextBoxKt;
        private System.Windows.Forms.Label _LabelHealthInsurance;
        private System.Windows.Forms.Button _ButtonOk;
        private System.Windows.Forms.Button _ButtonCancel;
        private System.Windows.Forms.Label _lbImportPatientGender;
        private System.Windows.Forms.RadioButton _GdtDiversRadio;
        private System.Windows.Forms.RadioButton _RadioPatientDivers;
        #region Component Designer generated code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GdtDataSelectionDialog));
            this._gbFormular = new System.Windows.Forms.GroupBox();
            this._ListBoxAction = new Infragistics.Win.UltraWinListView.UltraListView();
            this._gbPhysSelection = new System.Windows.Forms.GroupBox();
            this._ComboBoxCareProvider = new Dorrezo.Evlerio.Win.CareProviderSelection(this.components);
            this._ComboBoxCostCenter = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._gbPdfFile = new System.Windows.Forms.GroupBox();
            this._plPdfFile = new System.Windows.Forms.Panel();
            this._DtpEntryDate = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this._rbImportData = new System.Windows.Forms.RadioButton();
            this._cbEntryType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this._rbImportPdf = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this._tbEntryText = new System.Windows.Forms.TextBox();
            this._ButtonOk = new System.Windows.Forms.Button();
            this._ButtonCancel = new System.Windows.Forms.Button();
            this._gbInformation = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this._gbGdtPatient = new System.Windows.Forms.GroupBox();
            this._GdtDiversRadio = new System.Windows.Forms.RadioButton();
            this._UltraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._GdtUndefinedRadio = new System.Windows.Forms.RadioButton();
            this._GdtBirthdate = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this._GdtZipTextBox = new System.Windows.Forms.TextBox();
            this._GdtFemaleRadio = new System.Windows.Forms.RadioButton();
            this._GdtCountryTextBox = new System.Windows.Forms.TextBox();
            this._GdtCityTextBox = new System.Windows.Forms.TextBox();
            this._GdtMaleRadio = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this._GdtStreetTextBox = new System.Windows.Forms.TextBox();
            this._GdtFirstNameTextBox = new System.Windows.Forms.TextBox();
            this._GdtNameTextBox = new System.Windows.Forms.TextBox();
            this._GdtPedvPatNrTextBox = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this._ButtonAssignGdtPatient = new System.Windows.Forms.Button();
            this._gbPatientData = new System.Windows.Forms.GroupBox();
            this._RadioPatientDivers = new System.Windows.Forms.RadioButton();
            this._ButtonAddNewPatient = new System.Windows.Forms.Button();
            this._lbImportPatientZip = new System.Windows.Forms.Label();
            this._TextBoxPatientCountry = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this._lbImportPatientGender = new System.Windows.Forms.Label();
            this._RadioPatientUndefined = new System.Windows.Forms.RadioButton();
            this._DtpPatientBirthdate = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this._RadioPatientFemale = new System.Windows.Forms.RadioButton();
            this._ckPatientPregnancy = new System.Windows.Forms.CheckBox();
            this._RadioPatientMale = new System.Windows.Forms.RadioButton();
            this._lbImportPatientBirtdate = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this._lbImportPatientFirstName = new System.Windows.Forms.Label();
            this._TextBoxPatientZip = new System.Windows.Forms.TextBox();
            this._TextBoxPatientCity = new System.Windows.Forms.TextBox();
            this._TextBoxPatientStreet = new System.Windows.Forms.TextBox();
            this._TextBoxPatientFirstName = new System.Windows.Forms.TextBox();
            this._TextBoxPatientName = new System.Windows.Forms.TextBox();
            this._TextBoxPedvPatientNr = new System.Windows.Forms.TextBox();
            this._lbImportPatientName = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this._InsuranceCardButtonList = new System.Windows.Forms.ImageList(this.components);
            this._gbSearchPatient = new System.Windows.Forms.GroupBox();
            this._lbSelectedPatient = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this._ButtonSearch = new System.Windows.Forms.Button();
            this._TextBoxSearch = new System.Windows.Forms.TextBox();
            this._ButtonAddExstingPatient = new System.Windows.Forms.Button();
            this._ComboBoxSearchedPatientResult = new System.Windows.Forms.ComboBox();
            this._lblPatientDetail = new System.Windows.Forms.Label();
            this._gbCurrentInsuranceData = new System.Windows.Forms.GroupBox();
            this._plInsuranceInformtation = new System.Windows.Forms.Panel();
            this._RadioPrivate = new System.Windows.Forms.RadioButton();
            this._TextBoxInsunranceNumber = new System.Windows.Forms.MaskedTextBox();
            this._TextBoxStatus = new System.Windows.Forms.MaskedTextBox();
            this._DtpValidUntil = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this._CheckBoxProofOfInsuranceAvailable = new System.Windows.Forms.CheckBox();
            this._lbInsuranceNumber = new System.Windows.Forms.Label();
            this._RadioRetiree = new System.Windows.Forms.RadioButton();
            this._LabelValidUntil = new System.Windows.Forms.Label();
            this._lbMembership = new System.Windows.Forms.Label();
            this._LabelStatus = new System.Windows.Forms.Label();
            this._RadioFamily = new System.Windows.Forms.RadioButton();
            this._TextBoxExtension = new System.Windows.Forms.TextBox();
            this._RadioPrimary = new System.Windows.Forms.RadioButton();
            this._TextBoxKt = new System.Windows.Forms.TextBox();
            this._LabelHealthInsurance = new System.Windows.Forms.Label();
            this._ButtonSearchKt = new System.Windows.Forms.Button();
            this._ulGender = new Infragistics.Win.Misc.UltraLabel();
            this._ttSearchCriteria = new System.Windows.Forms.ToolTip(this.components);
            this._gbFormular.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ListBoxAction)).BeginInit();
            this._gbPhysSelection.SuspendLayout();
            this._gbPdfFile.SuspendLayout();
            this._plPdfFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DtpEntryDate)).BeginInit();
            this._gbInformation.SuspendLayout();
            this._gbGdtPatient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GdtBirthdate)).BeginInit();
            this._gbPatientData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DtpPatientBirthdate)).BeginInit();
            this._gbSearchPatient.SuspendLayout();
            this._gbCurrentInsuranceData.SuspendLayout();
            this._plInsuranceInformtation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DtpValidUntil)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbFormular
            // 
            this._gbFormular.Controls.Add(this._ListBoxAction);
            this._gbFormular.Location = new System.Drawing.Point(12, 12);
            this._gbFormular.Name = "_gbFormular";
            this._gbFormular.Size = new System.Drawing.Size(362, 131);
            this._gbFormular.TabIndex = 0;
            this._gbFormular.TabStop = false;
            this._gbFormular.Text = "Funktionen";
            // 
            // _ListBoxAction
            // 
            this._ListBoxAction.GroupHeadersVisible = Infragistics.Win.DefaultableBoolean.False;
            this._ListBoxAction.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this._ListBoxAction.ItemSettings.HideSelection = false;
            this._ListBoxAction.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this._ListBoxAction.Location = new System.Drawing.Point(8, 14);
            this._ListBoxAction.Name = "_ListBoxAction";
            this._ListBoxAction.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Standard;
            this._ListBoxAction.Size = new System.Drawing.Size(344, 108);
            this._ListBoxAction.TabIndex = 1;
            this._ListBoxAction.UseAppStyling = false;
            this._ListBoxAction.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this._ListBoxAction.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this._ListBoxAction.ViewSettingsList.MultiColumn = false;
            this._ListBoxAction.DoubleClick += new System.EventHandler(this.ListBoxAction_DoubleClick);
            this._ListBoxAction.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ListBoxAction_KeyUp);
            // 
            // _gbPhysSelection
            // 
            this._gbPhysSelection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._gbPhysSelection.Controls.Add(this._ComboBoxCareProvider);
            this._gbPhysSelection.Controls.Add(this._ComboBoxCostCenter);
            this._gbPhysSelection.Controls.Add(this.label3);
            this._gbPhysSelection.Controls.Add(this.label2);
            this._gbPhysSelection.Location = new System.Drawing.Point(380, 12);
            this._gbPhysSelection.Name = "_gbPhysSelection";
            this._gbPhysSelection.Size = new System.Drawing.Size(362, 79);
            this._gbPhysSelection.TabIndex = 4;
            this._gbPhysSelection.TabStop = false;
            this._gbPhysSelection.Text = "Arztauswahl";
            // 
            // _ComboBoxCareProvider
            // 
            this._ComboBoxCareProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ComboBoxCareProvider.FormattingEnabled = true;
            this._ComboBoxCareProvider.Location = new System.Drawing.Point(88, 46);
            this._ComboBoxCareProvider.Name = "_ComboBoxCareProvider";
            this._ComboBoxCareProvider.Size = new System.Drawing.Size(268, 21);
            this._ComboBoxCareProvider.TabIndex = 2;
            // 
            // _ComboBoxCostCenter
            // 
            this._ComboBoxCostCenter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ComboBoxCostCenter.FormattingEnabled = true;
            this._ComboBoxCostCenter.Location = new System.Drawing.Point(88, 19);
            this._ComboBoxCostCenter.Name = "_ComboBoxCostCenter";
            this._ComboBoxCostCenter.Size = new System.Drawing.Size(268, 21);
            this._ComboBoxCostCenter.TabIndex = 0;
            this._ComboBoxCostCenter.SelectedIndexChanged += new System.EventHandler(this._cbCostCenter_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(6, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Behandler:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(6, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Mandant:";
            // 
            // _gbPdfFile
            // 
            this._gbPdfFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._gbPdfFile.Controls.Add(this._plPdfFile);
            this._gbPdfFile.Location = new System.Drawing.Point(12, 12);
            this._gbPdfFile.Name = "_gbPdfFile";
            this._gbPdfFile.Size = new System.Drawing.Size(362, 131);
            this._gbPdfFile.TabIndex = 2;
            this._gbPdfFile.TabStop = false;
            this._gbPdfFile.Text = "Datei";
            // 
            // _plPdfFile
            // 
            this._plPdfFile.Controls.Add(this._DtpEntryDate);
            this._plPdfFile.Controls.Add(this.label1);
            this._plPdfFile.Controls.Add(this._rbImportData);
            this._plPdfFile.Controls.Add(this._cbEntryType);
            this._plPdfFile.Controls.Add(this.label4);
            this._plPdfFile.Controls.Add(this._rbImportPdf);
            this._plPdfFile.Controls.Add(this.label5);
            this._plPdfFile.Controls.Add(this._tbEntryText);
            this._plPdfFile.Location = new System.Drawing.Point(3, 14);
            this._plPdfFile.Name = "_plPdfFile";
            this._plPdfFile.Size = new System.Drawing.Size(353, 111);
            this._plPdfFile.TabIndex = 0;
            // 
            // _DtpEntryDate
            // 
            this._DtpEntryDate.DateTime = new System.DateTime(1850, 1, 1, 0, 0, 0, 0);
            this._DtpEntryDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this._DtpEntryDate.FillUpCenturyNumber = 19;
            this._DtpEntryDate.Location = new System.Drawing.Point(84, 84);
            this._DtpEntryDate.MinDate = new System.DateTime(1850, 1, 1, 0, 0, 0, 0);
            this._DtpEntryDate.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.Separated;
            this._DtpEntryDate.Name = "_DtpEntryDate";
            this._DtpEntryDate.NotifyDateAutoChangedMessage = null;
            this._DtpEntryDate.SelectedDate = null;
            this._DtpEntryDate.Size = new System.Drawing.Size(72, 21);
            this._DtpEntryDate.TabIndex = 9;
            this._DtpEntryDate.Value = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(2, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Eintrags&datum:";
            // 
            // _rbImportData
            // 
            this._rbImportData.AutoSize = true;
            this._rbImportData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbImportData.Location = new System.Drawing.Point(5, 8);
            this._rbImportData.Name = "_rbImportData";
            this._rbImportData.Size = new System.Drawing.Size(168, 17);
            this._rbImportData.TabIndex = 2;
            this._rbImportData.Text = "Daten strukturiert übernehmen";
            this._rbImportData.UseVisualStyleBackColor = true;
            this._rbImportData.CheckedChanged += new System.EventHandler(this._rbImportData_CheckedChanged);
            // 
            // _cbEntryType
            // 
            this._cbEntryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbEntryType.FormattingEnabled = true;
            this._cbEntryType.Location = new System.Drawing.Point(84, 32);
            this._cbEntryType.Name = "_cbEntryType";
            this._cbEntryType.Size = new System.Drawing.Size(265, 21);
            this._cbEntryType.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(2, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Eintrags&typ:";
            // 
            // _rbImportPdf
            // 
            this._rbImportPdf.AutoSize = true;
            this._rbImportPdf.Checked = true;
            this._rbImportPdf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbImportPdf.Location = new System.Drawing.Point(225, 7);
            this._rbImportPdf.Name = "_rbImportPdf";
            this._rbImportPdf.Size = new System.Drawing.Size(128, 17);
            this._rbImportPdf.TabIndex = 0;
            this._rbImportPdf.TabStop = true;
            this._rbImportPdf.Text = "PDF-Datei importieren";
            this._rbImportPdf.UseVisualStyleBackColor = true;
            this._rbImportPdf.CheckedChanged += new System.EventHandler(this._rbImportPdf_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(2, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Eintragste&xt:";
            // 
            // _tbEntryText
            // 
            this._tbEntryText.Location = new System.Drawing.Point(84, 59);
            this._tbEntryText.Name = "_tbEntryText";
            this._tbEntryText.Size = new System.Drawing.Size(265, 20);
            this._tbEntryText.TabIndex = 3;
            // 
            // _ButtonOk
            // 
            this._ButtonOk.Location = new System.Drawing.Point(577, 561);
            this._ButtonOk.Name = "_ButtonOk";
            this._ButtonOk.Size = new System.Drawing.Size(75, 23);
            this._ButtonOk.TabIndex = 7;
            this._ButtonOk.Text = "OK";
            this._ButtonOk.UseVisualStyleBackColor = true;
            this._ButtonOk.Click += new System.EventHandler(this._btOk_Click);
            // 
            // _ButtonCancel
            // 
            this._ButtonCancel.Location = new System.Drawing.Point(658, 561);
            this._ButtonCancel.Name = "_ButtonCancel";
            this._ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this._ButtonCancel.TabIndex = 8;
            this._ButtonCancel.Text = "Abbrechen";
            this._ButtonCancel.UseVisualStyleBackColor = true;
            this._ButtonCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _gbInformation
            // 
            this._gbInformation.Controls.Add(this.label28);
            this._gbInformation.Location = new System.Drawing.Point(380, 97);
            this._gbInformation.Name = "_gbInformation";
            this._gbInformation.Size = new System.Drawing.Size(362, 46);
            this._gbInformation.TabIndex = 6;
            this._gbInformation.TabStop = false;
            this._gbInformation.Text = "Information";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(2, 13);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(358, 30);
            this.label28.TabIndex = 0;
            this.label28.Text = "Falls ein gültiger Versichertennachweis für das aktuelle Quartal vorhanden ist, h" +
    "interlegen Sie diesen bitte in den Versicherteninformationen.";
            // 
            // _gbGdtPatient
            // 
            this._gbGdtPatient.Controls.Add(this._GdtDiversRadio);
            this._gbGdtPatient.Controls.Add(this._UltraLabel2);
            this._gbGdtPatient.Controls.Add(this._GdtUndefinedRadio);
            this._gbGdtPatient.Controls.Add(this._GdtBirthdate);
            this._gbGdtPatient.Controls.Add(this._GdtZipTextBox);
            this._gbGdtPatient.Controls.Add(this._GdtFemaleRadio);
            this._gbGdtPatient.Controls.Add(this._GdtCountryTextBox);
            this._gbGdtPatient.Controls.Add(this._GdtCityTextBox);
            this._gbGdtPatient.Controls.Add(this._GdtMaleRadio);
            this._gbGdtPatient.Controls.Add(this.label7);
            this._gbGdtPatient.Controls.Add(this.label23);
            this._gbGdtPatient.Controls.Add(this.label24);
            this._gbGdtPatient.Controls.Add(this.label25);
            this._gbGdtPatient.Controls.Add(this._GdtStreetTextBox);
            this._gbGdtPatient.Controls.Add(this._GdtFirstNameTextBox);
            this._gbGdtPatient.Controls.Add(this._GdtNameTextBox);
            this._gbGdtPatient.Controls.Add(this._GdtPedvPatNrTextBox);
            this._gbGdtPatient.Controls.Add(this.label26);
            this._gbGdtPatient.Controls.Add(this.label27);
            this._gbGdtPatient.Controls.Add(this._ButtonAssignGdtPatient);
            this._gbGdtPatient.Location = new System.Drawing.Point(12, 149);
            this._gbGdtPatient.Name = "_gbGdtPatient";
            this._gbGdtPatient.Size = new System.Drawing.Size(362, 213);
            this._gbGdtPatient.TabIndex = 2;
            this._gbGdtPatient.TabStop = false;
            this._gbGdtPatient.Text = "Übermittelte Patientendaten";
            // 
            // _GdtDiversRadio
            // 
            this._GdtDiversRadio.AutoSize = true;
            this._GdtDiversRadio.Enabled = false;
            this._GdtDiversRadio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._GdtDiversRadio.Location = new System.Drawing.Point(324, 155);
            this._GdtDiversRadio.Name = "_GdtDiversRadio";
            this._GdtDiversRadio.Size = new System.Drawing.Size(31, 17);
            this._GdtDiversRadio.TabIndex = 36;
            this._GdtDiversRadio.Text = "d";
            this._ttSearchCriteria.SetToolTip(this._GdtDiversRadio, "Divers");
            // 
            // _UltraLabel2
            // 
            this._UltraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._UltraLabel2.Location = new System.Drawing.Point(158, 157);
            this._UltraLabel2.Name = "_UltraLabel2";
            this._UltraLabel2.Size = new System.Drawing.Size(65, 13);
            this._UltraLabel2.TabIndex = 31;
            this._UltraLabel2.Text = "Geschlecht:";
            // 
            // _GdtUndefinedRadio
            // 
            this._GdtUndefinedRadio.AutoSize = true;
            this._GdtUndefinedRadio.Enabled = false;
            this._GdtUndefinedRadio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._GdtUndefinedRadio.Location = new System.Drawing.Point(293, 155);
            this._GdtUndefinedRadio.Name = "_GdtUndefinedRadio";
            this._GdtUndefinedRadio.Size = new System.Drawing.Size(30, 17);
            this._GdtUndefinedRadio.TabIndex = 30;
            this._GdtUndefinedRadio.Text = "x";
            this._ttSearchCriteria.SetToolTip(this._GdtUndefinedRadio, "unbestimmt/unbestimmbar");
            // 
            // _GdtBirthdate
            // 
            this._GdtBirthdate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this._GdtBirthdate.FillUpCenturyNumber = 19;
            this._GdtBirthdate.Location = new System.Drawing.Point(87, 152);
            this._GdtBirthdate.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.Separated;
            this._GdtBirthdate.Name = "_GdtBirthdate";
            this._GdtBirthdate.NotifyDateAutoChangedMessage = null;
            this._GdtBirthdate.ReadOnly = true;
            this._GdtBirthdate.SelectedDate = null;
            this._GdtBirthdate.Size = new System.Drawing.Size(68, 21);
            this._GdtBirthdate.TabIndex = 35;
            this._GdtBirthdate.TabStop = false;
            this._GdtBirthdate.Value = null;
            // 
            // _GdtZipTextBox
            // 
            this._GdtZipTextBox.Location = new System.Drawing.Point(119, 125);
            this._GdtZipTextBox.MaxLength = 5;
            this._GdtZipTextBox.Name = "_GdtZipTextBox";
            this._GdtZipTextBox.ReadOnly = true;
            this._GdtZipTextBox.Size = new System.Drawing.Size(55, 20);
            this._GdtZipTextBox.TabIndex = 34;
            this._GdtZipTextBox.TabStop = false;
            // 
            // _GdtFemaleRadio
            // 
            this._GdtFemaleRadio.AutoSize = true;
            this._GdtFemaleRadio.Enabled = false;
            this._GdtFemaleRadio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._GdtFemaleRadio.Location = new System.Drawing.Point(259, 155);
            this._GdtFemaleRadio.Name = "_GdtFemaleRadio";
            this._GdtFemaleRadio.Size = new System.Drawing.Size(33, 17);
            this._GdtFemaleRadio.TabIndex = 29;
            this._GdtFemaleRadio.Text = "w";
            this._ttSearchCriteria.SetToolTip(this._GdtFemaleRadio, "weiblich");
            // 
            // _GdtCountryTextBox
            // 
            this._GdtCountryTextBox.Location = new System.Drawing.Point(87, 125);
            this._GdtCountryTextBox.Name = "_GdtCountryTextBox";
            this._GdtCountryTextBox.ReadOnly = true;
            this._GdtCountryTextBox.Size = new System.Drawing.Size(25, 20);
            this._GdtCountryTextBox.TabIndex = 33;
            this._GdtCountryTextBox.TabStop = false;
            // 
            // _GdtCityTextBox
            // 
            this._GdtCityTextBox.Location = new System.Drawing.Point(180, 125);
            this._GdtCityTextBox.Name = "_GdtCityTextBox";
            this._GdtCityTextBox.ReadOnly = true;
            this._GdtCityTextBox.Size = new System.Drawing.Size(172, 20);
            this._GdtCityTextBox.TabIndex = 32;
            this._GdtCityTextBox.TabStop = false;
            // 
            // _GdtMaleRadio
            // 
            this._GdtMaleRadio.AutoSize = true;
            this._GdtMaleRadio.Enabled = false;
            this._GdtMaleRadio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._GdtMaleRadio.Location = new System.Drawing.Point(225, 155);
            this._GdtMaleRadio.Name = "_GdtMaleRadio";
            this._GdtMaleRadio.Size = new System.Drawing.Size(33, 17);
            this._GdtMaleRadio.TabIndex = 28;
            this._GdtMaleRadio.Text = "m";
            this._ttSearchCriteria.SetToolTip(this._GdtMaleRadio, "männlich");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 155);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 13);
            this.label7.TabIndex = 24;
            this.label7.Text = "Geburtsdatum:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(3, 128);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(80, 13);
            this.label23.TabIndex = 22;
            this.label23.Text = "Land, PLZ, Ort:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(3, 102);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(61, 13);
            this.label24.TabIndex = 19;
            this.label24.Text = "Straße, Nr.:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(3, 78);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(52, 13);
            this.label25.TabIndex = 18;
            this.label25.Text = "Vorname:";
            // 
            // _GdtStreetTextBox
            // 
            this._GdtStreetTextBox.Location = new System.Drawing.Point(87, 99);
            this._GdtStreetTextBox.Name = "_GdtStreetTextBox";
            this._GdtStreetTextBox.ReadOnly = true;
            this._GdtStreetTextBox.Size = new System.Drawing.Size(265, 20);
            this._GdtStreetTextBox.TabIndex = 29;
            this._GdtStreetTextBox.TabStop = false;
            // 
            // _GdtFirstNameTextBox
            // 
            this._GdtFirstNameTextBox.Location = new System.Drawing.Point(87, 75);
            this._GdtFirstNameTextBox.Name = "_GdtFirstNameTextBox";
            this._GdtFirstNameTextBox.ReadOnly = true;
            this._GdtFirstNameTextBox.Size = new System.Drawing.Size(265, 20);
            this._GdtFirstNameTextBox.TabIndex = 27;
            this._GdtFirstNameTextBox.TabStop = false;
            // 
            // _GdtNameTextBox
            // 
            this._GdtNameTextBox.Location = new System.Drawing.Point(87, 50);
            this._GdtNameTextBox.Name = "_GdtNameTextBox";
            this._GdtNameTextBox.ReadOnly = true;
            this._GdtNameTextBox.Size = new System.Drawing.Size(265, 20);
            this._GdtNameTextBox.TabIndex = 25;
            this._GdtNameTextBox.TabStop = false;
            // 
            // _GdtPedvPatNrTextBox
            // 
            this._GdtPedvPatNrTextBox.Location = new System.Drawing.Point(87, 24);
            this._GdtPedvPatNrTextBox.Name = "_GdtPedvPatNrTextBox";
            this._GdtPedvPatNrTextBox.ReadOnly = true;
            this._GdtPedvPatNrTextBox.Size = new System.Drawing.Size(72, 20);
            this._GdtPedvPatNrTextBox.TabIndex = 1;
            this._GdtPedvPatNrTextBox.TabStop = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(3, 53);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(38, 13);
            this.label26.TabIndex = 21;
            this.label26.Text = "Name:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(3, 27);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(75, 13);
            this.label27.TabIndex = 20;
            this.label27.Text = "Pat.-Nr PEDV:";
            // 
            // _ButtonAssignGdtPatient
            // 
            this._ButtonAssignGdtPatient.AutoSize = true;
            this._ButtonAssignGdtPatient.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ButtonAssignGdtPatient.Location = new System.Drawing.Point(201, 176);
            this._ButtonAssignGdtPatient.Name = "_ButtonAssignGdtPatient";
            this._ButtonAssignGdtPatient.Size = new System.Drawing.Size(151, 23);
            this._ButtonAssignGdtPatient.TabIndex = 0;
            this._ButtonAssignGdtPatient.Text = "Patientendaten übernehmen";
            this._ButtonAssignGdtPatient.UseVisualStyleBackColor = true;
            this._ButtonAssignGdtPatient.Click += new System.EventHandler(this.buttonAssignGdtPatient_Click);
            // 
            // _gbPatientData
            // 
            this._gbPatientData.Controls.Add(this._RadioPatientDivers);
            this._gbPatientData.Controls.Add(this._ButtonAddNewPatient);
            this._gbPatientData.Controls.Add(this._lbImportPatientZip);
            this._gbPatientData.Controls.Add(this._TextBoxPatientCountry);
            this._gbPatientData.Controls.Add(this.label6);
            this._gbPatientData.Controls.Add(this.label10);
            this._gbPatientData.Controls.Add(this._lbImportPatientGender);
            this._gbPatientData.Controls.Add(this._RadioPatientUndefined);
            this._gbPatientData.Controls.Add(this._DtpPatientBirthdate);
            this._gbPatientData.Controls.Add(this._RadioPatientFemale);
            this._gbPatientData.Controls.Add(this._ckPatientPregnancy);
            this._gbPatientData.Controls.Add(this._RadioPatientMale);
            this._gbPatientData.Controls.Add(this._lbImportPatientBirtdate);
            this._gbPatientData.Controls.Add(this.label19);
            this._gbPatientData.Controls.Add(this._lbImportPatientFirstName);
            this._gbPatientData.Controls.Add(this._TextBoxPatientZip);
            this._gbPatientData.Controls.Add(this._TextBoxPatientCity);
            this._gbPatientData.Controls.Add(this._TextBoxPatientStreet);
            this._gbPatientData.Controls.Add(this._TextBoxPatientFirstName);
            this._gbPatientData.Controls.Add(this._TextBoxPatientName);
            this._gbPatientData.Controls.Add(this._TextBoxPedvPatientNr);
            this._gbPatientData.Controls.Add(this._lbImportPatientName);
            this._gbPatientData.Controls.Add(this.label14);
            this._gbPatientData.Location = new System.Drawing.Point(380, 149);
            this._gbPatientData.Name = "_gbPatientData";
            this._gbPatientData.Size = new System.Drawing.Size(362, 213);
            this._gbPatientData.TabIndex = 5;
            this._gbPatientData.TabStop = false;
            this._gbPatientData.Text = "Patientendaten";
            // 
            // _RadioPatientDivers
            // 
            this._RadioPatientDivers.AutoSize = true;
            this._RadioPatientDivers.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._RadioPatientDivers.Location = new System.Drawing.Point(325, 155);
            this._RadioPatientDivers.Name = "_RadioPatientDivers";
            this._RadioPatientDivers.Size = new System.Drawing.Size(31, 17);
            this._RadioPatientDivers.TabIndex = 32;
            this._RadioPatientDivers.TabStop = true;
            this._RadioPatientDivers.Text = "d";
            this._ttSearchCriteria.SetToolTip(this._RadioPatientDivers, "divers");
            // 
            // _ButtonAddNewPatient
            // 
            this._ButtonAddNewPatient.Enabled = false;
            this._ButtonAddNewPatient.Location = new System.Drawing.Point(197, 179);
            this._ButtonAddNewPatient.Name = "_ButtonAddNewPatient";
            this._ButtonAddNewPatient.Size = new System.Drawing.Size(156, 23);
            this._ButtonAddNewPatient.TabIndex = 13;
            this._ButtonAddNewPatient.Text = "Patientenverknüpfung ändern";
            this._ButtonAddNewPatient.UseVisualStyleBackColor = true;
            this._ButtonAddNewPatient.Click += new System.EventHandler(this._btAddNewPatient_Click);
            // 
            // _lbImportPatientZip
            // 
            this._lbImportPatientZip.ForeColor = System.Drawing.SystemColors.ControlText;
            this._lbImportPatientZip.Location = new System.Drawing.Point(35, 128);
            this._lbImportPatientZip.Name = "_lbImportPatientZip";
            this._lbImportPatientZip.Size = new System.Drawing.Size(27, 15);
            this._lbImportPatientZip.TabIndex = 14;
            this._lbImportPatientZip.Text = "PLZ";
            // 
            // _TextBoxPatientCountry
            // 
            this._TextBoxPatientCountry.Location = new System.Drawing.Point(88, 125);
            this._TextBoxPatientCountry.MaxLength = 3;
            this._TextBoxPatientCountry.Name = "_TextBoxPatientCountry";
            this._TextBoxPatientCountry.Size = new System.Drawing.Size(25, 20);
            this._TextBoxPatientCountry.TabIndex = 5;
            this._TextBoxPatientCountry.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnTextBox_CutSpace);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(2, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 17);
            this.label6.TabIndex = 11;
            this.label6.Text = "Land,";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(59, 128);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 14);
            this.label10.TabIndex = 28;
            this.label10.Text = ", Ort:";
            // 
            // _lbImportPatientGender
            // 
            this._lbImportPatientGender.AutoSize = true;
            this._lbImportPatientGender.ForeColor = System.Drawing.Color.Black;
            this._lbImportPatientGender.Location = new System.Drawing.Point(168, 157);
            this._lbImportPatientGender.Name = "_lbImportPatientGender";
            this._lbImportPatientGender.Size = new System.Drawing.Size(61, 13);
            this._lbImportPatientGender.TabIndex = 31;
            this._lbImportPatientGender.Text = "Geschlecht";
            // 
            // _RadioPatientUndefined
            // 
            this._RadioPatientUndefined.AutoSize = true;
            this._RadioPatientUndefined.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._RadioPatientUndefined.Location = new System.Drawing.Point(297, 155);
            this._RadioPatientUndefined.Name = "_RadioPatientUndefined";
            this._RadioPatientUndefined.Size = new System.Drawing.Size(30, 17);
            this._RadioPatientUndefined.TabIndex = 11;
            this._RadioPatientUndefined.TabStop = true;
            this._RadioPatientUndefined.Text = "x";
            this._ttSearchCriteria.SetToolTip(this._RadioPatientUndefined, "unbestimmt/unbestimmbar");
            this._RadioPatientUndefined.CheckedChanged += new System.EventHandler(this.OnSelectedGender_CheckedChanged);
            // 
            // _DtpPatientBirthdate
            // 
            this._DtpPatientBirthdate.DateTime = new System.DateTime(1850, 1, 1, 0, 0, 0, 0);
            this._DtpPatientBirthdate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this._DtpPatientBirthdate.Enabled = false;
            this._DtpPatientBirthdate.FillUpCenturyNumber = 19;
            this._DtpPatientBirthdate.Location = new System.Drawing.Point(88, 153);
            this._DtpPatientBirthdate.MinDate = new System.DateTime(1850, 1, 1, 0, 0, 0, 0);
            this._DtpPatientBirthdate.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.Separated;
            this._DtpPatientBirthdate.Name = "_DtpPatientBirthdate";
            this._DtpPatientBirthdate.NotifyDateAutoChangedMessage = null;
            this._DtpPatientBirthdate.SelectedDate = null;
            this._DtpPatientBirthdate.Size = new System.Drawing.Size(72, 21);
            this._DtpPatientBirthdate.TabIndex = 8;
            this._DtpPatientBirthdate.Value = null;
            this._DtpPatientBirthdate.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            // 
            // _RadioPatientFemale
            // 
            this._RadioPatientFemale.AutoSize = true;
            this._RadioPatientFemale.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._RadioPatientFemale.Location = new System.Drawing.Point(264, 155);
            this._RadioPatientFemale.Name = "_RadioPatientFemale";
            this._RadioPatientFemale.Size = new System.Drawing.Size(33, 17);
            this._RadioPatientFemale.TabIndex = 10;
            this._RadioPatientFemale.TabStop = true;
            this._RadioPatientFemale.Text = "w";
            this._ttSearchCriteria.SetToolTip(this._RadioPatientFemale, "weiblich");
            this._RadioPatientFemale.CheckedChanged += new System.EventHandler(this.OnSelectedGender_CheckedChanged);
            // 
            // _ckPatientPregnancy
            // 
            this._ckPatientPregnancy.AutoSize = true;
            this._ckPatientPregnancy.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._ckPatientPregnancy.Location = new System.Drawing.Point(2, 182);
            this._ckPatientPregnancy.Name = "_ckPatientPregnancy";
            this._ckPatientPregnancy.Size = new System.Drawing.Size(101, 17);
            this._ckPatientPregnancy.TabIndex = 12;
            this._ckPatientPregnancy.Text = "Schwanger:      ";
            this._ckPatientPregnancy.UseVisualStyleBackColor = true;
            this._ckPatientPregnancy.CheckedChanged += new System.EventHandler(this._ckPatientPregnancy_CheckedChanged);
            // 
            // _RadioPatientMale
            // 
            this._RadioPatientMale.AutoSize = true;
            this._RadioPatientMale.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._RadioPatientMale.Location = new System.Drawing.Point(231, 155);
            this._RadioPatientMale.Name = "_RadioPatientMale";
            this._RadioPatientMale.Size = new System.Drawing.Size(33, 17);
            this._RadioPatientMale.TabIndex = 9;
            this._RadioPatientMale.TabStop = true;
            this._RadioPatientMale.Text = "m";
            this._ttSearchCriteria.SetToolTip(this._RadioPatientMale, "männlich");
            this._RadioPatientMale.CheckedChanged += new System.EventHandler(this.OnSelectedGender_CheckedChanged);
            // 
            // _lbImportPatientBirtdate
            // 
            this._lbImportPatientBirtdate.AutoSize = true;
            this._lbImportPatientBirtdate.ForeColor = System.Drawing.Color.Black;
            this._lbImportPatientBirtdate.Location = new System.Drawing.Point(2, 157);
            this._lbImportPatientBirtdate.Name = "_lbImportPatientBirtdate";
            this._lbImportPatientBirtdate.Size = new System.Drawing.Size(76, 13);
            this._lbImportPatientBirtdate.TabIndex = 14;
            this._lbImportPatientBirtdate.Text = "Geburtsdatum:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(2, 102);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(61, 13);
            this.label19.TabIndex = 14;
            this.label19.Text = "Straße, Nr.:";
            // 
            // _lbImportPatientFirstName
            // 
            this._lbImportPatientFirstName.AutoSize = true;
            this._lbImportPatientFirstName.ForeColor = System.Drawing.Color.Black;
            this._lbImportPatientFirstName.Location = new System.Drawing.Point(2, 78);
            this._lbImportPatientFirstName.Name = "_lbImportPatientFirstName";
            this._lbImportPatientFirstName.Size = new System.Drawing.Size(52, 13);
            this._lbImportPatientFirstName.TabIndex = 14;
            this._lbImportPatientFirstName.Text = "Vorname:";
            // 
            // _TextBoxPatientZip
            // 
            this._TextBoxPatientZip.Location = new System.Drawing.Point(118, 125);
            this._TextBoxPatientZip.MaxLength = 7;
            this._TextBoxPatientZip.Name = "_TextBoxPatientZip";
            this._TextBoxPatientZip.Size = new System.Drawing.Size(55, 20);
            this._TextBoxPatientZip.TabIndex = 6;
            this._TextBoxPatientZip.TextChanged += new System.EventHandler(this.OnKvkControl_InputChanged);
            this._TextBoxPatientZip.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnTextBox_CutSpace);
            // 
            // _TextBoxPatientCity
            // 
            this._TextBoxPatientCity.Location = new System.Drawing.Point(178, 125);
            this._TextBoxPatientCity.MaxLength = 23;
            this._TextBoxPatientCity.Name = "_TextBoxPatientCity";
            this._TextBoxPatientCity.Size = new System.Drawing.Size(175, 20);
            this._TextBoxPatientCity.TabIndex = 7;
            this._TextBoxPatientCity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnTextBox_CutSpace);
            // 
            // _TextBoxPatientStreet
            // 
            this._TextBoxPatientStreet.Location = new System.Drawing.Point(88, 99);
            this._TextBoxPatientStreet.MaxLength = 28;
            this._TextBoxPatientStreet.Name = "_TextBoxPatientStreet";
            this._TextBoxPatientStreet.Size = new System.Drawing.Size(265, 20);
            this._TextBoxPatientStreet.TabIndex = 4;
            this._TextBoxPatientStreet.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnTextBox_CutSpace);
            // 
            // _TextBoxPatientFirstName
            // 
            this._TextBoxPatientFirstName.Enabled = false;
            this._TextBoxPatientFirstName.Location = new System.Drawing.Point(88, 75);
            this._TextBoxPatientFirstName.MaxLength = 28;
            this._TextBoxPatientFirstName.Name = "_TextBoxPatientFirstName";
            this._TextBoxPatientFirstName.Size = new System.Drawing.Size(265, 20);
            this._TextBoxPatientFirstName.TabIndex = 3;
            this._TextBoxPatientFirstName.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._TextBoxPatientFirstName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnTextBox_CutSpace);
            // 
            // _TextBoxPatientName
            // 
            this._TextBoxPatientName.Enabled = false;
            this._TextBoxPatientName.Location = new System.Drawing.Point(88, 50);
            this._TextBoxPatientName.MaxLength = 28;
            this._TextBoxPatientName.Name = "_TextBoxPatientName";
            this._TextBoxPatientName.Size = new System.Drawing.Size(265, 20);
            this._TextBoxPatientName.TabIndex = 2;
            this._TextBoxPatientName.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._TextBoxPatientName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnTextBox_CutSpace);
            // 
            // _TextBoxPedvPatientNr
            // 
            this._TextBoxPedvPatientNr.Enabled = false;
            this._TextBoxPedvPatientNr.Location = new System.Drawing.Point(88, 24);
            this._TextBoxPedvPatientNr.MaxLength = 10;
            this._TextBoxPedvPatientNr.Name = "_TextBoxPedvPatientNr";
            this._TextBoxPedvPatientNr.Size = new System.Drawing.Size(72, 20);
            this._TextBoxPedvPatientNr.TabIndex = 0;
            this._TextBoxPedvPatientNr.TabStop = false;
            this._TextBoxPedvPatientNr.Tag = "Pat.-Nr. PEDV";
            // 
            // _lbImportPatientName
            // 
            this._lbImportPatientName.AutoSize = true;
            this._lbImportPatientName.ForeColor = System.Drawing.Color.Black;
            this._lbImportPatientName.Location = new System.Drawing.Point(2, 53);
            this._lbImportPatientName.Name = "_lbImportPatientName";
            this._lbImportPatientName.Size = new System.Drawing.Size(38, 13);
            this._lbImportPatientName.TabIndex = 14;
            this._lbImportPatientName.Text = "Name:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(2, 27);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(75, 13);
            this.label14.TabIndex = 14;
            this.label14.Text = "Pat.-Nr PEDV:";
            // 
            // _InsuranceCardButtonList
            // 
            this._InsuranceCardButtonList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_InsuranceCardButtonList.ImageStream")));
            this._InsuranceCardButtonList.TransparentColor = System.Drawing.Color.Transparent;
            this._InsuranceCardButtonList.Images.SetKeyName(0, "Karteja2_16.png");
            this._InsuranceCardButtonList.Images.SetKeyName(1, "eGK_32.png");
            // 
            // _gbSearchPatient
            // 
            this._gbSearchPatient.Controls.Add(this._lbSelectedPatient);
            this._gbSearchPatient.Controls.Add(this.label13);
            this._gbSearchPatient.Controls.Add(this.label9);
            this._gbSearchPatient.Controls.Add(this.label12);
            this._gbSearchPatient.Controls.Add(this.label11);
            this._gbSearchPatient.Controls.Add(this._ButtonSearch);
            this._gbSearchPatient.Controls.Add(this._TextBoxSearch);
            this._gbSearchPatient.Controls.Add(this._ButtonAddExstingPatient);
            this._gbSearchPatient.Controls.Add(this._ComboBoxSearchedPatientResult);
            this._gbSearchPatient.Controls.Add(this._lblPatientDetail);
            this._gbSearchPatient.Location = new System.Drawing.Point(12, 368);
            this._gbSearchPatient.Name = "_gbSearchPatient";
            this._gbSearchPatient.Size = new System.Drawing.Size(362, 181);
            this._gbSearchPatient.TabIndex = 3;
            this._gbSearchPatient.TabStop = false;
            this._gbSearchPatient.Text = "Suche";
            // 
            // _lbSelectedPatient
            // 
            this._lbSelectedPatient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._lbSelectedPatient.Location = new System.Drawing.Point(10, 99);
            this._lbSelectedPatient.Name = "_lbSelectedPatient";
            this._lbSelectedPatient.Size = new System.Drawing.Size(342, 78);
            this._lbSelectedPatient.TabIndex = 10;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 214);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(131, 13);
            this.label13.TabIndex = 9;
            this.label13.Text = "Importierte Patientendaten";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(102, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Gefundener Patient:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 49);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(62, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "Ergebnisse:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "Patient:";
            // 
            // _ButtonSearch
            // 
            this._ButtonSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ButtonSearch.Location = new System.Drawing.Point(306, 16);
            this._ButtonSearch.Name = "_ButtonSearch";
            this._ButtonSearch.Size = new System.Drawing.Size(46, 23);
            this._ButtonSearch.TabIndex = 1;
            this._ButtonSearch.Text = "...";
            this._ButtonSearch.UseVisualStyleBackColor = true;
            this._ButtonSearch.Click += new System.EventHandler(this.buttonSearchPatient_Click);
            // 
            // _TextBoxSearch
            // 
            this._TextBoxSearch.Location = new System.Drawing.Point(87, 19);
            this._TextBoxSearch.Name = "_TextBoxSearch";
            this._TextBoxSearch.Size = new System.Drawing.Size(213, 20);
            this._TextBoxSearch.TabIndex = 0;
            this._ttSearchCriteria.SetToolTip(this._TextBoxSearch, "Sie können nach einem der folgenden Kriterien suchen:\r\nVorname \r\nNachname\r\nGebur" +
        "tsdatum");
            this._TextBoxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchPatient_KeyDown);
            this._TextBoxSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnTextBox_CutSpace);
            // 
            // _ButtonAddExstingPatient
            // 
            this._ButtonAddExstingPatient.AutoSize = true;
            this._ButtonAddExstingPatient.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ButtonAddExstingPatient.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ButtonAddExstingPatient.Location = new System.Drawing.Point(201, 73);
            this._ButtonAddExstingPatient.Name = "_ButtonAddExstingPatient";
            this._ButtonAddExstingPatient.Size = new System.Drawing.Size(151, 23);
            this._ButtonAddExstingPatient.TabIndex = 3;
            this._ButtonAddExstingPatient.Text = "Patient übernehmen";
            this._ButtonAddExstingPatient.UseVisualStyleBackColor = true;
            this._ButtonAddExstingPatient.Click += new System.EventHandler(this.buttonAddExstingPatient_Click);
            // 
            // _ComboBoxSearchedPatientResult
            // 
            this._ComboBoxSearchedPatientResult.DisplayMember = "Text";
            this._ComboBoxSearchedPatientResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ComboBoxSearchedPatientResult.FormattingEnabled = true;
            this._ComboBoxSearchedPatientResult.Location = new System.Drawing.Point(87, 46);
            this._ComboBoxSearchedPatientResult.Name = "_ComboBoxSearchedPatientResult";
            this._ComboBoxSearchedPatientResult.Size = new System.Drawing.Size(265, 21);
            this._ComboBoxSearchedPatientResult.TabIndex = 2;
            this._ComboBoxSearchedPatientResult.ValueMember = "Tag";
            this._ComboBoxSearchedPatientResult.SelectedIndexChanged += new System.EventHandler(this._cbSearchedPatientResult_SelectedIndexChanged);
            // 
            // _lblPatientDetail
            // 
            this._lblPatientDetail.BackColor = System.Drawing.SystemColors.Control;
            this._lblPatientDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lblPatientDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lblPatientDetail.Location = new System.Drawing.Point(7, 227);
            this._lblPatientDetail.Name = "_lblPatientDetail";
            this._lblPatientDetail.Size = new System.Drawing.Size(349, 80);
            this._lblPatientDetail.TabIndex = 5;
            // 
            // _gbCurrentInsuranceData
            // 
            this._gbCurrentInsuranceData.Controls.Add(this._plInsuranceInformtation);
            this._gbCurrentInsuranceData.Location = new System.Drawing.Point(380, 368);
            this._gbCurrentInsuranceData.Name = "_gbCurrentInsuranceData";
            this._gbCurrentInsuranceData.Size = new System.Drawing.Size(362, 181);
            this._gbCurrentInsuranceData.TabIndex = 6;
            this._gbCurrentInsuranceData.TabStop = false;
            this._gbCurrentInsuranceData.Text = "Versicherteninformationen für das aktuelle Quartal";
            // 
            // _plInsuranceInformtation
            // 
            this._plInsuranceInformtation.Controls.Add(this._RadioPrivate);
            this._plInsuranceInformtation.Controls.Add(this._TextBoxInsunranceNumber);
            this._plInsuranceInformtation.Controls.Add(this._TextBoxStatus);
            this._plInsuranceInformtation.Controls.Add(this._DtpValidUntil);
            this._plInsuranceInformtation.Controls.Add(this._CheckBoxProofOfInsuranceAvailable);
            this._plInsuranceInformtation.Controls.Add(this._lbInsuranceNumber);
            this._plInsuranceInformtation.Controls.Add(this._RadioRetiree);
            this._plInsuranceInformtation.Controls.Add(this._LabelValidUntil);
            this._plInsuranceInformtation.Controls.Add(this._lbMembership);
            this._plInsuranceInformtation.Controls.Add(this._LabelStatus);
            this._plInsuranceInformtation.Controls.Add(this._RadioFamily);
            this._plInsuranceInformtation.Controls.Add(this._TextBoxExtension);
            this._plInsuranceInformtation.Controls.Add(this._RadioPrimary);
            this._plInsuranceInformtation.Controls.Add(this._TextBoxKt);
            this._plInsuranceInformtation.Controls.Add(this._LabelHealthInsurance);
            this._plInsuranceInformtation.Controls.Add(this._ButtonSearchKt);
            this._plInsuranceInformtation.Location = new System.Drawing.Point(1, 19);
            this._plInsuranceInformtation.Name = "_plInsuranceInformtation";
            this._plInsuranceInformtation.Size = new System.Drawing.Size(355, 158);
            this._plInsuranceInformtation.TabIndex = 0;
            // 
            // _RadioPrivate
            // 
            this._RadioPrivate.Location = new System.Drawing.Point(305, 34);
            this._RadioPrivate.Name = "_RadioPrivate";
            this._RadioPrivate.Size = new System.Drawing.Size(52, 17);
            this._RadioPrivate.TabIndex = 4;
            this._RadioPrivate.Text = "Privat";
            this._RadioPrivate.UseVisualStyleBackColor = true;
            this._RadioPrivate.CheckedChanged += new System.EventHandler(this.OnInsurantStatus_CheckedChanged);
            // 
            // _TextBoxInsunranceNumber
            // 
            this._TextBoxInsunranceNumber.HidePromptOnLeave = true;
            this._TextBoxInsunranceNumber.Location = new System.Drawing.Point(87, 83);
            this._TextBoxInsunranceNumber.Mask = "aaaaaaaaaaaa";
            this._TextBoxInsunranceNumber.Name = "_TextBoxInsunranceNumber";
            this._TextBoxInsunranceNumber.PromptChar = ' ';
            this._TextBoxInsunranceNumber.Size = new System.Drawing.Size(213, 20);
            this._TextBoxInsunranceNumber.TabIndex = 7;
            this._TextBoxInsunranceNumber.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this._TextBoxInsunranceNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnTextBox_CutSpace);
            // 
            // _TextBoxStatus
            // 
            this._TextBoxStatus.HidePromptOnLeave = true;
            this._TextBoxStatus.Location = new System.Drawing.Point(87, 110);
            this._TextBoxStatus.Mask = "0000";
            this._TextBoxStatus.Name = "_TextBoxStatus";
            this._TextBoxStatus.Size = new System.Drawing.Size(32, 20);
            this._TextBoxStatus.TabIndex = 8;
            this._TextBoxStatus.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this._TextBoxStatus.TextChanged += new System.EventHandler(this._tbStatus_TextChanged);
            this._TextBoxStatus.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _DtpValidUntil
            // 
            this._DtpValidUntil.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this._DtpValidUntil.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this._DtpValidUntil.FillUpCenturyNumber = 20;
            this._DtpValidUntil.FormatString = "MM/yy";
            this._DtpValidUntil.Location = new System.Drawing.Point(237, 109);
            this._DtpValidUntil.MaskInput = "{LOC}mm/yy";
            this._DtpValidUntil.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.Simple;
            this._DtpValidUntil.Name = "_DtpValidUntil";
            this._DtpValidUntil.NotifyDateAutoChangedMessage = null;
            this._DtpValidUntil.PromptChar = ' ';
            this._DtpValidUntil.SelectedDate = null;
            this._DtpValidUntil.Size = new System.Drawing.Size(63, 21);
            this._DtpValidUntil.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this._DtpValidUntil.TabIndex = 11;
            this._DtpValidUntil.Value = null;
            this._DtpValidUntil.Validating += new System.ComponentModel.CancelEventHandler(this._dtpValidUntil_Validating);
            // 
            // _CheckBoxProofOfInsuranceAvailable
            // 
            this._CheckBoxProofOfInsuranceAvailable.AutoEllipsis = true;
            this._CheckBoxProofOfInsuranceAvailable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._CheckBoxProofOfInsuranceAvailable.Location = new System.Drawing.Point(4, 3);
            this._CheckBoxProofOfInsuranceAvailable.Name = "_CheckBoxProofOfInsuranceAvailable";
            this._CheckBoxProofOfInsuranceAvailable.Size = new System.Drawing.Size(239, 24);
            this._CheckBoxProofOfInsuranceAvailable.TabIndex = 0;
            this._CheckBoxProofOfInsuranceAvailable.Text = "Versicherungsnachweis liegt vor";
            this._CheckBoxProofOfInsuranceAvailable.UseVisualStyleBackColor = true;
            this._CheckBoxProofOfInsuranceAvailable.CheckedChanged += new System.EventHandler(this._ckProofOfInsuranceAvailable_CheckedChanged);
            // 
            // _lbInsuranceNumber
            // 
            this._lbInsuranceNumber.AutoSize = true;
            this._lbInsuranceNumber.Location = new System.Drawing.Point(5, 86);
            this._lbInsuranceNumber.Name = "_lbInsuranceNumber";
            this._lbInsuranceNumber.Size = new System.Drawing.Size(81, 13);
            this._lbInsuranceNumber.TabIndex = 24;
            this._lbInsuranceNumber.Text = "Versichertennr.:";
            // 
            // _RadioRetiree
            // 
            this._RadioRetiree.AutoEllipsis = true;
            this._RadioRetiree.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._RadioRetiree.Location = new System.Drawing.Point(237, 34);
            this._RadioRetiree.Name = "_RadioRetiree";
            this._RadioRetiree.Size = new System.Drawing.Size(63, 17);
            this._RadioRetiree.TabIndex = 3;
            this._RadioRetiree.Text = "Rentner";
            this._RadioRetiree.UseVisualStyleBackColor = true;
            this._RadioRetiree.CheckedChanged += new System.EventHandler(this.OnInsurantStatus_CheckedChanged);
            // 
            // _LabelValidUntil
            // 
            this._LabelValidUntil.AutoSize = true;
            this._LabelValidUntil.Location = new System.Drawing.Point(178, 113);
            this._LabelValidUntil.Name = "_LabelValidUntil";
            this._LabelValidUntil.Size = new System.Drawing.Size(53, 13);
            this._LabelValidUntil.TabIndex = 10;
            this._LabelValidUntil.Text = "Gültig bis:";
            // 
            // _lbMembership
            // 
            this._lbMembership.AutoEllipsis = true;
            this._lbMembership.ForeColor = System.Drawing.Color.Black;
            this._lbMembership.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbMembership.Location = new System.Drawing.Point(5, 36);
            this._lbMembership.Name = "_lbMembership";
            this._lbMembership.Size = new System.Drawing.Size(76, 18);
            this._lbMembership.TabIndex = 2;
            this._lbMembership.Text = "Mitgliedschaft:";
            // 
            // _LabelStatus
            // 
            this._LabelStatus.AutoSize = true;
            this._LabelStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LabelStatus.Location = new System.Drawing.Point(5, 105);
            this._LabelStatus.Name = "_LabelStatus";
            this._LabelStatus.Size = new System.Drawing.Size(61, 26);
            this._LabelStatus.TabIndex = 3;
            this._LabelStatus.Text = "Status, \r\nErgänzung:";
            // 
            // _RadioFamily
            // 
            this._RadioFamily.AutoSize = true;
            this._RadioFamily.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._RadioFamily.Location = new System.Drawing.Point(153, 34);
            this._RadioFamily.Name = "_RadioFamily";
            this._RadioFamily.Size = new System.Drawing.Size(81, 17);
            this._RadioFamily.TabIndex = 2;
            this._RadioFamily.Text = "Familienver.";
            this._RadioFamily.UseVisualStyleBackColor = true;
            this._RadioFamily.CheckedChanged += new System.EventHandler(this.OnInsurantStatus_CheckedChanged);
            // 
            // _TextBoxExtension
            // 
            this._TextBoxExtension.Location = new System.Drawing.Point(125, 110);
            this._TextBoxExtension.MaxLength = 1;
            this._TextBoxExtension.Name = "_TextBoxExtension";
            this._TextBoxExtension.Size = new System.Drawing.Size(17, 20);
            this._TextBoxExtension.TabIndex = 9;
            // 
            // _RadioPrimary
            // 
            this._RadioPrimary.AutoSize = true;
            this._RadioPrimary.Checked = true;
            this._RadioPrimary.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._RadioPrimary.Location = new System.Drawing.Point(89, 34);
            this._RadioPrimary.Name = "_RadioPrimary";
            this._RadioPrimary.Size = new System.Drawing.Size(61, 17);
            this._RadioPrimary.TabIndex = 1;
            this._RadioPrimary.TabStop = true;
            this._RadioPrimary.Text = "Mitglied";
            this._RadioPrimary.UseVisualStyleBackColor = true;
            this._RadioPrimary.CheckedChanged += new System.EventHandler(this.OnInsurantStatus_CheckedChanged);
            // 
            // _TextBoxKt
            // 
            this._TextBoxKt.Location = new System.Drawing.Point(87, 57);
            this._TextBoxKt.Name = "_TextBoxKt";
            this._TextBoxKt.ReadOnly = true;
            this._TextBoxKt.Size = new System.Drawing.Size(213, 20);
            this._TextBoxKt.TabIndex = 5;
            this._TextBoxKt.TextChanged += new System.EventHandler(this.OnKvkControl_InputChanged);
            // 
            // _LabelHealthInsurance
            // 
            this._LabelHealthInsurance.AutoEllipsis = true;
            this._LabelHealthInsurance.ForeColor = System.Drawing.Color.Black;
            this._LabelHealthInsurance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LabelHealthInsurance.Location = new System.Drawing.Point(5, 60);
            this._LabelHealthInsurance.Name = "_LabelHealthInsurance";
            this._LabelHealthInsurance.Size = new System.Drawing.Size(81, 18);
            this._LabelHealthInsurance.TabIndex = 6;
            this._LabelHealthInsurance.Text = "Krankenkasse:";
            // 
            // _ButtonSearchKt
            // 
            this._ButtonSearchKt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ButtonSearchKt.Location = new System.Drawing.Point(306, 55);
            this._ButtonSearchKt.Name = "_ButtonSearchKt";
            this._ButtonSearchKt.Size = new System.Drawing.Size(46, 23);
            this._ButtonSearchKt.TabIndex = 6;
            this._ButtonSearchKt.Text = "...";
            this._ButtonSearchKt.UseVisualStyleBackColor = true;
            this._ButtonSearchKt.Click += new System.EventHandler(this._btSearchKt_Click);
            // 
            // _ulGender
            // 
            this._ulGender.Location = new System.Drawing.Point(0, 0);
            this._ulGender.Name = "_ulGender";
            this._ulGender.Size = new System.Drawing.Size(100, 23);
            this._ulGender.TabIndex = 0;
            // 
            // _ttSearchCriteria
            // 
            this._ttSearchCriteria.AutoPopDelay = 5000;
            this._ttSearchCriteria.InitialDelay = 500;
            this._ttSearchCriteria.ReshowDelay = 200;
            this._ttSearchCriteria.Tag = "Test";
            this._ttSearchCriteria.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this._ttSearchCriteria.ToolTipTitle = "Mögliche Suchkriterien";
            // 
            // GdtDataSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 595);
            this.Controls.Add(this._gbFormular);
            this.Controls.Add(this._gbCurrentInsuranceData);
            this.Controls.Add(this._gbSearchPatient);
            this.Controls.Add(this._gbPatientData);
            this.Controls.Add(this._gbGdtPatient);
            this.Controls.Add(this._gbInformation);
            this.Controls.Add(this._ButtonCancel);
            this.Controls.Add(this._ButtonOk);
            this.Controls.Add(this._gbPhysSelection);
            this.Controls.Add(this._gbPdfFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GdtDataSelectionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "GDT Dialog";
            this._gbFormular.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ListBoxAction)).EndInit();
            this._gbPhysSelection.ResumeLayout(false);
            this._gbPhysSelection.PerformLayout();
            this._gbPdfFile.ResumeLayout(false);
            this._plPdfFile.ResumeLayout(false);
            this._plPdfFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DtpEntryDate)).EndInit();
            this._gbInformation.ResumeLayout(false);
            this._gbGdtPatient.ResumeLayout(false);
            this._gbGdtPatient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GdtBirthdate)).EndInit();
            this._gbPatientData.ResumeLayout(false);
            this._gbPatientData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DtpPatientBirthdate)).EndInit();
            this._gbSearchPatient.ResumeLayout(false);
            this._gbSearchPatient.PerformLayout();
            this._gbCurrentInsuranceData.ResumeLayout(false);
            this._plInsuranceInformtation.ResumeLayout(false);
            this._plInsuranceInformtation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DtpValidUntil)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
