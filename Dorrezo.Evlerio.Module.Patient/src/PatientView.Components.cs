/*
 * Builds the patient view: it creates the patient, address and insurance controls, loads their
 * text and layout from resources, and connects their events to handlers.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Module.Patient.PatientManagement;
using Dorrezo.Evlerio.Module.Patient.Properties;
using Dorrezo.Evlerio.Win;
using Infragistics.Win;
using Infragistics.Win.Misc;

#endregion

namespace Dorrezo.Evlerio.Module.Patient
{
    public partial class PatientView : SubView
    {
        /// <summary>
        /// Layout stays suspended and the pickers and error providers stay in BeginInit until every
        /// control is added and set, so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientView));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            _ulName = new Infragistics.Win.Misc.UltraLabel();
            _ulFirstName = new Infragistics.Win.Misc.UltraLabel();
            _ulBirthDate = new Infragistics.Win.Misc.UltraLabel();
            _ulTitleAddendum = new Infragistics.Win.Misc.UltraLabel();
            _ulSalutation = new Infragistics.Win.Misc.UltraLabel();
            _ulAddress = new Infragistics.Win.Misc.UltraLabel();
            _ulLand = new Infragistics.Win.Misc.UltraLabel();
            _ulGender = new Infragistics.Win.Misc.UltraLabel();
            _tbTitle = new System.Windows.Forms.TextBox();
            _dtpBirthDate = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            _gbAberrantAddress = new System.Windows.Forms.GroupBox();
            _tbAberrantHausnummer = new System.Windows.Forms.TextBox();
            _ulAberrantName = new Infragistics.Win.Misc.UltraLabel();
            _ulAberrantFirstName = new Infragistics.Win.Misc.UltraLabel();
            _tbAberrantName = new System.Windows.Forms.TextBox();
            _tbAberrantFirstName = new System.Windows.Forms.TextBox();
            _tbAberrantWLC = new System.Windows.Forms.TextBox();
            _ulAberrantStreet = new Infragistics.Win.Misc.UltraLabel();
            _ulAberrantCity = new Infragistics.Win.Misc.UltraLabel();
            _tbAberrantStreet = new System.Windows.Forms.TextBox();
            _tbAberrantZipCode = new System.Windows.Forms.TextBox();
            _tbAberrantCity = new System.Windows.Forms.TextBox();
            _gbInsAddress = new System.Windows.Forms.GroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            _tbCityPostfach = new System.Windows.Forms.TextBox();
            _tbPostfach = new System.Windows.Forms.TextBox();
            _ulLandPLZOrtPF = new Infragistics.Win.Misc.UltraLabel();
            _tbPostfachWLC = new System.Windows.Forms.TextBox();
            _ulPostfach = new Infragistics.Win.Misc.UltraLabel();
            _tbZipCodePostfach = new System.Windows.Forms.TextBox();
            _tbHausnummer = new System.Windows.Forms.TextBox();
            _tbAnschriftZusatz = new System.Windows.Forms.TextBox();
            _ulAnschriftZusatz = new Infragistics.Win.Misc.UltraLabel();
            _tbName = new System.Windows.Forms.TextBox();
            _ulCity = new Infragistics.Win.Misc.UltraLabel();
            _tbFirstName = new System.Windows.Forms.TextBox();
            _tbCity = new System.Windows.Forms.TextBox();
            _tbAddress = new System.Windows.Forms.TextBox();
            _ulZipCode = new Infragistics.Win.Misc.UltraLabel();
            _tbLC = new System.Windows.Forms.TextBox();
            _tbZipCode = new System.Windows.Forms.TextBox();
            _cbPregnant = new System.Windows.Forms.CheckBox();
            _tbBirthName = new System.Windows.Forms.TextBox();
            _ulBirthName = new Infragistics.Win.Misc.UltraLabel();
            _cbSalutation = new System.Windows.Forms.ComboBox();
            _tbPatientAddendum = new System.Windows.Forms.TextBox();
            _tbNote = new System.Windows.Forms.TextBox();
            _ulNote = new Infragistics.Win.Misc.UltraLabel();
            _dtpFeeExemption = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            _cbFeeExemption = new System.Windows.Forms.CheckBox();
            _dtpValidUntil = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            _tbWOP = new System.Windows.Forms.MaskedTextBox();
            _ulWOB = new System.Windows.Forms.Label();
            _dtpFreeOfCharge = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            _tbStatus = new System.Windows.Forms.MaskedTextBox();
            _tbInsurantNo = new System.Windows.Forms.MaskedTextBox();
            _ulValidUntil = new Infragistics.Win.Misc.UltraLabel();
            _cbEvidence = new System.Windows.Forms.CheckBox();
            _ulInsurantNo = new Infragistics.Win.Misc.UltraLabel();
            _btnChooseKV = new Infragistics.Win.Misc.UltraButton();
            _tbInsNam = new System.Windows.Forms.TextBox();
            _ulFreeOfCharge = new Infragistics.Win.Misc.UltraLabel();
            _ulStatus = new Infragistics.Win.Misc.UltraLabel();
            _ulInsNm = new Infragistics.Win.Misc.UltraLabel();
            _ulMembership = new Infragistics.Win.Misc.UltraLabel();
            _rbPrivate = new System.Windows.Forms.RadioButton();
            _rbRetiree = new System.Windows.Forms.RadioButton();
            _rbFamily = new System.Windows.Forms.RadioButton();
            _rbPrimary = new System.Windows.Forms.RadioButton();
            _DateErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _kvkValidityErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            errorProvider = new PatientView.PatientViewErrorProvider(this.components);
            errorInformationExtender = new PatientView.PatientViewErrorInformationExtender(this.components);
            _tbVknr = new System.Windows.Forms.MaskedTextBox();
            _tbIk = new System.Windows.Forms.MaskedTextBox();
            _GenderUltraOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            _tbVorsatzwort = new System.Windows.Forms.TextBox();
            _tbDMPKennzeichen = new System.Windows.Forms.MaskedTextBox();
            _dtpValidFrom = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            _tbBPG = new System.Windows.Forms.MaskedTextBox();
            _gbInsuranceData = new System.Windows.Forms.GroupBox();
            this.btnHelpDMPKennzeichen = new System.Windows.Forms.Button();
            this.lblBPG9 = new System.Windows.Forms.Label();
            _ulBPG = new Infragistics.Win.Misc.UltraLabel();
            _ulValidFrom = new Infragistics.Win.Misc.UltraLabel();
            _ulDMPKennzeichen = new Infragistics.Win.Misc.UltraLabel();
            linkLabel1 = new System.Windows.Forms.LinkLabel();
            _tbBkkFax = new System.Windows.Forms.TextBox();
            _tbBkkTelefon = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            _cbRefund = new System.Windows.Forms.CheckBox();
            _ulIk = new System.Windows.Forms.Label();
            _ulVknr = new System.Windows.Forms.Label();
            _gbPatientRootData = new System.Windows.Forms.GroupBox();
            this.btnHelpFiktiverPatient = new System.Windows.Forms.Button();
            this.cbFiktiverPatient = new System.Windows.Forms.CheckBox();
            this.vsdmControl = new Dorrezo.Evlerio.Module.Patient.PatientManagement.VSDMPruefungsnachweisControl();
            _ulVorsatzwort = new Infragistics.Win.Misc.UltraLabel();
            _ulPatientAddendum = new Infragistics.Win.Misc.UltraLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblP2400Info = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._dtpBirthDate)).BeginInit();
            this._gbAberrantAddress.SuspendLayout();
            this._gbInsAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpFeeExemption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpValidUntil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpFreeOfCharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DateErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._kvkValidityErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GenderUltraOptionSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpValidFrom)).BeginInit();
            this._gbInsuranceData.SuspendLayout();
            this._gbPatientRootData.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ulName
            // 
            resources.ApplyResources(_ulName, "_ulName");
            _ulName.Name = "_ulName";
            this.toolTip1.SetToolTip(_ulName, resources.GetString("_ulName.ToolTip"));
            // 
            // _ulFirstName
            // 
            resources.ApplyResources(_ulFirstName, "_ulFirstName");
            _ulFirstName.Name = "_ulFirstName";
            this.toolTip1.SetToolTip(_ulFirstName, resources.GetString("_ulFirstName.ToolTip"));
            // 
            // _ulBirthDate
            // 
            resources.ApplyResources(_ulBirthDate, "_ulBirthDate");
            _ulBirthDate.Name = "_ulBirthDate";
            this.toolTip1.SetToolTip(_ulBirthDate, resources.GetString("_ulBirthDate.ToolTip"));
            // 
            // _ulTitleAddendum
            // 
            resources.ApplyResources(_ulTitleAddendum, "_ulTitleAddendum");
            _ulTitleAddendum.Name = "_ulTitleAddendum";
            this.toolTip1.SetToolTip(_ulTitleAddendum, resources.GetString("_ulTitleAddendum.ToolTip"));
            // 
            // _ulSalutation
            // 
            resources.ApplyResources(_ulSalutation, "_ulSalutation");
            _ulSalutation.Name = "_ulSalutation";
            this.toolTip1.SetToolTip(_ulSalutation, resources.GetString("_ulSalutation.ToolTip"));
            // 
            // _ulAddress
            // 
            resources.ApplyResources(_ulAddress, "_ulAddress");
            _ulAddress.Name = "_ulAddress";
            this.toolTip1.SetToolTip(_ulAddress, resources.GetString("_ulAddress.ToolTip"));
            // 
            // _ulLand
            // 
            resources.ApplyResources(_ulLand, "_ulLand");
            _ulLand.Name = "_ulLand";
            this.toolTip1.SetToolTip(_ulLand, resources.GetString("_ulLand.ToolTip"));
            // 
            // _ulGender
            // 
            resources.ApplyResources(_ulGender, "_ulGender");
            _ulGender.Name = "_ulGender";
            this.toolTip1.SetToolTip(_ulGender, resources.GetString("_ulGender.ToolTip"));
            // 
            // _tbTitle
            // 
            this.errorInformationExtender.SetControlDescription(_tbTitle, resources.GetString("_tbTitle.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(_tbTitle, resources.GetString("_tbTitle.ErrorDescription"));
            resources.ApplyResources(_tbTitle, "_tbTitle");
            _tbTitle.Name = "_tbTitle";
            this.toolTip1.SetToolTip(_tbTitle, resources.GetString("_tbTitle.ToolTip"));
            _tbTitle.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            _tbTitle.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _dtpBirthDate
            // 
            this.errorInformationExtender.SetControlDescription(_dtpBirthDate, resources.GetString("_dtpBirthDate.ControlDescription"));
            _dtpBirthDate.DateTime = new System.DateTime(1850, 1, 1, 0, 0, 0, 0);
            _dtpBirthDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.errorInformationExtender.SetErrorDescription(_dtpBirthDate, resources.GetString("_dtpBirthDate.ErrorDescription"));
            _dtpBirthDate.FillUpCenturyNumber = 19;
            resources.ApplyResources(_dtpBirthDate, "_dtpBirthDate");
            _dtpBirthDate.MinDate = new System.DateTime(1850, 1, 1, 0, 0, 0, 0);
            _dtpBirthDate.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.AutoFillUpMissingYear;
            _dtpBirthDate.Name = "_dtpBirthDate";
            _dtpBirthDate.NotifyDateAutoChanged = true;
            _dtpBirthDate.PromptChar = ' ';
            _dtpBirthDate.SelectedDate = null;
            this.toolTip1.SetToolTip(_dtpBirthDate, resources.GetString("_dtpBirthDate.ToolTip"));
            _dtpBirthDate.Value = null;
            _dtpBirthDate.ValueChanged += new System.EventHandler(this._dtpBirthDate_ValueChanged);
            _dtpBirthDate.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            _dtpBirthDate.Enter += new System.EventHandler(this._dtpBirthDate_Enter);
            _dtpBirthDate.Validating += new System.ComponentModel.CancelEventHandler(this._dtpBirthDate_Validating);
            // 
            // _gbAberrantAddress
            // 
            this._gbAberrantAddress.Controls.Add(this._tbAberrantHausnummer);
            this._gbAberrantAddress.Controls.Add(_ulAberrantName);
            this._gbAberrantAddress.Controls.Add(_ulAberrantFirstName);
            this._gbAberrantAddress.Controls.Add(this._tbAberrantName);
            this._gbAberrantAddress.Controls.Add(this._tbAberrantFirstName);
            this._gbAberrantAddress.Controls.Add(this._tbAberrantWLC);
            this._gbAberrantAddress.Controls.Add(_ulAberrantStreet);
            this._gbAberrantAddress.Controls.Add(_ulAberrantCity);
            this._gbAberrantAddress.Controls.Add(this._tbAberrantStreet);
            this._gbAberrantAddress.Controls.Add(this._tbAberrantZipCode);
            this._gbAberrantAddress.Controls.Add(this._tbAberrantCity);
            resources.ApplyResources(this._gbAberrantAddress, "_gbAberrantAddress");
            this._gbAberrantAddress.Name = "_gbAberrantAddress";
            this._gbAberrantAddress.TabStop = false;
            // 
            // _tbAberrantHausnummer
            // 
            resources.ApplyResources(this._tbAberrantHausnummer, "_tbAberrantHausnummer");
            this._tbAberrantHausnummer.Name = "_tbAberrantHausnummer";
            this.toolTip1.SetToolTip(this._tbAberrantHausnummer, resources.GetString("_tbAberrantHausnummer.ToolTip"));
            this._tbAberrantHausnummer.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            // 
            // _ulAberrantName
            // 
            resources.ApplyResources(_ulAberrantName, "_ulAberrantName");
            _ulAberrantName.Name = "_ulAberrantName";
            this.toolTip1.SetToolTip(_ulAberrantName, resources.GetString("_ulAberrantName.ToolTip"));
            // 
            // _ulAberrantFirstName
            // 
            resources.ApplyResources(_ulAberrantFirstName, "_ulAberrantFirstName");
            _ulAberrantFirstName.Name = "_ulAberrantFirstName";
            this.toolTip1.SetToolTip(_ulAberrantFirstName, resources.GetString("_ulAberrantFirstName.ToolTip"));
            // 
            // _tbAberrantName
            // 
            resources.ApplyResources(this._tbAberrantName, "_tbAberrantName");
            this._tbAberrantName.Name = "_tbAberrantName";
            this.toolTip1.SetToolTip(this._tbAberrantName, resources.GetString("_tbAberrantName.ToolTip"));
            this._tbAberrantName.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbAberrantName.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _tbAberrantFirstName
            // 
            resources.ApplyResources(this._tbAberrantFirstName, "_tbAberrantFirstName");
            this._tbAberrantFirstName.Name = "_tbAberrantFirstName";
            this.toolTip1.SetToolTip(this._tbAberrantFirstName, resources.GetString("_tbAberrantFirstName.ToolTip"));
            this._tbAberrantFirstName.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbAberrantFirstName.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _tbAberrantWLC
            // 
            resources.ApplyResources(this._tbAberrantWLC, "_tbAberrantWLC");
            this._tbAberrantWLC.Name = "_tbAberrantWLC";
            this.toolTip1.SetToolTip(this._tbAberrantWLC, resources.GetString("_tbAberrantWLC.ToolTip"));
            this._tbAberrantWLC.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbAberrantWLC.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _ulAberrantStreet
            // 
            resources.ApplyResources(_ulAberrantStreet, "_ulAberrantStreet");
            _ulAberrantStreet.Name = "_ulAberrantStreet";
            this.toolTip1.SetToolTip(_ulAberrantStreet, resources.GetString("_ulAberrantStreet.ToolTip"));
            // 
            // _ulAberrantCity
            // 
            resources.ApplyResources(_ulAberrantCity, "_ulAberrantCity");
            _ulAberrantCity.Name = "_ulAberrantCity";
            this.toolTip1.SetToolTip(_ulAberrantCity, resources.GetString("_ulAberrantCity.ToolTip"));
            // 
            // _tbAberrantStreet
            // 
            resources.ApplyResources(this._tbAberrantStreet, "_tbAberrantStreet");
            this._tbAberrantStreet.Name = "_tbAberrantStreet";
            this.toolTip1.SetToolTip(this._tbAberrantStreet, resources.GetString("_tbAberrantStreet.ToolTip"));
            this._tbAberrantStreet.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbAberrantStreet.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _tbAberrantZipCode
            // 
            resources.ApplyResources(this._tbAberrantZipCode, "_tbAberrantZipCode");
            this._tbAberrantZipCode.Name = "_tbAberrantZipCode";
            this.toolTip1.SetToolTip(this._tbAberrantZipCode, resources.GetString("_tbAberrantZipCode.ToolTip"));
            this._tbAberrantZipCode.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbAberrantZipCode.Enter += new System.EventHandler(this.OnControl_Enter);
            this._tbAberrantZipCode.Leave += new System.EventHandler(this._tbAberrantZipCode_Leave);
            // 
            // _tbAberrantCity
            // 
            resources.ApplyResources(this._tbAberrantCity, "_tbAberrantCity");
            this._tbAberrantCity.Name = "_tbAberrantCity";
            this.toolTip1.SetToolTip(this._tbAberrantCity, resources.GetString("_tbAberrantCity.ToolTip"));
            this._tbAberrantCity.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbAberrantCity.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _gbInsAddress
            // 
            this._gbInsAddress.Controls.Add(this.ultraLabel1);
            this._gbInsAddress.Controls.Add(this._tbCityPostfach);
            this._gbInsAddress.Controls.Add(this._tbPostfach);
            this._gbInsAddress.Controls.Add(this._ulLandPLZOrtPF);
            this._gbInsAddress.Controls.Add(this._tbPostfachWLC);
            this._gbInsAddress.Controls.Add(this._ulPostfach);
            this._gbInsAddress.Controls.Add(this._tbZipCodePostfach);
            this._gbInsAddress.Controls.Add(this._tbHausnummer);
            this._gbInsAddress.Controls.Add(_ulName);
            this._gbInsAddress.Controls.Add(this._tbAnschriftZusatz);
            this._gbInsAddress.Controls.Add(_ulFirstName);
            this._gbInsAddress.Controls.Add(_ulAnschriftZusatz);
            this._gbInsAddress.Controls.Add(this._tbName);
            this._gbInsAddress.Controls.Add(_ulCity);
            this._gbInsAddress.Controls.Add(this._tbFirstName);
            this._gbInsAddress.Controls.Add(this._tbCity);
            this._gbInsAddress.Controls.Add(this._tbAddress);
            this._gbInsAddress.Controls.Add(_ulZipCode);
            this._gbInsAddress.Controls.Add(_ulLand);
            this._gbInsAddress.Controls.Add(this._tbLC);
            this._gbInsAddress.Controls.Add(_ulAddress);
            this._gbInsAddress.Controls.Add(this._tbZipCode);
            resources.ApplyResources(this._gbInsAddress, "_gbInsAddress");
            this._gbInsAddress.Name = "_gbInsAddress";
            this._gbInsAddress.TabStop = false;
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // _tbCityPostfach
            // 
            this.errorInformationExtender.SetControlDescription(this._tbCityPostfach, resources.GetString("_tbCityPostfach.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbCityPostfach, resources.GetString("_tbCityPostfach.ErrorDescription"));
            resources.ApplyResources(this._tbCityPostfach, "_tbCityPostfach");
            this._tbCityPostfach.Name = "_tbCityPostfach";
            this.toolTip1.SetToolTip(this._tbCityPostfach, resources.GetString("_tbCityPostfach.ToolTip"));
            this._tbCityPostfach.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            // 
            // _tbPostfach
            // 
            this.errorInformationExtender.SetControlDescription(this._tbPostfach, resources.GetString("_tbPostfach.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbPostfach, resources.GetString("_tbPostfach.ErrorDescription"));
            resources.ApplyResources(this._tbPostfach, "_tbPostfach");
            this._tbPostfach.Name = "_tbPostfach";
            this.toolTip1.SetToolTip(this._tbPostfach, resources.GetString("_tbPostfach.ToolTip"));
            this._tbPostfach.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            // 
            // _ulLandPLZOrtPF
            // 
            resources.ApplyResources(_ulLandPLZOrtPF, "_ulLandPLZOrtPF");
            _ulLandPLZOrtPF.Name = "_ulLandPLZOrtPF";
            this.toolTip1.SetToolTip(_ulLandPLZOrtPF, resources.GetString("_ulLandPLZOrtPF.ToolTip"));
            // 
            // _tbPostfachWLC
            // 
            this.errorInformationExtender.SetControlDescription(this._tbPostfachWLC, resources.GetString("_tbPostfachWLC.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbPostfachWLC, resources.GetString("_tbPostfachWLC.ErrorDescription"));
            resources.ApplyResources(this._tbPostfachWLC, "_tbPostfachWLC");
            this._tbPostfachWLC.Name = "_tbPostfachWLC";
            this.toolTip1.SetToolTip(this._tbPostfachWLC, resources.GetString("_tbPostfachWLC.ToolTip"));
            this._tbPostfachWLC.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            // 
            // _ulPostfach
            // 
            resources.ApplyResources(_ulPostfach, "_ulPostfach");
            _ulPostfach.Name = "_ulPostfach";
            this.toolTip1.SetToolTip(_ulPostfach, resources.GetString("_ulPostfach.ToolTip"));
            // 
            // _tbZipCodePostfach
            // 
            this.errorInformationExtender.SetControlDescription(this._tbZipCodePostfach, resources.GetString("_tbZipCodePostfach.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbZipCodePostfach, resources.GetString("_tbZipCodePostfach.ErrorDescription"));
            resources.ApplyResources(this._tbZipCodePostfach, "_tbZipCodePostfach");
            this._tbZipCodePostfach.Name = "_tbZipCodePostfach";
            this.toolTip1.SetToolTip(this._tbZipCodePostfach, resources.GetString("_tbZipCodePostfach.ToolTip"));
            this._tbZipCodePostfach.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            // 
            // _tbHausnummer
            // 
            this.errorInformationExtender.SetControlDescription(this._tbHausnummer, resources.GetString("_tbHausnummer.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbHausnummer, resources.GetString("_tbHausnummer.ErrorDescription"));
            resources.ApplyResources(this._tbHausnummer, "_tbHausnummer");
            this._tbHausnummer.Name = "_tbHausnummer";
            this.toolTip1.SetToolTip(this._tbHausnummer, resources.GetString("_tbHausnummer.ToolTip"));
            this._tbHausnummer.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            // 
            // _tbAnschriftZusatz
            // 
            this.errorInformationExtender.SetControlDescription(this._tbAnschriftZusatz, resources.GetString("_tbAnschriftZusatz.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbAnschriftZusatz, resources.GetString("_tbAnschriftZusatz.ErrorDescription"));
            resources.ApplyResources(this._tbAnschriftZusatz, "_tbAnschriftZusatz");
            this._tbAnschriftZusatz.Name = "_tbAnschriftZusatz";
            this.toolTip1.SetToolTip(this._tbAnschriftZusatz, resources.GetString("_tbAnschriftZusatz.ToolTip"));
            this._tbAnschriftZusatz.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            // 
            // _ulAnschriftZusatz
            // 
            resources.ApplyResources(_ulAnschriftZusatz, "_ulAnschriftZusatz");
            _ulAnschriftZusatz.Name = "_ulAnschriftZusatz";
            this.toolTip1.SetToolTip(_ulAnschriftZusatz, resources.GetString("_ulAnschriftZusatz.ToolTip"));
            // 
            // _tbName
            // 
            this.errorInformationExtender.SetControlDescription(this._tbName, resources.GetString("_tbName.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbName, resources.GetString("_tbName.ErrorDescription"));
            resources.ApplyResources(this._tbName, "_tbName");
            this._tbName.Name = "_tbName";
            this.toolTip1.SetToolTip(this._tbName, resources.GetString("_tbName.ToolTip"));
            this._tbName.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbName.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _ulCity
            // 
            resources.ApplyResources(_ulCity, "_ulCity");
            _ulCity.Name = "_ulCity";
            this.toolTip1.SetToolTip(_ulCity, resources.GetString("_ulCity.ToolTip"));
            // 
            // _tbFirstName
            // 
            this.errorInformationExtender.SetControlDescription(this._tbFirstName, resources.GetString("_tbFirstName.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbFirstName, resources.GetString("_tbFirstName.ErrorDescription"));
            resources.ApplyResources(this._tbFirstName, "_tbFirstName");
            this._tbFirstName.Name = "_tbFirstName";
            this.toolTip1.SetToolTip(this._tbFirstName, resources.GetString("_tbFirstName.ToolTip"));
            this._tbFirstName.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbFirstName.Enter += new System.EventHandler(this.OnControl_Enter);
            this._tbFirstName.Leave += new System.EventHandler(this._tbFirstName_Leave);
            // 
            // _tbCity
            // 
            this.errorInformationExtender.SetControlDescription(this._tbCity, resources.GetString("_tbCity.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbCity, resources.GetString("_tbCity.ErrorDescription"));
            resources.ApplyResources(this._tbCity, "_tbCity");
            this._tbCity.Name = "_tbCity";
            this.toolTip1.SetToolTip(this._tbCity, resources.GetString("_tbCity.ToolTip"));
            this._tbCity.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbCity.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _tbAddress
            // 
            this.errorInformationExtender.SetControlDescription(this._tbAddress, resources.GetString("_tbAddress.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbAddress, resources.GetString("_tbAddress.ErrorDescription"));
            resources.ApplyResources(this._tbAddress, "_tbAddress");
            this._tbAddress.Name = "_tbAddress";
            this.toolTip1.SetToolTip(this._tbAddress, resources.GetString("_tbAddress.ToolTip"));
            this._tbAddress.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbAddress.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _ulZipCode
            // 
            resources.ApplyResources(_ulZipCode, "_ulZipCode");
            _ulZipCode.Name = "_ulZipCode";
            this.toolTip1.SetToolTip(_ulZipCode, resources.GetString("_ulZipCode.ToolTip"));
            // 
            // _tbLC
            // 
            this.errorInformationExtender.SetControlDescription(this._tbLC, resources.GetString("_tbLC.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbLC, resources.GetString("_tbLC.ErrorDescription"));
            resources.ApplyResources(this._tbLC, "_tbLC");
            this._tbLC.Name = "_tbLC";
            this.toolTip1.SetToolTip(this._tbLC, resources.GetString("_tbLC.ToolTip"));
            this._tbLC.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbLC.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _tbZipCode
            // 
            this.errorInformationExtender.SetControlDescription(this._tbZipCode, resources.GetString("_tbZipCode.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbZipCode, resources.GetString("_tbZipCode.ErrorDescription"));
            resources.ApplyResources(this._tbZipCode, "_tbZipCode");
            this._tbZipCode.Name = "_tbZipCode";
            this.toolTip1.SetToolTip(this._tbZipCode, resources.GetString("_tbZipCode.ToolTip"));
            this._tbZipCode.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbZipCode.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _cbPregnant
            // 
            resources.ApplyResources(this._cbPregnant, "_cbPregnant");
            this.errorInformationExtender.SetControlDescription(this._cbPregnant, resources.GetString("_cbPregnant.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._cbPregnant, resources.GetString("_cbPregnant.ErrorDescription"));
            this._cbPregnant.Name = "_cbPregnant";
            this.toolTip1.SetToolTip(this._cbPregnant, resources.GetString("_cbPregnant.ToolTip"));
            this._cbPregnant.CheckedChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._cbPregnant.EnabledChanged += new System.EventHandler(this._cbPregnant_EnabledChanged);
            // 
            // _tbBirthName
            // 
            this.errorInformationExtender.SetControlDescription(this._tbBirthName, resources.GetString("_tbBirthName.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbBirthName, resources.GetString("_tbBirthName.ErrorDescription"));
            resources.ApplyResources(this._tbBirthName, "_tbBirthName");
            this._tbBirthName.Name = "_tbBirthName";
            this.toolTip1.SetToolTip(this._tbBirthName, resources.GetString("_tbBirthName.ToolTip"));
            this._tbBirthName.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbBirthName.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _ulBirthName
            // 
            resources.ApplyResources(_ulBirthName, "_ulBirthName");
            _ulBirthName.Name = "_ulBirthName";
            this.toolTip1.SetToolTip(_ulBirthName, resources.GetString("_ulBirthName.ToolTip"));
            // 
            // _cbSalutation
            // 
            this._cbSalutation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._cbSalutation, "_cbSalutation");
            this._cbSalutation.Name = "_cbSalutation";
            this.toolTip1.SetToolTip(this._cbSalutation, resources.GetString("_cbSalutation.ToolTip"));
            this._cbSalutation.SelectedIndexChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._cbSalutation.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._cbSalutation.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _tbPatientAddendum
            // 
            this.errorInformationExtender.SetControlDescription(this._tbPatientAddendum, resources.GetString("_tbPatientAddendum.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbPatientAddendum, resources.GetString("_tbPatientAddendum.ErrorDescription"));
            resources.ApplyResources(this._tbPatientAddendum, "_tbPatientAddendum");
            this._tbPatientAddendum.Name = "_tbPatientAddendum";
            this.toolTip1.SetToolTip(this._tbPatientAddendum, resources.GetString("_tbPatientAddendum.ToolTip"));
            this._tbPatientAddendum.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbPatientAddendum.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _tbNote
            // 
            this.errorInformationExtender.SetControlDescription(this._tbNote, resources.GetString("_tbNote.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbNote, resources.GetString("_tbNote.ErrorDescription"));
            resources.ApplyResources(this._tbNote, "_tbNote");
            this._tbNote.Name = "_tbNote";
            this.toolTip1.SetToolTip(this._tbNote, resources.GetString("_tbNote.ToolTip"));
            this._tbNote.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbNote.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _ulNote
            // 
            resources.ApplyResources(_ulNote, "_ulNote");
            _ulNote.Name = "_ulNote";
            this.toolTip1.SetToolTip(_ulNote, resources.GetString("_ulNote.ToolTip"));
            // 
            // _dtpFeeExemption
            // 
            _dtpFeeExemption.FillUpCenturyNumber = 20;
            resources.ApplyResources(_dtpFeeExemption, "_dtpFeeExemption");
            _dtpFeeExemption.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.MaskEdit;
            _dtpFeeExemption.Name = "_dtpFeeExemption";
            _dtpFeeExemption.PromptChar = ' ';
            _dtpFeeExemption.SelectedDate = null;
            this.toolTip1.SetToolTip(_dtpFeeExemption, resources.GetString("_dtpFeeExemption.ToolTip"));
            _dtpFeeExemption.Value = null;
            _dtpFeeExemption.ValueChanged += new System.EventHandler(this.DtpFeeExemption_ValueChanged);
            _dtpFeeExemption.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(this.DtpFeeExemption_BeforeExitEditMode);
            _dtpFeeExemption.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            _dtpFeeExemption.Enter += new System.EventHandler(this.DtpFeeExemption_Enter);
            _dtpFeeExemption.Leave += new System.EventHandler(this.DtpFeeExemption_Leave);
            _dtpFeeExemption.Validating += new System.ComponentModel.CancelEventHandler(this.DtpFeeExemption_Validating);
            // 
            // _cbFeeExemption
            // 
            resources.ApplyResources(this._cbFeeExemption, "_cbFeeExemption");
            this.errorInformationExtender.SetControlDescription(this._cbFeeExemption, resources.GetString("_cbFeeExemption.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._cbFeeExemption, resources.GetString("_cbFeeExemption.ErrorDescription"));
            this._cbFeeExemption.Name = "_cbFeeExemption";
            this.toolTip1.SetToolTip(this._cbFeeExemption, resources.GetString("_cbFeeExemption.ToolTip"));
            this._cbFeeExemption.UseVisualStyleBackColor = true;
            this._cbFeeExemption.CheckedChanged += new System.EventHandler(this.CbFeeExemtion_CheckedChanged);
            // 
            // _dtpValidUntil
            // 
            _dtpValidUntil.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Standard;
            this.errorInformationExtender.SetControlDescription(_dtpValidUntil, resources.GetString("_dtpValidUntil.ControlDescription"));
            _dtpValidUntil.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.errorInformationExtender.SetErrorDescription(_dtpValidUntil, resources.GetString("_dtpValidUntil.ErrorDescription"));
            _dtpValidUntil.FillUpCenturyNumber = 20;
            _dtpValidUntil.FormatString = "dd.MM.yyyy";
            resources.ApplyResources(_dtpValidUntil, "_dtpValidUntil");
            _dtpValidUntil.MaskInput = "{date}";
            _dtpValidUntil.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.MaskEdit;
            _dtpValidUntil.Name = "_dtpValidUntil";
            _dtpValidUntil.PromptChar = ' ';
            _dtpValidUntil.SelectedDate = null;
            _dtpValidUntil.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.toolTip1.SetToolTip(_dtpValidUntil, resources.GetString("_dtpValidUntil.ToolTip"));
            _dtpValidUntil.Value = null;
            _dtpValidUntil.ValueChanged += new System.EventHandler(this._DateTime_ValueChanged);
            _dtpValidUntil.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            _dtpValidUntil.Validating += new System.ComponentModel.CancelEventHandler(this._dtpValidUntil_Validating);
            // 
            // _tbWOP
            // 
            this._tbWOP.HidePromptOnLeave = true;
            resources.ApplyResources(this._tbWOP, "_tbWOP");
            this._tbWOP.Name = "_tbWOP";
            this._tbWOP.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbWOP.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _ulWOB
            // 
            resources.ApplyResources(_ulWOB, "_ulWOB");
            _ulWOB.Name = "_ulWOB";
            // 
            // _dtpFreeOfCharge
            // 
            this.errorInformationExtender.SetControlDescription(_dtpFreeOfCharge, resources.GetString("_dtpFreeOfCharge.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(_dtpFreeOfCharge, resources.GetString("_dtpFreeOfCharge.ErrorDescription"));
            _dtpFreeOfCharge.FillUpCenturyNumber = 20;
            resources.ApplyResources(_dtpFreeOfCharge, "_dtpFreeOfCharge");
            _dtpFreeOfCharge.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.MaskEdit;
            _dtpFreeOfCharge.Name = "_dtpFreeOfCharge";
            _dtpFreeOfCharge.PromptChar = ' ';
            _dtpFreeOfCharge.SelectedDate = null;
            this.toolTip1.SetToolTip(_dtpFreeOfCharge, resources.GetString("_dtpFreeOfCharge.ToolTip"));
            _dtpFreeOfCharge.Value = null;
            _dtpFreeOfCharge.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(this.DtpFreeOfCharge_BeforeExitEditMode);
            _dtpFreeOfCharge.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            _dtpFreeOfCharge.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DtpFreeOfCharge_MouseClick);
            _dtpFreeOfCharge.Validating += new System.ComponentModel.CancelEventHandler(this.DtpFreeOfCharge_Validating);
            // 
            // _tbStatus
            // 
            this.errorInformationExtender.SetControlDescription(this._tbStatus, resources.GetString("_tbStatus.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbStatus, resources.GetString("_tbStatus.ErrorDescription"));
            this._tbStatus.HidePromptOnLeave = true;
            resources.ApplyResources(this._tbStatus, "_tbStatus");
            this._tbStatus.Name = "_tbStatus";
            this._tbStatus.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.toolTip1.SetToolTip(this._tbStatus, resources.GetString("_tbStatus.ToolTip"));
            this._tbStatus.TextChanged += new System.EventHandler(this._tbStatus_TextChanged);
            this._tbStatus.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _tbInsurantNo
            // 
            this._tbInsurantNo.HidePromptOnLeave = true;
            resources.ApplyResources(this._tbInsurantNo, "_tbInsurantNo");
            this._tbInsurantNo.Name = "_tbInsurantNo";
            this._tbInsurantNo.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.toolTip1.SetToolTip(this._tbInsurantNo, resources.GetString("_tbInsurantNo.ToolTip"));
            this._tbInsurantNo.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            this._tbInsurantNo.Enter += new System.EventHandler(this.OnControl_Enter);
            this._tbInsurantNo.Validating += new System.ComponentModel.CancelEventHandler(this.OnWarnOnChanges);
            // 
            // _ulValidUntil
            // 
            resources.ApplyResources(_ulValidUntil, "_ulValidUntil");
            _ulValidUntil.Name = "_ulValidUntil";
            this.toolTip1.SetToolTip(_ulValidUntil, resources.GetString("_ulValidUntil.ToolTip"));
            // 
            // _cbEvidence
            // 
            resources.ApplyResources(this._cbEvidence, "_cbEvidence");
            this._cbEvidence.Name = "_cbEvidence";
            this.toolTip1.SetToolTip(this._cbEvidence, resources.GetString("_cbEvidence.ToolTip"));
            this._cbEvidence.CheckedChanged += new System.EventHandler(this.OnControl_InputChanged);
            // 
            // _ulInsurantNo
            // 
            resources.ApplyResources(_ulInsurantNo, "_ulInsurantNo");
            _ulInsurantNo.Name = "_ulInsurantNo";
            this.toolTip1.SetToolTip(_ulInsurantNo, resources.GetString("_ulInsurantNo.ToolTip"));
            // 
            // _btnChooseKV
            // 
            resources.ApplyResources(_btnChooseKV, "_btnChooseKV");
            _btnChooseKV.Name = "_btnChooseKV";
            _btnChooseKV.Click += new System.EventHandler(this._btnChooseKV_Click);
            // 
            // _tbInsNam
            // 
            this.errorInformationExtender.SetControlDescription(this._tbInsNam, resources.GetString("_tbInsNam.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbInsNam, resources.GetString("_tbInsNam.ErrorDescription"));
            resources.ApplyResources(this._tbInsNam, "_tbInsNam");
            this._tbInsNam.Name = "_tbInsNam";
            this._tbInsNam.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            // 
            // _ulFreeOfCharge
            // 
            resources.ApplyResources(_ulFreeOfCharge, "_ulFreeOfCharge");
            _ulFreeOfCharge.Name = "_ulFreeOfCharge";
            this.toolTip1.SetToolTip(_ulFreeOfCharge, resources.GetString("_ulFreeOfCharge.ToolTip"));
            // 
            // _ulStatus
            // 
            resources.ApplyResources(_ulStatus, "_ulStatus");
            _ulStatus.Name = "_ulStatus";
            this.toolTip1.SetToolTip(_ulStatus, resources.GetString("_ulStatus.ToolTip"));
            // 
            // _ulInsNm
            // 
            resources.ApplyResources(_ulInsNm, "_ulInsNm");
            _ulInsNm.Name = "_ulInsNm";
            this.toolTip1.SetToolTip(_ulInsNm, resources.GetString("_ulInsNm.ToolTip"));
            // 
            // _ulMembership
            // 
            resources.ApplyResources(_ulMembership, "_ulMembership");
            _ulMembership.Name = "_ulMembership";
            this.toolTip1.SetToolTip(_ulMembership, resources.GetString("_ulMembership.ToolTip"));
            // 
            // _rbPrivate
            // 
            resources.ApplyResources(this._rbPrivate, "_rbPrivate");
            this.errorInformationExtender.SetControlDescription(this._rbPrivate, resources.GetString("_rbPrivate.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._rbPrivate, resources.GetString("_rbPrivate.ErrorDescription"));
            this._rbPrivate.Name = "_rbPrivate";
            this.toolTip1.SetToolTip(this._rbPrivate, resources.GetString("_rbPrivate.ToolTip"));
            this._rbPrivate.CheckedChanged += new System.EventHandler(this._rbPrivate_CheckedChanged);
            // 
            // _rbRetiree
            // 
            resources.ApplyResources(this._rbRetiree, "_rbRetiree");
            this.errorInformationExtender.SetControlDescription(this._rbRetiree, resources.GetString("_rbRetiree.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._rbRetiree, resources.GetString("_rbRetiree.ErrorDescription"));
            this._rbRetiree.Name = "_rbRetiree";
            this.toolTip1.SetToolTip(this._rbRetiree, resources.GetString("_rbRetiree.ToolTip"));
            this._rbRetiree.CheckedChanged += new System.EventHandler(this.OnInsurantStatus_CheckedChanged);
            // 
            // _rbFamily
            // 
            resources.ApplyResources(this._rbFamily, "_rbFamily");
            this.errorInformationExtender.SetControlDescription(this._rbFamily, resources.GetString("_rbFamily.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._rbFamily, resources.GetString("_rbFamily.ErrorDescription"));
            this._rbFamily.Name = "_rbFamily";
            this.toolTip1.SetToolTip(this._rbFamily, resources.GetString("_rbFamily.ToolTip"));
            this._rbFamily.CheckedChanged += new System.EventHandler(this.OnInsurantStatus_CheckedChanged);
            // 
            // _rbPrimary
            // 
            resources.ApplyResources(this._rbPrimary, "_rbPrimary");
            this.errorInformationExtender.SetControlDescription(this._rbPrimary, resources.GetString("_rbPrimary.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._rbPrimary, resources.GetString("_rbPrimary.ErrorDescription"));
            this._rbPrimary.Name = "_rbPrimary";
            this.toolTip1.SetToolTip(this._rbPrimary, resources.GetString("_rbPrimary.ToolTip"));
            this._rbPrimary.CheckedChanged += new System.EventHandler(this.OnInsurantStatus_CheckedChanged);
            // 
            // _DateErrorProvider
            // 
            this._DateErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this._DateErrorProvider.ContainerControl = this;
            // 
            // _kvkValidityErrorProvider
            // 
            this._kvkValidityErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this._kvkValidityErrorProvider.ContainerControl = this;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // _tbVknr
            // 
            this.errorInformationExtender.SetControlDescription(this._tbVknr, resources.GetString("_tbVknr.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbVknr, resources.GetString("_tbVknr.ErrorDescription"));
            this._tbVknr.HidePromptOnLeave = true;
            resources.ApplyResources(this._tbVknr, "_tbVknr");
            this._tbVknr.Name = "_tbVknr";
            this._tbVknr.ReadOnly = true;
            this._tbVknr.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.toolTip1.SetToolTip(this._tbVknr, resources.GetString("_tbVknr.ToolTip"));
            this._tbVknr.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _tbIk
            // 
            this.errorInformationExtender.SetControlDescription(this._tbIk, resources.GetString("_tbIk.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbIk, resources.GetString("_tbIk.ErrorDescription"));
            this._tbIk.HidePromptOnLeave = true;
            resources.ApplyResources(this._tbIk, "_tbIk");
            this._tbIk.Name = "_tbIk";
            this._tbIk.ReadOnly = true;
            this._tbIk.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this._tbIk.Enter += new System.EventHandler(this.OnControl_Enter);
            // 
            // _GenderUltraOptionSet
            // 
            this._GenderUltraOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.errorInformationExtender.SetControlDescription(this._GenderUltraOptionSet, resources.GetString("_GenderUltraOptionSet.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._GenderUltraOptionSet, resources.GetString("_GenderUltraOptionSet.ErrorDescription"));
            valueListItem1.DataValue = 1;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = 2;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem4.DataValue = 0;
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            valueListItem3.DataValue = 3;
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem5.DataValue = 4;
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            this._GenderUltraOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem4,
            valueListItem3,
            valueListItem5});
            this._GenderUltraOptionSet.ItemSpacingHorizontal = 7;
            this._GenderUltraOptionSet.ItemSpacingVertical = 1;
            resources.ApplyResources(this._GenderUltraOptionSet, "_GenderUltraOptionSet");
            this._GenderUltraOptionSet.Name = "_GenderUltraOptionSet";
            this.toolTip1.SetToolTip(this._GenderUltraOptionSet, resources.GetString("_GenderUltraOptionSet.ToolTip"));
            this._GenderUltraOptionSet.ValueChanged += new System.EventHandler(this.GenderUltraOptionSetValueChanged);
            // 
            // _tbVorsatzwort
            // 
            this.errorInformationExtender.SetControlDescription(this._tbVorsatzwort, resources.GetString("_tbVorsatzwort.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbVorsatzwort, resources.GetString("_tbVorsatzwort.ErrorDescription"));
            resources.ApplyResources(this._tbVorsatzwort, "_tbVorsatzwort");
            this._tbVorsatzwort.Name = "_tbVorsatzwort";
            this.toolTip1.SetToolTip(this._tbVorsatzwort, resources.GetString("_tbVorsatzwort.ToolTip"));
            this._tbVorsatzwort.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            // 
            // _tbDMPKennzeichen
            // 
            this.errorInformationExtender.SetControlDescription(this._tbDMPKennzeichen, resources.GetString("_tbDMPKennzeichen.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbDMPKennzeichen, resources.GetString("_tbDMPKennzeichen.ErrorDescription"));
            this._tbDMPKennzeichen.HidePromptOnLeave = true;
            resources.ApplyResources(this._tbDMPKennzeichen, "_tbDMPKennzeichen");
            this._tbDMPKennzeichen.Name = "_tbDMPKennzeichen";
            this._tbDMPKennzeichen.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.toolTip1.SetToolTip(this._tbDMPKennzeichen, resources.GetString("_tbDMPKennzeichen.ToolTip"));
            this._tbDMPKennzeichen.TextChanged += new System.EventHandler(this._tbDMPKennzeichen_TextChanged);
            // 
            // _dtpValidFrom
            // 
            _dtpValidFrom.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Standard;
            this.errorInformationExtender.SetControlDescription(_dtpValidFrom, resources.GetString("_dtpValidFrom.ControlDescription"));
            _dtpValidFrom.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.errorInformationExtender.SetErrorDescription(_dtpValidFrom, resources.GetString("_dtpValidFrom.ErrorDescription"));
            _dtpValidFrom.FillUpCenturyNumber = 20;
            _dtpValidFrom.FormatString = "dd.MM.yyyy";
            resources.ApplyResources(_dtpValidFrom, "_dtpValidFrom");
            _dtpValidFrom.MaskInput = "{date}";
            _dtpValidFrom.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.MaskEdit;
            _dtpValidFrom.Name = "_dtpValidFrom";
            _dtpValidFrom.PromptChar = ' ';
            _dtpValidFrom.SelectedDate = null;
            _dtpValidFrom.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.toolTip1.SetToolTip(_dtpValidFrom, resources.GetString("_dtpValidFrom.ToolTip"));
            _dtpValidFrom.Value = null;
            _dtpValidFrom.ValueChanged += new System.EventHandler(this._DateTime_ValueChanged);
            _dtpValidFrom.TextChanged += new System.EventHandler(this.OnControl_InputChanged);
            // 
            // _tbBPG
            // 
            this.errorInformationExtender.SetControlDescription(this._tbBPG, resources.GetString("_tbBPG.ControlDescription"));
            this.errorInformationExtender.SetErrorDescription(this._tbBPG, resources.GetString("_tbBPG.ErrorDescription"));
            this._tbBPG.HidePromptOnLeave = true;
            resources.ApplyResources(this._tbBPG, "_tbBPG");
            this._tbBPG.Name = "_tbBPG";
            this._tbBPG.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.toolTip1.SetToolTip(this._tbBPG, resources.GetString("_tbBPG.ToolTip"));
            this._tbBPG.TextChanged += new System.EventHandler(this._tbBPG_TextChanged);
            // 
            // _gbInsuranceData
            // 
            this._gbInsuranceData.Controls.Add(this.btnHelpDMPKennzeichen);
            this._gbInsuranceData.Controls.Add(this.lblBPG9);
            this._gbInsuranceData.Controls.Add(_ulBPG);
            this._gbInsuranceData.Controls.Add(this._tbBPG);
            this._gbInsuranceData.Controls.Add(_dtpValidFrom);
            this._gbInsuranceData.Controls.Add(_ulValidFrom);
            this._gbInsuranceData.Controls.Add(_ulDMPKennzeichen);
            this._gbInsuranceData.Controls.Add(this._tbDMPKennzeichen);
            this._gbInsuranceData.Controls.Add(linkLabel1);
            this._gbInsuranceData.Controls.Add(this._tbBkkFax);
            this._gbInsuranceData.Controls.Add(this._tbBkkTelefon);
            this._gbInsuranceData.Controls.Add(label3);
            this._gbInsuranceData.Controls.Add(label2);
            this._gbInsuranceData.Controls.Add(label1);
            this._gbInsuranceData.Controls.Add(this._cbRefund);
            this._gbInsuranceData.Controls.Add(_ulMembership);
            this._gbInsuranceData.Controls.Add(this._dtpFeeExemption);
            this._gbInsuranceData.Controls.Add(this._tbWOP);
            this._gbInsuranceData.Controls.Add(_ulWOB);
            this._gbInsuranceData.Controls.Add(this._rbPrimary);
            this._gbInsuranceData.Controls.Add(this._cbFeeExemption);
            this._gbInsuranceData.Controls.Add(this._rbFamily);
            this._gbInsuranceData.Controls.Add(_dtpValidUntil);
            this._gbInsuranceData.Controls.Add(this._rbRetiree);
            this._gbInsuranceData.Controls.Add(this._rbPrivate);
            this._gbInsuranceData.Controls.Add(_ulIk);
            this._gbInsuranceData.Controls.Add(_ulVknr);
            this._gbInsuranceData.Controls.Add(_ulInsNm);
            this._gbInsuranceData.Controls.Add(_ulStatus);
            this._gbInsuranceData.Controls.Add(_dtpFreeOfCharge);
            this._gbInsuranceData.Controls.Add(_ulFreeOfCharge);
            this._gbInsuranceData.Controls.Add(this._tbIk);
            this._gbInsuranceData.Controls.Add(this._tbVknr);
            this._gbInsuranceData.Controls.Add(this._tbStatus);
            this._gbInsuranceData.Controls.Add(this._tbInsNam);
            this._gbInsuranceData.Controls.Add(this._tbInsurantNo);
            this._gbInsuranceData.Controls.Add(_btnChooseKV);
            this._gbInsuranceData.Controls.Add(_ulValidUntil);
            this._gbInsuranceData.Controls.Add(_ulInsurantNo);
            this._gbInsuranceData.Controls.Add(this._cbEvidence);
            resources.ApplyResources(this._gbInsuranceData, "_gbInsuranceData");
            this._gbInsuranceData.Name = "_gbInsuranceData";
            this._gbInsuranceData.TabStop = false;
            // 
            // btnHelpDMPKennzeichen
            // 
            this.btnHelpDMPKennzeichen.BackColor = System.Drawing.Color.Transparent;
            this.btnHelpDMPKennzeichen.FlatAppearance.BorderSize = 0;
            this.btnHelpDMPKennzeichen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnHelpDMPKennzeichen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnHelpDMPKennzeichen, "btnHelpDMPKennzeichen");
            this.btnHelpDMPKennzeichen.Image = global::Dorrezo.Evlerio.Module.Patient.Properties.Resources.Help_16;
            this.btnHelpDMPKennzeichen.Name = "btnHelpDMPKennzeichen";
            this.toolTip1.SetToolTip(this.btnHelpDMPKennzeichen, resources.GetString("btnHelpDMPKennzeichen.ToolTip"));
            this.btnHelpDMPKennzeichen.UseVisualStyleBackColor = false;
            this.btnHelpDMPKennzeichen.Click += new System.EventHandler(this.btnHelpDMPKennzeichen_Click);
            // 
            // lblBPG9
            // 
            resources.ApplyResources(this.lblBPG9, "lblBPG9");
            this.lblBPG9.ForeColor = System.Drawing.Color.Red;
            this.lblBPG9.Name = "lblBPG9";
            this.toolTip1.SetToolTip(this.lblBPG9, resources.GetString("lblBPG9.ToolTip"));
            // 
            // _ulBPG
            // 
            resources.ApplyResources(_ulBPG, "_ulBPG");
            _ulBPG.Name = "_ulBPG";
            this.toolTip1.SetToolTip(_ulBPG, resources.GetString("_ulBPG.ToolTip"));
            // 
            // _ulValidFrom
            // 
            resources.ApplyResources(_ulValidFrom, "_ulValidFrom");
            _ulValidFrom.Name = "_ulValidFrom";
            this.toolTip1.SetToolTip(_ulValidFrom, resources.GetString("_ulValidFrom.ToolTip"));
            // 
            // _ulDMPKennzeichen
            // 
            resources.ApplyResources(_ulDMPKennzeichen, "_ulDMPKennzeichen");
            _ulDMPKennzeichen.Name = "_ulDMPKennzeichen";
            this.toolTip1.SetToolTip(_ulDMPKennzeichen, resources.GetString("_ulDMPKennzeichen.ToolTip"));
            // 
            // linkLabel1
            // 
            resources.ApplyResources(linkLabel1, "linkLabel1");
            linkLabel1.Name = "linkLabel1";
            linkLabel1.TabStop = true;
            linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // _tbBkkFax
            // 
            resources.ApplyResources(this._tbBkkFax, "_tbBkkFax");
            this._tbBkkFax.Name = "_tbBkkFax";
            this._tbBkkFax.ReadOnly = true;
            this._tbBkkFax.TabStop = false;
            // 
            // _tbBkkTelefon
            // 
            resources.ApplyResources(this._tbBkkTelefon, "_tbBkkTelefon");
            this._tbBkkTelefon.Name = "_tbBkkTelefon";
            this._tbBkkTelefon.ReadOnly = true;
            this._tbBkkTelefon.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // _cbRefund
            // 
            resources.ApplyResources(this._cbRefund, "_cbRefund");
            this._cbRefund.Name = "_cbRefund";
            this._cbRefund.UseVisualStyleBackColor = true;
            this._cbRefund.CheckedChanged += new System.EventHandler(this.CbRefund_CheckedChanged);
            // 
            // _ulIk
            // 
            resources.ApplyResources(_ulIk, "_ulIk");
            _ulIk.Name = "_ulIk";
            // 
            // _ulVknr
            // 
            resources.ApplyResources(_ulVknr, "_ulVknr");
            _ulVknr.Name = "_ulVknr";
            this.toolTip1.SetToolTip(_ulVknr, resources.GetString("_ulVknr.ToolTip"));
            // 
            // _gbPatientRootData
            // 
            this._gbPatientRootData.Controls.Add(this.lblP2400Info);
            this._gbPatientRootData.Controls.Add(this.btnHelpFiktiverPatient);
            this._gbPatientRootData.Controls.Add(this.cbFiktiverPatient);
            this._gbPatientRootData.Controls.Add(this.vsdmControl);
            this._gbPatientRootData.Controls.Add(_ulVorsatzwort);
            this._gbPatientRootData.Controls.Add(this._tbVorsatzwort);
            this._gbPatientRootData.Controls.Add(_ulPatientAddendum);
            this._gbPatientRootData.Controls.Add(this._GenderUltraOptionSet);
            this._gbPatientRootData.Controls.Add(_ulGender);
            this._gbPatientRootData.Controls.Add(this._gbInsAddress);
            this._gbPatientRootData.Controls.Add(this._tbTitle);
            this._gbPatientRootData.Controls.Add(_ulBirthDate);
            this._gbPatientRootData.Controls.Add(this._dtpBirthDate);
            this._gbPatientRootData.Controls.Add(_ulTitleAddendum);
            this._gbPatientRootData.Controls.Add(this._gbAberrantAddress);
            this._gbPatientRootData.Controls.Add(_ulSalutation);
            this._gbPatientRootData.Controls.Add(_ulNote);
            this._gbPatientRootData.Controls.Add(this._tbNote);
            this._gbPatientRootData.Controls.Add(this._cbPregnant);
            this._gbPatientRootData.Controls.Add(this._tbPatientAddendum);
            this._gbPatientRootData.Controls.Add(this._cbSalutation);
            this._gbPatientRootData.Controls.Add(_ulBirthName);
            this._gbPatientRootData.Controls.Add(this._tbBirthName);
            resources.ApplyResources(this._gbPatientRootData, "_gbPatientRootData");
            this._gbPatientRootData.Name = "_gbPatientRootData";
            this._gbPatientRootData.TabStop = false;
            // 
            // btnHelpFiktiverPatient
            // 
            this.btnHelpFiktiverPatient.BackColor = System.Drawing.Color.Transparent;
            this.btnHelpFiktiverPatient.FlatAppearance.BorderSize = 0;
            this.btnHelpFiktiverPatient.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnHelpFiktiverPatient.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnHelpFiktiverPatient, "btnHelpFiktiverPatient");
            this.btnHelpFiktiverPatient.Image = global::Dorrezo.Evlerio.Module.Patient.Properties.Resources.Help_16;
            this.btnHelpFiktiverPatient.Name = "btnHelpFiktiverPatient";
            this.toolTip1.SetToolTip(this.btnHelpFiktiverPatient, resources.GetString("btnHelpFiktiverPatient.ToolTip"));
            this.btnHelpFiktiverPatient.UseVisualStyleBackColor = false;
            this.btnHelpFiktiverPatient.Click += new System.EventHandler(this.btnHelpFiktiverPatient_Click);
            // 
            // cbFiktiverPatient
            // 
            resources.ApplyResources(this.cbFiktiverPatient, "cbFiktiverPatient");
            this.cbFiktiverPatient.Name = "cbFiktiverPatient";
            this.cbFiktiverPatient.UseVisualStyleBackColor = true;
            this.cbFiktiverPatient.CheckedChanged += new System.EventHandler(this.cbFiktiverPatient_CheckedChanged);
            // 
            // vsdmControl
            // 
            this.vsdmControl.eGK = null;
            resources.ApplyResources(this.vsdmControl, "vsdmControl");
            this.vsdmControl.Name = "vsdmControl";
            // 
            // _ulVorsatzwort
            // 
            resources.ApplyResources(_ulVorsatzwort, "_ulVorsatzwort");
            _ulVorsatzwort.Name = "_ulVorsatzwort";
            this.toolTip1.SetToolTip(_ulVorsatzwort, resources.GetString("_ulVorsatzwort.ToolTip"));
            // 
            // _ulPatientAddendum
            // 
            resources.ApplyResources(_ulPatientAddendum, "_ulPatientAddendum");
            _ulPatientAddendum.Name = "_ulPatientAddendum";
            this.toolTip1.SetToolTip(_ulPatientAddendum, resources.GetString("_ulPatientAddendum.ToolTip"));
            // 
            // lblP2400Info
            // 
            this.lblP2400Info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.lblP2400Info, "lblP2400Info");
            this.lblP2400Info.Name = "lblP2400Info";
            // 
            // PatientView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._gbPatientRootData);
            this.Controls.Add(this._gbInsuranceData);
            this.Name = "PatientView";
            ((System.ComponentModel.ISupportInitialize)(this._dtpBirthDate)).EndInit();
            this._gbAberrantAddress.ResumeLayout(false);
            this._gbAberrantAddress.PerformLayout();
            this._gbInsAddress.ResumeLayout(false);
            this._gbInsAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpFeeExemption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpValidUntil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpFreeOfCharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DateErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._kvkValidityErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GenderUltraOptionSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpValidFrom)).EndInit();
            this._gbInsuranceData.ResumeLayout(false);
            this._gbInsuranceData.PerformLayout();
            this._gbPatientRootData.ResumeLayout(false);
            this._gbPatientRootData.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
