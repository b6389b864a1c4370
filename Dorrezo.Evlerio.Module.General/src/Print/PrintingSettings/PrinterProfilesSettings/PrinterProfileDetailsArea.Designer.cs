using Infragistics.Win.Misc;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings
{
    /// <summary>
    /// Informations for one printer profile.
    /// </summary>
    [ToolboxItem(false)]
    public class PrinterProfileDetailsArea : UserControl, IPrinterProfileDetailsArea
    {
        #region Private Fields

        private readonly LabeledInfoProvider _InfoProvider;
        private readonly INumericElement _MarginTopAdapter;  
        private readonly INumericElement _MarginLeftAdapter;
        private readonly INumericElement _MarginFormularTopAdapter;
        private readonly INumericElement _MarginFormularLeftAdapter;
        private readonly IViewElement _LabelTopAdapter;
        private readonly IViewElement _LabelLeftAdapter;
        private readonly IViewElement _LabelFormularTopAdapter;
        private readonly IViewElement _LabelFormularLeftAdapter;
        private readonly IViewElement _LabelPrinterProfileNameAdapter;
        private readonly IViewElement _LabelPrinterNameAdapter;
        private readonly ICheckedButtonViewElement _IsNoStandardPrinterProfileAdapter;
        private readonly ICheckedButtonViewElement _IsStandardPrinterProfileAdapter;
        private readonly ICheckedButtonViewElement _IsStandardPrinterFormularProfileAdapter;
        private readonly ICheckedButtonViewElement _IsDeactivatedAdapter;
        private readonly IViewElement _PrinterProfileNameAdapter;
        private readonly ComboBoxAdapter<string> _PrintersAdapter;
        private readonly ComboBoxAdapter<string> _PaperBinsAdapter;
        private readonly ComboBoxAdapter<string> _PrinterTypeAdapter;
        private readonly ComboBoxAdapter<string> _PageSizeAdapter;
        private readonly ComboBoxAdapter<string> _OrientationAdapter;
        private readonly IButtonElement _PrintTestPage;
        
        /// <summary>
        /// Presenter part of area, realizes the logic.
        /// </summary>
        private readonly PrinterProfileDetailsAreaPresenter _Presenter;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PrinterProfileDetailsArea class.
        /// </summary>
        public PrinterProfileDetailsArea()
        {
            InitializeComponent();

            _LabelTopAdapter = new LabelAdapter(this._LblMarginTop);
            _LabelLeftAdapter = new LabelAdapter(this._LblMarginLeft);
            _LabelFormularTopAdapter = new LabelAdapter(this._LblMarginFormularTop);
            _LabelFormularLeftAdapter = new LabelAdapter(this._LblMarginFormularLeft);
            _LabelPrinterProfileNameAdapter = new LabelAdapter(this._LblProfileName);
            _LabelPrinterNameAdapter = new LabelAdapter(this._LblPrinterName);
            _IsNoStandardPrinterProfileAdapter = new RadioButtonAdapter(this._IsNoStandardProfile);
            _IsStandardPrinterProfileAdapter = new RadioButtonAdapter(this._IsStandardProfile);
            _IsStandardPrinterFormularProfileAdapter = new RadioButtonAdapter(this._IsStandardProfileFormular);
            _IsDeactivatedAdapter = new CheckBoxAdapter(this._IsDeactivated);
            _PrintersAdapter = new ComboBoxAdapter<string>(this._CmbPrinterNames);
            _PaperBinsAdapter = new ComboBoxAdapter<string>(this._CmbPaperBins);
            _PrinterTypeAdapter = new ComboBoxAdapter<string>(this._cmbPrinterType);
            _PageSizeAdapter = new ComboBoxAdapter<string>(this._cmbPageSize);
            _OrientationAdapter = new ComboBoxAdapter<string>(this._cmbOrientation);
            _MarginTopAdapter = new NumericUpDownAdapter(this._MarginTop);
            _MarginLeftAdapter = new NumericUpDownAdapter(this._MarginLeft);
            _MarginFormularTopAdapter = new NumericUpDownAdapter(this._MarginFormularTop);
            _MarginFormularLeftAdapter = new NumericUpDownAdapter(this._MarginFormularLeft);
            _PrinterProfileNameAdapter = new GenericAdapter<TextBox>(this._TxtProfileName);
            _PrintTestPage = new ButtonAdapter(this._BtnTestPrintPage);

            //Initialize the InfoProvider with all its Elements.
            _InfoProvider = new LabeledInfoProvider();
            _InfoProvider.AddElement(this._MarginTopAdapter, this._LabelTopAdapter);
            _InfoProvider.AddElement(this._MarginLeftAdapter, this._LabelLeftAdapter);
            _InfoProvider.AddElement(this._MarginFormularTopAdapter, this._LabelFormularTopAdapter);
            _InfoProvider.AddElement(this._MarginFormularLeftAdapter, this._LabelFormularLeftAdapter);
            _InfoProvider.AddElement(this._PrintersAdapter, this._LabelPrinterNameAdapter);
            _InfoProvider.AddElement(this._PrinterProfileNameAdapter, this._LabelPrinterProfileNameAdapter);

            // Initialize the presenter
            if (!this.DesignMode)
            {
                _Presenter = new PrinterProfileDetailsAreaPresenter(this, _InfoProvider);
            }

            //AddingHandler for ValueChanged event  
            _TxtProfileName.TextChanged += Necessary_Field_ValueChanged;
            _MarginTop.TextChanged += Necessary_Field_ValueChanged;
            _MarginLeft.TextChanged += Necessary_Field_ValueChanged;
            _MarginFormularTop.TextChanged += Necessary_Field_ValueChanged;
            _MarginFormularLeft.TextChanged += Necessary_Field_ValueChanged;
        }

        #endregion

        #region IPrinterProfileDetailsArea Members

        public IInfoProvider InfoProvider { get { return _InfoProvider; } }
        public INumericElement MarginTop { get { return _MarginTopAdapter; } }
        public INumericElement MarginLeft { get { return _MarginLeftAdapter; } }
        public INumericElement MarginFormularTop { get { return _MarginFormularTopAdapter; } }
        public INumericElement MarginFormularLeft { get { return _MarginFormularLeftAdapter; } }
        public ICheckedButtonViewElement IsNoStandardPrinterProfile { get { return _IsNoStandardPrinterProfileAdapter; } }
        public ICheckedButtonViewElement IsStandardPrinterProfile { get { return _IsStandardPrinterProfileAdapter; } }
        public ICheckedButtonViewElement IsStandardPrinterFormularProfile { get { return _IsStandardPrinterFormularProfileAdapter; } }
        public ICheckedButtonViewElement IsDeactivated { get { return _IsDeactivatedAdapter; } }
        public IViewElement PrinterProfileName { get { return _PrinterProfileNameAdapter; } }
        public IListElement<string> Printers { get { return _PrintersAdapter; } }
        public IListElement<string> PaperBins { get { return _PaperBinsAdapter; } }
        public IListElement<string> PrinterType { get { return _PrinterTypeAdapter; } }
        public IListElement<string> PageSize { get { return _PageSizeAdapter; } }
        public IListElement<string> Orientation { get { return _OrientationAdapter; } }
        public IButtonElement PrintTestPage { get { return _PrintTestPage; } }
        
        /// <summary>
        /// Sets whether all fields having to do with the editing of the printer profile are editable or not. # 4186
        /// </summary>
        /// <param name="edit">Sets the editability of the writefields.</param>
        public void EditFields(bool edit)
        {
            _Presenter.EditFields(edit);
        }

        /// <summary>
        /// With this method the view can show error messages to the user. # 4186
        /// </summary>
        /// <param name="errorMessage">Error message text.</param>
        public void ShowError(string errorMessage)
        {
            MessageDialog.ShowError(this, errorMessage);
        }

        /// <summary>
        /// Insert the data into the coresponding inputs of the view. # 4186
        /// </summary>
        /// <param name="profile">Hold all informations of the PrinterProfile</param>
        public void FillPrinterProfileArea(PrinterProfile profile)
        {
            _Presenter.FillView(profile);
        }

        /// <summary>
        /// Validates the inputs of this view.
        /// </summary>
        /// <returns>If all fields are correct, returns true. Otherwise false.</returns>
        public bool ValidateView()
        {
            return _Presenter.ValidateOutputValue();
        }

        /// <summary>
        /// Get the informations out of the presenter. # 4186
        /// </summary>
        /// <returns>Informations of the printer profile.</returns>
        public PrinterProfile GetPrinterProfile()
        {
            return _Presenter.GetPrinterProfile();
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Eventhandler, called after the value of a necessary field changed.
        /// Calls the ValidateView method from the Presenter.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Necessary_Field_ValueChanged(object sender, EventArgs e)
        {
            if (Enabled)
            {
                _Presenter.ValidateView();
            }
        }

        #endregion

        #region IPrinterProfileDetailsArea Members

        bool IPrinterProfileDetailsArea.Enabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        bool IPrinterProfileDetailsArea.Focus()
        {
            return Focus();
        }

        #endregion

        #region Component Designer generated code

        private IContainer components;
        private UltraGroupBox ultraGroupBox1;
        private Button _BtnTestPrintPage;
        private Label _LblProfileName;
        private Label _LblPaperBin;
        private UltraGroupBox ultraGroupBox2;
        private Panel panel3;
        private NumericUpDown _MarginLeft;
        private Label label2;
        private Label _LblMarginTop;
        private Panel panel2;
        private NumericUpDown _MarginTop;
        private Label label1;
        private Label _LblMarginLeft;
        private ComboBox _CmbPaperBins;
        private TextBox _TxtProfileName;
        private ComboBox _CmbPrinterNames;
        private Label _LblPrinterName;
        private UltraGroupBox ultraGroupBox4;
        private Label _LblMarginFormularTop;
        private Panel panel1;
        private NumericUpDown _MarginFormularTop;
        private Label label3;
        private Label _LblMarginFormularLeft;
        private Panel panel4;
        private NumericUpDown _MarginFormularLeft;
        private Label label4;
        private RadioButton _IsNoStandardProfile;
        private RadioButton _IsStandardProfileFormular;
        private RadioButton _IsStandardProfile;
        private GroupBox gbStandard;
        private Label label7;
        private Label label6;
        private Label label5;
        private ComboBox _cmbOrientation;
        private ComboBox _cmbPageSize;
        private ComboBox _cmbPrinterType;
        private CheckBox _IsDeactivated;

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

        private void InitializeComponent()
        {
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this._IsNoStandardProfile = new System.Windows.Forms.RadioButton();
            this._IsStandardProfileFormular = new System.Windows.Forms.RadioButton();
            this._IsStandardProfile = new System.Windows.Forms.RadioButton();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this._LblMarginFormularTop = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this._MarginFormularTop = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this._LblMarginFormularLeft = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this._MarginFormularLeft = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this._BtnTestPrintPage = new System.Windows.Forms.Button();
            this._LblProfileName = new System.Windows.Forms.Label();
            this._LblPaperBin = new System.Windows.Forms.Label();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this._MarginLeft = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this._LblMarginTop = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this._MarginTop = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this._LblMarginLeft = new System.Windows.Forms.Label();
            this._CmbPaperBins = new System.Windows.Forms.ComboBox();
            this._TxtProfileName = new System.Windows.Forms.TextBox();
            this._CmbPrinterNames = new System.Windows.Forms.ComboBox();
            this._LblPrinterName = new System.Windows.Forms.Label();
            this.gbStandard = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this._IsDeactivated = new System.Windows.Forms.CheckBox();
            this._cmbPrinterType = new System.Windows.Forms.ComboBox();
            this._cmbPageSize = new System.Windows.Forms.ComboBox();
            this._cmbOrientation = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._MarginFormularTop)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._MarginFormularLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._MarginLeft)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._MarginTop)).BeginInit();
            this.gbStandard.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this._cmbOrientation);
            this.ultraGroupBox1.Controls.Add(this._cmbPageSize);
            this.ultraGroupBox1.Controls.Add(this._cmbPrinterType);
            this.ultraGroupBox1.Controls.Add(this._IsDeactivated);
            this.ultraGroupBox1.Controls.Add(this.label7);
            this.ultraGroupBox1.Controls.Add(this.label6);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Controls.Add(this.gbStandard);
            this.ultraGroupBox1.Controls.Add(this.ultraGroupBox4);
            this.ultraGroupBox1.Controls.Add(this._BtnTestPrintPage);
            this.ultraGroupBox1.Controls.Add(this._LblProfileName);
            this.ultraGroupBox1.Controls.Add(this._LblPaperBin);
            this.ultraGroupBox1.Controls.Add(this.ultraGroupBox2);
            this.ultraGroupBox1.Controls.Add(this._CmbPaperBins);
            this.ultraGroupBox1.Controls.Add(this._TxtProfileName);
            this.ultraGroupBox1.Controls.Add(this._CmbPrinterNames);
            this.ultraGroupBox1.Controls.Add(this._LblPrinterName);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 3);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(701, 191);
            this.ultraGroupBox1.TabIndex = 3;
            this.ultraGroupBox1.Text = "Druckerprofil";
            // 
            // _IsNoStandardProfile
            // 
            this._IsNoStandardProfile.AutoSize = true;
            this._IsNoStandardProfile.Location = new System.Drawing.Point(6, 52);
            this._IsNoStandardProfile.Name = "_IsNoStandardProfile";
            this._IsNoStandardProfile.Size = new System.Drawing.Size(127, 17);
            this._IsNoStandardProfile.TabIndex = 12;
            this._IsNoStandardProfile.TabStop = true;
            this._IsNoStandardProfile.Text = "kein Standarddrucker";
            this._IsNoStandardProfile.UseVisualStyleBackColor = true;
            // 
            // _IsStandardProfileFormular
            // 
            this._IsStandardProfileFormular.AutoSize = true;
            this._IsStandardProfileFormular.Location = new System.Drawing.Point(6, 35);
            this._IsStandardProfileFormular.Name = "_IsStandardProfileFormular";
            this._IsStandardProfileFormular.Size = new System.Drawing.Size(153, 17);
            this._IsStandardProfileFormular.TabIndex = 11;
            this._IsStandardProfileFormular.TabStop = true;
            this._IsStandardProfileFormular.Text = "Standarddrucker Formulare";
            this._IsStandardProfileFormular.UseVisualStyleBackColor = true;
            // 
            // _IsStandardProfile
            // 
            this._IsStandardProfile.AutoSize = true;
            this._IsStandardProfile.Location = new System.Drawing.Point(6, 16);
            this._IsStandardProfile.Name = "_IsStandardProfile";
            this._IsStandardProfile.Size = new System.Drawing.Size(104, 17);
            this._IsStandardProfile.TabIndex = 10;
            this._IsStandardProfile.TabStop = true;
            this._IsStandardProfile.Text = "Standarddrucker";
            this._IsStandardProfile.UseVisualStyleBackColor = true;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this._LblMarginFormularTop);
            this.ultraGroupBox4.Controls.Add(this.panel1);
            this.ultraGroupBox4.Controls.Add(this._LblMarginFormularLeft);
            this.ultraGroupBox4.Controls.Add(this.panel4);
            this.ultraGroupBox4.Location = new System.Drawing.Point(499, 19);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(191, 79);
            this.ultraGroupBox4.TabIndex = 7;
            this.ultraGroupBox4.Text = "Formularränder";
            // 
            // _LblMarginFormularTop
            // 
            this._LblMarginFormularTop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LblMarginFormularTop.Location = new System.Drawing.Point(8, 22);
            this._LblMarginFormularTop.Name = "_LblMarginFormularTop";
            this._LblMarginFormularTop.Size = new System.Drawing.Size(77, 18);
            this._LblMarginFormularTop.TabIndex = 0;
            this._LblMarginFormularTop.Text = "Abstand oben";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._MarginFormularTop);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(91, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(90, 20);
            this.panel1.TabIndex = 1;
            // 
            // _MarginFormularTop
            // 
            this._MarginFormularTop.DecimalPlaces = 2;
            this._MarginFormularTop.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this._MarginFormularTop.Location = new System.Drawing.Point(0, 0);
            this._MarginFormularTop.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this._MarginFormularTop.Minimum = new decimal(new int[] { 99, 0, 0, -2147483648 });
            this._MarginFormularTop.Name = "_MarginFormularTop";
            this._MarginFormularTop.Size = new System.Drawing.Size(50, 20);
            this._MarginFormularTop.TabIndex = 0;
            this._MarginFormularTop.ThousandsSeparator = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(56, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "cm";
            // 
            // _LblMarginFormularLeft
            // 
            this._LblMarginFormularLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LblMarginFormularLeft.Location = new System.Drawing.Point(8, 55);
            this._LblMarginFormularLeft.Name = "_LblMarginFormularLeft";
            this._LblMarginFormularLeft.Size = new System.Drawing.Size(77, 18);
            this._LblMarginFormularLeft.TabIndex = 0;
            this._LblMarginFormularLeft.Text = "Abstand links";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this._MarginFormularLeft);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Location = new System.Drawing.Point(91, 49);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(90, 20);
            this.panel4.TabIndex = 2;
            // 
            // _MarginFormularLeft
            // 
            this._MarginFormularLeft.DecimalPlaces = 2;
            this._MarginFormularLeft.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this._MarginFormularLeft.Location = new System.Drawing.Point(0, 0);
            this._MarginFormularLeft.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this._MarginFormularLeft.Minimum = new decimal(new int[] { 99, 0, 0, -2147483648 });
            this._MarginFormularLeft.Name = "_MarginFormularLeft";
            this._MarginFormularLeft.Size = new System.Drawing.Size(50, 20);
            this._MarginFormularLeft.TabIndex = 0;
            this._MarginFormularLeft.ThousandsSeparator = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(56, 2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "cm";
            // 
            // _BtnTestPrintPage
            // 
            this._BtnTestPrintPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._BtnTestPrintPage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._BtnTestPrintPage.Location = new System.Drawing.Point(549, 162);
            this._BtnTestPrintPage.Name = "_BtnTestPrintPage";
            this._BtnTestPrintPage.Size = new System.Drawing.Size(146, 23);
            this._BtnTestPrintPage.TabIndex = 9;
            this._BtnTestPrintPage.Text = "Testseite drucken";
            this._BtnTestPrintPage.UseVisualStyleBackColor = true;
            // 
            // _LblProfileName
            // 
            this._LblProfileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this._LblProfileName.AutoSize = true;
            this._LblProfileName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LblProfileName.Location = new System.Drawing.Point(6, 22);
            this._LblProfileName.Name = "_LblProfileName";
            this._LblProfileName.Size = new System.Drawing.Size(56, 13);
            this._LblProfileName.TabIndex = 0;
            this._LblProfileName.Text = "Profilname";
            // 
            // _LblPaperBin
            // 
            this._LblPaperBin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this._LblPaperBin.AutoSize = true;
            this._LblPaperBin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LblPaperBin.Location = new System.Drawing.Point(6, 75);
            this._LblPaperBin.Name = "_LblPaperBin";
            this._LblPaperBin.Size = new System.Drawing.Size(47, 13);
            this._LblPaperBin.TabIndex = 4;
            this._LblPaperBin.Text = "Schacht";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.panel3);
            this.ultraGroupBox2.Controls.Add(this._LblMarginTop);
            this.ultraGroupBox2.Controls.Add(this.panel2);
            this.ultraGroupBox2.Controls.Add(this._LblMarginLeft);
            this.ultraGroupBox2.Location = new System.Drawing.Point(302, 19);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(191, 79);
            this.ultraGroupBox2.TabIndex = 6;
            this.ultraGroupBox2.Text = "Ränder";
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this._MarginLeft);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Location = new System.Drawing.Point(91, 49);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(90, 23);
            this.panel3.TabIndex = 3;
            // 
            // _MarginLeft
            // 
            this._MarginLeft.DecimalPlaces = 2;
            this._MarginLeft.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this._MarginLeft.Location = new System.Drawing.Point(0, 0);
            this._MarginLeft.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this._MarginLeft.Minimum = new decimal(new int[] { 99, 0, 0, -2147483648 });
            this._MarginLeft.Name = "_MarginLeft";
            this._MarginLeft.Size = new System.Drawing.Size(50, 20);
            this._MarginLeft.TabIndex = 0;
            this._MarginLeft.ThousandsSeparator = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(56, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "cm";
            // 
            // _LblMarginTop
            // 
            this._LblMarginTop.AutoSize = true;
            this._LblMarginTop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LblMarginTop.Location = new System.Drawing.Point(8, 22);
            this._LblMarginTop.Name = "_LblMarginTop";
            this._LblMarginTop.Size = new System.Drawing.Size(73, 13);
            this._LblMarginTop.TabIndex = 0;
            this._LblMarginTop.Text = "Abstand oben";
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this._MarginTop);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(91, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(90, 23);
            this.panel2.TabIndex = 1;
            // 
            // _MarginTop
            // 
            this._MarginTop.DecimalPlaces = 2;
            this._MarginTop.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this._MarginTop.Location = new System.Drawing.Point(0, 0);
            this._MarginTop.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this._MarginTop.Minimum = new decimal(new int[] { 99, 0, 0, -2147483648 });
            this._MarginTop.Name = "_MarginTop";
            this._MarginTop.Size = new System.Drawing.Size(46, 20);
            this._MarginTop.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(56, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "cm";
            // 
            // _LblMarginLeft
            // 
            this._LblMarginLeft.AutoSize = true;
            this._LblMarginLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LblMarginLeft.Location = new System.Drawing.Point(8, 55);
            this._LblMarginLeft.Name = "_LblMarginLeft";
            this._LblMarginLeft.Size = new System.Drawing.Size(70, 13);
            this._LblMarginLeft.TabIndex = 2;
            this._LblMarginLeft.Text = "Abstand links";
            // 
            // _CmbPaperBins
            // 
            this._CmbPaperBins.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this._CmbPaperBins.DisplayMember = "Value";
            this._CmbPaperBins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._CmbPaperBins.Location = new System.Drawing.Point(72, 72);
            this._CmbPaperBins.Name = "_CmbPaperBins";
            this._CmbPaperBins.Size = new System.Drawing.Size(224, 21);
            this._CmbPaperBins.TabIndex = 5;
            this._CmbPaperBins.ValueMember = "Key";
            // 
            // _TxtProfileName
            // 
            this._TxtProfileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this._TxtProfileName.ForeColor = System.Drawing.SystemColors.WindowText;
            this._TxtProfileName.Location = new System.Drawing.Point(72, 19);
            this._TxtProfileName.Name = "_TxtProfileName";
            this._TxtProfileName.Size = new System.Drawing.Size(224, 20);
            this._TxtProfileName.TabIndex = 1;
            // 
            // _CmbPrinterNames
            // 
            this._CmbPrinterNames.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this._CmbPrinterNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._CmbPrinterNames.ForeColor = System.Drawing.SystemColors.WindowText;
            this._CmbPrinterNames.Location = new System.Drawing.Point(72, 45);
            this._CmbPrinterNames.Name = "_CmbPrinterNames";
            this._CmbPrinterNames.Size = new System.Drawing.Size(224, 21);
            this._CmbPrinterNames.TabIndex = 3;
            // 
            // _LblPrinterName
            // 
            this._LblPrinterName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this._LblPrinterName.AutoSize = true;
            this._LblPrinterName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LblPrinterName.Location = new System.Drawing.Point(6, 48);
            this._LblPrinterName.Name = "_LblPrinterName";
            this._LblPrinterName.Size = new System.Drawing.Size(45, 13);
            this._LblPrinterName.TabIndex = 2;
            this._LblPrinterName.Text = "Drucker";
            // 
            // gbStandard
            // 
            this.gbStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbStandard.Controls.Add(this._IsNoStandardProfile);
            this.gbStandard.Controls.Add(this._IsStandardProfile);
            this.gbStandard.Controls.Add(this._IsStandardProfileFormular);
            this.gbStandard.Location = new System.Drawing.Point(9, 99);
            this.gbStandard.Name = "gbStandard";
            this.gbStandard.Size = new System.Drawing.Size(200, 75);
            this.gbStandard.TabIndex = 13;
            this.gbStandard.TabStop = false;
            this.gbStandard.Text = "Standarddruckerart";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(215, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Druckertyp";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(215, 134);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Papiergröße";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(216, 161);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Ausrichtung";
            // 
            // _IsDeactivated
            // 
            this._IsDeactivated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._IsDeactivated.AutoSize = true;
            this._IsDeactivated.Location = new System.Drawing.Point(613, 104);
            this._IsDeactivated.Name = "_IsDeactivated";
            this._IsDeactivated.Size = new System.Drawing.Size(77, 17);
            this._IsDeactivated.TabIndex = 17;
            this._IsDeactivated.Text = "Deaktiviert";
            this._IsDeactivated.UseVisualStyleBackColor = true;
            // 
            // _cmbPrinterType
            // 
            this._cmbPrinterType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._cmbPrinterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbPrinterType.FormattingEnabled = true;
            this._cmbPrinterType.Location = new System.Drawing.Point(302, 104);
            this._cmbPrinterType.Name = "_cmbPrinterType";
            this._cmbPrinterType.Size = new System.Drawing.Size(191, 21);
            this._cmbPrinterType.TabIndex = 18;
            // 
            // _cmbPageSize
            // 
            this._cmbPageSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._cmbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbPageSize.FormattingEnabled = true;
            this._cmbPageSize.Location = new System.Drawing.Point(302, 131);
            this._cmbPageSize.Name = "_cmbPageSize";
            this._cmbPageSize.Size = new System.Drawing.Size(191, 21);
            this._cmbPageSize.TabIndex = 19;
            // 
            // _cmbOrientation
            // 
            this._cmbOrientation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._cmbOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbOrientation.FormattingEnabled = true;
            this._cmbOrientation.Location = new System.Drawing.Point(302, 158);
            this._cmbOrientation.Name = "_cmbOrientation";
            this._cmbOrientation.Size = new System.Drawing.Size(191, 21);
            this._cmbOrientation.TabIndex = 20;
            // 
            // PrinterProfileDetailsArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "PrinterProfileDetailsArea";
            this.Size = new System.Drawing.Size(701, 194);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._MarginFormularTop)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._MarginFormularLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._MarginLeft)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._MarginTop)).EndInit();
            this.gbStandard.ResumeLayout(false);
            this.gbStandard.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
