/*
 * Edits a patient's social and risk anamnesis inside a sub view: height, weight and a derived BMI,
 * blood pressure, smoking data, pregnancy counts with a delivery-date estimate, chronic disease,
 * provision and organ donor flags, and employment state. InitializeControls copies the document's
 * SelectedPatient into the controls and pulls measurement dates and the employment state from
 * services. Control events mark the view dirty through SetDataChanged, which also toggles the
 * ribbon save and cancel commands while this sub view is active. SaveFullContent revalidates the
 * height, writes the controls back to SelectedPatient, sends it to the patient service and then
 * records a history entry from the saved values. Leaving, closing or cancelling while dirty
 * prompts to save or reload, while employment state is saved at once from its own dialog.
 */
#region Using directives
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using System.Linq;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using System.Collections.Generic;
using System.Globalization;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Infragistics.Win.UltraWinEditors;
using PMSubviewChoice = Dorrezo.Evlerio.Module.UserManagement.View.Base.PMSubviewChoice;
#endregion

namespace Dorrezo.Evlerio.Module.Patient
{
    #region [class SocialAnamnesisView]

    /// <summary>
    /// Sub view bound to one PatientDocument; every read and write goes through
    /// _Document.SelectedPatient, and the view subscribes to the document's change event so outside
    /// updates reload the controls.
    /// </summary>
    [ToolboxItem(false)]
    public class SocialAnamnesisView : SubView
    {
        private System.Windows.Forms.GroupBox _GroupBoxProfile;
        private System.Windows.Forms.GroupBox _GroupBoxRisks;
        private System.Windows.Forms.Label _LabelNumberOfBirths;
        private System.Windows.Forms.Label _LabelNumberOfChildren;
        private System.Windows.Forms.NumericUpDown _NumericUpDownNumberOfChildren;
        private System.Windows.Forms.NumericUpDown _NumericUpDownNumberOfBirths;
        private System.Windows.Forms.Label _LabelWeight;
        private System.Windows.Forms.MaskedTextBox _TextBoxHeight;
        private System.Windows.Forms.Label _LabelHeight;
        private System.Windows.Forms.Label _LabelKG;
        private System.Windows.Forms.Label _LabelM;
        private UltraDateTimeEditor _UdteWeightDate;
        private UltraDateTimeEditor _UdteHeightDate;
        private System.Windows.Forms.ComboBox _ComboBoxSmokerStatus;
        private System.Windows.Forms.ComboBox _ComboBoxSmokingAnamnesis;
        private System.Windows.Forms.Label _LabelSmokerStatus;
        private System.Windows.Forms.Label _LabelSmokerAnamnesis;
        private System.Windows.Forms.TextBox _TextBoxBloodPressureDiastolic;
        private System.Windows.Forms.TextBox _TextBoxBloodPressureSystolic;
        private System.Windows.Forms.Label _LabelBMI;
        private System.Windows.Forms.TextBox _TextBoxBMI;
        private System.Windows.Forms.CheckBox _CheckBoxUnderweight;
        private System.Windows.Forms.CheckBox _CheckBoxAdipositas;
        private UltraDateTimeEditor _UdteBloodPressureDiastolic;
        private UltraDateTimeEditor _UdteBloodPressureSystolic;
        private System.Windows.Forms.Label _LabelBloodPressureDiastolic;
        private System.Windows.Forms.Label _LabelBloodPressureSystolic;
        private System.Windows.Forms.NumericUpDown _NumericUpDownPregnancies;
        private System.Windows.Forms.Label _LabelPregnancies;
        private System.Windows.Forms.TextBox _TextBoxWeight;
        private ErrorProvider _ErrorProviderHeight;
        private ErrorProvider _WeightErrorProvider;
        private TextBox _TextBoxSmokerNote;
        private Label _LabelSmokerNote;
        private ErrorProvider _ErrorProviderBloodPressureSystolic;
        private ErrorProvider _ErrorProviderBloodPressureDiastolic;

        /// <summary>
        /// Owning document; set in the constructor and cleared in Dispose after the change handler
        /// is removed, so no member may be used after disposal.
        /// </summary>
        private PatientDocument _Document;
        private Label _LabelBeginOfCycle;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _UdteBeginOfCycle;
        private ErrorProvider _ErrorProviderBeginOfCycle;
        private ApplicationCommand _CmdCancel;
        private ApplicationCommand _CmdSave;

        /// <summary>
        /// Working height in whole centimetres used only for the BMI display; it can differ from
        /// the stored height until the patient is saved.
        /// </summary>
        private int _CurrentHeight;
        /// <summary>
        /// Working weight in grams (the text box shows kilograms times 1000), used only for the BMI
        /// display until the patient is saved.
        /// </summary>
        private int _CurrentWeight;

        private GroupBox _GroupBoxChronicDisease;
        private CheckBox _CheckBoxHasChronicDisease;
        private GroupBox gbEmploymentState;
        private Button btnEdit;
        private Label lEmploymentState;
        private Label lSpecifics;
        private CheckBox cbPatientsProvision;
        private CheckBox cbOrganDonorCard;
        private GroupBox gbBirthdateCalulator;
        private Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private CheckBox _cbPregnant;
        /// <summary>
        /// Offset in days added to the computed delivery day; the designer limits it to the range
        /// -28 to 28.
        /// </summary>
        private NumericUpDown nudVarianceInDays;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTDayOfDelivery;
        private Label label2;
        /// <summary>
        /// Dirty flag that drives the save prompts in OnClosing, OnDeactivateView and
        /// CancelPatientDataHandler and the enabled state of the ribbon save and cancel commands.
        /// </summary>
        private bool _DataChanged = false;
        private IUIService _UIService = ServiceManager.GetService<IUIService>();

        /// <summary>
        /// True while SwitchGenderControls pushes stored pregnancy values into the controls, so the
        /// change handlers those assignments raise skip CalculateDateOfBirth and don't overwrite
        /// the stored delivery day.
        /// </summary>
        private bool _Initializing;
        private IUserManagementService _UMService = ServiceManager.GetService<IUserManagementService>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IUIService UiService
        {
            // Fetches the UI service lazily when the field initializer got null, and throws
            // instead of returning null so callers can index into it directly.
            get
            {
                if (_UIService == null)
                {
                    _UIService = ServiceManager.GetService<IUIService>();

                    // If it's still null then we need to throw an exception
                    if (_UIService == null)
                    {
                        throw new InvalidOperationException("UI service not found");
                    }
                }
                return _UIService;
            }
        }

        #region [Constructor]

        /// <summary>
        /// Initializes a new instance of the <see cref="SocialAnamnesisView"/> class.
        /// </summary>
        /// <param name="document">The document.</param>
        public SocialAnamnesisView(PatientDocument document)
        {
            // Runs before _Document is assigned; it only needs the UI service, not the document.
            InitUiCommands();

            _Document = document;

            // Controls must exist before InitializeControls fills them from the selected patient.
            InitializeComponent();
            InitializeControls();
            //initialize the event handler to refresh the data view
            _Document.PatientDataChangedEvent += OnPatientDataChanged;

            // The BMI is seeded only when both stored measurements exist. Otherwise the BMI box
            // stays empty.
            if(_Document.SelectedPatient.Height > 0 && _Document.SelectedPatient.Weight > 0)
            {
                // InitializeControls has already set these from the same patient; this repeats the
                // seeding only when both stored values are positive.
                _CurrentHeight = _Document.SelectedPatient.Height;
                _CurrentWeight = _Document.SelectedPatient.Weight;
                CalculateBMI();
            }
        }

        #endregion

        /// <summary>
        /// Builds the control tree, applies text and layout from the resource file, sets spinner
        /// limits (25 for the counts, -28 to 28 for the variance) and wires every event handler
        /// used below; the ISupportInitialize and layout suspend calls bracket the whole setup.
        /// </summary>
        private void InitializeComponent()
        {
            _Components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SocialAnamnesisView));
            this._GroupBoxProfile = new System.Windows.Forms.GroupBox();
            this.gbBirthdateCalulator = new System.Windows.Forms.GroupBox();
            this._cbPregnant = new System.Windows.Forms.CheckBox();
            this.nudVarianceInDays = new System.Windows.Forms.NumericUpDown();
            this.uDTDayOfDelivery = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._UdteBeginOfCycle = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._LabelBeginOfCycle = new System.Windows.Forms.Label();
            this.cbOrganDonorCard = new System.Windows.Forms.CheckBox();
            this.cbPatientsProvision = new System.Windows.Forms.CheckBox();
            this._TextBoxWeight = new System.Windows.Forms.TextBox();
            this._NumericUpDownPregnancies = new System.Windows.Forms.NumericUpDown();
            this._LabelPregnancies = new System.Windows.Forms.Label();
            this._UdteWeightDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._UdteHeightDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._LabelKG = new System.Windows.Forms.Label();
            this._LabelM = new System.Windows.Forms.Label();
            this._LabelWeight = new System.Windows.Forms.Label();
            this._TextBoxHeight = new System.Windows.Forms.MaskedTextBox();
            this._LabelHeight = new System.Windows.Forms.Label();
            this._LabelNumberOfChildren = new System.Windows.Forms.Label();
            this._NumericUpDownNumberOfChildren = new System.Windows.Forms.NumericUpDown();
            this._NumericUpDownNumberOfBirths = new System.Windows.Forms.NumericUpDown();
            this._LabelNumberOfBirths = new System.Windows.Forms.Label();
            this._GroupBoxRisks = new System.Windows.Forms.GroupBox();
            this._TextBoxSmokerNote = new System.Windows.Forms.TextBox();
            this._LabelSmokerNote = new System.Windows.Forms.Label();
            this._ComboBoxSmokerStatus = new System.Windows.Forms.ComboBox();
            this._ComboBoxSmokingAnamnesis = new System.Windows.Forms.ComboBox();
            this._LabelSmokerStatus = new System.Windows.Forms.Label();
            this._LabelSmokerAnamnesis = new System.Windows.Forms.Label();
            this._TextBoxBloodPressureDiastolic = new System.Windows.Forms.TextBox();
            this._TextBoxBloodPressureSystolic = new System.Windows.Forms.TextBox();
            this._LabelBMI = new System.Windows.Forms.Label();
            this._TextBoxBMI = new System.Windows.Forms.TextBox();
            this._CheckBoxUnderweight = new System.Windows.Forms.CheckBox();
            this._CheckBoxAdipositas = new System.Windows.Forms.CheckBox();
            this._UdteBloodPressureDiastolic = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._UdteBloodPressureSystolic = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._LabelBloodPressureDiastolic = new System.Windows.Forms.Label();
            this._LabelBloodPressureSystolic = new System.Windows.Forms.Label();
            this._ErrorProviderHeight = new System.Windows.Forms.ErrorProvider(this._Components);
            this._WeightErrorProvider = new System.Windows.Forms.ErrorProvider(this._Components);
            this._ErrorProviderBloodPressureSystolic = new System.Windows.Forms.ErrorProvider(this._Components);
            this._ErrorProviderBloodPressureDiastolic = new System.Windows.Forms.ErrorProvider(this._Components);
            this._ErrorProviderBeginOfCycle = new System.Windows.Forms.ErrorProvider(this._Components);
            this._GroupBoxChronicDisease = new System.Windows.Forms.GroupBox();
            this._CheckBoxHasChronicDisease = new System.Windows.Forms.CheckBox();
            this.gbEmploymentState = new System.Windows.Forms.GroupBox();
            this.lSpecifics = new System.Windows.Forms.Label();
            this.lEmploymentState = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this._Components);
            this._GroupBoxProfile.SuspendLayout();
            this.gbBirthdateCalulator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVarianceInDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTDayOfDelivery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._UdteBeginOfCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._NumericUpDownPregnancies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._UdteWeightDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._UdteHeightDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._NumericUpDownNumberOfChildren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._NumericUpDownNumberOfBirths)).BeginInit();
            this._GroupBoxRisks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._UdteBloodPressureDiastolic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._UdteBloodPressureSystolic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ErrorProviderHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._WeightErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ErrorProviderBloodPressureSystolic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ErrorProviderBloodPressureDiastolic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ErrorProviderBeginOfCycle)).BeginInit();
            this._GroupBoxChronicDisease.SuspendLayout();
            this.gbEmploymentState.SuspendLayout();
            this.SuspendLayout();
            // 
            // _GroupBoxProfile
            // 
            this._GroupBoxProfile.Controls.Add(this.gbBirthdateCalulator);
            this._GroupBoxProfile.Controls.Add(this.cbOrganDonorCard);
            this._GroupBoxProfile.Controls.Add(this.cbPatientsProvision);
            this._GroupBoxProfile.Controls.Add(this._TextBoxWeight);
            this._GroupBoxProfile.Controls.Add(this._NumericUpDownPregnancies);
            this._GroupBoxProfile.Controls.Add(this._LabelPregnancies);
            this._GroupBoxProfile.Controls.Add(this._UdteWeightDate);
            this._GroupBoxProfile.Controls.Add(this._UdteHeightDate);
            this._GroupBoxProfile.Controls.Add(this._LabelKG);
            this._GroupBoxProfile.Controls.Add(this._LabelM);
            this._GroupBoxProfile.Controls.Add(this._LabelWeight);
            this._GroupBoxProfile.Controls.Add(this._TextBoxHeight);
            this._GroupBoxProfile.Controls.Add(this._LabelHeight);
            this._GroupBoxProfile.Controls.Add(this._LabelNumberOfChildren);
            this._GroupBoxProfile.Controls.Add(this._NumericUpDownNumberOfChildren);
            this._GroupBoxProfile.Controls.Add(this._NumericUpDownNumberOfBirths);
            this._GroupBoxProfile.Controls.Add(this._LabelNumberOfBirths);
            resources.ApplyResources(this._GroupBoxProfile, "_GroupBoxProfile");
            this._GroupBoxProfile.Name = "_GroupBoxProfile";
            this._GroupBoxProfile.TabStop = false;
            // 
            // gbBirthdateCalulator
            // 
            this.gbBirthdateCalulator.Controls.Add(this._cbPregnant);
            this.gbBirthdateCalulator.Controls.Add(this.nudVarianceInDays);
            this.gbBirthdateCalulator.Controls.Add(this.uDTDayOfDelivery);
            this.gbBirthdateCalulator.Controls.Add(this.label2);
            this.gbBirthdateCalulator.Controls.Add(this.label1);
            this.gbBirthdateCalulator.Controls.Add(this._UdteBeginOfCycle);
            this.gbBirthdateCalulator.Controls.Add(this._LabelBeginOfCycle);
            resources.ApplyResources(this.gbBirthdateCalulator, "gbBirthdateCalulator");
            this.gbBirthdateCalulator.Name = "gbBirthdateCalulator";
            this.gbBirthdateCalulator.TabStop = false;
            // 
            // _cbPregnant
            // 
            resources.ApplyResources(this._cbPregnant, "_cbPregnant");
            this._cbPregnant.Name = "_cbPregnant";
            this._cbPregnant.CheckedChanged += new System.EventHandler(this._cbPregnant_CheckedChanged);
            // 
            // nudVarianceInDays
            // 
            resources.ApplyResources(this.nudVarianceInDays, "nudVarianceInDays");
            this.nudVarianceInDays.Maximum = new decimal(new int[] {
            28,
            0,
            0,
            0});
            this.nudVarianceInDays.Minimum = new decimal(new int[] {
            28,
            0,
            0,
            -2147483648});
            this.nudVarianceInDays.Name = "nudVarianceInDays";
            this.toolTip1.SetToolTip(this.nudVarianceInDays, resources.GetString("nudVarianceInDays.ToolTip"));
            this.nudVarianceInDays.ValueChanged += new System.EventHandler(this.nudVarianceInDays_ValueChanged);
            // 
            // uDTDayOfDelivery
            // 
            resources.ApplyResources(this.uDTDayOfDelivery, "uDTDayOfDelivery");
            this.uDTDayOfDelivery.Name = "uDTDayOfDelivery";
            this.toolTip1.SetToolTip(this.uDTDayOfDelivery, resources.GetString("uDTDayOfDelivery.ToolTip"));
            this.uDTDayOfDelivery.Value = null;
            this.uDTDayOfDelivery.ValueChanged += new System.EventHandler(this.uDTDayOfDelivery_ValueChanged);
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
            // _UdteBeginOfCycle
            // 
            resources.ApplyResources(this._UdteBeginOfCycle, "_UdteBeginOfCycle");
            this._UdteBeginOfCycle.Name = "_UdteBeginOfCycle";
            this.toolTip1.SetToolTip(this._UdteBeginOfCycle, resources.GetString("_UdteBeginOfCycle.ToolTip"));
            this._UdteBeginOfCycle.Value = null;
            this._UdteBeginOfCycle.Enter += new System.EventHandler(this.UdteBeginOfCycleEnter);
            this._UdteBeginOfCycle.Validated += new System.EventHandler(this.UdteBeginOfCycleValidated);
            // 
            // _LabelBeginOfCycle
            // 
            resources.ApplyResources(this._LabelBeginOfCycle, "_LabelBeginOfCycle");
            this._LabelBeginOfCycle.Name = "_LabelBeginOfCycle";
            // 
            // cbOrganDonorCard
            // 
            resources.ApplyResources(this.cbOrganDonorCard, "cbOrganDonorCard");
            this.cbOrganDonorCard.Name = "cbOrganDonorCard";
            this.cbOrganDonorCard.UseVisualStyleBackColor = true;
            this.cbOrganDonorCard.CheckedChanged += new System.EventHandler(this.cbOrganDonorCard_CheckedChanged);
            // 
            // cbPatientsProvision
            // 
            resources.ApplyResources(this.cbPatientsProvision, "cbPatientsProvision");
            this.cbPatientsProvision.Name = "cbPatientsProvision";
            this.cbPatientsProvision.UseVisualStyleBackColor = true;
            this.cbPatientsProvision.CheckedChanged += new System.EventHandler(this.cbPatientsProvision_CheckedChanged);
            // 
            // _TextBoxWeight
            // 
            resources.ApplyResources(this._TextBoxWeight, "_TextBoxWeight");
            this._TextBoxWeight.Name = "_TextBoxWeight";
            this._TextBoxWeight.TextChanged += new System.EventHandler(this.TextBoxWeightTextChanged);
            this._TextBoxWeight.Enter += new System.EventHandler(this.TextBoxWeightEnter);
            this._TextBoxWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxWeightKeyPress);
            this._TextBoxWeight.Validated += new System.EventHandler(this.TextBoxWeightValidated);
            // 
            // _NumericUpDownPregnancies
            // 
            resources.ApplyResources(this._NumericUpDownPregnancies, "_NumericUpDownPregnancies");
            this._NumericUpDownPregnancies.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this._NumericUpDownPregnancies.Name = "_NumericUpDownPregnancies";
            this._NumericUpDownPregnancies.ValueChanged += new System.EventHandler(this.NumericUpDownPregnanciesValueChanged);
            this._NumericUpDownPregnancies.Leave += new System.EventHandler(this.NumericUpDownLeave);
            this._NumericUpDownPregnancies.Validated += new System.EventHandler(this.NumericUpDownPregnanciesValidated);
            // 
            // _LabelPregnancies
            // 
            resources.ApplyResources(this._LabelPregnancies, "_LabelPregnancies");
            this._LabelPregnancies.Name = "_LabelPregnancies";
            // 
            // _UdteWeightDate
            // 
            this._UdteWeightDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            resources.ApplyResources(this._UdteWeightDate, "_UdteWeightDate");
            this._UdteWeightDate.Name = "_UdteWeightDate";
            this._UdteWeightDate.TabStop = false;
            this._UdteWeightDate.Value = null;
            // 
            // _UdteHeightDate
            // 
            this._UdteHeightDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            resources.ApplyResources(this._UdteHeightDate, "_UdteHeightDate");
            this._UdteHeightDate.Name = "_UdteHeightDate";
            this._UdteHeightDate.TabStop = false;
            this._UdteHeightDate.Value = null;
            // 
            // _LabelKG
            // 
            resources.ApplyResources(this._LabelKG, "_LabelKG");
            this._LabelKG.Name = "_LabelKG";
            // 
            // _LabelM
            // 
            resources.ApplyResources(this._LabelM, "_LabelM");
            this._LabelM.Name = "_LabelM";
            // 
            // _LabelWeight
            // 
            resources.ApplyResources(this._LabelWeight, "_LabelWeight");
            this._LabelWeight.Name = "_LabelWeight";
            // 
            // _TextBoxHeight
            // 
            this._TextBoxHeight.Culture = new System.Globalization.CultureInfo("");
            resources.ApplyResources(this._TextBoxHeight, "_TextBoxHeight");
            this._TextBoxHeight.Name = "_TextBoxHeight";
            this._TextBoxHeight.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this._TextBoxHeight.TextChanged += new System.EventHandler(this.TextBoxHeightTextChanged);
            this._TextBoxHeight.Enter += new System.EventHandler(this.TextBoxHeightEnter);
            this._TextBoxHeight.Validated += new System.EventHandler(this.TextBoxHeightValidated);
            // 
            // _LabelHeight
            // 
            resources.ApplyResources(this._LabelHeight, "_LabelHeight");
            this._LabelHeight.Name = "_LabelHeight";
            // 
            // _LabelNumberOfChildren
            // 
            resources.ApplyResources(this._LabelNumberOfChildren, "_LabelNumberOfChildren");
            this._LabelNumberOfChildren.Name = "_LabelNumberOfChildren";
            // 
            // _NumericUpDownNumberOfChildren
            // 
            resources.ApplyResources(this._NumericUpDownNumberOfChildren, "_NumericUpDownNumberOfChildren");
            this._NumericUpDownNumberOfChildren.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this._NumericUpDownNumberOfChildren.Name = "_NumericUpDownNumberOfChildren";
            this._NumericUpDownNumberOfChildren.ValueChanged += new System.EventHandler(this.NumericUpDownNumberOfChildrenValueChanged);
            this._NumericUpDownNumberOfChildren.Enter += new System.EventHandler(this.NumericUpDownNumberOfChildrenEnter);
            this._NumericUpDownNumberOfChildren.Leave += new System.EventHandler(this.NumericUpDownLeave);
            // 
            // _NumericUpDownNumberOfBirths
            // 
            resources.ApplyResources(this._NumericUpDownNumberOfBirths, "_NumericUpDownNumberOfBirths");
            this._NumericUpDownNumberOfBirths.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this._NumericUpDownNumberOfBirths.Name = "_NumericUpDownNumberOfBirths";
            this._NumericUpDownNumberOfBirths.ValueChanged += new System.EventHandler(this.NumericUpDownNumberOfBirthsValueChanged);
            this._NumericUpDownNumberOfBirths.Leave += new System.EventHandler(this.NumericUpDownLeave);
            // 
            // _LabelNumberOfBirths
            // 
            resources.ApplyResources(this._LabelNumberOfBirths, "_LabelNumberOfBirths");
            this._LabelNumberOfBirths.Name = "_LabelNumberOfBirths";
            // 
            // _GroupBoxRisks
            // 
            this._GroupBoxRisks.Controls.Add(this._TextBoxSmokerNote);
            this._GroupBoxRisks.Controls.Add(this._LabelSmokerNote);
            this._GroupBoxRisks.Controls.Add(this._ComboBoxSmokerStatus);
            this._GroupBoxRisks.Controls.Add(this._ComboBoxSmokingAnamnesis);
            this._GroupBoxRisks.Controls.Add(this._LabelSmokerStatus);
            this._GroupBoxRisks.Controls.Add(this._LabelSmokerAnamnesis);
            this._GroupBoxRisks.Controls.Add(this._TextBoxBloodPressureDiastolic);
            this._GroupBoxRisks.Controls.Add(this._TextBoxBloodPressureSystolic);
            this._GroupBoxRisks.Controls.Add(this._LabelBMI);
            this._GroupBoxRisks.Controls.Add(this._TextBoxBMI);
            this._GroupBoxRisks.Controls.Add(this._CheckBoxUnderweight);
            this._GroupBoxRisks.Controls.Add(this._CheckBoxAdipositas);
            this._GroupBoxRisks.Controls.Add(this._UdteBloodPressureDiastolic);
            this._GroupBoxRisks.Controls.Add(this._UdteBloodPressureSystolic);
            this._GroupBoxRisks.Controls.Add(this._LabelBloodPressureDiastolic);
            this._GroupBoxRisks.Controls.Add(this._LabelBloodPressureSystolic);
            resources.ApplyResources(this._GroupBoxRisks, "_GroupBoxRisks");
            this._GroupBoxRisks.Name = "_GroupBoxRisks";
            this._GroupBoxRisks.TabStop = false;
            // 
            // _TextBoxSmokerNote
            // 
            resources.ApplyResources(this._TextBoxSmokerNote, "_TextBoxSmokerNote");
            this._TextBoxSmokerNote.Name = "_TextBoxSmokerNote";
            this._TextBoxSmokerNote.Validated += new System.EventHandler(this.TextBoxSmokerNoteValidated);
            // 
            // _LabelSmokerNote
            // 
            resources.ApplyResources(this._LabelSmokerNote, "_LabelSmokerNote");
            this._LabelSmokerNote.Name = "_LabelSmokerNote";
            // 
            // _ComboBoxSmokerStatus
            // 
            this._ComboBoxSmokerStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ComboBoxSmokerStatus.FormattingEnabled = true;
            resources.ApplyResources(this._ComboBoxSmokerStatus, "_ComboBoxSmokerStatus");
            this._ComboBoxSmokerStatus.Name = "_ComboBoxSmokerStatus";
            this._ComboBoxSmokerStatus.SelectionChangeCommitted += new System.EventHandler(this.CheckBoxSmokerStatusSelectionChangeCommitted);
            // 
            // _ComboBoxSmokingAnamnesis
            // 
            this._ComboBoxSmokingAnamnesis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ComboBoxSmokingAnamnesis.FormattingEnabled = true;
            resources.ApplyResources(this._ComboBoxSmokingAnamnesis, "_ComboBoxSmokingAnamnesis");
            this._ComboBoxSmokingAnamnesis.Name = "_ComboBoxSmokingAnamnesis";
            this._ComboBoxSmokingAnamnesis.SelectionChangeCommitted += new System.EventHandler(this.CheckBoxSmokingAnamnesisSelectionChangeCommitted);
            // 
            // _LabelSmokerStatus
            // 
            resources.ApplyResources(this._LabelSmokerStatus, "_LabelSmokerStatus");
            this._LabelSmokerStatus.Name = "_LabelSmokerStatus";
            // 
            // _LabelSmokerAnamnesis
            // 
            resources.ApplyResources(this._LabelSmokerAnamnesis, "_LabelSmokerAnamnesis");
            this._LabelSmokerAnamnesis.Name = "_LabelSmokerAnamnesis";
            // 
            // _TextBoxBloodPressureDiastolic
            // 
            resources.ApplyResources(this._TextBoxBloodPressureDiastolic, "_TextBoxBloodPressureDiastolic");
            this._TextBoxBloodPressureDiastolic.Name = "_TextBoxBloodPressureDiastolic";
            this._TextBoxBloodPressureDiastolic.Enter += new System.EventHandler(this.TextBoxBloodPressureDiastolicEnter);
            this._TextBoxBloodPressureDiastolic.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxBloodPressureDiastolicKeyPress);
            this._TextBoxBloodPressureDiastolic.Validated += new System.EventHandler(this.TextBoxBloodPressureDiastolicValidated);
            // 
            // _TextBoxBloodPressureSystolic
            // 
            resources.ApplyResources(this._TextBoxBloodPressureSystolic, "_TextBoxBloodPressureSystolic");
            this._TextBoxBloodPressureSystolic.Name = "_TextBoxBloodPressureSystolic";
            this._TextBoxBloodPressureSystolic.Enter += new System.EventHandler(this.TextBoxBloodPressureSystolicEnter);
            this._TextBoxBloodPressureSystolic.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxBloodPressureSystolicKeyPress);
            this._TextBoxBloodPressureSystolic.Validated += new System.EventHandler(this.TextBoxBloodPressureSystolicValidated);
            // 
            // _LabelBMI
            // 
            resources.ApplyResources(this._LabelBMI, "_LabelBMI");
            this._LabelBMI.Name = "_LabelBMI";
            // 
            // _TextBoxBMI
            // 
            resources.ApplyResources(this._TextBoxBMI, "_TextBoxBMI");
            this._TextBoxBMI.Name = "_TextBoxBMI";
            this._TextBoxBMI.TabStop = false;
            // 
            // _CheckBoxUnderweight
            // 
            resources.ApplyResources(this._CheckBoxUnderweight, "_CheckBoxUnderweight");
            this._CheckBoxUnderweight.Name = "_CheckBoxUnderweight";
            this._CheckBoxUnderweight.UseVisualStyleBackColor = true;
            // 
            // _CheckBoxAdipositas
            // 
            resources.ApplyResources(this._CheckBoxAdipositas, "_CheckBoxAdipositas");
            this._CheckBoxAdipositas.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CheckBoxAdipositas.Name = "_CheckBoxAdipositas";
            this._CheckBoxAdipositas.TabStop = false;
            this._CheckBoxAdipositas.UseVisualStyleBackColor = true;
            // 
            // _UdteBloodPressureDiastolic
            // 
            this._UdteBloodPressureDiastolic.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            resources.ApplyResources(this._UdteBloodPressureDiastolic, "_UdteBloodPressureDiastolic");
            this._UdteBloodPressureDiastolic.Name = "_UdteBloodPressureDiastolic";
            this._UdteBloodPressureDiastolic.TabStop = false;
            this._UdteBloodPressureDiastolic.Value = null;
            // 
            // _UdteBloodPressureSystolic
            // 
            this._UdteBloodPressureSystolic.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            resources.ApplyResources(this._UdteBloodPressureSystolic, "_UdteBloodPressureSystolic");
            this._UdteBloodPressureSystolic.Name = "_UdteBloodPressureSystolic";
            this._UdteBloodPressureSystolic.TabStop = false;
            this._UdteBloodPressureSystolic.Value = null;
            // 
            // _LabelBloodPressureDiastolic
            // 
            resources.ApplyResources(this._LabelBloodPressureDiastolic, "_LabelBloodPressureDiastolic");
            this._LabelBloodPressureDiastolic.Name = "_LabelBloodPressureDiastolic";
            // 
            // _LabelBloodPressureSystolic
            // 
            resources.ApplyResources(this._LabelBloodPressureSystolic, "_LabelBloodPressureSystolic");
            this._LabelBloodPressureSystolic.Name = "_LabelBloodPressureSystolic";
            // 
            // _ErrorProviderHeight
            // 
            this._ErrorProviderHeight.ContainerControl = this;
            // 
            // _WeightErrorProvider
            // 
            this._WeightErrorProvider.ContainerControl = this;
            // 
            // _ErrorProviderBloodPressureSystolic
            // 
            this._ErrorProviderBloodPressureSystolic.ContainerControl = this;
            // 
            // _ErrorProviderBloodPressureDiastolic
            // 
            this._ErrorProviderBloodPressureDiastolic.ContainerControl = this;
            // 
            // _ErrorProviderBeginOfCycle
            // 
            this._ErrorProviderBeginOfCycle.ContainerControl = this;
            // 
            // _GroupBoxChronicDisease
            // 
            this._GroupBoxChronicDisease.Controls.Add(this._CheckBoxHasChronicDisease);
            resources.ApplyResources(this._GroupBoxChronicDisease, "_GroupBoxChronicDisease");
            this._GroupBoxChronicDisease.Name = "_GroupBoxChronicDisease";
            this._GroupBoxChronicDisease.TabStop = false;
            // 
            // _CheckBoxHasChronicDisease
            // 
            resources.ApplyResources(this._CheckBoxHasChronicDisease, "_CheckBoxHasChronicDisease");
            this._CheckBoxHasChronicDisease.Name = "_CheckBoxHasChronicDisease";
            this._CheckBoxHasChronicDisease.UseVisualStyleBackColor = true;
            this._CheckBoxHasChronicDisease.CheckedChanged += new System.EventHandler(this.CheckBoxHasChronicDiseaseCheckedChanged);
            // 
            // gbEmploymentState
            // 
            this.gbEmploymentState.Controls.Add(this.lSpecifics);
            this.gbEmploymentState.Controls.Add(this.lEmploymentState);
            this.gbEmploymentState.Controls.Add(this.btnEdit);
            resources.ApplyResources(this.gbEmploymentState, "gbEmploymentState");
            this.gbEmploymentState.Name = "gbEmploymentState";
            this.gbEmploymentState.TabStop = false;
            // 
            // lSpecifics
            // 
            this.lSpecifics.AutoEllipsis = true;
            resources.ApplyResources(this.lSpecifics, "lSpecifics");
            this.lSpecifics.Name = "lSpecifics";
            // 
            // lEmploymentState
            // 
            this.lEmploymentState.AutoEllipsis = true;
            resources.ApplyResources(this.lEmploymentState, "lEmploymentState");
            this.lEmploymentState.Name = "lEmploymentState";
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // SocialAnamnesisView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gbEmploymentState);
            this.Controls.Add(this._GroupBoxChronicDisease);
            this.Controls.Add(this._GroupBoxRisks);
            this.Controls.Add(this._GroupBoxProfile);
            this.Name = "SocialAnamnesisView";
            this._GroupBoxProfile.ResumeLayout(false);
            this._GroupBoxProfile.PerformLayout();
            this.gbBirthdateCalulator.ResumeLayout(false);
            this.gbBirthdateCalulator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVarianceInDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTDayOfDelivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._UdteBeginOfCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._NumericUpDownPregnancies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._UdteWeightDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._UdteHeightDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._NumericUpDownNumberOfChildren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._NumericUpDownNumberOfBirths)).EndInit();
            this._GroupBoxRisks.ResumeLayout(false);
            this._GroupBoxRisks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._UdteBloodPressureDiastolic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._UdteBloodPressureSystolic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ErrorProviderHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._WeightErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ErrorProviderBloodPressureSystolic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ErrorProviderBloodPressureDiastolic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ErrorProviderBeginOfCycle)).EndInit();
            this._GroupBoxChronicDisease.ResumeLayout(false);
            this._GroupBoxChronicDisease.PerformLayout();
            this.gbEmploymentState.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region class events

        private void NumericUpDownPregnanciesValidated(object sender, EventArgs e)
        {
            Console.WriteLine("Pregnancies control validated");
        }

        /// <summary>
        /// Counts and text changes only mark the view dirty; the values are read back in
        /// UpdatePatient.
        /// </summary>
        private void NumericUpDownPregnanciesValueChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
        }

        private void NumericUpDownNumberOfBirthsValueChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
        }

        private void NumericUpDownNumberOfChildrenValueChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
        }

        private void TextBoxHeightValidated(object sender, EventArgs e)
        {
            // An empty height box is not accepted: the else branch puts the stored height back
            // into it.
            if (_TextBoxHeight.Text != string.Empty)
            {
                // Short entries are right-padded with zeros to three digits, so typing "18"
                // becomes "180"; entries of four or more characters are left as they are.
                if (_TextBoxHeight.Text.Length < 4)
                    while (_TextBoxHeight.Text.Length < 3)
                        _TextBoxHeight.Text += "0";

                // Convert.ToInt32 throws on text that is not a whole number; this method has no
                // catch for it.
                int height = Convert.ToInt32(_TextBoxHeight.Text);

                // Only a changed height is range-checked and dated; re-entering the stored value
                // just refreshes the BMI.
                if (_Document.SelectedPatient.Height != height)
                {
                    // Accepted heights are 0 to 250 centimetres; an out-of-range value shows an
                    // error icon but leaves the text in the box and keeps the previous
                    // _CurrentHeight.
                    if (height <= 250 && height >= 0)
                    {
                        _CurrentHeight = height;
                        CalculateBMI();
                        // Today's date marks when the new height was measured, next to the box.
                        _UdteHeightDate.Value = DateTime.Now.Date;
                    }
                    else
                    {
                        _ErrorProviderHeight.SetError(_TextBoxHeight, SR.SocialAnamnesisView_InvalidHeight);
                    }
                }
                else
                {
                    _CurrentHeight = height;
                    CalculateBMI();
                }
            }
            else
            {
                _TextBoxHeight.Text = Tools.GetHeightString(_Document.SelectedPatient.Height);
            }
        }

        private void TextBoxWeightValidated(object sender, EventArgs e)
        {
            if (_TextBoxWeight.Text != string.Empty)
            {
                System.Globalization.NumberFormatInfo formatInfo = new System.Globalization.NumberFormatInfo();
                formatInfo.NumberDecimalDigits = 3;

                try
                {
                    // The text is parsed with the current UI culture and scaled from kilograms to
                    // grams, so "72.5" under a culture using a period gives 72500.
                    decimal convWeight = Convert.ToDecimal(_TextBoxWeight.Text, CultureInfo.CurrentUICulture);
                    int weight = Convert.ToInt32(convWeight * 1000);
                    // As with height, only a changed weight is range-checked and dated; the
                    // accepted range is 0 to 300000 grams, i.e. up to 300 kg.
                    if (_Document.SelectedPatient.Weight != weight)
                    {
                        if (weight <= 300000 && weight >= 0)
                        {
                            _CurrentWeight = weight;
                            _UdteWeightDate.Value = DateTime.Now.Date;
                            CalculateBMI();
                        }
                        else
                        {
                            _WeightErrorProvider.SetError(_TextBoxWeight, SR.SocialAnamnesisView_InvalidWeight);
                        }
                    }
                    else
                    {
                        _CurrentWeight = weight;
                        CalculateBMI();
                    }
                }
                catch (OverflowException)
                {
                    _WeightErrorProvider.SetError(_TextBoxWeight, SR.SocialAnamnesisView_InvalidWeight);
                    _TextBoxWeight.Text = string.Empty;
                }
                catch (FormatException)
                {
                    _TextBoxWeight.Text = string.Empty;
                }
            }
            else
            {
                // An empty box clears the weight used for the BMI. The stored weight is cleared
                // on save.
                _CurrentWeight = 0;
                CalculateBMI();
            }
        }

        private void TextBoxBloodPressureDiastolicValidated(object sender, EventArgs e)
        {
            // The diastolic value must be 30 to 180; out of range or non-numeric text only shows
            // an error icon and the text stays as typed.
            int bpDiast = -1;
            if (int.TryParse(_TextBoxBloodPressureDiastolic.Text, out bpDiast))
            {
                if ((bpDiast < 30) || (bpDiast > 180))
                {
                    _ErrorProviderBloodPressureDiastolic.SetError(_TextBoxBloodPressureDiastolic, SR.SocialAnamnesisView_InvalidBPDiast);
                }
                else
                {
                    // A valid reading stamps today's date beside it.
                    _UdteBloodPressureDiastolic.Value = DateTime.Now.Date;
                }
            }
            else
            {
                if (_TextBoxBloodPressureDiastolic.Text != string.Empty)
                    _ErrorProviderBloodPressureDiastolic.SetError(_TextBoxBloodPressureDiastolic, SR.SocialAnamnesisView_InvalidBPDiast);
            }
            // Marks the view dirty even when the value is rejected or unchanged.
            SetDataChanged(true);
        }

        private void TextBoxBloodPressureSystolicValidated(object sender, EventArgs e)
        {
            // Same handling as the diastolic box with the systolic range 50 to 300.
            int bpSystol = -1;
            if (int.TryParse(_TextBoxBloodPressureSystolic.Text, out bpSystol))
            {
                if ((bpSystol < 50) || (bpSystol > 300))
                {
                    _ErrorProviderBloodPressureSystolic.SetError(_TextBoxBloodPressureSystolic, SR.SocialAnamnesisView_InvalidBPSyst);
                }
                else
                {
                    _UdteBloodPressureSystolic.Value = DateTime.Now.Date;
                }
            }
            else
            {
                if (_TextBoxBloodPressureSystolic.Text != string.Empty)
                    _ErrorProviderBloodPressureSystolic.SetError(_TextBoxBloodPressureSystolic, SR.SocialAnamnesisView_InvalidBPSyst);

            }
            SetDataChanged(true);
        }

        private void TextBoxSmokerNoteValidated(object sender, EventArgs e)
        {
            SetDataChanged(true);
        }

        private void CheckBoxSmokingAnamnesisSelectionChangeCommitted(object sender, EventArgs e)
        {
            SetDataChanged(true);
        }

        private void CheckBoxSmokerStatusSelectionChangeCommitted(object sender, EventArgs e)
        {
            SetDataChanged(true);
        }
        /// <summary>
        /// Entering a field clears its error icon, so an error set in a Validated handler stays
        /// visible only until the user returns to fix it.
        /// </summary>
        private void TextBoxHeightEnter(object sender, EventArgs e)
        {
            _ErrorProviderHeight.Clear();
        }

        private void TextBoxWeightEnter(object sender, EventArgs e)
        {
            _WeightErrorProvider.Clear();
        }

        private void TextBoxBloodPressureSystolicEnter(object sender, EventArgs e)
        {
            _ErrorProviderBloodPressureSystolic.Clear();
        }

        private void TextBoxBloodPressureDiastolicEnter(object sender, EventArgs e)
        {
            _ErrorProviderBloodPressureDiastolic.Clear();
        }
        private void NumericUpDownNumberOfChildrenEnter(object sender, EventArgs e)
        {
            // Selects as many characters as the maximum has digits (2 for 25), so typing replaces
            // the current count instead of appending to it.
            _NumericUpDownNumberOfChildren.Select(0, _NumericUpDownNumberOfChildren.Maximum.ToString(CultureInfo.InstalledUICulture).Length);
        }
        private void TextBoxBloodPressureSystolicKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only backspace and characters Tools.IsDigit accepts reach the box; every other key
            // press is swallowed.
            if (e.KeyChar != Convert.ToChar(Keys.Back, CultureInfo.InvariantCulture) && !Tools.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void TextBoxBloodPressureDiastolicKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != Convert.ToChar(Keys.Back, CultureInfo.InvariantCulture) && !Tools.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void TextBoxWeightKeyPress(object sender, KeyPressEventArgs e)
        {
            // Weight allows backspace plus whatever Tools.IsInvalidWeightCharacter doesn't reject,
            // leaving room for a decimal separator.
            if (e.KeyChar != Convert.ToChar(Keys.Back, CultureInfo.InvariantCulture) && Tools.IsInvalidWeightCharacter(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void cbPatientsProvision_CheckedChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
        }
        private void cbOrganDonorCard_CheckedChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
        }
        
        /// <summary>
        /// Raised by the document when patient data changes elsewhere; reloading every control also
        /// resets the dirty flag.
        /// </summary>
        private void OnPatientDataChanged()
        {
            //Initialize data views on data update event
            InitializeControls();
        }

        private void CalculateDateOfBirth()
        {
            // Suppressed while SwitchGenderControls loads stored values, so the stored delivery
            // day is shown instead of a recomputed one.
            if (!_Initializing)
            {
                if (_cbPregnant.Checked)
                {
                    // With pregnancy checked but no cycle start, the delivery day is left as it
                    // is.
                    if (_UdteBeginOfCycle.Value != null)
                    {
                        DateTime beginOfCycle = (DateTime)_UdteBeginOfCycle.Value;

                        // The estimate is cycle start plus 7 days, plus 9 calendar months, plus
                        // the variance: a cycle starting on the 1st with variance -3 gives the 5th
                        // of the month nine months later.
                        DateTime deliveryDate = beginOfCycle.AddDays(7); // (teoretically) the egg cell is ready 14 days after the beginn of the cycle (2 days after starting the cycle the SST already has to be taken) and is fecundated approximately 12-24 h after the ovulation; => 7 days (= 2 + 10 - approximate, variates) is added to the date of begin of the last cycle
                        deliveryDate = deliveryDate.AddMonths(9); // the length of a full pregnancy is 267 days or 280 days (depending on the source) => 9 months (will) will be added to the exact date of the beginning of the last cycle (plus 7 days).

                        deliveryDate = deliveryDate.AddDays(Convert.ToInt64(nudVarianceInDays.Value)); // the planned day of delivery will be indicated. (+ the number of days with in the field Variation in Days (depending on computation a variation of several weeks is not impossible))
                        uDTDayOfDelivery.Value = deliveryDate;
                    }
                }
                else
                {
                    // Unchecking pregnancy clears the displayed delivery day.
                    uDTDayOfDelivery.Value = null;
                }
            }
        }

        /// <summary>
        /// Initializes the content of the view-controls.
        /// </summary>
        private void InitializeControls()
        {
            // Read-only state is reapplied on each reload; the BMI box and the measurement date
            // editors are only ever filled by code.
            ApplicationAppearance.SetTextBoxReadOnly(_TextBoxBMI, true);
            ApplicationAppearance.SetDateTimeEditorReadOnly(_UdteBloodPressureSystolic, true);
            ApplicationAppearance.SetDateTimeEditorReadOnly(_UdteBloodPressureDiastolic, true);
            ApplicationAppearance.SetDateTimeEditorReadOnly(_UdteWeightDate, true);
            ApplicationAppearance.SetDateTimeEditorReadOnly(_UdteHeightDate, true);

            // Zero or negative stored blood pressures show as an empty box, matching
            // UpdatePatient, which leaves the stored value alone when the box is empty.
            if (_Document.SelectedPatient.BloodPressureDiastolic > 0)
                _TextBoxBloodPressureDiastolic.Text = _Document.SelectedPatient.BloodPressureDiastolic.ToString(CultureInfo.InvariantCulture);
            else
                _TextBoxBloodPressureDiastolic.Text = string.Empty;

            if (_Document.SelectedPatient.BloodPressureSystolic > 0)
                _TextBoxBloodPressureSystolic.Text = _Document.SelectedPatient.BloodPressureSystolic.ToString(CultureInfo.InvariantCulture);
            else
                _TextBoxBloodPressureSystolic.Text = string.Empty;

            // Loaded before the rest because it sets the pregnancy controls under the
            // _Initializing guard.
            SwitchGenderControls();

            // The combo lists are rebuilt from every value of the enum on each reload;
            // DisplayMember and ValueMember name the pair's Text and Tag properties.
            List<TextObjectPair<SmokerStatus>> smokerStati = new List<TextObjectPair<SmokerStatus>>();
            foreach (SmokerStatus smoketype in Enum.GetValues(typeof(SmokerStatus)))
            {
                TextObjectPair<SmokerStatus> pair = new TextObjectPair<SmokerStatus>(Tools.GetSmokerStatusTypeString(smoketype), smoketype);
                smokerStati.Add(pair);
            }
            _ComboBoxSmokerStatus.DataSource = smokerStati;
            _ComboBoxSmokerStatus.DisplayMember = "Text";
            _ComboBoxSmokerStatus.ValueMember = "Tag";

            // Selects the entry whose Tag equals the stored status; if none matches, the combo
            // keeps the selection data binding gave it.
            foreach (TextObjectPair<SmokerStatus> smokerStatus in _ComboBoxSmokerStatus.Items)
            {
                if (smokerStatus.Tag == _Document.SelectedPatient.SmokerStatus)
                {
                    _ComboBoxSmokerStatus.SelectedItem = smokerStatus;
                    break;
                }
            }

            List<TextObjectPair<SmokingAnamnesis>> smokingAnamnesis = new List<TextObjectPair<SmokingAnamnesis>>();
            foreach (SmokingAnamnesis smokinghistory in Enum.GetValues(typeof(SmokingAnamnesis)))
            {
                TextObjectPair<SmokingAnamnesis> pair = new TextObjectPair<SmokingAnamnesis>(Tools.GetSmokingAnamnesisTypeString(smokinghistory), smokinghistory);
                smokingAnamnesis.Add(pair);
            }
            _ComboBoxSmokingAnamnesis.DataSource = smokingAnamnesis;
            _ComboBoxSmokingAnamnesis.DisplayMember = "Text";
            _ComboBoxSmokingAnamnesis.ValueMember = "Tag";

            foreach (TextObjectPair<SmokingAnamnesis> smokingHistory in _ComboBoxSmokingAnamnesis.Items)
            {
                if (smokingHistory.Tag == _Document.SelectedPatient.SmokingAnamnesis)
                {
                    _ComboBoxSmokingAnamnesis.SelectedItem = smokingHistory;
                    break;
                }
            }

            if (_Document.SelectedPatient.SmokerNote != null)
                _TextBoxSmokerNote.Text = _Document.SelectedPatient.SmokerNote;
            else
                _TextBoxSmokerNote.Text = string.Empty;

            _NumericUpDownNumberOfChildren.Value = Convert.ToDecimal(_Document.SelectedPatient.NumberOfChildren);
            // Stored weight is in grams; 72500 is shown as 72.5, formatted with the current UI
            // culture so TextBoxWeightValidated can parse it back.
            if (_Document.SelectedPatient.Weight > 0)
            {
                System.Globalization.NumberFormatInfo formatInfo = new System.Globalization.NumberFormatInfo();
                formatInfo.NumberDecimalDigits = 3;
                decimal convWeight = Convert.ToDecimal(_Document.SelectedPatient.Weight, formatInfo);
                convWeight /= 1000;
                _TextBoxWeight.Text = convWeight.ToString(CultureInfo.CurrentUICulture);
            }
            else
            {
                _TextBoxWeight.Text = string.Empty;
            }
            _TextBoxHeight.Text = Tools.GetHeightString(_Document.SelectedPatient.Height);

            _CheckBoxHasChronicDisease.Checked = _Document.SelectedPatient.HasChronicDisease;
            cbPatientsProvision.Checked = _Document.SelectedPatient.PatientsProvision;
            cbOrganDonorCard.Checked = _Document.SelectedPatient.OrganDonorCard;

            // Both calls go to services, so every reload also costs those round trips.
            LoadPatientHistory();
            LoadEmploymentState();
            // Working values are reset to the stored ones so the BMI reflects the patient, not
            // earlier unsaved edits.
            _CurrentHeight = _Document.SelectedPatient.Height;
            _CurrentWeight = _Document.SelectedPatient.Weight;
            CalculateBMI();

            // Assigning the control values above raises change handlers that set the flag;
            // clearing it last leaves a freshly loaded view clean.
            SetDataChanged(false);
        }

        /// <summary>
        /// Shows or Hides the Pregnancy, Number-Of-Birth and Birthdate Calculation controls depending on the current patients gender.
        /// </summary>
        private void SwitchGenderControls()
        {
            _Initializing = true;

            // Unknown gender is treated like female: the pregnancy and birth controls are filled
            // and shown.
            if (_Document.SelectedPatient.Gender == GenderDef.female || _Document.SelectedPatient.Gender == GenderDef.unknown)
            {
                _NumericUpDownNumberOfBirths.Value = Convert.ToDecimal(_Document.SelectedPatient.NumberOfBirths);
                _NumericUpDownPregnancies.Value = Convert.ToDecimal(_Document.SelectedPatient.NumberOfPregnancies);
                _cbPregnant.Checked = _Document.SelectedPatient.Pregnant;
                _UdteBeginOfCycle.Value = _Document.SelectedPatient.BeginOfCycle;
                // NumericUpDown throws if the stored variance lies outside -28 to 28.
                nudVarianceInDays.Value = _Document.SelectedPatient.VarianceInDays;
                uDTDayOfDelivery.Value = _Document.SelectedPatient.DayOfDelivery;

                _LabelPregnancies.Visible = true;
                _LabelNumberOfBirths.Visible = true;
                _NumericUpDownPregnancies.Visible = true;
                _NumericUpDownNumberOfBirths.Visible = true;
                gbBirthdateCalulator.Visible = true;
            }
            else
            {
                // For other genders the controls are only hidden; their values stay, and
                // UpdatePatient still writes them back.
                _LabelPregnancies.Visible = false;
                _LabelNumberOfBirths.Visible = false;
                _NumericUpDownPregnancies.Visible = false;
                _NumericUpDownNumberOfBirths.Visible = false;
                gbBirthdateCalulator.Visible = false;
            }

            _Initializing = false;
        }

        /// <summary>
        /// Sets the date values for blood pressure, weight and height from the latest entry in the patient history table.
        /// </summary>
        private void LoadPatientHistory()
        {
            using (IPatientHistoryService patientHistoryService = Dorrezo.Common.Services.ServiceManager.GetService<IPatientHistoryService>())
            {
                LastPatientHistoryEntryDates dateLog = patientHistoryService.GetLastPatientHistoryEntryDates(_Document.SelectedPatient.PatientID);
                // Only present dates are copied; a missing one leaves whatever the editor showed
                // before, such as today's date set by a validation.
                if (dateLog.LastWeightDate.HasValue)
                    _UdteWeightDate.Value = dateLog.LastWeightDate;

                if (dateLog.LastHeightDate.HasValue)
                    _UdteHeightDate.Value = dateLog.LastHeightDate;

                if (dateLog.LastBPSystDate.HasValue)
                    _UdteBloodPressureSystolic.Value = dateLog.LastBPSystDate;

                if (dateLog.LastBPDiastDate.HasValue)
                    _UdteBloodPressureDiastolic.Value = dateLog.LastBPDiastDate;
            }
        }

        /// <summary>
        /// load employment state info from employment state type
        /// </summary>
        /// <param name="employmentState">employment state type</param>
        private void LoadEmploymentState(EmploymentState employmentState)
        {
            string stateText;
            string specificsText = string.Empty;

            // A null state shows the no-data text; the null is still stored in the Tag, so
            // BtnEdit_Click starts a new EmploymentState.
            if (employmentState == null)
            {
                stateText = SR.EmploymentState_NoData;
            }
            else
            {
                stateText = employmentState.ToString();

                // append specifics if specifics are set
                if (!string.IsNullOrEmpty(employmentState.Specifics))
                {
                    specificsText = string.Format(SR.EmploymentState_Specifics, employmentState.Specifics);
                }
            }

            // apply values to the labels
            lEmploymentState.Text = stateText;
            lSpecifics.Text = specificsText;
            // The Tag keeps the object itself so the edit dialog works on the same instance that
            // was loaded.
            lEmploymentState.Tag = employmentState;
        }

        /// <summary>
        /// load employment state value of the active patient
        /// </summary>
        void LoadEmploymentState()
        {
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
            {
                var employmentState = service.GetEmploymentStateOfPatient(_Document.SelectedPatient.PatientID);
                LoadEmploymentState(employmentState);
            }
        }

        /// <summary>
        /// Calculates the BMI based on the values for height and weight.
        /// </summary>
        private void CalculateBMI()
        {
            // Either value at zero or below empties the BMI box without touching the two category
            // check boxes.
            if (_CurrentHeight > 0 && _CurrentWeight > 0)
            {
                // Height is divided by 100 and weight by 1000 before the call: 180 cm and 72500 g
                // are passed as 1.8 and 72.5.
                decimal bmi = Tools.CalculateBMI(Convert.ToDecimal(_CurrentHeight, CultureInfo.InvariantCulture) / 100, Convert.ToDecimal(_CurrentWeight, CultureInfo.InvariantCulture) / 1000);

                // Any of the three adiposity stages ticks the adiposity box, either underweight
                // category ticks the underweight box, and every other category clears both, so at
                // most one is ticked.
                if (Tools.GetBMICategoryForBMIValue(bmi) == PatientManagement.BMICategories.AdiposityStage1 || Tools.GetBMICategoryForBMIValue(bmi) == PatientManagement.BMICategories.AdiposityStage2 || Tools.GetBMICategoryForBMIValue(bmi) == PatientManagement.BMICategories.AdiposityStage3)
                {
                    this._CheckBoxAdipositas.Checked = true;
                    this._CheckBoxUnderweight.Checked = false;
                }
                else if (Tools.GetBMICategoryForBMIValue(bmi) == PatientManagement.BMICategories.CriticalUnderweight || Tools.GetBMICategoryForBMIValue(bmi) == PatientManagement.BMICategories.Underweight)
                {
                    this._CheckBoxAdipositas.Checked = false;
                    this._CheckBoxUnderweight.Checked = true;
                }
                else
                {
                    this._CheckBoxAdipositas.Checked = false;
                    this._CheckBoxUnderweight.Checked = false;
                }

                // Formatted with the installed UI culture, not the current UI culture used for the
                // weight box.
                _TextBoxBMI.Text = bmi.ToString(CultureInfo.InstalledUICulture);
            }
            else
                _TextBoxBMI.Text = string.Empty;
        }

        #region [handle methods on buttons]

        /// <summary>
        /// Speichert die Einträge aus der Ansicht in einen Datensatz des Patientenhistoryprotokolls.
        /// </summary>
        private void SaveHistoryEntry()
        {
            // -1 is passed as the entry id for a new history record; the service assigns the real
            // one.
            long patientHistoryEntryId = -1;
            long patientId = _Document.SelectedPatient.PatientID;
            DateTime entryDate = DateTime.Now;
            // Reads the already updated SelectedPatient, so it must run after UpdatePatient writes
            // the controls back; zero or negative measurements are recorded as missing.
            int? weight = _Document.SelectedPatient.Weight <= 0 ? null : (int?)_Document.SelectedPatient.Weight;
            int? height = _Document.SelectedPatient.Height <= 0 ? null : (int?)_Document.SelectedPatient.Height;
            int? bloodPressureSystolic = _Document.SelectedPatient.BloodPressureSystolic <= 0 ? null : (int?)_Document.SelectedPatient.BloodPressureSystolic;
            int? bloodPressureDiastolic = _Document.SelectedPatient.BloodPressureDiastolic <= 0 ? null : (int?)_Document.SelectedPatient.BloodPressureDiastolic;

            PatientHistoryEntry objPatientHistoryEntry = new PatientHistoryEntry(
                patientHistoryEntryId,
                patientId,
                entryDate,
                weight: weight,
                height: height,
                bloodPressureSystolic: bloodPressureSystolic,
                bloodPressureDiastolic: bloodPressureDiastolic,
                smokerNote: _Document.SelectedPatient.SmokerNote);

            using (IPatientHistoryService service = Dorrezo.Common.Services.ServiceManager.GetService<IPatientHistoryService>())
            {
                service.CreatePatientHistoryEntry(objPatientHistoryEntry);
            }
        }

        #region [print actions]

        [ExecuteHandlerAttribute("PatientView.Print")]
        private void OnPrintDocument(object sender, EventArgs e)
        {
            _Document.OnPrintDocument(this, PMSubviewChoice.SocialAnamnesis);
        }

        [ExecuteHandlerAttribute("PatientView.PrintPreview")]
        private void OnPrintPreviewDocument(object sender, EventArgs e)
        {
            _Document.OnPrintPreviewDocument(this, PMSubviewChoice.SocialAnamnesis);
        }

        [ExecuteHandlerAttribute("PatientView.PrintSettings")]
        private void OnPrintSettings(object sender, EventArgs e)
        {
            _Document.OnPrintSettings(this, PMSubviewChoice.SocialAnamnesis);
        }

        /// <summary>
        /// Handler for central print
        /// </summary>
        /// <param name="sender">event-sender</param>
        /// <param name="e">arguments for event</param>
        [ExecuteHandlerAttribute("PatientView.CentralPrint")]
        private void OnCentralPrint(object sender, EventArgs e)
        {
            // Saves first so the central print reflects the values currently on screen.
            SaveFullContent();
            _Document.OnCentralPrint(this, PMSubviewChoice.SocialAnamnesis);
        }

        #endregion

        private void CancelHistoryEntry()
        {

        }

        #endregion

        private void SaveEntry(object sender, CommandEventArgs args)
        {
            SaveFullContent();
        }

        private void CancelEntry(object sender, CommandEventArgs args)
        {
            CancelHistoryEntry();
        }

        /// <summary>
        /// Copies control values into SelectedPatient, sends it to the client patient service and
        /// then writes a history entry; it is meant to be called through SaveFullContent, which
        /// revalidates the height first.
        /// </summary>
        private void UpdatePatient()
        {
            // set the new height
            if (_TextBoxHeight.Text != string.Empty)
            {
                // Convert.ToInt32 throws if the height text isn't a whole number.
                _Document.SelectedPatient.Height = Convert.ToInt32(_TextBoxHeight.Text);
            }
            //set the new weight
            if (_TextBoxWeight.Text != string.Empty)
            {
                // Same kilogram-to-gram conversion as TextBoxWeightValidated; unparsable text
                // throws here instead of being cleared.
                _Document.SelectedPatient.Weight = Convert.ToInt32(Convert.ToDecimal(_TextBoxWeight.Text, CultureInfo.CurrentUICulture) * 1000);
            }
            else if (_CurrentWeight == 0)
            {
                _Document.SelectedPatient.Weight = 0;
            }

            if (_UdteBeginOfCycle.Value != null)
                _Document.SelectedPatient.BeginOfCycle = _UdteBeginOfCycle.DateTime;
            else
                _Document.SelectedPatient.BeginOfCycle = null;

            _Document.SelectedPatient.Pregnant = _cbPregnant.Checked;
            // When not pregnant only the delivery-day control is cleared; the stored
            // VarianceInDays and DayOfDelivery keep their previous values.
            if (!_cbPregnant.Checked)
            {
                uDTDayOfDelivery.Value = null;
            }
            else
            {
                _Document.SelectedPatient.VarianceInDays = Convert.ToInt32(nudVarianceInDays.Value);
                if (uDTDayOfDelivery.Value != null)
                    _Document.SelectedPatient.DayOfDelivery = (DateTime)uDTDayOfDelivery.Value;
                else
                    _Document.SelectedPatient.DayOfDelivery = null;
            }

            //number of children
            if (_NumericUpDownNumberOfChildren.Value != Convert.ToDecimal(_Document.SelectedPatient.NumberOfChildren))
            {
                _Document.SelectedPatient.NumberOfChildren = Convert.ToInt32(_NumericUpDownNumberOfChildren.Value);
            }

            //pregnancies
            if (_NumericUpDownPregnancies.Value != Convert.ToDecimal(_Document.SelectedPatient.NumberOfPregnancies))
            {
                _Document.SelectedPatient.NumberOfPregnancies = Convert.ToInt32(_NumericUpDownPregnancies.Value);
            }

            //number of births
            if (_NumericUpDownNumberOfBirths.Value != Convert.ToDecimal(_Document.SelectedPatient.NumberOfBirths))
            {
                _Document.SelectedPatient.NumberOfBirths = Convert.ToInt32(_NumericUpDownNumberOfBirths.Value);
            }

            int bp;
            // An empty or unparsable blood-pressure box leaves the stored value unchanged, so this
            // path can't clear a stored reading.
            if (_TextBoxBloodPressureSystolic.Text != string.Empty)
            {
                if (int.TryParse(_TextBoxBloodPressureSystolic.Text, out bp))
                {
                    _Document.SelectedPatient.BloodPressureSystolic = bp;
                }
            }

            if (_TextBoxBloodPressureDiastolic.Text != string.Empty)
            {
                if (int.TryParse(_TextBoxBloodPressureDiastolic.Text, out bp))
                {
                    _Document.SelectedPatient.BloodPressureDiastolic = bp;
                }
            }

            // Casts the selected items back to their pairs; a combo with no selection would throw
            // here.
            _Document.SelectedPatient.SmokingAnamnesis = ((TextObjectPair<SmokingAnamnesis>)_ComboBoxSmokingAnamnesis.SelectedItem).Tag;
            _Document.SelectedPatient.SmokerStatus = ((TextObjectPair<SmokerStatus>)_ComboBoxSmokerStatus.SelectedItem).Tag;

            // An empty note is stored as null, matching InitializeControls, which shows null as
            // empty text.
            _Document.SelectedPatient.SmokerNote = (_TextBoxSmokerNote.Text == string.Empty ? null : _TextBoxSmokerNote.Text);
            _Document.SelectedPatient.HasChronicDisease = _CheckBoxHasChronicDisease.Checked;

            _Document.SelectedPatient.PatientsProvision = cbPatientsProvision.Checked;
            _Document.SelectedPatient.OrganDonorCard = cbOrganDonorCard.Checked;

            //save changed values
            Dorrezo.Evlerio.Client.Services.IPatientManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();
            // The service may be absent; the history entry is still written below in that case.
            if (service != null)
            {
                service.UpdatePatient(_Document.SelectedPatient);
            }

            SaveHistoryEntry();
        }

        #region [overridden methods]

        protected override void OnShowUI(EventArgs e)
        {
            // Refreshes the gender-dependent controls on every show, since the patient's gender
            // may have changed while the view was hidden.
            SwitchGenderControls();
            // Uses the field directly, which the constructor's InitUiCommands has already caused
            // to be set through UiService.
            _UIService.GetButton("ribbon.cancel").Enabled = false;

            ApplicationCommand savePatientData = _UIService["Patient.RootData.Save"];
            savePatientData.Enabled = true;
            savePatientData.CommandHandler = SaveEntry;
            // SetUiCommandHandler below links the ribbon save button again, so it ends up pointing
            // at _CmdSave with SavePatientDataHandler.
            _UIService.GetButton("ribbon.save").LinkedCommand = savePatientData;

            _UIService["CPV.Preview"].Visible = true;
            _UIService["CPV.Settings"].Visible = true;

            //activate menu actions for this subview
            _UIService.BindCommand("CPV.Print", OnPrintDocument).Enabled = true;
            _UIService.BindCommand("CPV.Preview", OnPrintPreviewDocument).Enabled = true;
            _UIService.BindCommand("CPV.Settings", OnPrintSettings).Enabled = true;

            //activate centralprint
            _UIService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", OnCentralPrint).Enabled = true;

            //activate patient menu
            _UIService.ShowTab("ribbon.patient");

            SetUiCommandHandler();
            // Syncs the ribbon save and cancel commands with this view's dirty flag, since another
            // view may have left them in a different state.
            EnableRibbonButtonsByDataChanged();
            LoadEmploymentState();
            _Document.ShowInitialMessageDialog();
        }

        protected override void OnHideUI(EventArgs e)
        {
            // The base runs first; the command lookups after it may fail when the ribbon context
            // is gone, and that failure is swallowed.
            base.OnHideUI(e);

            //deactivate menu actions for this subview
            try
            {
                _UIService["CPV.Print"].Enabled = false;
                _UIService["CPV.Preview"].Enabled = false;
                _UIService["CPV.Settings"].Enabled = false;

                _UIService["CPV.Preview"].Visible = false;
                _UIService["CPV.Settings"].Visible = false;

                _UIService["ribbon.print.centralprint"].Enabled = false;
            }
            catch (Exception)
            {
                /*invalid context --> deactivation has taken place*/
            }
        }
        #endregion

        private void ChartTestLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Loads the full history for the patient and opens a modal chart of blood pressure
            // values.
            using (IPatientHistoryService service = Dorrezo.Common.Services.ServiceManager.GetService<IPatientHistoryService>())
            {
                PatientHistoryEntry[] patientHistoryArray = service.GetPatientHistory(_Document.SelectedPatient.PatientID);
                List<PatientHistoryEntry> historyList = new List<PatientHistoryEntry>();

                foreach (PatientHistoryEntry entry in patientHistoryArray)
                {
                    historyList.Add(entry);
                }

                ChartDialog chartDialog = new ChartDialog(historyList, ChartDisplayMode.BloodPressure);
                chartDialog.ShowDialog();
            }
        }

        #endregion

        #region [dispose methods]
        protected override void Dispose(bool disposing)
        {
            // The flag guards against a second Dispose touching the already cleared _Document.
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // disable the event handler
                        _Document.PatientDataChangedEvent -= OnPatientDataChanged;
                        _Document = null;

                        if (_Components != null)
                        {
                            // The container owns the error providers and the tooltip created in
                            // InitializeComponent.
                            _Components.Dispose();
                        }
                    }
                }
                finally
                {
                    // In finally so the base control is disposed even if unsubscribing throws.
                    base.Dispose(disposing);
                }

                _Disposed = true;
            }
        }
        #endregion
        #region [class variables]

        private IContainer _Components = null;
        private bool _Disposed = false;

        #endregion

        #region [class methods]

        private void UdteBeginOfCycleEnter(object sender, EventArgs e)
        {
            _ErrorProviderBeginOfCycle.Clear();
        }

        private void UdteBeginOfCycleValidated(object sender, EventArgs e)
        {
            CalculateDateOfBirth();
            // Marks the view dirty only when the date part differs from the stored one or one side
            // is empty; both empty is a no-op.
            if (_Document.SelectedPatient.BeginOfCycle.HasValue || _UdteBeginOfCycle.Value != null)
            {
                if (!_Document.SelectedPatient.BeginOfCycle.HasValue || _Document.SelectedPatient.BeginOfCycle.Value.Date != _UdteBeginOfCycle.DateTime.Date)
                    SetDataChanged(true);
            }
        }

        private void NumericUpDownLeave(object sender, EventArgs e)
        {
            // Shared by the three spinners; an emptied spinner text is reset to 0 so the box and
            // the Value agree.
            if (sender is NumericUpDown)
            {
                NumericUpDown numericUpDown = sender as NumericUpDown;
                string upDownText = numericUpDown.Text;
                if (string.IsNullOrEmpty(upDownText))
                {
                    numericUpDown.Value = decimal.Zero;
                    numericUpDown.Text = "0";
                }
            }
        }
        #endregion

        protected override void OnClosing(FormClosingEventArgs e)
        {
            // Without a selected patient there is nothing to save, and the method returns before
            // calling the base.
            if (_Document.SelectedPatient == null)
                return;

            if (_DataChanged)
            {
                // Closing offers only yes or no; unlike deactivation it has no cancel option.
                if (MessageDialog.YesNo(this, SR.SocialAnamnesisView_SaveChangedData) == DialogResult.Yes)
                {
                    SaveFullContent();
                }
            }
            base.OnClosing(e);
        }

        protected override void OnDeactivateView(CancelEventArgs e)
        {
            if (_Document.SelectedPatient == null)
                return;

            if (_DataChanged)
            {
                switch (MessageDialog.YesNoCancel(this, SR.SocialAnamnesisView_SaveChangedData))
                {
                    // Cancel stops the view switch, keeping this view active with its edits.
                    case DialogResult.Cancel:
                        //stop event chain - forbid changing other views leave active view activated
                        //in document class (view actions are triggered); prevent command "view activation" from being executed
                        e.Cancel = true;
                        break;
                    case DialogResult.Yes:
                        SaveFullContent();
                        break;
                    case DialogResult.No:
                        // No discards the edits by reloading the controls from the stored patient,
                        // which also clears the dirty flag.
                        InitializeControls();
                        break;
                }
            }
            base.OnDeactivateView(e);
        }
        /// <summary>
        /// Saves the specified information: Smoking Anamnesis, blood pressures
        /// </summary>
        private void SaveFullContent()
        {
            // Focusing the height box and running its validation pads and checks the height before
            // UpdatePatient reads the text.
            _TextBoxHeight.Focus();
            TextBoxHeightValidated(_TextBoxHeight, EventArgs.Empty);
            UpdatePatient();

            // Cleared after the save even though a height rejected by validation may still be
            // written as typed.
            SetDataChanged(false);
        }

        private void InitUiCommands()
        {
            // Both commands are looked up once and reused; SetUiCommandHandler relinks them to the
            // ribbon buttons on each show.
            _CmdCancel = UiService["Patient.RootData.Cancel"];
            _CmdSave = UiService["Patient.RootData.Save"];

            SetUiCommandHandler();
        }

        private void EnableRibbonButtonsByDataChanged()
        {
            // Save and cancel are only usable while there are unsaved edits.
            _CmdCancel.Enabled = _DataChanged;
            _CmdSave.Enabled = _DataChanged;
        }

        private void SetUiCommandHandler()
        {
            UiService.GetButton("ribbon.cancel").LinkedCommand = _CmdCancel;
            _CmdCancel.CommandHandler = CancelPatientDataHandler;

            UiService.GetButton("ribbon.save").LinkedCommand = _CmdSave;
            // Linking the button and setting the handler together ensures the ribbon save button
            // runs SavePatientDataHandler for this view.
            _CmdSave.CommandHandler = SavePatientDataHandler;
        }

        [ExecuteHandler("Patient.RootData.Save")]
        private void SavePatientDataHandler(object sender, CommandEventArgs e)
        {
            SaveFullContent();
            // Marking the event handled keeps the command from being passed on after this view has
            // saved.
            e.Handled = true;
        }

        private void CancelPatientDataHandler(object sender, CommandEventArgs e)
        {
            // With no edits, cancel does nothing beyond marking the command handled.
            if (_DataChanged)
            {
                if (MessageDialog.YesNo(this, SR.SocialAnamnesisView_SaveChangedData) == DialogResult.Yes)
                {
                    SaveFullContent();
                }
                else
                {
                    InitializeControls();
                }
            }
            e.Handled = true;
        }

        private void SetDataChanged(bool changed)
        {
            _DataChanged = changed;
            // The ribbon buttons are only updated when this is the active sub view of the active
            // child window, so a hidden view doesn't change the buttons another view is using.
            if (Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow != null)
                if (Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == this)
                    EnableRibbonButtonsByDataChanged();
        }

        private void CheckBoxHasChronicDiseaseCheckedChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
        }

        private void TextBoxHeightTextChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
        }

        private void TextBoxWeightTextChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            using (EmploymentStateDialog lannetor = new EmploymentStateDialog())
            {
                // A fresh state is used when nothing was loaded; otherwise the dialog edits the
                // instance stored in the label tag.
                EmploymentState state = new EmploymentState();

                // init state from label tag
                if (lEmploymentState.Tag != null)
                {
                    state = lEmploymentState.Tag as EmploymentState;
                }

                // set it to the dialog
                lannetor.EmploymentState = state;

                // show the dialog and save if ok is pressed
                if (lannetor.ShowDialog(this) == DialogResult.OK)
                {
                    state = lannetor.EmploymentState;
                    // Saved to the service immediately, independently of the view's save command
                    // and dirty flag.
                    SaveEmploymentState(state);
                    LoadEmploymentState(state);
                }
            }
        }

        void SaveEmploymentState(EmploymentState employmentState)
        {
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
            {
                // Each save stamps today's date and the current patient before the call.
                employmentState.Date = DateTime.Today;
                employmentState.PatientId = _Document.SelectedPatient.PatientID;
                // The id returned by the service is copied back onto the same object, which
                // LoadEmploymentState then puts into the label tag.
                employmentState.EmploymentStateId = service.SaveEmploymentState(employmentState).EmploymentStateId;
            }
        }

        void nudVarianceInDays_ValueChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
            // Changing the variance recomputes the delivery day right away, unless the spinner is
            // being loaded by SwitchGenderControls.
            CalculateDateOfBirth();
        }
        
        private void _cbPregnant_CheckedChanged(object sender, EventArgs e)
        {
            SetDataChanged(true);
            // Checking pregnancy computes a delivery day from the cycle start; unchecking clears
            // it.
            CalculateDateOfBirth();
        }

        private void uDTDayOfDelivery_ValueChanged(object sender, EventArgs e)
        {
            // A delivery day typed by hand only marks the view dirty; CalculateDateOfBirth
            // overwrites it the next time the cycle start, variance or pregnancy box changes.
            SetDataChanged(true);
        }

    }

    #endregion
}
