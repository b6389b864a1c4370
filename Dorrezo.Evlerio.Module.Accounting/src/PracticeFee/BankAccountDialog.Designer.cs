#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

#endregion

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    public class BankAccountDialog : DialogBase, IBankAccountView
    {
        #region Datenelemente

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BankAccountPresenter _Presenter;
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;
        private Dorrezo.Evlerio.Client.Services.IPracticeFeeService _PracticeFeeService;

        #endregion

        #region Methods

        #region Construction and Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="BankAccountDialog"/> class.
        /// </summary>
        public BankAccountDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BankAccountDialog"/> class.
        /// </summary>
        /// <param name="patient">The patient.</param>
        public BankAccountDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
            : this()
        {
            _Patient = patient;

            _PracticeFeeService = ServiceManager.GetService<IPracticeFeeService>();
            _Presenter = new BankAccountPresenter(this, _PracticeFeeService, _Patient.PatientID);
            _Presenter.Initialize();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Accepts only digits as input.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void KeyPressOnlyDigits(object sender, KeyPressEventArgs e)
        {
            e.Handled = !_Presenter.ValidateDigit(e.KeyChar);
        }

        /// <summary>
        /// Shows the errors.
        /// </summary>
        /// <param name="validation">The validation.</param>
        private void ShowErrors(Dorrezo.Common.DataContainer.ValidationResultSet validation)
        {
            MessageDialog.ShowError(this, String.Format("{0}{1}{2}",
                SR.BankverbindungDialog_FehlerTitle, "\r\n\r\n", validation.AllMessages()));
        }

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Holds the amount of digits for input
        /// </summary>
        public int KontoNummerMaxLength
        {
            get { return _TextBoxKontoNummer.MaxLength; }
            set { _TextBoxKontoNummer.MaxLength = value; }
        }

        /// <summary>
        /// Holds the maximum length of the input
        /// </summary>
        public int KontoInhaberMaxLength
        {
            get { return _TextBoxKontoInhaber.MaxLength; }
            set { _TextBoxKontoInhaber.MaxLength = value; }
        }

        /// <summary>
        /// Holds the amount of digits for input
        /// </summary>
        public int BankLeitZahlMaxLength
        {
            get { return _TextBoxBankLeitZahl.MaxLength; }
            set { _TextBoxBankLeitZahl.MaxLength = value; }
        }

        /// <summary>
        /// Holds the maximum length of the input
        /// </summary>
        public int KreditInstitutMaxLength
        {
            get { return _TextBoxKreditInstitut.MaxLength; }
            set { _TextBoxKreditInstitut.MaxLength = value; }
        }

        /// <summary>
        /// Holds the name of the bank
        /// </summary>
        public string BankName
        {
            get { return _TextBoxKreditInstitut.Text; }
            set { _TextBoxKreditInstitut.Text = value; }
        }

        public string BankNumber
        {
            get { return _TextBoxBankLeitZahl.Text; }
            set { _TextBoxBankLeitZahl.Text = value; }
        }

        public string AccountHolder
        {
            get { return _TextBoxKontoInhaber.Text; }
            set { _TextBoxKontoInhaber.Text = value; }
        }

        public string AccountNumber
        {
            get { return _TextBoxKontoNummer.Text; }
            set { _TextBoxKontoNummer.Text = value; }
        }

        public string PrintInfo
        {
            get { return _LabelGedrucktAm.Text; }
            set { _LabelGedrucktAm.Text = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [direct debit is terminated].
        /// </summary>
        /// <value><c>true</c> if [direct debit is terminated]; otherwise, <c>false</c>.</value>
        public bool DirectDebitIsTerminated
        {
            get { return _RadioButtonLastschriftBefristet.Checked; }
            set
            {
                _RadioButtonLastschriftBefristet.Checked = value;
                _RadioButtonLastschriftUnbefristet.Checked = !value;
                _DateTimeEditorBefristeteLastschrift.Enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [direct debit is canceled].
        /// </summary>
        /// <value><c>true</c> if [direct debit is canceled]; otherwise, <c>false</c>.</value>
        public bool DirectDebitIsCanceled
        {
            get { return _CheckBoxWiderrufen.Checked; }
            set { _CheckBoxWiderrufen.Checked = value; }
        }

        /// <summary>
        /// Sets a value indicating whether [direct debit is signed].
        /// </summary>
        /// <value><c>true</c> if [direct debit is signed]; otherwise, <c>false</c>.</value>
        public bool DirectDebitIsSigned
        {
            set { _DateTimeEditorUnterschrieben.Enabled = value; }
        }

        /// <summary>
        /// Sets a value indicating whether [direct debit is printed].
        /// </summary>
        /// <value><c>true</c> if [direct debit is printed]; otherwise, <c>false</c>.</value>
        public bool DirectDebitIsPrinted
        {
            set
            {
                _ButtonDrucken.Enabled = value;
                _LabelGedrucktAm.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the direct debit termination date.
        /// </summary>
        /// <value>The direct debit termination date.</value>
        public DateTime? DirectDebitTerminationDate
        {
            get { return _DateTimeEditorBefristeteLastschrift.IsDateValid ? (DateTime?)_DateTimeEditorBefristeteLastschrift.DateTime : null; }
            set { _DateTimeEditorBefristeteLastschrift.Value = value; }
        }

        /// <summary>
        /// Gets or sets the direct debit cancelation date.
        /// </summary>
        /// <value>The direct debit cancelation date.</value>
        public DateTime? DirectDebitCancelationDate
        {
            get { return _DateTimeEditorWiderrufen.IsDateValid ? (DateTime?)_DateTimeEditorWiderrufen.DateTime : null; }
            set { _DateTimeEditorWiderrufen.Value = value; }
        }

        /// <summary>
        /// Gets or sets the direct debit signed date.
        /// </summary>
        /// <value>The direct debit signed date.</value>
        public DateTime? DirectDebitSignedDate
        {
            get { return _DateTimeEditorUnterschrieben.IsDateValid ? (DateTime?)_DateTimeEditorUnterschrieben.DateTime : null; }
            set { _DateTimeEditorUnterschrieben.Value = value; }
        }
        #endregion

        #region Override Method

        /// <summary>
        /// Prüft ob gültige Daten vorhanden sind.
        /// </summary>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            Dorrezo.Common.DataContainer.ValidationResultSet validation = new Dorrezo.Common.DataContainer.ValidationResultSet();
            validation = this._Presenter.CheckBankAccount(
                _TextBoxKreditInstitut.Text,
                _TextBoxBankLeitZahl.Text,
                _TextBoxKontoInhaber.Text,
                _TextBoxKontoNummer.Text,
                _RadioButtonLastschriftBefristet.Checked,
                _DateTimeEditorBefristeteLastschrift.Value,
                _CheckBoxWiderrufen.Checked,
                _DateTimeEditorWiderrufen.Value,
                _DateTimeEditorUnterschrieben.Value,
                _DateTimeEditorBefristeteLastschrift.IsDateValid,
                _DateTimeEditorWiderrufen.IsDateValid,
                _DateTimeEditorUnterschrieben.IsDateValid);
            if (validation.Count == 0)
            {
                this._Presenter.SaveBankAccountData(
                    _Patient.PatientID,
                    this._TextBoxKreditInstitut.Text,
                    this._TextBoxBankLeitZahl.Text,
                    this._TextBoxKontoInhaber.Text,
                    this._TextBoxKontoNummer.Text,
                    this._RadioButtonLastschriftBefristet.Checked,
                    this._CheckBoxWiderrufen.Checked,
                    _DateTimeEditorBefristeteLastschrift.Value,
                    _DateTimeEditorWiderrufen.Value,
                    _DateTimeEditorUnterschrieben.Value
                    );
                base.OnOkButtonClick(e);
            }
            else
            {
                this.ShowErrors(validation);
                e.Cancel = true;
            }
        }

        #endregion

        #region Event Handlers

        private void _RadioButtonLastschriftBefristet_CheckedChanged(object sender, EventArgs e)
        {
            _DateTimeEditorBefristeteLastschrift.Enabled = _Presenter.EnableBefristeteLastSchrift(_RadioButtonLastschriftBefristet.Checked);
            _Presenter.SetDirectDebitTerminationDate(_RadioButtonLastschriftBefristet.Checked);
        }

        private void _CheckBoxWiderrufen_CheckedChanged(object sender, EventArgs e)
        {
            _DateTimeEditorWiderrufen.Enabled = _Presenter.EnableWiderrufenAm(_CheckBoxWiderrufen.Checked);
            _Presenter.SetDirectDebitCancelationDate(_CheckBoxWiderrufen.Checked);
        }

        private void _ButtonPrint_Click(object sender, EventArgs e)
        {
            var validation = new Dorrezo.Common.DataContainer.ValidationResultSet();
            validation = this._Presenter.CheckBankAccount(
                this._TextBoxKreditInstitut.Text,
                this._TextBoxBankLeitZahl.Text,
                this._TextBoxKontoInhaber.Text,
                this._TextBoxKontoNummer.Text);
            if (validation.Count == 0)
            {
                this._Presenter.PrintZahlungsAufforderung(
                   this._TextBoxKreditInstitut.Text,
                   this._TextBoxBankLeitZahl.Text,
                   this._TextBoxKontoInhaber.Text,
                   this._TextBoxKontoNummer.Text);
            }
            else
            {
                this.ShowErrors(validation);
            }
        }

        private void _TextBoxKontoInhaber_TextChanged(object sender, EventArgs e)
        {
            this.SetLabelForeground(this._LabelKontoInhaber, _Presenter.CheckAccountHolder(_TextBoxKontoInhaber.Text));
        }

        private void _TextBoxBankLeitZahl_TextChanged(object sender, EventArgs e)
        {
            this.SetLabelForeground(this._LabelBankLeitZahl, _Presenter.CheckBankNumber(_TextBoxBankLeitZahl.Text));
        }

        private void _TextBoxKreditInstitut_TextChanged(object sender, EventArgs e)
        {
            this.SetLabelForeground(this._LabelKreditInstitut, _Presenter.CheckBankName(_TextBoxKreditInstitut.Text));
        }

        private void _TextBoxKontoNummer_TextChanged(object sender, EventArgs e)
        {
            this.SetLabelForeground(this._LabelKontonummer, _Presenter.CheckAccountNumber(_TextBoxKontoNummer.Text));
        }

        private void SetLabelForeground(Label label, bool contentValid)
        {
            label.ForeColor = contentValid ? Color.Black : Color.Red;
        }

        private void _UltraDateTimeEditor_Leave(object sender, EventArgs e)
        {
            _Presenter.CheckDates();
        }

        #endregion

        #region Public Methods

        public void ShowErrorMessage(string errorMessage)
        {
            MessageDialog.ShowError(errorMessage);
        }

        public void DirectDebitSignedDateFocus()
        {
            _DateTimeEditorUnterschrieben.Focus();
            _DateTimeEditorUnterschrieben.SelectAll();
        }

        public void DirectDebitCancelationDateFocus()
        {
            _DateTimeEditorWiderrufen.Focus();
            _DateTimeEditorWiderrufen.SelectAll();
        }

        public void DirectDebitTerminationDateFocus()
        {
            _DateTimeEditorBefristeteLastschrift.Focus();
            _DateTimeEditorBefristeteLastschrift.SelectAll();
        }

        #endregion

        #region Windows Form Designer generated code

        #region Datenelemente

        private System.Windows.Forms.GroupBox _GroupBoxEinzugsErmaechtigung;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _DateTimeEditorUnterschrieben;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _DateTimeEditorWiderrufen;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _DateTimeEditorBefristeteLastschrift;
        private System.Windows.Forms.Label _LabelPrint;
        private System.Windows.Forms.Button _ButtonPrint;
        private System.Windows.Forms.CheckBox _CheckBoxWiderrufen;
        private System.Windows.Forms.Label _LabelGedrucktAm;
        private System.Windows.Forms.Label _LabelUnterschrieben;
        private System.Windows.Forms.Button _ButtonDrucken;
        private System.Windows.Forms.RadioButton _RadioButtonLastschriftUnbefristet;
        private System.Windows.Forms.RadioButton _RadioButtonLastschriftBefristet;
        private System.Windows.Forms.GroupBox _GroupBoxBankVerbindung;
        private System.Windows.Forms.TextBox _TextBoxKontoNummer;
        private System.Windows.Forms.TextBox _TextBoxKreditInstitut;
        private System.Windows.Forms.TextBox _TextBoxBankLeitZahl;
        private System.Windows.Forms.TextBox _TextBoxKontoInhaber;
        private System.Windows.Forms.Label _LabelKontonummer;
        private System.Windows.Forms.Label _LabelKreditInstitut;
        private System.Windows.Forms.Label _LabelBankLeitZahl;
        private System.Windows.Forms.Label _LabelKontoInhaber;
        #endregion

        #region Non-Public Functions

        /// <summary>
        /// Bereinigung aller verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generated by the Windows Form Designer

        /// <summary>
        /// Erforderliche Methode zur Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._TextBoxKontoNummer = new System.Windows.Forms.TextBox();
            this._GroupBoxEinzugsErmaechtigung = new System.Windows.Forms.GroupBox();
            this._DateTimeEditorUnterschrieben = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._DateTimeEditorWiderrufen = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._DateTimeEditorBefristeteLastschrift = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._LabelPrint = new System.Windows.Forms.Label();
            this._ButtonPrint = new System.Windows.Forms.Button();
            this._CheckBoxWiderrufen = new System.Windows.Forms.CheckBox();
            this._LabelGedrucktAm = new System.Windows.Forms.Label();
            this._LabelUnterschrieben = new System.Windows.Forms.Label();
            this._ButtonDrucken = new System.Windows.Forms.Button();
            this._RadioButtonLastschriftUnbefristet = new System.Windows.Forms.RadioButton();
            this._RadioButtonLastschriftBefristet = new System.Windows.Forms.RadioButton();
            this._GroupBoxBankVerbindung = new System.Windows.Forms.GroupBox();
            this._TextBoxKreditInstitut = new System.Windows.Forms.TextBox();
            this._TextBoxBankLeitZahl = new System.Windows.Forms.TextBox();
            this._TextBoxKontoInhaber = new System.Windows.Forms.TextBox();
            this._LabelKontonummer = new System.Windows.Forms.Label();
            this._LabelKreditInstitut = new System.Windows.Forms.Label();
            this._LabelBankLeitZahl = new System.Windows.Forms.Label();
            this._LabelKontoInhaber = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this._GroupBoxEinzugsErmaechtigung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DateTimeEditorUnterschrieben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DateTimeEditorWiderrufen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DateTimeEditorBefristeteLastschrift)).BeginInit();
            this._GroupBoxBankVerbindung.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._GroupBoxEinzugsErmaechtigung);
            this.ContentPanel.Controls.Add(this._GroupBoxBankVerbindung);
            this.ContentPanel.Size = new System.Drawing.Size(570, 295);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Size = new System.Drawing.Size(426, 36);
            // 
            // _TextBoxKontoNummer
            // 
            this._TextBoxKontoNummer.Location = new System.Drawing.Point(163, 74);
            this._TextBoxKontoNummer.MaxLength = 10;
            this._TextBoxKontoNummer.Name = "_TextBoxKontoNummer";
            this._TextBoxKontoNummer.Size = new System.Drawing.Size(382, 20);
            this._TextBoxKontoNummer.TabIndex = 2;
            this._TextBoxKontoNummer.TextChanged += new System.EventHandler(this._TextBoxKontoNummer_TextChanged);
            this._TextBoxKontoNummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressOnlyDigits);
            // 
            // _GroupBoxEinzugsErmaechtigung
            // 
            this._GroupBoxEinzugsErmaechtigung.Controls.Add(this._DateTimeEditorUnterschrieben);
            this._GroupBoxEinzugsErmaechtigung.Controls.Add(this._DateTimeEditorWiderrufen);
            this._GroupBoxEinzugsErmaechtigung.Controls.Add(this._DateTimeEditorBefristeteLastschrift);
            this._GroupBoxEinzugsErmaechtigung.Controls.Add(this._LabelPrint);
            this._GroupBoxEinzugsErmaechtigung.Controls.Add(this._ButtonPrint);
            this._GroupBoxEinzugsErmaechtigung.Controls.Add(this._CheckBoxWiderrufen);
            this._GroupBoxEinzugsErmaechtigung.Controls.Add(this._LabelGedrucktAm);
            this._GroupBoxEinzugsErmaechtigung.Controls.Add(this._LabelUnterschrieben);
            this._GroupBoxEinzugsErmaechtigung.Controls.Add(this._ButtonDrucken);
            this._GroupBoxEinzugsErmaechtigung.Controls.Add(this._RadioButtonLastschriftUnbefristet);
            this._GroupBoxEinzugsErmaechtigung.Controls.Add(this._RadioButtonLastschriftBefristet);
            this._GroupBoxEinzugsErmaechtigung.Location = new System.Drawing.Point(3, 144);
            this._GroupBoxEinzugsErmaechtigung.Name = "_GroupBoxEinzugsErmaechtigung";
            this._GroupBoxEinzugsErmaechtigung.Size = new System.Drawing.Size(564, 102);
            this._GroupBoxEinzugsErmaechtigung.TabIndex = 3;
            this._GroupBoxEinzugsErmaechtigung.TabStop = false;
            this._GroupBoxEinzugsErmaechtigung.Text = "Einzugsermächtigung ";
            // 
            // _DateTimeEditorUnterschrieben
            // 
            this._DateTimeEditorUnterschrieben.AlwaysInEditMode = true;
            this._DateTimeEditorUnterschrieben.DateTime = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
            this._DateTimeEditorUnterschrieben.InvalidTextBehavior = Infragistics.Win.UltraWinEditors.InvalidTextBehavior.RevertValue;
            this._DateTimeEditorUnterschrieben.Location = new System.Drawing.Point(459, 44);
            this._DateTimeEditorUnterschrieben.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this._DateTimeEditorUnterschrieben.MinDate = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
            this._DateTimeEditorUnterschrieben.Name = "_DateTimeEditorUnterschrieben";
            this._DateTimeEditorUnterschrieben.PromptChar = ' ';
            this._DateTimeEditorUnterschrieben.Size = new System.Drawing.Size(86, 21);
            this._DateTimeEditorUnterschrieben.TabIndex = 23;
            this._DateTimeEditorUnterschrieben.Value = null;
            this._DateTimeEditorUnterschrieben.Leave += new System.EventHandler(this._UltraDateTimeEditor_Leave);
            // 
            // _DateTimeEditorWiderrufen
            // 
            this._DateTimeEditorWiderrufen.AlwaysInEditMode = true;
            this._DateTimeEditorWiderrufen.DateTime = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
            this._DateTimeEditorWiderrufen.Enabled = false;
            this._DateTimeEditorWiderrufen.InvalidTextBehavior = Infragistics.Win.UltraWinEditors.InvalidTextBehavior.RevertValue;
            this._DateTimeEditorWiderrufen.Location = new System.Drawing.Point(459, 17);
            this._DateTimeEditorWiderrufen.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this._DateTimeEditorWiderrufen.MinDate = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
            this._DateTimeEditorWiderrufen.Name = "_DateTimeEditorWiderrufen";
            this._DateTimeEditorWiderrufen.PromptChar = ' ';
            this._DateTimeEditorWiderrufen.Size = new System.Drawing.Size(86, 21);
            this._DateTimeEditorWiderrufen.TabIndex = 22;
            this._DateTimeEditorWiderrufen.Value = null;
            this._DateTimeEditorWiderrufen.Leave += new System.EventHandler(this._UltraDateTimeEditor_Leave);
            // 
            // _DateTimeEditorBefristeteLastschrift
            // 
            this._DateTimeEditorBefristeteLastschrift.AlwaysInEditMode = true;
            this._DateTimeEditorBefristeteLastschrift.DateTime = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
            this._DateTimeEditorBefristeteLastschrift.Enabled = false;
            this._DateTimeEditorBefristeteLastschrift.InvalidTextBehavior = Infragistics.Win.UltraWinEditors.InvalidTextBehavior.RevertValue;
            this._DateTimeEditorBefristeteLastschrift.Location = new System.Drawing.Point(163, 16);
            this._DateTimeEditorBefristeteLastschrift.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this._DateTimeEditorBefristeteLastschrift.MinDate = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
            this._DateTimeEditorBefristeteLastschrift.Name = "_DateTimeEditorBefristeteLastschrift";
            this._DateTimeEditorBefristeteLastschrift.PromptChar = ' ';
            this._DateTimeEditorBefristeteLastschrift.Size = new System.Drawing.Size(86, 21);
            this._DateTimeEditorBefristeteLastschrift.TabIndex = 21;
            this._DateTimeEditorBefristeteLastschrift.Value = null;
            this._DateTimeEditorBefristeteLastschrift.Leave += new System.EventHandler(this._UltraDateTimeEditor_Leave);
            // 
            // _LabelPrint
            // 
            this._LabelPrint.AutoSize = true;
            this._LabelPrint.Location = new System.Drawing.Point(87, 74);
            this._LabelPrint.Name = "_LabelPrint";
            this._LabelPrint.Size = new System.Drawing.Size(0, 13);
            this._LabelPrint.TabIndex = 20;
            // 
            // _ButtonPrint
            // 
            this._ButtonPrint.Location = new System.Drawing.Point(6, 69);
            this._ButtonPrint.Name = "_ButtonPrint";
            this._ButtonPrint.Size = new System.Drawing.Size(75, 23);
            this._ButtonPrint.TabIndex = 5;
            this._ButtonPrint.Text = "Drucken";
            this._ButtonPrint.UseVisualStyleBackColor = true;
            this._ButtonPrint.Click += new System.EventHandler(this._ButtonPrint_Click);
            // 
            // _CheckBoxWiderrufen
            // 
            this._CheckBoxWiderrufen.AutoSize = true;
            this._CheckBoxWiderrufen.Location = new System.Drawing.Point(356, 19);
            this._CheckBoxWiderrufen.Name = "_CheckBoxWiderrufen";
            this._CheckBoxWiderrufen.Size = new System.Drawing.Size(95, 17);
            this._CheckBoxWiderrufen.TabIndex = 2;
            this._CheckBoxWiderrufen.Text = "widerrufen am:";
            this._CheckBoxWiderrufen.UseVisualStyleBackColor = true;
            this._CheckBoxWiderrufen.CheckedChanged += new System.EventHandler(this._CheckBoxWiderrufen_CheckedChanged);
            // 
            // _LabelGedrucktAm
            // 
            this._LabelGedrucktAm.Location = new System.Drawing.Point(93, 74);
            this._LabelGedrucktAm.Name = "_LabelGedrucktAm";
            this._LabelGedrucktAm.Size = new System.Drawing.Size(156, 18);
            this._LabelGedrucktAm.TabIndex = 13;
            // 
            // _LabelUnterschrieben
            // 
            this._LabelUnterschrieben.AutoSize = true;
            this._LabelUnterschrieben.Location = new System.Drawing.Point(354, 48);
            this._LabelUnterschrieben.Name = "_LabelUnterschrieben";
            this._LabelUnterschrieben.Size = new System.Drawing.Size(99, 13);
            this._LabelUnterschrieben.TabIndex = 11;
            this._LabelUnterschrieben.Text = "Unterschrieben am:";
            // 
            // _ButtonDrucken
            // 
            this._ButtonDrucken.Location = new System.Drawing.Point(566, 130);
            this._ButtonDrucken.Name = "_ButtonDrucken";
            this._ButtonDrucken.Size = new System.Drawing.Size(75, 23);
            this._ButtonDrucken.TabIndex = 10;
            this._ButtonDrucken.Text = "Drucken";
            this._ButtonDrucken.UseVisualStyleBackColor = true;
            // 
            // _RadioButtonLastschriftUnbefristet
            // 
            this._RadioButtonLastschriftUnbefristet.AutoSize = true;
            this._RadioButtonLastschriftUnbefristet.Checked = true;
            this._RadioButtonLastschriftUnbefristet.Location = new System.Drawing.Point(6, 46);
            this._RadioButtonLastschriftUnbefristet.Name = "_RadioButtonLastschriftUnbefristet";
            this._RadioButtonLastschriftUnbefristet.Size = new System.Drawing.Size(131, 17);
            this._RadioButtonLastschriftUnbefristet.TabIndex = 5;
            this._RadioButtonLastschriftUnbefristet.TabStop = true;
            this._RadioButtonLastschriftUnbefristet.Text = "unbefristete Lastschrift";
            this._RadioButtonLastschriftUnbefristet.UseVisualStyleBackColor = true;
            // 
            // _RadioButtonLastschriftBefristet
            // 
            this._RadioButtonLastschriftBefristet.AutoSize = true;
            this._RadioButtonLastschriftBefristet.Location = new System.Drawing.Point(6, 19);
            this._RadioButtonLastschriftBefristet.Name = "_RadioButtonLastschriftBefristet";
            this._RadioButtonLastschriftBefristet.Size = new System.Drawing.Size(119, 17);
            this._RadioButtonLastschriftBefristet.TabIndex = 0;
            this._RadioButtonLastschriftBefristet.Text = "befristete Lastschrift";
            this._RadioButtonLastschriftBefristet.UseVisualStyleBackColor = true;
            this._RadioButtonLastschriftBefristet.CheckedChanged += new System.EventHandler(this._RadioButtonLastschriftBefristet_CheckedChanged);
            // 
            // _GroupBoxBankVerbindung
            // 
            this._GroupBoxBankVerbindung.Controls.Add(this._TextBoxKontoNummer);
            this._GroupBoxBankVerbindung.Controls.Add(this._TextBoxKreditInstitut);
            this._GroupBoxBankVerbindung.Controls.Add(this._TextBoxBankLeitZahl);
            this._GroupBoxBankVerbindung.Controls.Add(this._TextBoxKontoInhaber);
            this._GroupBoxBankVerbindung.Controls.Add(this._LabelKontonummer);
            this._GroupBoxBankVerbindung.Controls.Add(this._LabelKreditInstitut);
            this._GroupBoxBankVerbindung.Controls.Add(this._LabelBankLeitZahl);
            this._GroupBoxBankVerbindung.Controls.Add(this._LabelKontoInhaber);
            this._GroupBoxBankVerbindung.Location = new System.Drawing.Point(3, 3);
            this._GroupBoxBankVerbindung.Name = "_GroupBoxBankVerbindung";
            this._GroupBoxBankVerbindung.Size = new System.Drawing.Size(567, 135);
            this._GroupBoxBankVerbindung.TabIndex = 2;
            this._GroupBoxBankVerbindung.TabStop = false;
            this._GroupBoxBankVerbindung.Text = "Bankverbindung";
            // 
            // _TextBoxKreditInstitut
            // 
            this._TextBoxKreditInstitut.Location = new System.Drawing.Point(163, 48);
            this._TextBoxKreditInstitut.Name = "_TextBoxKreditInstitut";
            this._TextBoxKreditInstitut.Size = new System.Drawing.Size(382, 20);
            this._TextBoxKreditInstitut.TabIndex = 1;
            this._TextBoxKreditInstitut.TextChanged += new System.EventHandler(this._TextBoxKreditInstitut_TextChanged);
            // 
            // _TextBoxBankLeitZahl
            // 
            this._TextBoxBankLeitZahl.Location = new System.Drawing.Point(163, 100);
            this._TextBoxBankLeitZahl.MaxLength = 8;
            this._TextBoxBankLeitZahl.Name = "_TextBoxBankLeitZahl";
            this._TextBoxBankLeitZahl.Size = new System.Drawing.Size(382, 20);
            this._TextBoxBankLeitZahl.TabIndex = 3;
            this._TextBoxBankLeitZahl.TextChanged += new System.EventHandler(this._TextBoxBankLeitZahl_TextChanged);
            this._TextBoxBankLeitZahl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressOnlyDigits);
            // 
            // _TextBoxKontoInhaber
            // 
            this._TextBoxKontoInhaber.Location = new System.Drawing.Point(163, 22);
            this._TextBoxKontoInhaber.Name = "_TextBoxKontoInhaber";
            this._TextBoxKontoInhaber.Size = new System.Drawing.Size(382, 20);
            this._TextBoxKontoInhaber.TabIndex = 0;
            this._TextBoxKontoInhaber.TextChanged += new System.EventHandler(this._TextBoxKontoInhaber_TextChanged);
            // 
            // _LabelKontonummer
            // 
            this._LabelKontonummer.AutoSize = true;
            this._LabelKontonummer.ForeColor = System.Drawing.Color.Red;
            this._LabelKontonummer.Location = new System.Drawing.Point(6, 77);
            this._LabelKontonummer.Name = "_LabelKontonummer";
            this._LabelKontonummer.Size = new System.Drawing.Size(75, 13);
            this._LabelKontonummer.TabIndex = 2;
            this._LabelKontonummer.Text = "Kontonummer:";
            // 
            // _LabelKreditInstitut
            // 
            this._LabelKreditInstitut.AutoSize = true;
            this._LabelKreditInstitut.ForeColor = System.Drawing.Color.Red;
            this._LabelKreditInstitut.Location = new System.Drawing.Point(6, 51);
            this._LabelKreditInstitut.Name = "_LabelKreditInstitut";
            this._LabelKreditInstitut.Size = new System.Drawing.Size(81, 13);
            this._LabelKreditInstitut.TabIndex = 1;
            this._LabelKreditInstitut.Text = "Name der Bank";
            // 
            // _LabelBankLeitZahl
            // 
            this._LabelBankLeitZahl.AutoSize = true;
            this._LabelBankLeitZahl.ForeColor = System.Drawing.Color.Red;
            this._LabelBankLeitZahl.Location = new System.Drawing.Point(6, 103);
            this._LabelBankLeitZahl.Name = "_LabelBankLeitZahl";
            this._LabelBankLeitZahl.Size = new System.Drawing.Size(67, 13);
            this._LabelBankLeitZahl.TabIndex = 3;
            this._LabelBankLeitZahl.Text = "Bankleitzahl:";
            // 
            // _LabelKontoInhaber
            // 
            this._LabelKontoInhaber.AutoSize = true;
            this._LabelKontoInhaber.ForeColor = System.Drawing.Color.Red;
            this._LabelKontoInhaber.Location = new System.Drawing.Point(6, 25);
            this._LabelKontoInhaber.Name = "_LabelKontoInhaber";
            this._LabelKontoInhaber.Size = new System.Drawing.Size(73, 13);
            this._LabelKontoInhaber.TabIndex = 0;
            this._LabelKontoInhaber.Text = "Kontoinhaber:";
            // 
            // BankAccountDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(594, 343);
            this.Name = "BankAccountDialog";
            this.Text = "Lastschriftverfahren";
            this.ContentPanel.ResumeLayout(false);
            this._GroupBoxEinzugsErmaechtigung.ResumeLayout(false);
            this._GroupBoxEinzugsErmaechtigung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DateTimeEditorUnterschrieben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DateTimeEditorWiderrufen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DateTimeEditorBefristeteLastschrift)).EndInit();
            this._GroupBoxBankVerbindung.ResumeLayout(false);
            this._GroupBoxBankVerbindung.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #endregion
    }
}
