/*
 * A Windows Forms user control that shows and edits the training section of a KHK documentation,
 * with two layouts chosen by whether DmpUtilities.IsDocumentationPreQ22021 returns true for it.
 * The caller sets Document and Validator, then calls InitializeControls. That call copies the
 * document's values into checkboxes, radio buttons and two TrainingPerceivedUC controls, and
 * colors the mandatory labels. Afterwards, event handlers write each user change back into the KHK
 * document, ask the Validator to check the field and recompute label colors through
 * ValidateMandatoryFields. The old layout's three checkboxes reach the document through data
 * binding instead. For follow-up or undetermined documentations the control also listens to the
 * diabetes documentation's PropertyChanged, and Dispose removes that subscription.
 */
using Dorrezo.Evlerio.Services.Dmp.Contract;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Trainings
{
    [ToolboxItem(false)]
    public class TrainingKhkControl : UserControl
    {
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Setting a document also caches its DocumentationKhk in _KhkDocument, so the value must
        /// not be null. The controls are not refreshed until InitializeControls is called.
        /// </summary>
        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                _Document = value;
                _KhkDocument = _Document.DocumentationKhk;
            }
        }
        /// <summary>
        /// Read by InitializeControls and every change handler; InitializeControls does nothing
        /// while it is null.
        /// </summary>
        private DmpDocumentationKhk _KhkDocument;
        
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation.DmpGuiValidationTool _Validator;
        /// <summary>
        /// Must be assigned before InitializeControls. Setting the radio buttons there raises
        /// handlers that call it, and _optTrainingAdvised_CheckedChanged validates even when the
        /// check is consumed.
        /// </summary>
        public Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation.DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        /// <summary>
        /// Recomputed on each InitializeControls call; it selects which layout is shown and which
        /// labels ValidateMandatoryFields checks.
        /// </summary>
        private bool isPreQ22021;

        public TrainingKhkControl()
        {
            InitializeComponent();

            // These bindings need the controls and binding source created by InitializeComponent.
            // Each checkbox's Checked follows a bool member of the bound object and writes back as
            // soon as it changes; a null member shows as unchecked.
            _chkDiabeticTraining.DataBindings.Add(new Binding("Checked",
                _bsTrainingAdvised, "DiabeticTraining", true, DataSourceUpdateMode.OnPropertyChanged, false));
            _chkHypertensionTraining.DataBindings.Add(new Binding("Checked",
                _bsTrainingAdvised, "HypertensionTraining", true, DataSourceUpdateMode.OnPropertyChanged, false));
            _chkNone.DataBindings.Add(new Binding("Checked",
                _bsTrainingAdvised, "None", true, DataSourceUpdateMode.OnPropertyChanged, false));
        }

        /// <summary>
        /// True only while InitializeControls copies document values into controls. The radio
        /// handlers pass it to DmpUtilities.ConsumeIrrelevantRadiobuttonCheck.
        /// </summary>
        private bool _InitControlsRunning = false;
        /// <summary>
        /// Call this after Document is set, and again whenever the document should be redisplayed;
        /// repeated calls keep each event subscription at one.
        /// </summary>
        public void InitializeControls()
        {
            if (_KhkDocument == null)
                return;
            _InitControlsRunning = true;
            isPreQ22021 = Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22021(_Document.DocumentationKhk);
            // The three old-layout checkboxes are rebound to this object even when the newer
            // layout is shown.
            _bsTrainingAdvised.DataSource = _KhkDocument.TrainingAdvisedOld;

            // The designer attaches _chkTrainingAdvised_CheckStateChanged to the three checkboxes
            // once. Removing it here and re-adding it in RegisterEvents keeps exactly one
            // subscription per checkbox across calls.
            DeRegisterEvents();
            // Pre-Q2 2021 layout: three checkboxes for advised training and both
            // perceived-training controls. The before-DMP question and the advised Yes/No radios
            // are hidden.
            if (isPreQ22021)
            {
                _lblTrainingPerceivedBeforeDMP.Visible = false;
                _pnlTrainingPerceivedBeforeDMP.Visible = false;
                _pnlDiabeticTrainingAdvisedKhk.Visible = false;
                _pnlDiabeticTrainingAdvisedKhkOld.Visible = true;
                _ucHypertensionTrainingPerceivedKhk.Visible = true;
            }
            else
            {
                // Newer layout: Yes/No radios for advised training and the before-DMP question;
                // the hypertension perceived control is hidden.
                _lblTrainingPerceivedBeforeDMP.Visible = true;
                _pnlTrainingPerceivedBeforeDMP.Visible = true;
                _pnlDiabeticTrainingAdvisedKhk.Visible = true;
                _pnlDiabeticTrainingAdvisedKhkOld.Visible = false;
                _ucHypertensionTrainingPerceivedKhk.Visible = false;
                // The before-DMP question is enabled only when IsFirstDocumentation is true. For a
                // follow-up or unknown documentation both radios are cleared and the question is
                // disabled. Example: first documentation with TrainingPerceivedBeforeDMP null
                // gives an enabled question with neither radio checked.
                if (_KhkDocument.IsFirstDocumentation.HasValue)
                {
                    if (_KhkDocument.IsFirstDocumentation.Value)
                    {
                        _lblTrainingPerceivedBeforeDMP.Enabled = true;
                        _pnlTrainingPerceivedBeforeDMP.Enabled = true;
                        if (_KhkDocument.TrainingPerceivedBeforeDMP.HasValue)
                        {
                            if (_KhkDocument.TrainingPerceivedBeforeDMP.Value)
                            {
                                _rbTrainingToDMP_Yes.Checked = true;
                            }
                            else
                            {
                                _rbTrainingToDMP_No.Checked = true;
                            }
                        }
                        else
                        {
                            _rbTrainingToDMP_No.Checked = false;
                            _rbTrainingToDMP_Yes.Checked = false;
                        }
                    }
                    else
                    {
                        _rbTrainingToDMP_No.Checked = false;
                        _rbTrainingToDMP_Yes.Checked = false;
                        _lblTrainingPerceivedBeforeDMP.Enabled = false;
                        _pnlTrainingPerceivedBeforeDMP.Enabled = false;
                    }
                }
                else
                {
                    _rbTrainingToDMP_No.Checked = false;
                    _rbTrainingToDMP_Yes.Checked = false;
                    _lblTrainingPerceivedBeforeDMP.Enabled = false;
                    _pnlTrainingPerceivedBeforeDMP.Enabled = false;
                }
                // Nullable TrainingAdvised maps to the radio pair: true checks Yes, false checks
                // No, null leaves both unchecked.
                if (_KhkDocument.TrainingAdvised.HasValue)
                {
                    if (_KhkDocument.TrainingAdvised.Value)
                    {
                        _optTrainingAdvisedYes.Checked = true;
                    }
                    else
                    {
                        _optTrainingAdvisedNo.Checked = true;
                    }
                }
                else
                {
                    _optTrainingAdvisedNo.Checked = false;
                    _optTrainingAdvisedYes.Checked = false;
                }
            }
            // Applies to both layouts. A first documentation disables the perceived controls
            // without loading values. A follow-up or unknown documentation loads DiabeticTraining
            // and HypertensionTraining into them.
            if (_Document.DocumentationKhk.IsFirstDocumentation.HasValue)
            {
                if (_Document.DocumentationKhk.IsFirstDocumentation.Value)
                {
                    _ucDiabeticTrainingPerceivedKhk.Enabled = false;
                    _ucHypertensionTrainingPerceivedKhk.Enabled = false;
                }
                else
                {
                    _ucDiabeticTrainingPerceivedKhk.TrainingPerceived = _KhkDocument.DiabeticTraining;
                    _ucHypertensionTrainingPerceivedKhk.TrainingPerceived = _KhkDocument.HypertensionTraining;
                }
            }
            else
            {
                _ucDiabeticTrainingPerceivedKhk.TrainingPerceived = _KhkDocument.DiabeticTraining;
                _ucHypertensionTrainingPerceivedKhk.TrainingPerceived = _KhkDocument.HypertensionTraining;
            }
            // Runs after all controls hold the document values, so the label colors match the
            // loaded state.
            ValidateMandatoryFields();

            if (_Document.DocumentationDiabetes != null)
            {
                // Only follow-up or undetermined documentations listen for diabetes changes. Any
                // earlier subscription is removed first, so repeated calls leave at most one.
                _Document.DocumentationDiabetes.PropertyChanged -= new PropertyChangedEventHandler(DocumentationDiabetes_PropertyChanged);
                if (!_Document.DocumentationKhk.IsFirstDocumentation.HasValue || (!_Document.DocumentationKhk.IsFirstDocumentation.Value))
                {
                    _Document.DocumentationDiabetes.PropertyChanged += new PropertyChangedEventHandler(DocumentationDiabetes_PropertyChanged);
                }
            }
            // The checkbox handlers are re-attached only after the flag is cleared.
            _InitControlsRunning = false;
            RegisterEvents();
        }

        /// <summary>
        /// Change labels according to required inputs
        /// 
        /// (1) If firstTime: do NOT require "TrainingPerceived", so DO NOT mark its symbolic label RED
        /// (2) If NOT firstTime: do require "TrainingPerceived", so DO mark its symbolic label RED
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // In the pre-Q2 layout the status label is red only for an explicit follow-up
            // (IsFirstDocumentation false) where either perceived control has nothing checked. For
            // example, diabetic chosen but hypertension empty still gives red. The advised label
            // stays red until any of the three checkboxes is ticked.
            if (isPreQ22021)
            {
                if (_Document.DocumentationKhk.IsFirstDocumentation.HasValue)
                {
                    if (!_Document.DocumentationKhk.IsFirstDocumentation.Value) // (2)
                    {
                        if (_ucDiabeticTrainingPerceivedKhk.NothingChecked() || _ucHypertensionTrainingPerceivedKhk.NothingChecked())
                        {
                            _lblTrainingStatus.ForeColor = DmpUtilities.MANDATORY_COLOR;
                        }
                        else
                        {
                            _lblTrainingStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                        }
                    }
                    else // (1)
                    {
                        _lblTrainingStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                }
                else
                {
                    _lblTrainingStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }

                if (_chkDiabeticTraining.Checked || _chkHypertensionTraining.Checked || _chkNone.Checked)
                {
                    _lblTrainingAdvised.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblTrainingAdvised.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }
            else
            {
                // The newer layout checks only the diabetic perceived control, because the
                // hypertension one is hidden here. The advised and before-DMP labels are red while
                // neither radio of their pair is checked.
                if (_Document.DocumentationKhk.IsFirstDocumentation.HasValue)
                {
                    if (!_Document.DocumentationKhk.IsFirstDocumentation.Value && _ucDiabeticTrainingPerceivedKhk.NothingChecked()) // (2)
                    {
                        _lblTrainingStatus.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    else // (1)
                    {
                        _lblTrainingStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                }
                else
                {
                    _lblTrainingStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                if (_optTrainingAdvisedYes.Checked || _optTrainingAdvisedNo.Checked)
                {
                    _lblTrainingAdvised.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblTrainingAdvised.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                if (_rbTrainingToDMP_Yes.Checked || _rbTrainingToDMP_No.Checked)
                {
                    _lblTrainingPerceivedBeforeDMP.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblTrainingPerceivedBeforeDMP.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }
        }


        #region ### Events

        /// <summary>
        /// Ticking None clears and locks the two specific trainings, so None stays exclusive;
        /// unticking None only unlocks them. The OnPropertyChanged bindings then write the cleared
        /// values to the bound object. DeRegisterEvents does not touch this handler.
        /// </summary>
        private void _chkNone_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkNone.Checked)
            {
                _chkDiabeticTraining.Checked = false;
                _chkHypertensionTraining.Checked = false;
                _chkDiabeticTraining.Enabled = false;
                _chkHypertensionTraining.Enabled = false;
                _chkNone.Checked = true;
            }
            else
            {
                _chkDiabeticTraining.Enabled = true;
                _chkHypertensionTraining.Enabled = true;
            }
        }
        
        /// <summary>
        /// Shared by all three checkboxes through CheckStateChanged. The checkbox value itself
        /// reaches the document through binding, so this handler only validates and recolors.
        /// </summary>
        private void _chkTrainingAdvised_CheckStateChanged(object sender, EventArgs e)
        {
            Validator.ValidateField(_pnlDiabeticTrainingAdvisedKhk);
            ValidateMandatoryFields();
        }
        
        /// <summary>
        /// Writes the control's value to DiabeticTraining. The shared status label's error is
        /// cleared only when the hypertension control already holds a value; then the diabetic
        /// control is validated on its own.
        /// </summary>
        private void _ucDiabeticTrainingPerceived_CheckedChanged(object sender, EventArgs e)
        {
            _KhkDocument.DiabeticTraining = _ucDiabeticTrainingPerceivedKhk.TrainingPerceived;
            if (_ucHypertensionTrainingPerceivedKhk.TrainingPerceived != null)
            {
                Validator.ValidationErrorProvider.SetError(_lblTrainingStatus, string.Empty);
            }
            Validator.ValidateField(_ucDiabeticTrainingPerceivedKhk);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Mirrors the diabetic handler: stores HypertensionTraining and clears the status error
        /// only when the diabetic control already holds a value.
        /// </summary>
        private void _ucHypertensionTrainingPerceived_CheckedChanged(object sender, EventArgs e)
        {
            _KhkDocument.HypertensionTraining = _ucHypertensionTrainingPerceivedKhk.TrainingPerceived;
            if (_ucDiabeticTrainingPerceivedKhk.TrainingPerceived != null)
            {
                Validator.ValidationErrorProvider.SetError(_lblTrainingStatus, string.Empty);
            }
            Validator.ValidateField(_ucHypertensionTrainingPerceivedKhk);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Raised by the diabetes documentation; only the two training property names matter, and
        /// others are ignored. The values shown come from the KHK document, not from the sender,
        /// and a null value there leaves the control unchanged.
        /// </summary>
        private void DocumentationDiabetes_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "DiabeticTraining":
                    {
                        if (_KhkDocument.DiabeticTraining != null)
                        {
                            _ucDiabeticTrainingPerceivedKhk.TrainingPerceived = _KhkDocument.DiabeticTraining;
                        }
                        break;
                    }
                case "HypertensionTraining":
                    {
                        if (_KhkDocument.HypertensionTraining != null)
                        {
                            _ucHypertensionTrainingPerceivedKhk.TrainingPerceived = _KhkDocument.HypertensionTraining;
                        }
                        break;
                    }
            }
        }

        #endregion ...Events



        #region ### Register / De-register events

        /// <summary>
        /// Pair each call with DeRegisterEvents; otherwise the handler runs more than once per
        /// change.
        /// </summary>
        private void RegisterEvents()
        {
            _chkDiabeticTraining.CheckStateChanged += _chkTrainingAdvised_CheckStateChanged;
            _chkHypertensionTraining.CheckStateChanged += _chkTrainingAdvised_CheckStateChanged;
            _chkNone.CheckStateChanged += _chkTrainingAdvised_CheckStateChanged;
        }

        /// <summary>
        /// Removing a handler that is not attached has no effect, so this may run before
        /// RegisterEvents.
        /// </summary>
        private void DeRegisterEvents()
		{
			this._chkDiabeticTraining.CheckStateChanged -= new EventHandler(this._chkTrainingAdvised_CheckStateChanged);
            this._chkHypertensionTraining.CheckStateChanged -= new EventHandler(this._chkTrainingAdvised_CheckStateChanged);
            this._chkNone.CheckStateChanged -= new EventHandler(this._chkTrainingAdvised_CheckStateChanged);
        }

        #endregion ...Register / De-register events

        /// <summary>
        /// Shared by the Yes and No buttons. It reads both buttons rather than the sender, so the
        /// stored value reflects the pair's current state: Yes gives true, No gives false, neither
        /// gives null. When the check is consumed it returns before validation as well.
        /// </summary>
        private void _rbTrainingToDMP_CheckedChanged(object sender, EventArgs e)
        {
            if (DmpUtilities.ConsumeIrrelevantRadiobuttonCheck(sender, _InitControlsRunning))
            {
                return;
            }
            if (_rbTrainingToDMP_Yes.Checked)
                _KhkDocument.TrainingPerceivedBeforeDMP = true;
            else if (_rbTrainingToDMP_No.Checked)
                _KhkDocument.TrainingPerceivedBeforeDMP = false;
            else
                _KhkDocument.TrainingPerceivedBeforeDMP = null;
            Validator.ValidateField(_pnlTrainingPerceivedBeforeDMP);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Same mapping onto TrainingAdvised. Unlike the before-DMP handler, validation and
        /// recoloring run even when the check is consumed; only the document write is skipped.
        /// </summary>
        private void _optTrainingAdvised_CheckedChanged(object sender, EventArgs e)
        {
            if (!DmpUtilities.ConsumeIrrelevantRadiobuttonCheck(sender, _InitControlsRunning))
            {
                if (_optTrainingAdvisedYes.Checked)
                    _KhkDocument.TrainingAdvised = true;
                else if (_optTrainingAdvisedNo.Checked)
                    _KhkDocument.TrainingAdvised = false;
                else
                    _KhkDocument.TrainingAdvised = null;
            }
            Validator.ValidateField(_pnlDiabeticTrainingAdvisedKhk);
            ValidateMandatoryFields();
        }
        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The diabetes documentation holds a reference to this control through the
            // PropertyChanged subscription. Removing it releases the control and stops refreshes
            // of disposed child controls.
            if (disposing && _Document != null && _Document.DocumentationDiabetes != null)
            {
                _Document.DocumentationDiabetes.PropertyChanged -= new PropertyChangedEventHandler(DocumentationDiabetes_PropertyChanged);
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingKhkControl));
            this._lblTrainingAdvised = new System.Windows.Forms.Label();
            this._lblTrainingStatus = new System.Windows.Forms.Label();
            this._pnlDiabeticTrainingAdvisedKhkOld = new System.Windows.Forms.Panel();
            this._chkNone = new System.Windows.Forms.CheckBox();
            this._chkHypertensionTraining = new System.Windows.Forms.CheckBox();
            this._chkDiabeticTraining = new System.Windows.Forms.CheckBox();
            this._gbxTrainingKhk = new System.Windows.Forms.GroupBox();
            this._pnlDiabeticTrainingAdvisedKhk = new System.Windows.Forms.Panel();
            this._optTrainingAdvisedNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optTrainingAdvisedYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._pnlTrainingPerceivedBeforeDMP = new System.Windows.Forms.Panel();
            this._rbTrainingToDMP_No = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._rbTrainingToDMP_Yes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._lblTrainingPerceivedBeforeDMP = new System.Windows.Forms.Label();
            this._ucHypertensionTrainingPerceivedKhk = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Trainings.TrainingPerceivedUC();
            this._ucDiabeticTrainingPerceivedKhk = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Trainings.TrainingPerceivedUC();
            this._bsTrainingAdvised = new System.Windows.Forms.BindingSource(this.components);
            this._pnlDiabeticTrainingAdvisedKhkOld.SuspendLayout();
            this._gbxTrainingKhk.SuspendLayout();
            this._pnlDiabeticTrainingAdvisedKhk.SuspendLayout();
            this._pnlTrainingPerceivedBeforeDMP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsTrainingAdvised)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblTrainingAdvised
            // 
            resources.ApplyResources(this._lblTrainingAdvised, "_lblTrainingAdvised");
            this._lblTrainingAdvised.Name = "_lblTrainingAdvised";
            // 
            // _lblTrainingStatus
            // 
            resources.ApplyResources(this._lblTrainingStatus, "_lblTrainingStatus");
            this._lblTrainingStatus.Name = "_lblTrainingStatus";
            // 
            // _pnlDiabeticTrainingAdvisedKhkOld
            // 
            this._pnlDiabeticTrainingAdvisedKhkOld.Controls.Add(this._chkNone);
            this._pnlDiabeticTrainingAdvisedKhkOld.Controls.Add(this._chkHypertensionTraining);
            this._pnlDiabeticTrainingAdvisedKhkOld.Controls.Add(this._chkDiabeticTraining);
            resources.ApplyResources(this._pnlDiabeticTrainingAdvisedKhkOld, "_pnlDiabeticTrainingAdvisedKhkOld");
            this._pnlDiabeticTrainingAdvisedKhkOld.Name = "_pnlDiabeticTrainingAdvisedKhkOld";
            // 
            // _chkNone
            // 
            resources.ApplyResources(this._chkNone, "_chkNone");
            this._chkNone.Name = "_chkNone";
            this._chkNone.UseVisualStyleBackColor = true;
            this._chkNone.CheckedChanged += new System.EventHandler(this._chkNone_CheckedChanged);
            this._chkNone.CheckStateChanged += new System.EventHandler(this._chkTrainingAdvised_CheckStateChanged);
            // 
            // _chkHypertensionTraining
            // 
            resources.ApplyResources(this._chkHypertensionTraining, "_chkHypertensionTraining");
            this._chkHypertensionTraining.Name = "_chkHypertensionTraining";
            this._chkHypertensionTraining.UseVisualStyleBackColor = true;
            this._chkHypertensionTraining.CheckStateChanged += new System.EventHandler(this._chkTrainingAdvised_CheckStateChanged);
            // 
            // _chkDiabeticTraining
            // 
            resources.ApplyResources(this._chkDiabeticTraining, "_chkDiabeticTraining");
            this._chkDiabeticTraining.Name = "_chkDiabeticTraining";
            this._chkDiabeticTraining.UseVisualStyleBackColor = true;
            this._chkDiabeticTraining.CheckStateChanged += new System.EventHandler(this._chkTrainingAdvised_CheckStateChanged);
            // 
            // _gbxTrainingKhk
            // 
            this._gbxTrainingKhk.Controls.Add(this._pnlDiabeticTrainingAdvisedKhk);
            this._gbxTrainingKhk.Controls.Add(this._pnlTrainingPerceivedBeforeDMP);
            this._gbxTrainingKhk.Controls.Add(this._lblTrainingPerceivedBeforeDMP);
            this._gbxTrainingKhk.Controls.Add(this._ucHypertensionTrainingPerceivedKhk);
            this._gbxTrainingKhk.Controls.Add(this._ucDiabeticTrainingPerceivedKhk);
            this._gbxTrainingKhk.Controls.Add(this._pnlDiabeticTrainingAdvisedKhkOld);
            this._gbxTrainingKhk.Controls.Add(this._lblTrainingStatus);
            this._gbxTrainingKhk.Controls.Add(this._lblTrainingAdvised);
            resources.ApplyResources(this._gbxTrainingKhk, "_gbxTrainingKhk");
            this._gbxTrainingKhk.Name = "_gbxTrainingKhk";
            this._gbxTrainingKhk.TabStop = false;
            // 
            // _pnlDiabeticTrainingAdvisedKhk
            // 
            this._pnlDiabeticTrainingAdvisedKhk.Controls.Add(this._optTrainingAdvisedNo);
            this._pnlDiabeticTrainingAdvisedKhk.Controls.Add(this._optTrainingAdvisedYes);
            resources.ApplyResources(this._pnlDiabeticTrainingAdvisedKhk, "_pnlDiabeticTrainingAdvisedKhk");
            this._pnlDiabeticTrainingAdvisedKhk.Name = "_pnlDiabeticTrainingAdvisedKhk";
            // 
            // _optTrainingAdvisedNo
            // 
            resources.ApplyResources(this._optTrainingAdvisedNo, "_optTrainingAdvisedNo");
            this._optTrainingAdvisedNo.Name = "_optTrainingAdvisedNo";
            this._optTrainingAdvisedNo.TabStop = true;
            this._optTrainingAdvisedNo.UseVisualStyleBackColor = true;
            this._optTrainingAdvisedNo.CheckedChanged += new System.EventHandler(this._optTrainingAdvised_CheckedChanged);
            // 
            // _optTrainingAdvisedYes
            // 
            resources.ApplyResources(this._optTrainingAdvisedYes, "_optTrainingAdvisedYes");
            this._optTrainingAdvisedYes.Name = "_optTrainingAdvisedYes";
            this._optTrainingAdvisedYes.TabStop = true;
            this._optTrainingAdvisedYes.UseVisualStyleBackColor = true;
            this._optTrainingAdvisedYes.CheckedChanged += new System.EventHandler(this._optTrainingAdvised_CheckedChanged);
            // 
            // _pnlTrainingPerceivedBeforeDMP
            // 
            this._pnlTrainingPerceivedBeforeDMP.Controls.Add(this._rbTrainingToDMP_No);
            this._pnlTrainingPerceivedBeforeDMP.Controls.Add(this._rbTrainingToDMP_Yes);
            resources.ApplyResources(this._pnlTrainingPerceivedBeforeDMP, "_pnlTrainingPerceivedBeforeDMP");
            this._pnlTrainingPerceivedBeforeDMP.Name = "_pnlTrainingPerceivedBeforeDMP";
            // 
            // _rbTrainingToDMP_No
            // 
            resources.ApplyResources(this._rbTrainingToDMP_No, "_rbTrainingToDMP_No");
            this._rbTrainingToDMP_No.Name = "_rbTrainingToDMP_No";
            this._rbTrainingToDMP_No.TabStop = true;
            this._rbTrainingToDMP_No.UseVisualStyleBackColor = true;
            this._rbTrainingToDMP_No.CheckedChanged += new System.EventHandler(this._rbTrainingToDMP_CheckedChanged);
            // 
            // _rbTrainingToDMP_Yes
            // 
            resources.ApplyResources(this._rbTrainingToDMP_Yes, "_rbTrainingToDMP_Yes");
            this._rbTrainingToDMP_Yes.Name = "_rbTrainingToDMP_Yes";
            this._rbTrainingToDMP_Yes.TabStop = true;
            this._rbTrainingToDMP_Yes.UseVisualStyleBackColor = true;
            this._rbTrainingToDMP_Yes.CheckedChanged += new System.EventHandler(this._rbTrainingToDMP_CheckedChanged);
            // 
            // _lblTrainingPerceivedBeforeDMP
            // 
            resources.ApplyResources(this._lblTrainingPerceivedBeforeDMP, "_lblTrainingPerceivedBeforeDMP");
            this._lblTrainingPerceivedBeforeDMP.Name = "_lblTrainingPerceivedBeforeDMP";
            // 
            // _ucHypertensionTrainingPerceivedKhk
            // 
            resources.ApplyResources(this._ucHypertensionTrainingPerceivedKhk, "_ucHypertensionTrainingPerceivedKhk");
            this._ucHypertensionTrainingPerceivedKhk.Name = "_ucHypertensionTrainingPerceivedKhk";
            this._ucHypertensionTrainingPerceivedKhk.CheckedChanged += new System.EventHandler(this._ucHypertensionTrainingPerceived_CheckedChanged);
            // 
            // _ucDiabeticTrainingPerceivedKhk
            // 
            resources.ApplyResources(this._ucDiabeticTrainingPerceivedKhk, "_ucDiabeticTrainingPerceivedKhk");
            this._ucDiabeticTrainingPerceivedKhk.Name = "_ucDiabeticTrainingPerceivedKhk";
            this._ucDiabeticTrainingPerceivedKhk.CheckedChanged += new System.EventHandler(this._ucDiabeticTrainingPerceived_CheckedChanged);
            // 
            // _bsTrainingAdvised
            // 
            this._bsTrainingAdvised.DataSource = typeof(DmpTrainingAdvised);
            // 
            // TrainingKhkControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbxTrainingKhk);
            this.Name = "TrainingKhkControl";
            this._pnlDiabeticTrainingAdvisedKhkOld.ResumeLayout(false);
            this._pnlDiabeticTrainingAdvisedKhkOld.PerformLayout();
            this._gbxTrainingKhk.ResumeLayout(false);
            this._gbxTrainingKhk.PerformLayout();
            this._pnlDiabeticTrainingAdvisedKhk.ResumeLayout(false);
            this._pnlDiabeticTrainingAdvisedKhk.PerformLayout();
            this._pnlTrainingPerceivedBeforeDMP.ResumeLayout(false);
            this._pnlTrainingPerceivedBeforeDMP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsTrainingAdvised)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designed against DmpTrainingAdvised; InitializeControls replaces its DataSource with the
        /// KHK document's TrainingAdvisedOld.
        /// </summary>
        private System.Windows.Forms.BindingSource _bsTrainingAdvised;
        private System.Windows.Forms.Label _lblTrainingAdvised;
        private System.Windows.Forms.Label _lblTrainingStatus;
        /// <summary>
        /// Old-layout container of the None, hypertension and diabetic checkboxes.
        /// </summary>
        private System.Windows.Forms.Panel _pnlDiabeticTrainingAdvisedKhkOld;
        private System.Windows.Forms.CheckBox _chkNone;
        private System.Windows.Forms.CheckBox _chkHypertensionTraining;
        private System.Windows.Forms.CheckBox _chkDiabeticTraining;
        private System.Windows.Forms.GroupBox _gbxTrainingKhk;
        /// <summary>
        /// Perceived-training controls whose TrainingPerceived values are copied to and from the
        /// KHK document's DiabeticTraining and HypertensionTraining.
        /// </summary>
        private TrainingPerceivedUC _ucHypertensionTrainingPerceivedKhk;
        private TrainingPerceivedUC _ucDiabeticTrainingPerceivedKhk;
        /// <summary>
        /// Holds the before-DMP Yes/No radios and is validated as one field.
        /// </summary>
        private System.Windows.Forms.Panel _pnlTrainingPerceivedBeforeDMP;
        private DeselectableRadioButton _rbTrainingToDMP_No;
        private DeselectableRadioButton _rbTrainingToDMP_Yes;
        private System.Windows.Forms.Label _lblTrainingPerceivedBeforeDMP;
        /// <summary>
        /// Holds the newer layout's advised Yes/No radios; the checkbox handler validates this
        /// panel as well.
        /// </summary>
        private System.Windows.Forms.Panel _pnlDiabeticTrainingAdvisedKhk;
        private DeselectableRadioButton _optTrainingAdvisedNo;
        private DeselectableRadioButton _optTrainingAdvisedYes;
    }
}
