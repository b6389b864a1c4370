using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
    [System.ComponentModel.ToolboxItem(false)]
    public class FormProfileDetailsArea : System.Windows.Forms.UserControl, IFormProfileDetailsArea
    {
        

        #region Konstruktor
        public FormProfileDetailsArea()
        {
            InitializeComponent();

            _LabelTopAdapter = new LabelAdapter(_LblTop);
            _LabelLeftAdapter = new LabelAdapter(_LblLeft);
            _LabelCopiesAdapter = new LabelAdapter(_LblCopies);
            _LabelPrinterProfileAdapter = new LabelAdapter(_LblPrinterProfile);
            _IsLandscape = new RadioButtonAdapter(_rbQuer);
            _IsPortrait = new RadioButtonAdapter(_rbHoch);
            _IsStandardFormProfileAdapter = new CheckBoxAdapter(_ChkStandartFormAssignment);
            _IsStampAdapter = new CheckBoxAdapter(_ChkStempel);
            _IsBackgroundAdapter = new CheckBoxAdapter(_ChkBackground);
            _IsWithoutPracticeDocumentAdapter = new CheckBoxAdapter(_ChkWithouthPraxisbeleg);
            _IsBlankoFormularAdapter = new CheckBoxAdapter(_ChkBlankoFormular);
            _PrinterProfilesAdapter = new ComboBoxAdapter<PrinterProfile>(_CmbProfile);
            _MarginTopAdapter = new NumericUpDownAdapter(_MarginTop);
            _MarginLeftAdapter = new NumericUpDownAdapter(_MarginLeft);
            _CopiesAdapter = new NumericUpDownAdapter(_CopiesNumber);
            _PrintTestPage = new ButtonAdapter(_BtnPrintTest);
            _InfoProvider = new LabeledInfoProvider();

            _InfoProvider.AddElement(_MarginTopAdapter, _LabelTopAdapter);
            _InfoProvider.AddElement(_MarginLeftAdapter, _LabelLeftAdapter);
            _InfoProvider.AddElement(_CopiesAdapter, _LabelCopiesAdapter);
            _InfoProvider.AddElement(_PrinterProfilesAdapter, _LabelPrinterProfileAdapter);

            _Presenter = new FormProfileDetailsAreaPresenter(this, _InfoProvider);

            _CmbProfile.SelectionChangeCommitted += (sender, e) => Necessary_Field_ValueChanged();
            _CopiesNumber.TextChanged += (sender, e) => Necessary_Field_ValueChanged();
            _MarginTop.TextChanged += (sender, e) => Necessary_Field_ValueChanged();
            _MarginLeft.TextChanged += (sender, e) => Necessary_Field_ValueChanged();

            RefreshProfiles();
        }

        private void Necessary_Field_ValueChanged()
        {
            if (InEditMode)
            {
                _Presenter.ValidatingRequirements();
            }
        }
        #endregion

        private readonly LabeledInfoProvider _InfoProvider;
        /// <summary>
        /// Gets IInfoProvider for this Area.
        /// </summary>
        public IInfoProvider InfoProvider => _InfoProvider;

        private readonly Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.INumericElement _MarginTopAdapter;
        /// <summary>
        /// Gets the INumericElement element for the Margin Top.
        /// </summary>
        public Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.INumericElement MarginTop => _MarginTopAdapter;

        private readonly Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.INumericElement _MarginLeftAdapter;
        /// <summary>
        /// Gets the INumericElement element for the Margin Left.
        /// </summary>
        public Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.INumericElement MarginLeft => _MarginLeftAdapter;

        private readonly Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.INumericElement _CopiesAdapter;
        /// <summary>
        ///  Gets the INumericElement elementnumber of copies.
        /// </summary>
        public Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.INumericElement Copies => _CopiesAdapter;

        private readonly IViewElement _LabelTopAdapter;
        private readonly IViewElement _LabelLeftAdapter;
        private readonly IViewElement _LabelCopiesAdapter;
        private readonly IViewElement _LabelPrinterProfileAdapter;
        private readonly Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement _IsStandardFormProfileAdapter;
        /// <summary>
        ///  Gets the ICheckedButtonViewElement element for the standard formprofile.
        /// </summary>
        public Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement IsStandardFormProfile
            => _IsStandardFormProfileAdapter;

        private readonly Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement _IsLandscape;
        /// <summary>
        ///  Gets the ICheckedButtonViewElement element for landscape view.
        /// </summary>
        public Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement IsLandscape => _IsLandscape;
        private readonly Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement _IsPortrait;
        /// <summary>
        ///  Gets the ICheckedButtonViewElement element for portrait view.
        /// </summary>
        public Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement IsPortrait => _IsPortrait;

        private readonly Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement _IsStampAdapter;
        /// <summary>
        ///  Gets the ICheckedButtonViewElement element for printing stamp.
        /// </summary>
        public Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement IsPrintStamp => _IsStampAdapter;

        private readonly Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement _IsBackgroundAdapter;
        /// <summary>
        ///  Gets the ICheckedButtonViewElement element for printing background.
        /// </summary>
        public Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement IsPrintBackground => _IsBackgroundAdapter;

        private readonly Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement _IsBlankoFormularAdapter;
        /// <summary>
        ///  Gets the ICheckedButtonViewElement element for printing as BlankoFormular.
        /// </summary>
        public Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement IsBlankoFormular => _IsBlankoFormularAdapter;

        private readonly Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement _IsWithoutPracticeDocumentAdapter;
        /// <summary>
        ///  Gets the ICheckedButtonViewElement element for printing without admin document.
        /// </summary>
        public Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.ICheckedButtonViewElement IsWithoutPracticeDocument => _IsWithoutPracticeDocumentAdapter;

        private readonly Dorrezo.Evlerio.Gui.WinForms.ComboBoxAdapter<PrinterProfile> _PrinterProfilesAdapter;
        /// <summary>
        ///  Gets the IListElement element for PrinterProfil-List.
        /// </summary>
        public Dorrezo.Evlerio.Gui.IListElement<PrinterProfile> PrinterProfiles => _PrinterProfilesAdapter;

        private readonly Dorrezo.Evlerio.Gui.IButtonElement _PrintTestPage;
        /// <summary>
        ///  Gets the IButtonElement element for printingtest button.
        /// </summary>
        public Dorrezo.Evlerio.Gui.IButtonElement PrintTestPage => _PrintTestPage;

        /// <summary>
        /// Shows error.
        /// </summary>
        /// <param name="errorMessage">The message</param>
        public void ShowError(string errorMessage)
        {
            MessageDialog.ShowError(errorMessage);
        }

        #region IFormProfileDetailsArea Member

        /// <summary>
        /// Activates/Deactivates the edit fields.
        /// </summary>
        /// <param name="editFields"></param>
        public void EditFields(bool editFields)
        {
            _Presenter.EditFields(editFields);
            this.RefreshProfiles();

            if (this.cboCopySettings.Items != null && this.cboCopySettings.Items.Count > 0)
                this.cboCopySettings.Enabled = editFields;

            if (editFields == false)
                this.btnUndo.Enabled = false;
        }

        /// <summary>
        ///  Fills the FormProfileArea.
        /// </summary>
        /// <param name="profile">Profile to show</param>
        public void FillFormProfileArea(FormProfile profile)
        {
            _Presenter.FillDetailsArea(profile);
        }

        /// <summary>
        ///  Gets the FormProfile.
        /// </summary>
        /// <returns>FormProfile</returns>
        public FormProfile GetFormProfile()
        {
            return _Presenter.GetFormProfile();
        }

        /// <summary>
        ///  Validates the FormProfileArea. 
        /// </summary>
        /// <returns>True, if area is valid.</returns>
        public bool ValidateView()
        {
            return _Presenter.ValidateView();
        }

        /// <summary>
        ///  Clears all values. 
        /// </summary>
        public void ClearFields()
        {
            _Presenter.ClearFields();
        }

        /// <summary>
        ///  Gets if currently in editmode. 
        /// </summary>
        public bool InEditMode
        {
            get 
            {
                return _Presenter.InEditMode();
            }
        }

        #endregion

        private readonly FormProfileDetailsAreaPresenter _Presenter;

        private FormProfile _backupValuesForUndo;

        private void RefreshProfiles()
        {
            this.cboCopySettings.Items.Clear();
            this.cboCopySettings.Enabled = false;
            IFormProfilesSettingsService service = ServiceManager.GetService<IFormProfilesSettingsService>();

            if(service != null)
            {
                System.Collections.Generic.List<FormProfile> formProfiles = service.GetFormProfiles() as System.Collections.Generic.List<FormProfile>;

                if (formProfiles == null || formProfiles.Count == 0)
                { this.cboCopySettings.Text = "Keine Profile verfügbar"; return; }

                #region Items zum combobox
                foreach (FormProfile profile in formProfiles)
                {
                    this.cboCopySettings.Items.Add(profile);
                }

                if (this.cboCopySettings.Items.Count > 0)
                {
                    this.cboCopySettings.Text = "Bitte wählen...";
                    this.cboCopySettings.DisplayMember = "FormularDisplayName";


                    if (_Presenter.InEditMode())
                        this.cboCopySettings.Enabled = true;
                }
                #endregion
            }
        }

        private void cboCopySettings_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_Presenter.InEditMode() && this.cboCopySettings.Items != null && this.cboCopySettings.Items.Count > 0 && this.cboCopySettings.SelectedItem != null)
                this.btnApply.Enabled = true;
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            int faktor = 100;

            if (_Presenter.InEditMode() && this.cboCopySettings.Items != null && this.cboCopySettings.Items.Count > 0 && this.cboCopySettings.SelectedItem != null)
            {
                FormProfile FK = this.cboCopySettings.SelectedItem as FormProfile;

               
                if (FK != null)
                {
                    try
                    {
                        _backupValuesForUndo = new FormProfile();

                        _backupValuesForUndo.Copies = (int)this.Copies.Value.Value;
                        _backupValuesForUndo.TopMargin = (int)(this.MarginTop.Value.Value * faktor);
                        _backupValuesForUndo.LeftMargin = (int)(this.MarginLeft.Value.Value * faktor);
                        _backupValuesForUndo.IsStandardFormProfile = this._ChkStandartFormAssignment.Checked;
                        _backupValuesForUndo.Landscape = this.IsLandscape.Checked;
                        _backupValuesForUndo.PrintStamp = this.IsPrintStamp.Checked;
                        _backupValuesForUndo.PrintBackground = this.IsPrintBackground.Checked;
                        _backupValuesForUndo.PrintWithoutPracticeDocument = IsWithoutPracticeDocument.Checked;
                        _backupValuesForUndo.PrinterProfile = _PrinterProfilesAdapter.SelectedItem;
                        _backupValuesForUndo.PrintAsBlankoFormular = IsBlankoFormular.Checked;

                        this.btnUndo.Enabled = true;
                    }
                    catch { _backupValuesForUndo = null; this.btnUndo.Enabled = false; }


                    try
                    {
                        this.Copies.Value = FK.Copies;
                        this.MarginTop.Value = (decimal)FK.TopMargin/ 100;
                        this.MarginLeft.Value = (decimal)FK.LeftMargin / 100;
                        this._ChkStandartFormAssignment.Checked = FK.IsStandardFormProfile;
                        this.IsLandscape.Checked = FK.Landscape;
                        this.IsPortrait.Checked = !this.IsLandscape.Checked;
                        this.IsPrintStamp.Checked = FK.PrintStamp;
                        this.IsPrintBackground.Checked = FK.PrintBackground;
                        this.IsWithoutPracticeDocument.Checked = FK.PrintWithoutPracticeDocument;
                        this.IsBlankoFormular.Checked = FK.PrintAsBlankoFormular;
                        this._PrinterProfilesAdapter.SelectedItem = FK.PrinterProfile;

                        if (this._PrinterProfilesAdapter.SelectedItem != null && FK.PrinterProfile != null
                            && !this._PrinterProfilesAdapter.SelectedItem.PrinterProfileName.Equals(FK.PrinterProfile.PrinterProfileName))
                            this._PrinterProfilesAdapter.SelectedItem = null;

                        this.btnApply.Enabled = false;
                    }
                    catch { }

                    
                }
            }
        }

        private void btnUndo_Click(object sender, System.EventArgs e)
        {
            if (_Presenter.InEditMode())
            {
                if (this._backupValuesForUndo != null)
                {
                    try
                    {
                        this.Copies.Value = this._backupValuesForUndo.Copies;
                        this.MarginTop.Value = (decimal)this._backupValuesForUndo.TopMargin / 100;
                        this.MarginLeft.Value = (decimal)this._backupValuesForUndo.LeftMargin / 100;
                        this._ChkStandartFormAssignment.Checked = this._backupValuesForUndo.IsStandardFormProfile;
                        this.IsLandscape.Checked = this._backupValuesForUndo.Landscape;
                        this.IsPortrait.Checked = !this.IsLandscape.Checked;
                        this.IsPrintStamp.Checked = this._backupValuesForUndo.PrintStamp;
                        this.IsPrintBackground.Checked = this._backupValuesForUndo.PrintBackground;
                        this.IsWithoutPracticeDocument.Checked = this._backupValuesForUndo.PrintWithoutPracticeDocument;
                        this.IsBlankoFormular.Checked = this._backupValuesForUndo.PrintAsBlankoFormular;
                        this._PrinterProfilesAdapter.SelectedItem = this._backupValuesForUndo.PrinterProfile;

                        if (this._PrinterProfilesAdapter.SelectedItem != null && this._backupValuesForUndo.PrinterProfile != null
                            && !this._PrinterProfilesAdapter.SelectedItem.PrinterProfileName.Equals(_backupValuesForUndo.PrinterProfile.PrinterProfileName))
                            this._PrinterProfilesAdapter.SelectedItem = null;

                        _backupValuesForUndo = null;
                        this.btnUndo.Enabled = false;
                    }
                    catch { }
                }
                else
                    this.btnUndo.Enabled = false;
            }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        
        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblCopySettings = new System.Windows.Forms.Label();
            this.cboCopySettings = new System.Windows.Forms.ComboBox();
            this._GbLayout = new Infragistics.Win.Misc.UltraGroupBox();
            this._ChkBlankoFormular = new System.Windows.Forms.CheckBox();
            this._ChkWithouthPraxisbeleg = new System.Windows.Forms.CheckBox();
            this._ChkStandartFormAssignment = new System.Windows.Forms.CheckBox();
            this._ChkStempel = new System.Windows.Forms.CheckBox();
            this._ChkBackground = new System.Windows.Forms.CheckBox();
            this._GbOutput = new Infragistics.Win.Misc.UltraGroupBox();
            this._LblPrinterProfile = new System.Windows.Forms.Label();
            this._CmbProfile = new System.Windows.Forms.ComboBox();
            this._LblCopies = new System.Windows.Forms.Label();
            this._CopiesNumber = new System.Windows.Forms.NumericUpDown();
            this._BtnPrintTest = new System.Windows.Forms.Button();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this._rbHoch = new System.Windows.Forms.RadioButton();
            this._rbQuer = new System.Windows.Forms.RadioButton();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this._LblTop = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this._MarginTop = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this._LblLeft = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this._MarginLeft = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GbLayout)).BeginInit();
            this._GbLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GbOutput)).BeginInit();
            this._GbOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._CopiesNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._MarginTop)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._MarginLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.btnUndo);
            this.ultraGroupBox1.Controls.Add(this.btnApply);
            this.ultraGroupBox1.Controls.Add(this.lblCopySettings);
            this.ultraGroupBox1.Controls.Add(this.cboCopySettings);
            this.ultraGroupBox1.Controls.Add(this._GbLayout);
            this.ultraGroupBox1.Controls.Add(this._GbOutput);
            this.ultraGroupBox1.Controls.Add(this.ultraGroupBox3);
            this.ultraGroupBox1.Controls.Add(this.ultraGroupBox4);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(989, 140);
            this.ultraGroupBox1.TabIndex = 2;
            this.ultraGroupBox1.Text = "Profileinstellungen";
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUndo.Enabled = false;
            this.btnUndo.Location = new System.Drawing.Point(893, 20);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(78, 25);
            this.btnUndo.TabIndex = 15;
            this.btnUndo.Text = "Rück&gängig";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(799, 20);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(78, 25);
            this.btnApply.TabIndex = 14;
            this.btnApply.Text = "&Übernehmen";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblCopySettings
            // 
            this.lblCopySettings.AutoSize = true;
            this.lblCopySettings.Location = new System.Drawing.Point(22, 26);
            this.lblCopySettings.Name = "lblCopySettings";
            this.lblCopySettings.Size = new System.Drawing.Size(233, 13);
            this.lblCopySettings.TabIndex = 13;
            this.lblCopySettings.Text = "Einstellungen aus folgendem Profil übernehmen:";
            // 
            // cboCopySettings
            // 
            this.cboCopySettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCopySettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCopySettings.Enabled = false;
            this.cboCopySettings.FormattingEnabled = true;
            this.cboCopySettings.Location = new System.Drawing.Point(261, 23);
            this.cboCopySettings.Name = "cboCopySettings";
            this.cboCopySettings.Size = new System.Drawing.Size(522, 21);
            this.cboCopySettings.TabIndex = 12;
            this.cboCopySettings.SelectedIndexChanged += new System.EventHandler(this.cboCopySettings_SelectedIndexChanged);
            // 
            // _GbLayout
            // 
            this._GbLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._GbLayout.Controls.Add(this._ChkBlankoFormular);
            this._GbLayout.Controls.Add(this._ChkWithouthPraxisbeleg);
            this._GbLayout.Controls.Add(this._ChkStandartFormAssignment);
            this._GbLayout.Controls.Add(this._ChkStempel);
            this._GbLayout.Controls.Add(this._ChkBackground);
            this._GbLayout.Location = new System.Drawing.Point(623, 51);
            this._GbLayout.Name = "_GbLayout";
            this._GbLayout.Size = new System.Drawing.Size(360, 86);
            this._GbLayout.TabIndex = 11;
            this._GbLayout.Text = "Layout";
            // 
            // _ChkBlankoFormular
            // 
            this._ChkBlankoFormular.AutoSize = true;
            this._ChkBlankoFormular.Enabled = false;
            this._ChkBlankoFormular.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ChkBlankoFormular.Location = new System.Drawing.Point(247, 47);
            this._ChkBlankoFormular.Name = "_ChkBlankoFormular";
            this._ChkBlankoFormular.Size = new System.Drawing.Size(96, 17);
            this._ChkBlankoFormular.TabIndex = 11;
            this._ChkBlankoFormular.Text = "Blankoformular";
            this._ChkBlankoFormular.UseVisualStyleBackColor = true;
            // 
            // _ChkWithouthPraxisbeleg
            // 
            this._ChkWithouthPraxisbeleg.AutoSize = true;
            this._ChkWithouthPraxisbeleg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ChkWithouthPraxisbeleg.Location = new System.Drawing.Point(247, 26);
            this._ChkWithouthPraxisbeleg.Name = "_ChkWithouthPraxisbeleg";
            this._ChkWithouthPraxisbeleg.Size = new System.Drawing.Size(109, 17);
            this._ChkWithouthPraxisbeleg.TabIndex = 10;
            this._ChkWithouthPraxisbeleg.Text = "Ohne Praxisbeleg";
            this._ChkWithouthPraxisbeleg.UseVisualStyleBackColor = true;
            // 
            // _ChkStandartFormAssignment
            // 
            this._ChkStandartFormAssignment.AutoSize = true;
            this._ChkStandartFormAssignment.Checked = true;
            this._ChkStandartFormAssignment.CheckState = System.Windows.Forms.CheckState.Checked;
            this._ChkStandartFormAssignment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ChkStandartFormAssignment.Location = new System.Drawing.Point(6, 25);
            this._ChkStandartFormAssignment.Name = "_ChkStandartFormAssignment";
            this._ChkStandartFormAssignment.Size = new System.Drawing.Size(235, 17);
            this._ChkStandartFormAssignment.TabIndex = 6;
            this._ChkStandartFormAssignment.Text = "Als Standard-Formularzuordnung verwenden";
            this._ChkStandartFormAssignment.UseVisualStyleBackColor = true;
            // 
            // _ChkStempel
            // 
            this._ChkStempel.AutoSize = true;
            this._ChkStempel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ChkStempel.Location = new System.Drawing.Point(6, 42);
            this._ChkStempel.Name = "_ChkStempel";
            this._ChkStempel.Size = new System.Drawing.Size(106, 17);
            this._ChkStempel.TabIndex = 7;
            this._ChkStempel.Text = "Stempel drucken";
            this._ChkStempel.UseVisualStyleBackColor = true;
            // 
            // _ChkBackground
            // 
            this._ChkBackground.AutoSize = true;
            this._ChkBackground.Enabled = false;
            this._ChkBackground.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ChkBackground.Location = new System.Drawing.Point(6, 60);
            this._ChkBackground.Name = "_ChkBackground";
            this._ChkBackground.Size = new System.Drawing.Size(182, 17);
            this._ChkBackground.TabIndex = 8;
            this._ChkBackground.Text = "Formular mit Hintergrund drucken";
            this._ChkBackground.UseVisualStyleBackColor = true;
            this._ChkBackground.Visible = false;
            // 
            // _GbOutput
            // 
            this._GbOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._GbOutput.Controls.Add(this._LblPrinterProfile);
            this._GbOutput.Controls.Add(this._CmbProfile);
            this._GbOutput.Controls.Add(this._LblCopies);
            this._GbOutput.Controls.Add(this._CopiesNumber);
            this._GbOutput.Controls.Add(this._BtnPrintTest);
            this._GbOutput.Location = new System.Drawing.Point(289, 51);
            this._GbOutput.Name = "_GbOutput";
            this._GbOutput.Size = new System.Drawing.Size(323, 86);
            this._GbOutput.TabIndex = 10;
            this._GbOutput.Text = "Ausgabe";
            // 
            // _LblPrinterProfile
            // 
            this._LblPrinterProfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LblPrinterProfile.Location = new System.Drawing.Point(6, 20);
            this._LblPrinterProfile.Name = "_LblPrinterProfile";
            this._LblPrinterProfile.Size = new System.Drawing.Size(91, 13);
            this._LblPrinterProfile.TabIndex = 2;
            this._LblPrinterProfile.Text = "Druckerprofil";
            // 
            // _CmbProfile
            // 
            this._CmbProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._CmbProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._CmbProfile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._CmbProfile.FormattingEnabled = true;
            this._CmbProfile.Location = new System.Drawing.Point(115, 17);
            this._CmbProfile.Name = "_CmbProfile";
            this._CmbProfile.Size = new System.Drawing.Size(201, 21);
            this._CmbProfile.TabIndex = 3;
            // 
            // _LblCopies
            // 
            this._LblCopies.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LblCopies.Location = new System.Drawing.Point(6, 55);
            this._LblCopies.Name = "_LblCopies";
            this._LblCopies.Size = new System.Drawing.Size(103, 18);
            this._LblCopies.TabIndex = 4;
            this._LblCopies.Text = "Anzahl der Kopien";
            // 
            // _CopiesNumber
            // 
            this._CopiesNumber.Location = new System.Drawing.Point(115, 53);
            this._CopiesNumber.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this._CopiesNumber.Name = "_CopiesNumber";
            this._CopiesNumber.Size = new System.Drawing.Size(50, 20);
            this._CopiesNumber.TabIndex = 5;
            // 
            // _BtnPrintTest
            // 
            this._BtnPrintTest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._BtnPrintTest.Location = new System.Drawing.Point(179, 52);
            this._BtnPrintTest.Name = "_BtnPrintTest";
            this._BtnPrintTest.Size = new System.Drawing.Size(137, 24);
            this._BtnPrintTest.TabIndex = 9;
            this._BtnPrintTest.Text = "Testseite drucken";
            this._BtnPrintTest.UseVisualStyleBackColor = true;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this._rbHoch);
            this.ultraGroupBox3.Controls.Add(this._rbQuer);
            this.ultraGroupBox3.Location = new System.Drawing.Point(191, 51);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(92, 86);
            this.ultraGroupBox3.TabIndex = 1;
            this.ultraGroupBox3.Text = "Ausrichtung";
            // 
            // _rbHoch
            // 
            this._rbHoch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this._rbHoch.AutoSize = true;
            this._rbHoch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbHoch.Location = new System.Drawing.Point(6, 22);
            this._rbHoch.Name = "_rbHoch";
            this._rbHoch.Size = new System.Drawing.Size(80, 17);
            this._rbHoch.TabIndex = 0;
            this._rbHoch.TabStop = true;
            this._rbHoch.Text = "Hochformat";
            this._rbHoch.UseVisualStyleBackColor = true;
            // 
            // _rbQuer
            // 
            this._rbQuer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this._rbQuer.AutoSize = true;
            this._rbQuer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbQuer.Location = new System.Drawing.Point(6, 53);
            this._rbQuer.Name = "_rbQuer";
            this._rbQuer.Size = new System.Drawing.Size(77, 17);
            this._rbQuer.TabIndex = 1;
            this._rbQuer.TabStop = true;
            this._rbQuer.Text = "Querformat";
            this._rbQuer.UseVisualStyleBackColor = true;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this._LblTop);
            this.ultraGroupBox4.Controls.Add(this.panel2);
            this.ultraGroupBox4.Controls.Add(this._LblLeft);
            this.ultraGroupBox4.Controls.Add(this.panel3);
            this.ultraGroupBox4.Location = new System.Drawing.Point(6, 51);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(185, 86);
            this.ultraGroupBox4.TabIndex = 0;
            this.ultraGroupBox4.Text = "Formularränder";
            // 
            // _LblTop
            // 
            this._LblTop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LblTop.Location = new System.Drawing.Point(6, 24);
            this._LblTop.Name = "_LblTop";
            this._LblTop.Size = new System.Drawing.Size(77, 18);
            this._LblTop.TabIndex = 0;
            this._LblTop.Text = "Abstand oben";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._MarginTop);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(89, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(90, 20);
            this.panel2.TabIndex = 1;
            // 
            // _MarginTop
            // 
            this._MarginTop.DecimalPlaces = 2;
            this._MarginTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this._MarginTop.Location = new System.Drawing.Point(0, 0);
            this._MarginTop.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this._MarginTop.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this._MarginTop.Name = "_MarginTop";
            this._MarginTop.Size = new System.Drawing.Size(50, 20);
            this._MarginTop.TabIndex = 0;
            this._MarginTop.ThousandsSeparator = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(56, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "cm";
            // 
            // _LblLeft
            // 
            this._LblLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LblLeft.Location = new System.Drawing.Point(6, 55);
            this._LblLeft.Name = "_LblLeft";
            this._LblLeft.Size = new System.Drawing.Size(77, 18);
            this._LblLeft.TabIndex = 0;
            this._LblLeft.Text = "Abstand links";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this._MarginLeft);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new System.Drawing.Point(89, 56);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(90, 20);
            this.panel3.TabIndex = 2;
            // 
            // _MarginLeft
            // 
            this._MarginLeft.DecimalPlaces = 2;
            this._MarginLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this._MarginLeft.Location = new System.Drawing.Point(0, 0);
            this._MarginLeft.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this._MarginLeft.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this._MarginLeft.Name = "_MarginLeft";
            this._MarginLeft.Size = new System.Drawing.Size(50, 20);
            this._MarginLeft.TabIndex = 0;
            this._MarginLeft.ThousandsSeparator = true;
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
            // FormProfileDetailsArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "FormProfileDetailsArea";
            this.Size = new System.Drawing.Size(989, 140);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GbLayout)).EndInit();
            this._GbLayout.ResumeLayout(false);
            this._GbLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GbOutput)).EndInit();
            this._GbOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._CopiesNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._MarginTop)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._MarginLeft)).EndInit();
            this.ResumeLayout(false);

        }
        
        bool IFormProfileDetailsArea.Focus() => Focus();
        #endregion
        
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label _LblPrinterProfile;
        private System.Windows.Forms.CheckBox _ChkBackground;
        private System.Windows.Forms.CheckBox _ChkStempel;
        private System.Windows.Forms.CheckBox _ChkStandartFormAssignment;
        private System.Windows.Forms.Label _LblCopies;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private System.Windows.Forms.RadioButton _rbHoch;
        private System.Windows.Forms.RadioButton _rbQuer;
        private System.Windows.Forms.ComboBox _CmbProfile;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private System.Windows.Forms.Label _LblTop;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.NumericUpDown _MarginTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label _LblLeft;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.NumericUpDown _MarginLeft;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown _CopiesNumber;
        private System.Windows.Forms.Button _BtnPrintTest;
        private Infragistics.Win.Misc.UltraGroupBox _GbOutput;
        private Infragistics.Win.Misc.UltraGroupBox _GbLayout;
        private System.Windows.Forms.CheckBox _ChkWithouthPraxisbeleg;
        private System.Windows.Forms.Label lblCopySettings;
        private System.Windows.Forms.ComboBox cboCopySettings;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.CheckBox _ChkBlankoFormular;
    }
}
