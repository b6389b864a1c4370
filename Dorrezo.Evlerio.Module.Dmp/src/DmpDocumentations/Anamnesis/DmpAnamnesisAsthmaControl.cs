/*
 * Shows and edits the asthma part of a DMP documentation: daytime symptom frequency, the peak-flow
 * or FEV1 value, and, unless IsDocumentationPreQ22019 is true, reliever-medication use,
 * restriction of daily activities and sleep disturbance. Document and Validator must be set before
 * InitializeControls, which binds the peak-flow fields through _bsAsthma, picks the visible
 * symptom options from the created date and that flag, and checks the buttons that match the
 * stored values. After that, each radio group's CheckedChanged handler writes its selection
 * straight into the documentation, asks the validator to check the group's panel, and calls
 * ValidateMandatoryFields, which colours each question label by whether it is answered.
 */
namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Anamnesis
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
    using Dorrezo.Evlerio.Services.Dmp.Contract;
    using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;


    /// <summary>
    /// DMP Anamnesis Asthma Control
    /// </summary>
    [ToolboxItem(false)]
    public class DmpAnamnesisAsthmaControl : UserControl
    {
        #region members

        /// <summary>
        /// The whole documentation assigned through Document; InitializeControls,
        /// ValidateMandatoryFields and the frequency handlers read the asthma data through its
        /// DocumentationAsthma.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Set only by the Document setter, so it holds the object DocumentationAsthma returned at
        /// that moment; the binding source, the peak-flow checkbox handler and the yes/no handlers
        /// work on it.
        /// </summary>
        private DmpDocumentationAsthma _AsthmaDocument;
        /// <summary>
        /// Every change handler calls this, so it must be set before InitializeControls, whose
        /// data-source assignment and Checked assignments already raise those handlers.
        /// </summary>
        private DmpGuiValidationTool _Validator;

        #endregion

        #region constructors

        /// <summary>
        /// Erstellt eine neue Klasse vom Typ <see cref="DmpAnamnesisAsthmaControl"/>.
        /// </summary>
        public DmpAnamnesisAsthmaControl()
        {
            // The text box, the checkbox and _bsAsthma must exist before the bindings below can
            // reference them.
            InitializeComponent();

            // With formatting enabled and string.Empty as null value, a null PeakFlow.Value shows
            // as an empty box; OnPropertyChanged pushes each edit into the documentation instead
            // of waiting for the box to lose focus.
            this._txtPeakFlowValue.DataBindings.Add("Text", this._bsAsthma, "PeakFlow.Value", true,
                DataSourceUpdateMode.OnPropertyChanged, string.Empty);
            // The checkbox mirrors PeakFlow.Accomplished and shows unticked while that value is
            // null.
            this._chkPeakFlowAccomplished.DataBindings.Add("Checked", this._bsAsthma, "PeakFlow.Accomplished", true,
                DataSourceUpdateMode.OnPropertyChanged, false);
            // DataBindings[0] is the Text binding added just above, the only binding on the box;
            // BindingComplete reports the result of each push or pull, so the validator sees
            // whether the text could be converted.
            this._txtPeakFlowValue.DataBindings[0].BindingComplete += this._txtPeakFlowValue_Validated;
        }
        #endregion

        #region properties

        /// <summary>
        /// Document used to place the amamnesis in.
        /// </summary>
        internal DmpDocumentationDocument Document
        {
            get
            {
                return this._Document;
            }
            // value must not be null, since its DocumentationAsthma is read at once; setting
            // Document does not rebind anything, InitializeControls does.
            set
            {
                this._Document = value;

                this._AsthmaDocument = this._Document.DocumentationAsthma;
            }
        }

        internal DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Sets up the control
        /// </summary>
        public void InitializeControls()
        {
            // Assigning the data source pulls the PeakFlow values into the text box and checkbox,
            // which raises TextChanged, CheckStateChanged and BindingComplete and so already
            // reaches the validator and ValidateMandatoryFields.
            if (this._AsthmaDocument != null)
                this._bsAsthma.DataSource = this._AsthmaDocument;

            // True when the documentation was created on or after its eDmpAsthma30ValidFrom date;
            // ValidateMandatoryFields computes the same two flags again.
            var q22019Active = this._Document.DocumentationAsthma.CreatedDate >= this._Document.DocumentationAsthma.eDmpAsthma30ValidFrom;
            var IsDocumentationPreQ22019 = Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(this._Document.DocumentationAsthma);
            // Traced: flag true and q22019Active true leaves None, MoreThanTwiceWeekly and
            // UpToTwiceWeekly; flag true and q22019Active false leaves None, Daily, Weekly and
            // LessThanWeekly; flag false and q22019Active true leaves None, LessThanOnceAWeek,
            // OnceAWeek, TwiceAWeek and MoreThanTwiceWeekly. _optNone is never hidden.
            this._optDaily.Visible = !q22019Active;
            this._optWeekly.Visible = !q22019Active;
            this._optLessThanWeekly.Visible = !q22019Active;
            this._optMoreThanTwiceWeekly.Visible = q22019Active || !IsDocumentationPreQ22019;
            this._optUpToTwiceWeekly.Visible = q22019Active && IsDocumentationPreQ22019;
            this._optLessThanOnceAWeek.Visible = !IsDocumentationPreQ22019;
            this._optOnceAWeek.Visible = !IsDocumentationPreQ22019;
            this._optTwiceAWeek.Visible = !IsDocumentationPreQ22019;

            //#1544 Symptomfrequenz (ab 2019)
            if (_Document.DocumentationAsthma.SymptomFrequency != null)
            {
                // Setting Checked raises _optSymptomFrequency_CheckedChanged, which reads the
                // group back and stores the same value, so the document keeps its value but the
                // validator runs. A stored value whose button is hidden still gets its button
                // checked.
                switch (_Document.DocumentationAsthma.SymptomFrequency)
                {
                    case DmpAsthmaSymptomFrequency.Daily:
                        _optDaily.Checked = true;
                        break;
                    case DmpAsthmaSymptomFrequency.Weekly:
                        _optWeekly.Checked = true;
                        break;
                    case DmpAsthmaSymptomFrequency.LessThanWeekly:
                        _optLessThanWeekly.Checked = true;
                        break;
                    case DmpAsthmaSymptomFrequency.Never:
                        _optNone.Checked = true;
                        break;
                    case DmpAsthmaSymptomFrequency.MoreThanTwiceWeekly:
                        _optMoreThanTwiceWeekly.Checked = true;
                        break;
                    case DmpAsthmaSymptomFrequency.UpToTwiceWeekly:
                        _optUpToTwiceWeekly.Checked = true;
                        break;
                    case DmpAsthmaSymptomFrequency.OnceAWeek:
                        _optOnceAWeek.Checked = true;
                        break;
                    case DmpAsthmaSymptomFrequency.TwiceAWeek:
                        _optTwiceAWeek.Checked = true;
                        break;
                    case DmpAsthmaSymptomFrequency.LessThanOnceAWeek:
                        _optLessThanOnceAWeek.Checked = true;
                        break;
                }
            }

            // When the flag is false the peak-flow row is relabelled as an FEV1 percentage and the
            // three newer questions are filled from the document; otherwise they are hidden.
            if (!IsDocumentationPreQ22019)
            {
                _label2.Text = "Aktueller FEV1-Wert (mindestenes alle 12 Monate):";
                _lblPeakFlow.Text = "Prozent des Sollwertes";

                //Bedarfsmedikation
                if (_Document.DocumentationAsthma.MedicationFrequency != null)
                {
                    // Same pattern as the symptom switch: each Checked assignment raises
                    // _optCMFrequency_CheckedChanged.
                    switch (_Document.DocumentationAsthma.MedicationFrequency)
                    {
                        case DmpAsthmaConsumptionMedicationFrequency.Never:
                            _optCMNone.Checked = true;
                            break;
                        case DmpAsthmaConsumptionMedicationFrequency.MoreThanTwiceWeekly:
                            _optCMMoreThanTwiceWeekly.Checked = true;
                            break;
                        case DmpAsthmaConsumptionMedicationFrequency.OnceAWeek:
                            _optCMOnceAWeek.Checked = true;
                            break;
                        case DmpAsthmaConsumptionMedicationFrequency.TwiceAWeek:
                            _optCMTwiceAWeek.Checked = true;
                            break;
                        case DmpAsthmaConsumptionMedicationFrequency.LessThanOnceAWeek:
                            _optCMLessThanOnceAWeek.Checked = true;
                            break;
                    }
                }

                //#1544 Einschraenkung im Alltag
                if (_Document.DocumentationAsthma.RestrictionDailyActivity.HasValue)
                {
                    // A null RestrictionDailyActivity leaves both buttons unchecked, which
                    // ValidateMandatoryFields shows as unanswered.
                    if (_Document.DocumentationAsthma.RestrictionDailyActivity.Value)
                    {
                        _optRDAYes.Checked = true;
                    }
                    else
                    {
                        _optRDANo.Checked = true;
                    }
                }

                //#1544 Störung des Nachtschlafs
                if (_Document.DocumentationAsthma.DisorderSleep.HasValue)
                {
                    // Same three-way mapping: true checks Ja, false checks Nein, null leaves both
                    // clear.
                    if (_Document.DocumentationAsthma.DisorderSleep.Value)
                    {
                        _optDSYes.Checked = true;
                    }
                    else
                    {
                        _optDSNo.Checked = true;
                    }
                }
            }
            else
            {
                // Older versions never ask for reliever-medication use, activity or sleep, so these
                // questions and their options are hidden.
                _lblBedarfsmedikation.Visible = false;
                _pnlMedicationFrequency.Visible = false;            
                _lblRDA.Visible = false;
                _pnlRestrictionDailyActivity.Visible = false;
                _lblDS.Visible = false;
                _pnlDisorderSleep.Visible = false;

            }

            // Runs last so label colours reflect the final button states, also when nothing was
            // stored and no handler fired.
            this.ValidateMandatoryFields();            
        }

        /// <summary>
        /// Paints each question label with NON_MANDATORY_COLOR once answered and MANDATORY_COLOR
        /// otherwise. Example: q22019Active true, pre flag true and only _optDaily checked matches
        /// none of the four clauses, so the symptom label keeps the mandatory colour.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            var q22019Active = this._Document.DocumentationAsthma.CreatedDate >= this._Document.DocumentationAsthma.eDmpAsthma30ValidFrom;
            var IsDocumentationPreQ22019 = Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(this._Document.DocumentationAsthma);

            //#1544 Symptomfrequenz (ab 2019)
            if ((!q22019Active && (_optDaily.Checked || _optWeekly.Checked || _optLessThanWeekly.Checked))
                    || (q22019Active  
                     && (_optMoreThanTwiceWeekly.Checked || _optUpToTwiceWeekly.Checked))
                    || (!IsDocumentationPreQ22019
                     && (_optMoreThanTwiceWeekly.Checked || _optTwiceAWeek.Checked || _optOnceAWeek.Checked || _optLessThanOnceAWeek.Checked))
                    || _optNone.Checked)
                {
                _lblSymptomFrequency.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                _lblSymptomFrequency.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;
            }

            // The three newer questions are judged only when they are shown; otherwise their
            // labels keep the colour they already have.
            if (!IsDocumentationPreQ22019)
            {
                if ((_optCMMoreThanTwiceWeekly.Checked || _optCMTwiceAWeek.Checked ||
                    _optCMOnceAWeek.Checked || _optCMLessThanOnceAWeek.Checked
                    || _optCMNone.Checked))
                {
                    _lblBedarfsmedikation.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblBedarfsmedikation.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;
                }

                if (_optRDANo.Checked || _optRDAYes.Checked)
                {
                    _lblRDA.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblRDA.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;
                }

                if (_optDSNo.Checked || _optDSYes.Checked)
                {
                    _lblDS.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblDS.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;
                }
            }


            // Tests the raw text, not the converted PeakFlow.Value, so any non-blank text or a
            // ticked box marks the row answered.
            if (_chkPeakFlowAccomplished.Checked || !string.IsNullOrWhiteSpace(_txtPeakFlowValue.Text))
            {
                _label2.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                _label2.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;
            }
        }

        #endregion

        #region gui event handling & helper methods

        /// <summary>
        /// Maps the checked button of the symptom group to the enum, or to null when none is
        /// checked. Every button raises this when it is checked and when it is unchecked; because
        /// each call reads the whole group, the last event leaves the document matching the visible
        /// selection.
        /// </summary>
        private void _optSymptomFrequency_CheckedChanged(object sender, EventArgs e)
        {
            DmpAsthmaSymptomFrequency? value = null;

            if (_optDaily.Checked)
            {
                value = DmpAsthmaSymptomFrequency.Daily;
            }
            else if (_optWeekly.Checked)
            {
                value = DmpAsthmaSymptomFrequency.Weekly;
            }
            else if (_optLessThanWeekly.Checked)
            {
                value = DmpAsthmaSymptomFrequency.LessThanWeekly;
            }
            else if (_optNone.Checked)
            {
                value = DmpAsthmaSymptomFrequency.Never;
            }
            else if (_optMoreThanTwiceWeekly.Checked)
            {
                value = DmpAsthmaSymptomFrequency.MoreThanTwiceWeekly;
            }
            else if (_optUpToTwiceWeekly.Checked)
            {
                value = DmpAsthmaSymptomFrequency.UpToTwiceWeekly;
            }
            else if (_optLessThanOnceAWeek.Checked)
            {
                value = DmpAsthmaSymptomFrequency.LessThanOnceAWeek;
            }
            else if (_optOnceAWeek.Checked)
            {
                value = DmpAsthmaSymptomFrequency.OnceAWeek;
            }
            else if (_optTwiceAWeek.Checked)
            {
                value = DmpAsthmaSymptomFrequency.TwiceAWeek;
            }

            this._Document.DocumentationAsthma.SymptomFrequency = value;
            this._Validator.ValidateField(this._pnlSymptomFrequency);
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Same scheme for the medication group, with five possible values besides null.
        /// </summary>
        private void _optCMFrequency_CheckedChanged(object sender, EventArgs e)
        {
            DmpAsthmaConsumptionMedicationFrequency? value = null;
            if (_optCMNone.Checked)
            {
                value = DmpAsthmaConsumptionMedicationFrequency.Never;
            }
            else if (_optCMMoreThanTwiceWeekly.Checked)
            {
                value = DmpAsthmaConsumptionMedicationFrequency.MoreThanTwiceWeekly;
            }
            else if (_optCMLessThanOnceAWeek.Checked)
            {
                value = DmpAsthmaConsumptionMedicationFrequency.LessThanOnceAWeek;
            }
            else if (_optCMOnceAWeek.Checked)
            {
                value = DmpAsthmaConsumptionMedicationFrequency.OnceAWeek;
            }
            else if (_optCMTwiceAWeek.Checked)
            {
                value = DmpAsthmaConsumptionMedicationFrequency.TwiceAWeek;
            }

            this._Document.DocumentationAsthma.MedicationFrequency = value;
            this._Validator.ValidateField(this._pnlMedicationFrequency);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Attached to the Text binding's BindingComplete in the constructor, so the sender is the
        /// Binding, which the cast relies on; _lblPeakFlow is handed to the validator together with
        /// the binding result.
        /// </summary>
        private void _txtPeakFlowValue_Validated(object sender, BindingCompleteEventArgs e)
        {
            this._Validator.ValidateDataboundNumberfield((System.Windows.Forms.Binding)sender, e, this._lblPeakFlow);
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Wired to the text box's TextChanged so the row's mandatory colour follows each
        /// keystroke, including text set by the binding.
        /// </summary>
        private void _txt_TextChanged(object sender, EventArgs e)
        {
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Ticking the box clears PeakFlow.Value and disables the text box, so the tick and a value
        /// are not stored together; unticking only re-enables the box and restores no earlier
        /// value. Also fires when the bound Accomplished value is pulled in.
        /// </summary>
        private void _chkPeakFlowAccomplished_CheckStateChanged(object sender, EventArgs e)
        {
            if (_chkPeakFlowAccomplished.Checked)
            {
                if (this._AsthmaDocument.PeakFlow.Value != null)
                    this._AsthmaDocument.PeakFlow.Value = null;
                this._txtPeakFlowValue.Enabled = false;
            }
            else
            {
                this._txtPeakFlowValue.Enabled = true;
            }

            this._Validator.ValidateField(this._lblPeakFlow);
            this.ValidateMandatoryFields();
        }

        private void _optRDA_CheckedChanged(object sender, EventArgs e)
        {
            // Any event from the pair reads both buttons, so clearing both buttons stores null
            // in the document.
            _AsthmaDocument.RestrictionDailyActivity = _optRDAYes.Checked || _optRDANo.Checked ? _optRDAYes.Checked : (bool?)null;
            _Validator.ValidateField(_pnlRestrictionDailyActivity);
            ValidateMandatoryFields();
        }

        private void _optDS_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the activity question: clearing both buttons stores null.
            _AsthmaDocument.DisorderSleep = _optDSYes.Checked || _optDSNo.Checked ? _optDSYes.Checked : (bool?)null;
            _Validator.ValidateField(_pnlDisorderSleep);
            ValidateMandatoryFields();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components such as _bsAsthma; child controls
            // are disposed through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: each question's buttons share one FlowLayoutPanel and one
        /// CheckedChanged handler, the peak-flow box takes at most 5 characters, and _bsAsthma gets
        /// the DmpDocumentationAsthma type as data source so the constructor's property paths
        /// resolve before a real object is assigned.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAnamnesisAsthma = new System.Windows.Forms.GroupBox();
            this._pnlDisorderSleep = new System.Windows.Forms.FlowLayoutPanel();
            this._optDSYes = new DeselectableRadioButton();
            this._optDSNo = new DeselectableRadioButton();
            this._lblDS = new System.Windows.Forms.Label();
            this._pnlRestrictionDailyActivity = new System.Windows.Forms.FlowLayoutPanel();
            this._optRDAYes = new DeselectableRadioButton();
            this._optRDANo = new DeselectableRadioButton();
            this._lblRDA = new System.Windows.Forms.Label();
            this._pnlMedicationFrequency = new System.Windows.Forms.FlowLayoutPanel();
            this._optCMNone = new DeselectableRadioButton();
            this._optCMLessThanOnceAWeek = new DeselectableRadioButton();
            this._optCMOnceAWeek = new DeselectableRadioButton();
            this._optCMTwiceAWeek = new DeselectableRadioButton();
            this._optCMMoreThanTwiceWeekly = new DeselectableRadioButton();
            this._lblBedarfsmedikation = new System.Windows.Forms.Label();
            this._pnlSymptomFrequency = new System.Windows.Forms.FlowLayoutPanel();
            this._optNone = new DeselectableRadioButton();
            this._optDaily = new DeselectableRadioButton();
            this._optWeekly = new DeselectableRadioButton();
            this._optLessThanWeekly = new DeselectableRadioButton();
            this._optUpToTwiceWeekly = new DeselectableRadioButton();
            this._optLessThanOnceAWeek = new DeselectableRadioButton();
            this._optOnceAWeek = new DeselectableRadioButton();
            this._optTwiceAWeek = new DeselectableRadioButton();
            this._optMoreThanTwiceWeekly = new DeselectableRadioButton();
            this._chkPeakFlowAccomplished = new System.Windows.Forms.CheckBox();
            this._txtPeakFlowValue = new System.Windows.Forms.TextBox();
            this._lblPeakFlow = new System.Windows.Forms.Label();
            this._label2 = new System.Windows.Forms.Label();
            this._lblSymptomFrequency = new System.Windows.Forms.Label();
            this._bsAsthma = new System.Windows.Forms.BindingSource(this.components);
            this.grpAnamnesisAsthma.SuspendLayout();
            this._pnlDisorderSleep.SuspendLayout();
            this._pnlRestrictionDailyActivity.SuspendLayout();
            this._pnlMedicationFrequency.SuspendLayout();
            this._pnlSymptomFrequency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsAsthma)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAnamnesisAsthma
            // 
            this.grpAnamnesisAsthma.Controls.Add(this._pnlDisorderSleep);
            this.grpAnamnesisAsthma.Controls.Add(this._lblDS);
            this.grpAnamnesisAsthma.Controls.Add(this._pnlRestrictionDailyActivity);
            this.grpAnamnesisAsthma.Controls.Add(this._lblRDA);
            this.grpAnamnesisAsthma.Controls.Add(this._pnlMedicationFrequency);
            this.grpAnamnesisAsthma.Controls.Add(this._lblBedarfsmedikation);
            this.grpAnamnesisAsthma.Controls.Add(this._pnlSymptomFrequency);
            this.grpAnamnesisAsthma.Controls.Add(this._chkPeakFlowAccomplished);
            this.grpAnamnesisAsthma.Controls.Add(this._txtPeakFlowValue);
            this.grpAnamnesisAsthma.Controls.Add(this._lblPeakFlow);
            this.grpAnamnesisAsthma.Controls.Add(this._label2);
            this.grpAnamnesisAsthma.Controls.Add(this._lblSymptomFrequency);
            this.grpAnamnesisAsthma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAnamnesisAsthma.Location = new System.Drawing.Point(3, 3);
            this.grpAnamnesisAsthma.Name = "grpAnamnesisAsthma";
            this.grpAnamnesisAsthma.Size = new System.Drawing.Size(1378, 178);
            this.grpAnamnesisAsthma.TabIndex = 0;
            this.grpAnamnesisAsthma.TabStop = false;
            this.grpAnamnesisAsthma.Text = "Asthma bronchiale";
            // 
            // _pnlDisorderSleep
            // 
            this._pnlDisorderSleep.Controls.Add(this._optDSYes);
            this._pnlDisorderSleep.Controls.Add(this._optDSNo);
            this._pnlDisorderSleep.Location = new System.Drawing.Point(316, 140);
            this._pnlDisorderSleep.Name = "_pnlDisorderSleep";
            this._pnlDisorderSleep.Size = new System.Drawing.Size(253, 23);
            this._pnlDisorderSleep.TabIndex = 11;
            // 
            // _optDSYes
            // 
            this._optDSYes.AutoSize = true;
            this._optDSYes.Location = new System.Drawing.Point(3, 3);
            this._optDSYes.Name = "_optDSYes";
            this._optDSYes.Size = new System.Drawing.Size(36, 17);
            this._optDSYes.TabIndex = 5;
            this._optDSYes.TabStop = true;
            this._optDSYes.Text = "Ja";
            this._optDSYes.UseVisualStyleBackColor = true;
            this._optDSYes.CheckedChanged += new System.EventHandler(this._optDS_CheckedChanged);
            // 
            // _optDSNo
            // 
            this._optDSNo.AutoSize = true;
            this._optDSNo.Location = new System.Drawing.Point(45, 3);
            this._optDSNo.Name = "_optDSNo";
            this._optDSNo.Size = new System.Drawing.Size(47, 17);
            this._optDSNo.TabIndex = 8;
            this._optDSNo.TabStop = true;
            this._optDSNo.Text = "Nein";
            this._optDSNo.UseVisualStyleBackColor = true;
            this._optDSNo.CheckedChanged += new System.EventHandler(this._optDS_CheckedChanged);
            // 
            // _lblDS
            // 
            this._lblDS.Location = new System.Drawing.Point(6, 135);
            this._lblDS.Name = "_lblDS";
            this._lblDS.Size = new System.Drawing.Size(300, 28);
            this._lblDS.TabIndex = 10;
            this._lblDS.Text = "In den letzten 4 Wochen: Asthmabedingte Störung des Nachtschlafes:";
            // 
            // _pnlRestrictionDailyActivity
            // 
            this._pnlRestrictionDailyActivity.Controls.Add(this._optRDAYes);
            this._pnlRestrictionDailyActivity.Controls.Add(this._optRDANo);
            this._pnlRestrictionDailyActivity.Location = new System.Drawing.Point(316, 104);
            this._pnlRestrictionDailyActivity.Name = "_pnlRestrictionDailyActivity";
            this._pnlRestrictionDailyActivity.Size = new System.Drawing.Size(253, 23);
            this._pnlRestrictionDailyActivity.TabIndex = 9;
            // 
            // _optRDAYes
            // 
            this._optRDAYes.AutoSize = true;
            this._optRDAYes.Location = new System.Drawing.Point(3, 3);
            this._optRDAYes.Name = "_optRDAYes";
            this._optRDAYes.Size = new System.Drawing.Size(36, 17);
            this._optRDAYes.TabIndex = 5;
            this._optRDAYes.TabStop = true;
            this._optRDAYes.Text = "Ja";
            this._optRDAYes.UseVisualStyleBackColor = true;
            this._optRDAYes.CheckedChanged += new System.EventHandler(this._optRDA_CheckedChanged);
            // 
            // _optRDANo
            // 
            this._optRDANo.AutoSize = true;
            this._optRDANo.Location = new System.Drawing.Point(45, 3);
            this._optRDANo.Name = "_optRDANo";
            this._optRDANo.Size = new System.Drawing.Size(47, 17);
            this._optRDANo.TabIndex = 8;
            this._optRDANo.TabStop = true;
            this._optRDANo.Text = "Nein";
            this._optRDANo.UseVisualStyleBackColor = true;
            this._optRDANo.CheckedChanged += new System.EventHandler(this._optRDA_CheckedChanged);
            // 
            // _lblRDA
            // 
            this._lblRDA.Location = new System.Drawing.Point(6, 100);
            this._lblRDA.Name = "_lblRDA";
            this._lblRDA.Size = new System.Drawing.Size(300, 28);
            this._lblRDA.TabIndex = 8;
            this._lblRDA.Text = "In den letzten 4 Wochen: Einschränkung von Aktivitäten im Alltag wegen Asthma bro" +
    "nchiale:";
            // 
            // _pnlMedicationFrequency
            // 
            this._pnlMedicationFrequency.Controls.Add(this._optCMNone);
            this._pnlMedicationFrequency.Controls.Add(this._optCMLessThanOnceAWeek);
            this._pnlMedicationFrequency.Controls.Add(this._optCMOnceAWeek);
            this._pnlMedicationFrequency.Controls.Add(this._optCMTwiceAWeek);
            this._pnlMedicationFrequency.Controls.Add(this._optCMMoreThanTwiceWeekly);
            this._pnlMedicationFrequency.Location = new System.Drawing.Point(316, 72);
            this._pnlMedicationFrequency.Name = "_pnlMedicationFrequency";
            this._pnlMedicationFrequency.Size = new System.Drawing.Size(607, 23);
            this._pnlMedicationFrequency.TabIndex = 7;
            // 
            // _optCMNone
            // 
            this._optCMNone.AutoSize = true;
            this._optCMNone.Location = new System.Drawing.Point(3, 3);
            this._optCMNone.Name = "_optCMNone";
            this._optCMNone.Size = new System.Drawing.Size(52, 17);
            this._optCMNone.TabIndex = 5;
            this._optCMNone.TabStop = true;
            this._optCMNone.Text = "Keine";
            this._optCMNone.UseVisualStyleBackColor = true;
            this._optCMNone.CheckedChanged += new System.EventHandler(this._optCMFrequency_CheckedChanged);
            // 
            // _optCMLessThanOnceAWeek
            // 
            this._optCMLessThanOnceAWeek.AutoSize = true;
            this._optCMLessThanOnceAWeek.Location = new System.Drawing.Point(61, 3);
            this._optCMLessThanOnceAWeek.Name = "_optCMLessThanOnceAWeek";
            this._optCMLessThanOnceAWeek.Size = new System.Drawing.Size(119, 17);
            this._optCMLessThanOnceAWeek.TabIndex = 8;
            this._optCMLessThanOnceAWeek.TabStop = true;
            this._optCMLessThanOnceAWeek.Text = "< 1 mal wöchentlich";
            this._optCMLessThanOnceAWeek.UseVisualStyleBackColor = true;
            this._optCMLessThanOnceAWeek.CheckedChanged += new System.EventHandler(this._optCMFrequency_CheckedChanged);
            // 
            // _optCMOnceAWeek
            // 
            this._optCMOnceAWeek.AutoSize = true;
            this._optCMOnceAWeek.Location = new System.Drawing.Point(186, 3);
            this._optCMOnceAWeek.Name = "_optCMOnceAWeek";
            this._optCMOnceAWeek.Size = new System.Drawing.Size(110, 17);
            this._optCMOnceAWeek.TabIndex = 7;
            this._optCMOnceAWeek.TabStop = true;
            this._optCMOnceAWeek.Text = "1 mal wöchentlich";
            this._optCMOnceAWeek.UseVisualStyleBackColor = true;
            this._optCMOnceAWeek.CheckedChanged += new System.EventHandler(this._optCMFrequency_CheckedChanged);
            // 
            // _optCMTwiceAWeek
            // 
            this._optCMTwiceAWeek.AutoSize = true;
            this._optCMTwiceAWeek.Location = new System.Drawing.Point(302, 3);
            this._optCMTwiceAWeek.Name = "_optCMTwiceAWeek";
            this._optCMTwiceAWeek.Size = new System.Drawing.Size(110, 17);
            this._optCMTwiceAWeek.TabIndex = 6;
            this._optCMTwiceAWeek.TabStop = true;
            this._optCMTwiceAWeek.Text = "2 mal wöchentlich";
            this._optCMTwiceAWeek.UseVisualStyleBackColor = true;
            this._optCMTwiceAWeek.CheckedChanged += new System.EventHandler(this._optCMFrequency_CheckedChanged);
            // 
            // _optCMMoreThanTwiceWeekly
            // 
            this._optCMMoreThanTwiceWeekly.AutoSize = true;
            this._optCMMoreThanTwiceWeekly.Location = new System.Drawing.Point(418, 3);
            this._optCMMoreThanTwiceWeekly.Name = "_optCMMoreThanTwiceWeekly";
            this._optCMMoreThanTwiceWeekly.Size = new System.Drawing.Size(169, 17);
            this._optCMMoreThanTwiceWeekly.TabIndex = 3;
            this._optCMMoreThanTwiceWeekly.TabStop = true;
            this._optCMMoreThanTwiceWeekly.Text = "Häufiger als 2 mal wöchentlich";
            this._optCMMoreThanTwiceWeekly.UseVisualStyleBackColor = true;
            this._optCMMoreThanTwiceWeekly.CheckedChanged += new System.EventHandler(this._optCMFrequency_CheckedChanged);
            // 
            // _lblBedarfsmedikation
            // 
            this._lblBedarfsmedikation.Location = new System.Drawing.Point(6, 69);
            this._lblBedarfsmedikation.Name = "_lblBedarfsmedikation";
            this._lblBedarfsmedikation.Size = new System.Drawing.Size(300, 28);
            this._lblBedarfsmedikation.TabIndex = 6;
            this._lblBedarfsmedikation.Text = "In den letzten 4 Wochen: Häufigkeit des Einsatzes der Bedarfsmedikation:";
            // 
            // _pnlSymptomFrequency
            // 
            this._pnlSymptomFrequency.Controls.Add(this._optNone);
            this._pnlSymptomFrequency.Controls.Add(this._optDaily);
            this._pnlSymptomFrequency.Controls.Add(this._optWeekly);
            this._pnlSymptomFrequency.Controls.Add(this._optLessThanWeekly);
            this._pnlSymptomFrequency.Controls.Add(this._optUpToTwiceWeekly);
            this._pnlSymptomFrequency.Controls.Add(this._optLessThanOnceAWeek);
            this._pnlSymptomFrequency.Controls.Add(this._optOnceAWeek);
            this._pnlSymptomFrequency.Controls.Add(this._optTwiceAWeek);
            this._pnlSymptomFrequency.Controls.Add(this._optMoreThanTwiceWeekly);
            this._pnlSymptomFrequency.Location = new System.Drawing.Point(316, 19);
            this._pnlSymptomFrequency.Name = "_pnlSymptomFrequency";
            this._pnlSymptomFrequency.Size = new System.Drawing.Size(1048, 23);
            this._pnlSymptomFrequency.TabIndex = 2;
            // 
            // _optNone
            // 
            this._optNone.AutoSize = true;
            this._optNone.Location = new System.Drawing.Point(3, 3);
            this._optNone.Name = "_optNone";
            this._optNone.Size = new System.Drawing.Size(52, 17);
            this._optNone.TabIndex = 5;
            this._optNone.TabStop = true;
            this._optNone.Text = "Keine";
            this._optNone.UseVisualStyleBackColor = true;
            this._optNone.CheckedChanged += new System.EventHandler(this._optSymptomFrequency_CheckedChanged);
            // 
            // _optDaily
            // 
            this._optDaily.AutoSize = true;
            this._optDaily.Location = new System.Drawing.Point(61, 3);
            this._optDaily.Name = "_optDaily";
            this._optDaily.Size = new System.Drawing.Size(60, 17);
            this._optDaily.TabIndex = 0;
            this._optDaily.TabStop = true;
            this._optDaily.Text = "Täglich";
            this._optDaily.UseVisualStyleBackColor = true;
            this._optDaily.CheckedChanged += new System.EventHandler(this._optSymptomFrequency_CheckedChanged);
            // 
            // _optWeekly
            // 
            this._optWeekly.AutoSize = true;
            this._optWeekly.Location = new System.Drawing.Point(127, 3);
            this._optWeekly.Name = "_optWeekly";
            this._optWeekly.Size = new System.Drawing.Size(85, 17);
            this._optWeekly.TabIndex = 1;
            this._optWeekly.TabStop = true;
            this._optWeekly.Text = "Wöchentlich";
            this._optWeekly.UseVisualStyleBackColor = true;
            this._optWeekly.CheckedChanged += new System.EventHandler(this._optSymptomFrequency_CheckedChanged);
            // 
            // _optLessThanWeekly
            // 
            this._optLessThanWeekly.AutoSize = true;
            this._optLessThanWeekly.Location = new System.Drawing.Point(218, 3);
            this._optLessThanWeekly.Name = "_optLessThanWeekly";
            this._optLessThanWeekly.Size = new System.Drawing.Size(140, 17);
            this._optLessThanWeekly.TabIndex = 2;
            this._optLessThanWeekly.TabStop = true;
            this._optLessThanWeekly.Text = "Seltener als wöchentlich";
            this._optLessThanWeekly.UseVisualStyleBackColor = true;
            this._optLessThanWeekly.CheckedChanged += new System.EventHandler(this._optSymptomFrequency_CheckedChanged);
            // 
            // _optUpToTwiceWeekly
            // 
            this._optUpToTwiceWeekly.AutoSize = true;
            this._optUpToTwiceWeekly.Location = new System.Drawing.Point(364, 3);
            this._optUpToTwiceWeekly.Name = "_optUpToTwiceWeekly";
            this._optUpToTwiceWeekly.Size = new System.Drawing.Size(140, 17);
            this._optUpToTwiceWeekly.TabIndex = 4;
            this._optUpToTwiceWeekly.TabStop = true;
            this._optUpToTwiceWeekly.Text = "bis zu 2 mal wöchentlich";
            this._optUpToTwiceWeekly.UseVisualStyleBackColor = true;
            this._optUpToTwiceWeekly.CheckedChanged += new System.EventHandler(this._optSymptomFrequency_CheckedChanged);
            // 
            // _optLessThanOnceAWeek
            // 
            this._optLessThanOnceAWeek.AutoSize = true;
            this._optLessThanOnceAWeek.Location = new System.Drawing.Point(510, 3);
            this._optLessThanOnceAWeek.Name = "_optLessThanOnceAWeek";
            this._optLessThanOnceAWeek.Size = new System.Drawing.Size(119, 17);
            this._optLessThanOnceAWeek.TabIndex = 8;
            this._optLessThanOnceAWeek.TabStop = true;
            this._optLessThanOnceAWeek.Text = "< 1 mal wöchentlich";
            this._optLessThanOnceAWeek.UseVisualStyleBackColor = true;
            this._optLessThanOnceAWeek.CheckedChanged += new System.EventHandler(this._optSymptomFrequency_CheckedChanged);
            // 
            // _optOnceAWeek
            // 
            this._optOnceAWeek.AutoSize = true;
            this._optOnceAWeek.Location = new System.Drawing.Point(635, 3);
            this._optOnceAWeek.Name = "_optOnceAWeek";
            this._optOnceAWeek.Size = new System.Drawing.Size(110, 17);
            this._optOnceAWeek.TabIndex = 7;
            this._optOnceAWeek.TabStop = true;
            this._optOnceAWeek.Text = "1 mal wöchentlich";
            this._optOnceAWeek.UseVisualStyleBackColor = true;
            this._optOnceAWeek.CheckedChanged += new System.EventHandler(this._optSymptomFrequency_CheckedChanged);
            // 
            // _optTwiceAWeek
            // 
            this._optTwiceAWeek.AutoSize = true;
            this._optTwiceAWeek.Location = new System.Drawing.Point(751, 3);
            this._optTwiceAWeek.Name = "_optTwiceAWeek";
            this._optTwiceAWeek.Size = new System.Drawing.Size(110, 17);
            this._optTwiceAWeek.TabIndex = 6;
            this._optTwiceAWeek.TabStop = true;
            this._optTwiceAWeek.Text = "2 mal wöchentlich";
            this._optTwiceAWeek.UseVisualStyleBackColor = true;
            this._optTwiceAWeek.CheckedChanged += new System.EventHandler(this._optSymptomFrequency_CheckedChanged);
            // 
            // _optMoreThanTwiceWeekly
            // 
            this._optMoreThanTwiceWeekly.AutoSize = true;
            this._optMoreThanTwiceWeekly.Location = new System.Drawing.Point(867, 3);
            this._optMoreThanTwiceWeekly.Name = "_optMoreThanTwiceWeekly";
            this._optMoreThanTwiceWeekly.Size = new System.Drawing.Size(169, 17);
            this._optMoreThanTwiceWeekly.TabIndex = 3;
            this._optMoreThanTwiceWeekly.TabStop = true;
            this._optMoreThanTwiceWeekly.Text = "Häufiger als 2 mal wöchentlich";
            this._optMoreThanTwiceWeekly.UseVisualStyleBackColor = true;
            this._optMoreThanTwiceWeekly.CheckedChanged += new System.EventHandler(this._optSymptomFrequency_CheckedChanged);
            // 
            // _chkPeakFlowAccomplished
            // 
            this._chkPeakFlowAccomplished.AutoSize = true;
            this._chkPeakFlowAccomplished.Location = new System.Drawing.Point(316, 48);
            this._chkPeakFlowAccomplished.Name = "_chkPeakFlowAccomplished";
            this._chkPeakFlowAccomplished.Size = new System.Drawing.Size(112, 17);
            this._chkPeakFlowAccomplished.TabIndex = 4;
            this._chkPeakFlowAccomplished.Text = "nicht durchgeführt";
            this._chkPeakFlowAccomplished.UseVisualStyleBackColor = true;
            this._chkPeakFlowAccomplished.CheckStateChanged += new System.EventHandler(this._chkPeakFlowAccomplished_CheckStateChanged);
            // 
            // _txtPeakFlowValue
            // 
            this._txtPeakFlowValue.Location = new System.Drawing.Point(430, 46);
            this._txtPeakFlowValue.MaxLength = 5;
            this._txtPeakFlowValue.Name = "_txtPeakFlowValue";
            this._txtPeakFlowValue.Size = new System.Drawing.Size(50, 20);
            this._txtPeakFlowValue.TabIndex = 5;
            this._txtPeakFlowValue.TextChanged += new System.EventHandler(this._txt_TextChanged);
            // 
            // _lblPeakFlow
            // 
            this._lblPeakFlow.AutoSize = true;
            this._lblPeakFlow.Location = new System.Drawing.Point(487, 49);
            this._lblPeakFlow.Name = "_lblPeakFlow";
            this._lblPeakFlow.Size = new System.Drawing.Size(30, 13);
            this._lblPeakFlow.TabIndex = 5;
            this._lblPeakFlow.Text = "l/min";
            this._lblPeakFlow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _label2
            // 
            this._label2.AutoSize = true;
            this._label2.Location = new System.Drawing.Point(6, 49);
            this._label2.Name = "_label2";
            this._label2.Size = new System.Drawing.Size(130, 13);
            this._label2.TabIndex = 3;
            this._label2.Text = "Aktueller Peak-Flow-Wert:";
            // 
            // _lblSymptomFrequency
            // 
            this._lblSymptomFrequency.Location = new System.Drawing.Point(6, 18);
            this._lblSymptomFrequency.Name = "_lblSymptomFrequency";
            this._lblSymptomFrequency.Size = new System.Drawing.Size(300, 28);
            this._lblSymptomFrequency.TabIndex = 1;
            this._lblSymptomFrequency.Text = "In den letzten 4 Wochen: Häufigkeit von Asthma-Symptomen tagsüber:";
            // 
            // _bsAsthma
            // 
            this._bsAsthma.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationAsthma);
            // 
            // DmpAnamnesisAsthmaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpAnamnesisAsthma);
            this.Name = "DmpAnamnesisAsthmaControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(1384, 184);
            this.grpAnamnesisAsthma.ResumeLayout(false);
            this.grpAnamnesisAsthma.PerformLayout();
            this._pnlDisorderSleep.ResumeLayout(false);
            this._pnlDisorderSleep.PerformLayout();
            this._pnlRestrictionDailyActivity.ResumeLayout(false);
            this._pnlRestrictionDailyActivity.PerformLayout();
            this._pnlMedicationFrequency.ResumeLayout(false);
            this._pnlMedicationFrequency.PerformLayout();
            this._pnlSymptomFrequency.ResumeLayout(false);
            this._pnlSymptomFrequency.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsAsthma)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region inits

        /// <summary>
        /// Designer-managed fields; the labels are recoloured by ValidateMandatoryFields, and the
        /// panels are what the handlers pass to the validator.
        /// </summary>
        System.Windows.Forms.GroupBox grpAnamnesisAsthma;

        System.ComponentModel.IContainer components;

        System.Windows.Forms.Label _label2;

        System.Windows.Forms.Label _lblSymptomFrequency;

        System.Windows.Forms.CheckBox _chkPeakFlowAccomplished;

        System.Windows.Forms.TextBox _txtPeakFlowValue;
        System.Windows.Forms.Label _lblPeakFlow;

        System.Windows.Forms.BindingSource _bsAsthma;
        System.Windows.Forms.FlowLayoutPanel _pnlSymptomFrequency;
        /// <summary>
        /// Symptom options; their visibility depends on the two flags computed in
        /// InitializeControls.
        /// </summary>
        private DeselectableRadioButton _optNone;
        private DeselectableRadioButton _optDaily;
        private DeselectableRadioButton _optLessThanWeekly;
        private DeselectableRadioButton _optWeekly;
        private DeselectableRadioButton _optMoreThanTwiceWeekly;
        private DeselectableRadioButton _optUpToTwiceWeekly;
        private DeselectableRadioButton _optTwiceAWeek;
        private DeselectableRadioButton _optLessThanOnceAWeek;
        private DeselectableRadioButton _optOnceAWeek;
        private System.Windows.Forms.FlowLayoutPanel _pnlMedicationFrequency;
        private DeselectableRadioButton _optCMNone;
        private DeselectableRadioButton _optCMLessThanOnceAWeek;
        private DeselectableRadioButton _optCMOnceAWeek;
        private DeselectableRadioButton _optCMTwiceAWeek;
        private DeselectableRadioButton _optCMMoreThanTwiceWeekly;
        private System.Windows.Forms.Label _lblBedarfsmedikation;
        private System.Windows.Forms.FlowLayoutPanel _pnlRestrictionDailyActivity;
        private DeselectableRadioButton _optRDAYes;
        private DeselectableRadioButton _optRDANo;
        private System.Windows.Forms.Label _lblRDA;
        private System.Windows.Forms.FlowLayoutPanel _pnlDisorderSleep;
        private DeselectableRadioButton _optDSYes;
        private DeselectableRadioButton _optDSNo;
        private System.Windows.Forms.Label _lblDS;
        #endregion

    }
}
