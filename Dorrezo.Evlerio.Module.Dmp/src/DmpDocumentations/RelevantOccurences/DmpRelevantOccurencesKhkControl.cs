/*
 * This control edits the relevant-occurrences section of a KHK documentation and shows one of
 * several field layouts, chosen by date checks in DmpUtilities. The constructor builds the
 * designer controls and disposes the panels of the layout that does not apply. It binds the
 * pre-Q3/2015 intervention boxes and the treatment-count text box through _bsKhk. A caller then
 * sets Document and Validator and calls InitializeControls, which copies model values into the
 * remaining controls while the model-writing handlers are detached. After that, each user change
 * goes through a handler that writes the model or relies on the binding, has the validator check
 * the field, and recolours the mandatory labels.
 */
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.RelevantOccurences
{
    #region DmpRelevantOccurencesKhkControl

    /// <summary>
    /// User control for KHK form relevant occurences.
    /// </summary>
    [ToolboxItem(false)]
    public class DmpRelevantOccurencesKhkControl : UserControl
    {
        /// <summary>
        /// Whole documentation handed in through Document; the event handlers read its
        /// DocumentationKhk each time rather than using the cached _KhkDocument.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Cached by the Document setter; InitializeControls reads IsFirstDocumentation from it to
        /// choose the annotation texts.
        /// </summary>
        private DmpDocumentationKhk _KhkDocument;
        /// <summary>
        /// Used by nearly every change handler, so it must be set before any user interaction or
        /// initialization that raises events.
        /// </summary>
        private DmpGuiValidationTool _Validator;

        /// <summary>
        /// Computed anew by each InitializeControls call; until then it stays false, which
        /// ValidateMandatoryFields reads as the layout in use from Q2/2021 on.
        /// </summary>
        private bool isPreQ22021;

        /// <summary>
        /// True only while InitializeControls pushes model values into controls; it is passed to
        /// ConsumeIrrelevantRadiobuttonCheck so radio events raised by that copying can be told
        /// apart.
        /// </summary>
        private bool _InitControlsRunning;

        private IContainer components;
        private GroupBox _gbxRelevantOccurencesKhk;
        private Label _lblAcuteCoronarySyndrome1;
        private Label _lblAnnotation;
        private Label _lblAnnotation1;
        private Label _lblCotherapeuticIntervention;
        private Label _lblClinicalEmergencyTreatmentCount;
        private TextBox _txtClinicalEmergencyTreatmentCount;
        /// <summary>
        /// Holds the design-time schema type until InitializeControls points it at the real KHK
        /// object, which makes the constructor's bindings live.
        /// </summary>
        private BindingSource _bsKhk;
        private Panel _pnlCoronarySyndrome;
        /// <summary>
        /// Three-way choice used only by the pre-Q3/2015 layout; _opt_CheckedChanged turns it into
        /// a nullable enum.
        /// </summary>
        private DeselectableRadioButton _optNo;
        private DeselectableRadioButton _optOtherCoronarySyndroms;
        private DeselectableRadioButton _optAcuteCoronarySyndrome;
        private Panel _pnlCotherapeuticInterventionPreQ32015;
        private CheckBox _chkCoronaryNonePreQ32015;
        private CheckBox _chkCoronaryTherapeuticIntervention;
        private CheckBox _chkCoronaryAngiographyPreQ32015;
        private Panel _pnlEreignisse;
        private CheckBox _chkEreignisseNein;
        private CheckBox _chkEreignisseSchlaganfall;
        private CheckBox _chkEreignisseAngina;
        private CheckBox _chkEreignisseHerzinfarkt;
        private Panel _pnlCotherapeuticIntervention;
        private CheckBox _chkCoronaryNone;
        private CheckBox _chkCoronaryPCI;
        private CheckBox _chkCoronaryAngiography;
        private CheckBox _chkCoronaryBypass;
        private Panel _pnlHeartAttackWithinLast12Months;
        private RadioButton _rbHeartAttackWithinLast12MonthsNein;
        private RadioButton _rbHeartAttackWithinLast12MonthsJa;
        private Label _lblHeartAttackWithinLast12Months;

        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        public DmpRelevantOccurencesKhkControl()
        {
            // Must come first: HideAfterQ32015 and the bindings below need the designer-created
            // controls and _bsKhk.
            InitializeComponent();

            // Only one intervention panel and one events panel survive; the controls chosen here
            // stay the same for the life of the control.
            HideAfterQ32015();

            // Add bindings
            if (DmpUtilities.IsPreQ32015())
            {
                // Bound with formatting on, writing to the model on every property change, with
                // false shown for a null value; these three boxes therefore need no model writes
                // in _chkOccurrences_CheckedChanged.
                _chkCoronaryAngiographyPreQ32015.DataBindings.Add("Checked", _bsKhk, "CoronaryIntervention.CoronaryAngiography",
                                                      true, DataSourceUpdateMode.OnPropertyChanged, false);
                _chkCoronaryTherapeuticIntervention.DataBindings.Add("Checked", _bsKhk, "CoronaryIntervention.CoronaryTherapeuticIntervention",
                                                     true, DataSourceUpdateMode.OnPropertyChanged, false);
                _chkCoronaryNonePreQ32015.DataBindings.Add("Checked", _bsKhk, "CoronaryIntervention.None",
                                                true, DataSourceUpdateMode.OnPropertyChanged, false);
            }

            // A null count shows as an empty text; typed text reaches the model immediately
            // because of OnPropertyChanged.
            _txtClinicalEmergencyTreatmentCount.DataBindings.Add("Text", _bsKhk, "ClinicalEmergencyTreatmentCount",
                                                  true, DataSourceUpdateMode.OnPropertyChanged, "");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting this dereferences the value at once, so it must not be null; it must be set
        /// before InitializeControls.
        /// </summary>
        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                _Document = value;
                // Refreshed on every assignment so the cached KHK part always matches the current
                // document.
                _KhkDocument = _Document.DocumentationKhk;
            }
        }

        /// <summary>
        /// Plain pass-through; no check is made, so a missing validator only shows up when a
        /// handler calls it.
        /// </summary>
        internal DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Picks the layout by calling IsPreQ32015 once, hiding and disposing the two panels of the
        /// other era: either the events and new-style intervention panels, or the coronary-syndrome
        /// and old-style intervention panels.
        /// </summary>
        private void HideAfterQ32015()
        {
            if (DmpUtilities.IsPreQ32015())
            {
                //hide controls after first documentation is in a process of another branch
                _pnlEreignisse.Visible = false;
                Controls.Remove(_pnlEreignisse);
                _pnlEreignisse.Dispose();

                //hide controls after first documentation is in a process of another branch
                _pnlCotherapeuticIntervention.Visible = false;
                Controls.Remove(_pnlCotherapeuticIntervention);
                _pnlCotherapeuticIntervention.Dispose();
            }
            else
            {
                // The post-Q3/2015 layout reuses this label as the heading for the events
                // checkboxes.
                _lblAcuteCoronarySyndrome1.Text = "Relevante Ereignisse:";
                //hide controls after first documentation is in a process of another branch
                _pnlCoronarySyndrome.Visible = false;
                Controls.Remove(_pnlCoronarySyndrome);
                _pnlCoronarySyndrome.Dispose();

                //hide controls after first documentation is in a process of another branch
                _pnlCotherapeuticInterventionPreQ32015.Visible = false;
                Controls.Remove(_pnlCotherapeuticInterventionPreQ32015);
                _pnlCotherapeuticInterventionPreQ32015.Dispose();
            }
        }


        #endregion

        #region Public methods

        /// <summary>
        /// Initializes the controls with values of current document.
        /// </summary>
        public void InitializeControls()
        {
            // unregister events to prevent event chain
            DeRegisterEvents();
            // Raised before any control values change, so the radio handler can recognise the
            // events this method causes.
            _InitControlsRunning = true;

            // Decides between the intervention checkboxes used until Q2/2021 and the newer
            // heart-attack-within-12-months question; only one of the two groups stays visible.
            isPreQ22021 = Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22021(_Document.DocumentationKhk);
            if (isPreQ22021)
            {
                // Hidden but kept, so ValidateMandatoryFields can still read its buttons.
                _lblHeartAttackWithinLast12Months.Visible = false;
                _pnlHeartAttackWithinLast12Months.Visible = false;
            }
            else
            {
                // The newer layout has no intervention question, so its label and panel are
                // disposed and the annotation next to it is hidden.
                _lblCotherapeuticIntervention.Visible = false;
                Controls.Remove(_lblCotherapeuticIntervention);
                _lblCotherapeuticIntervention.Dispose();
                _pnlCotherapeuticIntervention.Visible = false;
                Controls.Remove(_pnlCotherapeuticIntervention);
                _pnlCotherapeuticIntervention.Dispose();
                _lblAnnotation1.Visible = false;
            }

            // A null IsFirstDocumentation is treated as a first documentation, as in
            // ValidateMandatoryFields.
            if (_KhkDocument.IsFirstDocumentation.GetValueOrDefault(true))
            {
                // Both annotation labels get the same text: first-documentation text when
                // IsFirstDocumentation is true or null, follow-up text only when it is false.
                _lblAnnotation.Text = SR.AnnotationFirst;
                _lblAnnotation1.Text = SR.AnnotationFirst;
            }
            else
            {
                _lblAnnotation.Text = SR.AnnotationFollowup;
                _lblAnnotation1.Text = SR.AnnotationFollowup;
            }

            ///////////////////////////////
            // Bind values
            _bsKhk.DataSource = _Document.DocumentationKhk;

            // AcuteCoronarySyndrome
            if (DmpUtilities.IsPreQ32015())
            {
                // A null value clears all three buttons so a stale selection from an earlier
                // document does not remain.
                if (_Document.DocumentationKhk.AcuteCoronarySyndrome == null)
                {
                    _optAcuteCoronarySyndrome.Checked = false;
                    _optNo.Checked = false;
                    _optOtherCoronarySyndroms.Checked = false;
                }
                else
                {
                    // Any value outside the three cases leaves the buttons as they were.
                    switch (_Document.DocumentationKhk.AcuteCoronarySyndrome.Value)
                    {
                        case DmpAcuteCoronarySyndrome.HeartAttack:
                            _optAcuteCoronarySyndrome.Checked = true;
                            break;
                        case DmpAcuteCoronarySyndrome.No:
                            _optNo.Checked = true;
                            break;
                        case DmpAcuteCoronarySyndrome.Other:
                            _optOtherCoronarySyndroms.Checked = true;
                            break;
                    }
                }
            }
            else
            {
                // RelevantOccurences
                if (_Document.DocumentationKhk.RelevantOccurences == null)
                {
                    // No occurrences object means every box starts unchecked; the change handlers
                    // are detached, so these assignments do not write to the model.
                    _chkEreignisseHerzinfarkt.Checked = false;
                    _chkEreignisseAngina.Checked = false;
                    _chkEreignisseSchlaganfall.Checked = false;
                    _chkEreignisseNein.Checked = false;
                }
                else
                {
                    // A null flag on the object shows as unchecked, e.g. HeartAttack = null and
                    // Angina = true gives only the angina box ticked.
                    _chkEreignisseHerzinfarkt.Checked = _Document.DocumentationKhk.RelevantOccurences.HeartAttack.GetValueOrDefault(false);
                    _chkEreignisseAngina.Checked = _Document.DocumentationKhk.RelevantOccurences.Angina.GetValueOrDefault(false);
                    _chkEreignisseSchlaganfall.Checked = _Document.DocumentationKhk.RelevantOccurences.Stroke.GetValueOrDefault(false);
                    _chkEreignisseNein.Checked = _Document.DocumentationKhk.RelevantOccurences.None.GetValueOrDefault(false);
                }
                // CoronaryIntervention
                if (isPreQ22021)
                {
                    // Filled only while the intervention panel exists, that is, for documentations
                    // before Q2/2021.
                    if (_Document.DocumentationKhk.CoronaryIntervention == null)
                    {
                        _chkCoronaryAngiography.Checked = false;
                        _chkCoronaryPCI.Checked = false;
                        _chkCoronaryBypass.Checked = false;
                        _chkCoronaryNone.Checked = false;
                    }
                    else
                    {
                        _chkCoronaryAngiography.Checked = _Document.DocumentationKhk.CoronaryIntervention.CoronaryAngiography.GetValueOrDefault(false);
                        _chkCoronaryPCI.Checked = _Document.DocumentationKhk.CoronaryIntervention.PCI.GetValueOrDefault(false);
                        _chkCoronaryBypass.Checked = _Document.DocumentationKhk.CoronaryIntervention.Bypass.GetValueOrDefault(false);
                        _chkCoronaryNone.Checked = _Document.DocumentationKhk.CoronaryIntervention.None.GetValueOrDefault(false);
                    }
                }
                // HeartAttackWithinLast12Months
                if (_Document.DocumentationKhk.RelevantOccurences != null && _Document.DocumentationKhk.RelevantOccurences.HeartAttackWithinLast12Months.HasValue)
                {
                    // Ja or Nein is ticked only when the nullable flag has a value; otherwise both
                    // are cleared below so "not answered" can be seen.
                    if (_Document.DocumentationKhk.RelevantOccurences.HeartAttackWithinLast12Months.Value)
                    {
                        _rbHeartAttackWithinLast12MonthsJa.Checked = true;
                    }
                    else
                    {
                        _rbHeartAttackWithinLast12MonthsNein.Checked = true;
                    }
                }
                else
                {
                    _rbHeartAttackWithinLast12MonthsJa.Checked = false;
                    _rbHeartAttackWithinLast12MonthsNein.Checked = false;
                }
            }

            // Lowered before the handlers are reattached and validation runs, so later user clicks
            // count as real changes.
            _InitControlsRunning = false;


            // register events
            RegisterEvents();
            // Colours the labels once for the freshly loaded values, because the detached handlers
            // did not do so during the copy.
            ValidateMandatoryFields();
        }

        #endregion

        #region Validation -  Mandatory fields

        /// <summary>
        /// Recomputes label colours from the current control state only, without reading the model,
        /// using MANDATORY_COLOR for an unanswered required question and NON_MANDATORY_COLOR once
        /// any option is chosen; it runs after every relevant change.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            if (DmpUtilities.IsPreQ32015())
            {
                if (_chkCoronaryAngiographyPreQ32015.Checked || _chkCoronaryTherapeuticIntervention.Checked || _chkCoronaryNonePreQ32015.Checked)
                {
                    _lblCotherapeuticIntervention.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    _lblAnnotation1.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblCotherapeuticIntervention.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    _lblAnnotation1.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }
            else if (isPreQ22021)
            {
                // Any one of the four boxes, "none" included, counts as answered; e.g. only PCI
                // ticked gives the non-mandatory colour for the label and its annotation.
                if (_chkCoronaryAngiography.Checked || _chkCoronaryPCI.Checked || _chkCoronaryBypass.Checked || _chkCoronaryNone.Checked)
                {
                    _lblCotherapeuticIntervention.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    _lblAnnotation1.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblCotherapeuticIntervention.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    _lblAnnotation1.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }
            else
            {
                // Used from Q2/2021 on: the question counts as answered as soon as either Ja or
                // Nein is checked.
                if (_rbHeartAttackWithinLast12MonthsJa.Checked || _rbHeartAttackWithinLast12MonthsNein.Checked)
                {
                    _lblHeartAttackWithinLast12Months.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblHeartAttackWithinLast12Months.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }

            // ClinicalEmergencyTreatmentCount
            if (_Document.DocumentationKhk.IsFirstDocumentation.HasValue && !_Document.DocumentationKhk.IsFirstDocumentation.Value)
            {
                //not first documentation
                if (string.IsNullOrWhiteSpace(_txtClinicalEmergencyTreatmentCount.Text))
                {
                    // The count is required only for a follow-up, that is, when
                    // IsFirstDocumentation is set to false; whitespace-only text counts as empty.
                    _lblClinicalEmergencyTreatmentCount.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    _lblClinicalEmergencyTreatmentCount.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
            }
            else
            {
                // For a first or unknown documentation the count is not asked, so the box and its
                // label are disabled instead of coloured.
                _txtClinicalEmergencyTreatmentCount.Enabled = false;
                _lblClinicalEmergencyTreatmentCount.Enabled = false;
            }

            // AcuteCoronarySyndrome
            if (DmpUtilities.IsPreQ32015())
            {
                // The heading and first annotation are coloured by whichever group the era uses:
                // the three syndrome buttons before Q3/2015, otherwise the four events boxes
                // below.
                if (_optAcuteCoronarySyndrome.Checked || _optNo.Checked || _optOtherCoronarySyndroms.Checked)
                {
                    _lblAcuteCoronarySyndrome1.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    _lblAnnotation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblAcuteCoronarySyndrome1.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    _lblAnnotation.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }
            else if (_chkEreignisseHerzinfarkt.Checked || _chkEreignisseAngina.Checked || _chkEreignisseSchlaganfall.Checked || _chkEreignisseNein.Checked)
            {
                // Checking "none" alone is enough for the events question to count as answered.
                _lblAcuteCoronarySyndrome1.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                _lblAnnotation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                _lblAcuteCoronarySyndrome1.ForeColor = DmpUtilities.MANDATORY_COLOR;
                _lblAnnotation.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
        }

        #endregion

        #region Control events

        /// <summary>
        /// Keeps "none" exclusive and copies the four events boxes into the model; it assumes
        /// RelevantOccurences exists, since it is dereferenced without a check.
        /// </summary>
        private void _chkEreignisse_CheckedChanged(object sender, EventArgs e)
        {
            // none
            if (_chkEreignisseNein.Checked)
            {
                // Unticking the other boxes raises this handler again; with "none" still checked
                // it takes the same branch, so the nested calls change nothing further.
                _chkEreignisseHerzinfarkt.Checked = false;
                _chkEreignisseAngina.Checked = false;
                _chkEreignisseSchlaganfall.Checked = false;
                _chkEreignisseHerzinfarkt.Enabled = false;
                _chkEreignisseAngina.Enabled = false;
                _chkEreignisseSchlaganfall.Enabled = false;
                //update model
                _Document.DocumentationKhk.RelevantOccurences.None = true;
                // The model is written directly because these boxes have no data binding.
                _Document.DocumentationKhk.RelevantOccurences.HeartAttack = false;
                _Document.DocumentationKhk.RelevantOccurences.Angina = false;
                _Document.DocumentationKhk.RelevantOccurences.Stroke = false;
            }
            else
            {
                // With "none" cleared the three boxes become editable again and each flag mirrors
                // its box; e.g. Angina ticked alone gives None false, Angina true, HeartAttack
                // false and Stroke false.
                _chkEreignisseHerzinfarkt.Enabled = true;
                _chkEreignisseAngina.Enabled = true;
                _chkEreignisseSchlaganfall.Enabled = true;
                _Document.DocumentationKhk.RelevantOccurences.None = false;
                _Document.DocumentationKhk.RelevantOccurences.HeartAttack = _chkEreignisseHerzinfarkt.Checked;
                _Document.DocumentationKhk.RelevantOccurences.Angina = _chkEreignisseAngina.Checked;
                _Document.DocumentationKhk.RelevantOccurences.Stroke = _chkEreignisseSchlaganfall.Checked;
            }

            // validate
            _Validator.ValidateField(_pnlEreignisse);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Same exclusive-"none" pattern for the four intervention boxes; it requires
        /// CoronaryIntervention to exist. Validation is left to the CheckStateChanged handler,
        /// which fires for each box changed here.
        /// </summary>
        private void _chkCoronary_CheckedChanged(object sender, EventArgs e)
        {
            // none
            if (_chkCoronaryNone.Checked)
            {
                // Each of these resets raises CheckedChanged and CheckStateChanged again, so the
                // panel is validated and recoloured once per changed box.
                _chkCoronaryAngiography.Checked = false;
                _chkCoronaryPCI.Checked = false;
                _chkCoronaryBypass.Checked = false;
                _chkCoronaryAngiography.Enabled = false;
                _chkCoronaryPCI.Enabled = false;
                _chkCoronaryBypass.Enabled = false;
                //update model
                _Document.DocumentationKhk.CoronaryIntervention.None = true;
                _Document.DocumentationKhk.CoronaryIntervention.CoronaryAngiography = false;
                _Document.DocumentationKhk.CoronaryIntervention.PCI = false;
                _Document.DocumentationKhk.CoronaryIntervention.Bypass = false;
            }
            else
            {
                _chkCoronaryAngiography.Enabled = true;
                _chkCoronaryPCI.Enabled = true;
                _chkCoronaryBypass.Enabled = true;
                _Document.DocumentationKhk.CoronaryIntervention.None = false;
                _Document.DocumentationKhk.CoronaryIntervention.CoronaryAngiography = _chkCoronaryAngiography.Checked;
                _Document.DocumentationKhk.CoronaryIntervention.PCI = _chkCoronaryPCI.Checked;
                _Document.DocumentationKhk.CoronaryIntervention.Bypass = _chkCoronaryBypass.Checked;
            }
        }

        /// <summary>
        /// Separate from the writing handler and never detached, so it also runs while
        /// InitializeControls sets the boxes.
        /// </summary>
        private void _chkCoronary_CheckStateChanged(object sender, EventArgs e)
        {
            //validate
            _Validator.ValidateField(_pnlCotherapeuticIntervention);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Pre-Q3/2015 version of the exclusive "none": it only adjusts the controls, because the
        /// bindings set up in the constructor carry the values to the model.
        /// </summary>
        private void _chkOccurrences_CheckedChanged(object sender, EventArgs e)
        {
            // none
            if (_chkCoronaryNonePreQ32015.Checked)
            {
                _chkCoronaryAngiographyPreQ32015.Checked = false;
                _chkCoronaryTherapeuticIntervention.Checked = false;
                // Setting a box that is already checked raises no change event, so this does not
                // loop.
                _chkCoronaryNonePreQ32015.Checked = true;
                _chkCoronaryAngiographyPreQ32015.Enabled = false;
                _chkCoronaryTherapeuticIntervention.Enabled = false;
            }
            else
            {
                _chkCoronaryAngiographyPreQ32015.Enabled = true;
                _chkCoronaryTherapeuticIntervention.Enabled = true;
            }
        }

        /// <summary>
        /// Runs for every state change of the three bound boxes, including those caused by the
        /// handler above.
        /// </summary>
        private void _chkOccurrences_CheckStateChanged(object sender, EventArgs e)
        {
            //validate
            _Validator.ValidateField(_pnlCotherapeuticInterventionPreQ32015);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Rebuilds the enum from all three buttons on each event, so the value written after the
        /// last event of a switch reflects the settled selection.
        /// </summary>
        private void _opt_CheckedChanged(object sender, EventArgs e)
        {
            DmpAcuteCoronarySyndrome? acuteCoronarySyndrom = null;

            // Later checks override earlier ones, so if several were checked, No wins over Other,
            // and Other over HeartAttack; none checked leaves null.
            if (_optAcuteCoronarySyndrome.Checked) acuteCoronarySyndrom = DmpAcuteCoronarySyndrome.HeartAttack;

            if (_optOtherCoronarySyndroms.Checked) acuteCoronarySyndrom = DmpAcuteCoronarySyndrome.Other;

            if (_optNo.Checked) acuteCoronarySyndrom = DmpAcuteCoronarySyndrome.No;

            // Null here means the syndrome question is unanswered.
            _Document.DocumentationKhk.AcuteCoronarySyndrome = acuteCoronarySyndrom;

            //validate
            _Validator.ValidateField(_pnlCoronarySyndrome);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Recolours on every keystroke so the count label changes as soon as the box becomes empty
        /// or filled.
        /// </summary>
        private void _txt_TextChanged(object sender, EventArgs e)
        {
            ValidateMandatoryFields();
        }

        /// <summary>
        /// The validator checks the count only when focus leaves the box, not per keystroke.
        /// </summary>
        private void _txtClinicalEmergencyTreatmentCount_Validated(object sender, EventArgs e)
        {
            _Validator.ValidateField(_txtClinicalEmergencyTreatmentCount);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Writes the Ja/Nein answer to RelevantOccurences, which must therefore exist when a real
        /// change arrives.
        /// </summary>
        private void _rbHeartAttackWithinLast12Months_CheckedChanged(object sender, EventArgs e)
        {
            // Some radiobuttons do not have a checked event!
            // If radiobutton is checked, it will become true a little later, and then resets to default if it was not selected before.
            // Seems not be able to differentiate to checked change event call. Workaround to avoid violation check.
            if (DmpUtilities.ConsumeIrrelevantRadiobuttonCheck(sender, _InitControlsRunning))
            {
                return;
            }

            // Either button checked gives a definite answer: Ja checked stores true, Nein checked
            // stores false.
            if (_rbHeartAttackWithinLast12MonthsJa.Checked || _rbHeartAttackWithinLast12MonthsNein.Checked)
            {
                _Document.DocumentationKhk.RelevantOccurences.HeartAttackWithinLast12Months = _rbHeartAttackWithinLast12MonthsJa.Checked;
            }
            else
            {
                // Both cleared stores null, which ValidateMandatoryFields shows as an unanswered
                // mandatory question.
                _Document.DocumentationKhk.RelevantOccurences.HeartAttackWithinLast12Months = null;
            }

            _Validator.ValidateField(_pnlHeartAttackWithinLast12Months);
            ValidateMandatoryFields();
        }

        #endregion

        #region Registering / DeRegistering

        /// <summary>
        /// Reattaches only the handlers that write the model; together with DeRegisterEvents and
        /// the designer wiring this keeps exactly one subscription per box after each
        /// InitializeControls call.
        /// </summary>
        private void RegisterEvents()
        {
            _chkEreignisseNein.CheckedChanged += _chkEreignisse_CheckedChanged;
            _chkEreignisseHerzinfarkt.CheckedChanged += _chkEreignisse_CheckedChanged;
            _chkEreignisseAngina.CheckedChanged += _chkEreignisse_CheckedChanged;
            _chkEreignisseSchlaganfall.CheckedChanged += _chkEreignisse_CheckedChanged;

            _chkCoronaryNone.CheckedChanged += _chkCoronary_CheckedChanged;
            _chkCoronaryAngiography.CheckedChanged += _chkCoronary_CheckedChanged;
            _chkCoronaryPCI.CheckedChanged += _chkCoronary_CheckedChanged;
            _chkCoronaryBypass.CheckedChanged += _chkCoronary_CheckedChanged;
        }

        /// <summary>
        /// Must run before the model is copied into the boxes, otherwise the copy would be written
        /// straight back and the "none" logic would rewrite neighbouring flags.
        /// </summary>
        private void DeRegisterEvents()
        {
            _chkEreignisseNein.CheckedChanged -= _chkEreignisse_CheckedChanged;
            _chkEreignisseHerzinfarkt.CheckedChanged -= _chkEreignisse_CheckedChanged;
            _chkEreignisseAngina.CheckedChanged -= _chkEreignisse_CheckedChanged;
            _chkEreignisseSchlaganfall.CheckedChanged -= _chkEreignisse_CheckedChanged;

            _chkCoronaryNone.CheckedChanged -= _chkCoronary_CheckedChanged;
            _chkCoronaryAngiography.CheckedChanged -= _chkCoronary_CheckedChanged;
            _chkCoronaryPCI.CheckedChanged -= _chkCoronary_CheckedChanged;
            _chkCoronaryBypass.CheckedChanged -= _chkCoronary_CheckedChanged;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which holds _bsKhk, and then lets the base class
            // dispose the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: creates every control, applies positions and texts from the
        /// form's resources, nests panels in the group box, and wires the change handlers that the
        /// code above relies on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DmpRelevantOccurencesKhkControl));
            _gbxRelevantOccurencesKhk = new GroupBox();
            _pnlHeartAttackWithinLast12Months = new Panel();
            _rbHeartAttackWithinLast12MonthsNein = new RadioButton();
            _rbHeartAttackWithinLast12MonthsJa = new RadioButton();
            _lblHeartAttackWithinLast12Months = new Label();
            _pnlCotherapeuticIntervention = new Panel();
            _chkCoronaryBypass = new CheckBox();
            _chkCoronaryNone = new CheckBox();
            _chkCoronaryPCI = new CheckBox();
            _chkCoronaryAngiography = new CheckBox();
            _pnlEreignisse = new Panel();
            _chkEreignisseNein = new CheckBox();
            _chkEreignisseSchlaganfall = new CheckBox();
            _chkEreignisseAngina = new CheckBox();
            _chkEreignisseHerzinfarkt = new CheckBox();
            _pnlCotherapeuticInterventionPreQ32015 = new Panel();
            _chkCoronaryNonePreQ32015 = new CheckBox();
            _chkCoronaryTherapeuticIntervention = new CheckBox();
            _chkCoronaryAngiographyPreQ32015 = new CheckBox();
            _pnlCoronarySyndrome = new Panel();
            _optNo = new DeselectableRadioButton();
            _optOtherCoronarySyndroms = new DeselectableRadioButton();
            _optAcuteCoronarySyndrome = new DeselectableRadioButton();
            _txtClinicalEmergencyTreatmentCount = new TextBox();
            _lblClinicalEmergencyTreatmentCount = new Label();
            _lblAnnotation1 = new Label();
            _lblCotherapeuticIntervention = new Label();
            _lblAnnotation = new Label();
            _lblAcuteCoronarySyndrome1 = new Label();
            _bsKhk = new BindingSource(components);
            _gbxRelevantOccurencesKhk.SuspendLayout();
            _pnlHeartAttackWithinLast12Months.SuspendLayout();
            _pnlCotherapeuticIntervention.SuspendLayout();
            _pnlEreignisse.SuspendLayout();
            _pnlCotherapeuticInterventionPreQ32015.SuspendLayout();
            _pnlCoronarySyndrome.SuspendLayout();
            ((ISupportInitialize)_bsKhk).BeginInit();
            SuspendLayout();
            // 
            // _gbxRelevantOccurencesKhk
            // 
            resources.ApplyResources(_gbxRelevantOccurencesKhk, "_gbxRelevantOccurencesKhk");
            _gbxRelevantOccurencesKhk.Controls.Add(_pnlHeartAttackWithinLast12Months);
            _gbxRelevantOccurencesKhk.Controls.Add(_lblHeartAttackWithinLast12Months);
            _gbxRelevantOccurencesKhk.Controls.Add(_pnlCotherapeuticIntervention);
            _gbxRelevantOccurencesKhk.Controls.Add(_pnlEreignisse);
            _gbxRelevantOccurencesKhk.Controls.Add(_pnlCotherapeuticInterventionPreQ32015);
            _gbxRelevantOccurencesKhk.Controls.Add(_pnlCoronarySyndrome);
            _gbxRelevantOccurencesKhk.Controls.Add(_txtClinicalEmergencyTreatmentCount);
            _gbxRelevantOccurencesKhk.Controls.Add(_lblClinicalEmergencyTreatmentCount);
            _gbxRelevantOccurencesKhk.Controls.Add(_lblAnnotation1);
            _gbxRelevantOccurencesKhk.Controls.Add(_lblCotherapeuticIntervention);
            _gbxRelevantOccurencesKhk.Controls.Add(_lblAnnotation);
            _gbxRelevantOccurencesKhk.Controls.Add(_lblAcuteCoronarySyndrome1);
            _gbxRelevantOccurencesKhk.Name = "_gbxRelevantOccurencesKhk";
            _gbxRelevantOccurencesKhk.TabStop = false;
            // 
            // _pnlHeartAttackWithinLast12Months
            // 
            _pnlHeartAttackWithinLast12Months.Controls.Add(_rbHeartAttackWithinLast12MonthsNein);
            _pnlHeartAttackWithinLast12Months.Controls.Add(_rbHeartAttackWithinLast12MonthsJa);
            resources.ApplyResources(_pnlHeartAttackWithinLast12Months, "_pnlHeartAttackWithinLast12Months");
            _pnlHeartAttackWithinLast12Months.Name = "_pnlHeartAttackWithinLast12Months";
            // 
            // _rbHeartAttackWithinLast12MonthsNein
            // 
            resources.ApplyResources(_rbHeartAttackWithinLast12MonthsNein, "_rbHeartAttackWithinLast12MonthsNein");
            _rbHeartAttackWithinLast12MonthsNein.Name = "_rbHeartAttackWithinLast12MonthsNein";
            _rbHeartAttackWithinLast12MonthsNein.TabStop = true;
            _rbHeartAttackWithinLast12MonthsNein.UseVisualStyleBackColor = true;
            _rbHeartAttackWithinLast12MonthsNein.CheckedChanged += _rbHeartAttackWithinLast12Months_CheckedChanged;
            // 
            // _rbHeartAttackWithinLast12MonthsJa
            // 
            resources.ApplyResources(_rbHeartAttackWithinLast12MonthsJa, "_rbHeartAttackWithinLast12MonthsJa");
            _rbHeartAttackWithinLast12MonthsJa.Name = "_rbHeartAttackWithinLast12MonthsJa";
            _rbHeartAttackWithinLast12MonthsJa.TabStop = true;
            _rbHeartAttackWithinLast12MonthsJa.UseVisualStyleBackColor = true;
            _rbHeartAttackWithinLast12MonthsJa.CheckedChanged += _rbHeartAttackWithinLast12Months_CheckedChanged;
            // 
            // _lblHeartAttackWithinLast12Months
            // 
            resources.ApplyResources(_lblHeartAttackWithinLast12Months, "_lblHeartAttackWithinLast12Months");
            _lblHeartAttackWithinLast12Months.Name = "_lblHeartAttackWithinLast12Months";
            // 
            // _pnlCotherapeuticIntervention
            // 
            _pnlCotherapeuticIntervention.Controls.Add(_chkCoronaryBypass);
            _pnlCotherapeuticIntervention.Controls.Add(_chkCoronaryNone);
            _pnlCotherapeuticIntervention.Controls.Add(_chkCoronaryPCI);
            _pnlCotherapeuticIntervention.Controls.Add(_chkCoronaryAngiography);
            resources.ApplyResources(_pnlCotherapeuticIntervention, "_pnlCotherapeuticIntervention");
            _pnlCotherapeuticIntervention.Name = "_pnlCotherapeuticIntervention";
            // 
            // _chkCoronaryBypass
            // 
            resources.ApplyResources(_chkCoronaryBypass, "_chkCoronaryBypass");
            _chkCoronaryBypass.Name = "_chkCoronaryBypass";
            _chkCoronaryBypass.UseVisualStyleBackColor = true;
            _chkCoronaryBypass.CheckedChanged += _chkCoronary_CheckedChanged;
            _chkCoronaryBypass.CheckStateChanged += _chkCoronary_CheckStateChanged;
            // 
            // _chkCoronaryNone
            // 
            resources.ApplyResources(_chkCoronaryNone, "_chkCoronaryNone");
            _chkCoronaryNone.Name = "_chkCoronaryNone";
            _chkCoronaryNone.UseVisualStyleBackColor = true;
            _chkCoronaryNone.CheckedChanged += _chkCoronary_CheckedChanged;
            _chkCoronaryNone.CheckStateChanged += _chkCoronary_CheckStateChanged;
            // 
            // _chkCoronaryPCI
            // 
            resources.ApplyResources(_chkCoronaryPCI, "_chkCoronaryPCI");
            _chkCoronaryPCI.Name = "_chkCoronaryPCI";
            _chkCoronaryPCI.UseVisualStyleBackColor = true;
            _chkCoronaryPCI.CheckedChanged += _chkCoronary_CheckedChanged;
            _chkCoronaryPCI.CheckStateChanged += _chkCoronary_CheckStateChanged;
            // 
            // _chkCoronaryAngiography
            // 
            resources.ApplyResources(_chkCoronaryAngiography, "_chkCoronaryAngiography");
            _chkCoronaryAngiography.Name = "_chkCoronaryAngiography";
            _chkCoronaryAngiography.UseVisualStyleBackColor = true;
            _chkCoronaryAngiography.CheckedChanged += _chkCoronary_CheckedChanged;
            _chkCoronaryAngiography.CheckStateChanged += _chkCoronary_CheckStateChanged;
            // 
            // _pnlEreignisse
            // 
            _pnlEreignisse.Controls.Add(_chkEreignisseNein);
            _pnlEreignisse.Controls.Add(_chkEreignisseSchlaganfall);
            _pnlEreignisse.Controls.Add(_chkEreignisseAngina);
            _pnlEreignisse.Controls.Add(_chkEreignisseHerzinfarkt);
            resources.ApplyResources(_pnlEreignisse, "_pnlEreignisse");
            _pnlEreignisse.Name = "_pnlEreignisse";
            // 
            // _chkEreignisseNein
            // 
            resources.ApplyResources(_chkEreignisseNein, "_chkEreignisseNein");
            _chkEreignisseNein.Name = "_chkEreignisseNein";
            _chkEreignisseNein.UseVisualStyleBackColor = true;
            _chkEreignisseNein.CheckedChanged += _chkEreignisse_CheckedChanged;
            // 
            // _chkEreignisseSchlaganfall
            // 
            resources.ApplyResources(_chkEreignisseSchlaganfall, "_chkEreignisseSchlaganfall");
            _chkEreignisseSchlaganfall.Name = "_chkEreignisseSchlaganfall";
            _chkEreignisseSchlaganfall.UseVisualStyleBackColor = true;
            _chkEreignisseSchlaganfall.CheckedChanged += _chkEreignisse_CheckedChanged;
            // 
            // _chkEreignisseAngina
            // 
            resources.ApplyResources(_chkEreignisseAngina, "_chkEreignisseAngina");
            _chkEreignisseAngina.Name = "_chkEreignisseAngina";
            _chkEreignisseAngina.UseVisualStyleBackColor = true;
            _chkEreignisseAngina.CheckedChanged += _chkEreignisse_CheckedChanged;
            // 
            // _chkEreignisseHerzinfarkt
            // 
            resources.ApplyResources(_chkEreignisseHerzinfarkt, "_chkEreignisseHerzinfarkt");
            _chkEreignisseHerzinfarkt.Name = "_chkEreignisseHerzinfarkt";
            _chkEreignisseHerzinfarkt.UseVisualStyleBackColor = true;
            _chkEreignisseHerzinfarkt.CheckedChanged += _chkEreignisse_CheckedChanged;
            // 
            // _pnlCotherapeuticInterventionPreQ32015
            // 
            _pnlCotherapeuticInterventionPreQ32015.Controls.Add(_chkCoronaryNonePreQ32015);
            _pnlCotherapeuticInterventionPreQ32015.Controls.Add(_chkCoronaryTherapeuticIntervention);
            _pnlCotherapeuticInterventionPreQ32015.Controls.Add(_chkCoronaryAngiographyPreQ32015);
            resources.ApplyResources(_pnlCotherapeuticInterventionPreQ32015, "_pnlCotherapeuticInterventionPreQ32015");
            _pnlCotherapeuticInterventionPreQ32015.Name = "_pnlCotherapeuticInterventionPreQ32015";
            // 
            // _chkCoronaryNonePreQ32015
            // 
            resources.ApplyResources(_chkCoronaryNonePreQ32015, "_chkCoronaryNonePreQ32015");
            _chkCoronaryNonePreQ32015.Name = "_chkCoronaryNonePreQ32015";
            _chkCoronaryNonePreQ32015.UseVisualStyleBackColor = true;
            _chkCoronaryNonePreQ32015.CheckedChanged += _chkOccurrences_CheckedChanged;
            _chkCoronaryNonePreQ32015.CheckStateChanged += _chkOccurrences_CheckStateChanged;
            // 
            // _chkCoronaryTherapeuticIntervention
            // 
            resources.ApplyResources(_chkCoronaryTherapeuticIntervention, "_chkCoronaryTherapeuticIntervention");
            _chkCoronaryTherapeuticIntervention.Name = "_chkCoronaryTherapeuticIntervention";
            _chkCoronaryTherapeuticIntervention.UseVisualStyleBackColor = true;
            _chkCoronaryTherapeuticIntervention.CheckedChanged += _chkOccurrences_CheckedChanged;
            _chkCoronaryTherapeuticIntervention.CheckStateChanged += _chkOccurrences_CheckStateChanged;
            // 
            // _chkCoronaryAngiographyPreQ32015
            // 
            resources.ApplyResources(_chkCoronaryAngiographyPreQ32015, "_chkCoronaryAngiographyPreQ32015");
            _chkCoronaryAngiographyPreQ32015.Name = "_chkCoronaryAngiographyPreQ32015";
            _chkCoronaryAngiographyPreQ32015.UseVisualStyleBackColor = true;
            _chkCoronaryAngiographyPreQ32015.CheckedChanged += _chkOccurrences_CheckedChanged;
            _chkCoronaryAngiographyPreQ32015.CheckStateChanged += _chkOccurrences_CheckStateChanged;
            // 
            // _pnlCoronarySyndrome
            // 
            _pnlCoronarySyndrome.Controls.Add(_optNo);
            _pnlCoronarySyndrome.Controls.Add(_optOtherCoronarySyndroms);
            _pnlCoronarySyndrome.Controls.Add(_optAcuteCoronarySyndrome);
            resources.ApplyResources(_pnlCoronarySyndrome, "_pnlCoronarySyndrome");
            _pnlCoronarySyndrome.Name = "_pnlCoronarySyndrome";
            // 
            // _optNo
            // 
            resources.ApplyResources(_optNo, "_optNo");
            _optNo.Name = "_optNo";
            _optNo.TabStop = true;
            _optNo.UseVisualStyleBackColor = true;
            _optNo.CheckedChanged += _opt_CheckedChanged;
            // 
            // _optOtherCoronarySyndroms
            // 
            resources.ApplyResources(_optOtherCoronarySyndroms, "_optOtherCoronarySyndroms");
            _optOtherCoronarySyndroms.Name = "_optOtherCoronarySyndroms";
            _optOtherCoronarySyndroms.TabStop = true;
            _optOtherCoronarySyndroms.UseVisualStyleBackColor = true;
            _optOtherCoronarySyndroms.CheckedChanged += _opt_CheckedChanged;
            // 
            // _optAcuteCoronarySyndrome
            // 
            resources.ApplyResources(_optAcuteCoronarySyndrome, "_optAcuteCoronarySyndrome");
            _optAcuteCoronarySyndrome.Name = "_optAcuteCoronarySyndrome";
            _optAcuteCoronarySyndrome.TabStop = true;
            _optAcuteCoronarySyndrome.UseVisualStyleBackColor = true;
            _optAcuteCoronarySyndrome.CheckedChanged += _opt_CheckedChanged;
            // 
            // _txtClinicalEmergencyTreatmentCount
            // 
            resources.ApplyResources(_txtClinicalEmergencyTreatmentCount, "_txtClinicalEmergencyTreatmentCount");
            _txtClinicalEmergencyTreatmentCount.Name = "_txtClinicalEmergencyTreatmentCount";
            _txtClinicalEmergencyTreatmentCount.TextChanged += _txt_TextChanged;
            _txtClinicalEmergencyTreatmentCount.Validated += _txtClinicalEmergencyTreatmentCount_Validated;
            // 
            // _lblClinicalEmergencyTreatmentCount
            // 
            resources.ApplyResources(_lblClinicalEmergencyTreatmentCount, "_lblClinicalEmergencyTreatmentCount");
            _lblClinicalEmergencyTreatmentCount.Name = "_lblClinicalEmergencyTreatmentCount";
            // 
            // _lblAnnotation1
            // 
            _lblAnnotation1.BackColor = Color.Transparent;
            resources.ApplyResources(_lblAnnotation1, "_lblAnnotation1");
            _lblAnnotation1.Name = "_lblAnnotation1";
            // 
            // _lblCotherapeuticIntervention
            // 
            resources.ApplyResources(_lblCotherapeuticIntervention, "_lblCotherapeuticIntervention");
            _lblCotherapeuticIntervention.Name = "_lblCotherapeuticIntervention";
            // 
            // _lblAnnotation
            // 
            resources.ApplyResources(_lblAnnotation, "_lblAnnotation");
            _lblAnnotation.Name = "_lblAnnotation";
            // 
            // _lblAcuteCoronarySyndrome1
            // 
            resources.ApplyResources(_lblAcuteCoronarySyndrome1, "_lblAcuteCoronarySyndrome1");
            _lblAcuteCoronarySyndrome1.Name = "_lblAcuteCoronarySyndrome1";
            // 
            // _bsKhk
            // 
            _bsKhk.DataSource = typeof(DmpDocumentationKhk);
            // 
            // DmpRelevantOccurencesKhkControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_gbxRelevantOccurencesKhk);
            Name = "DmpRelevantOccurencesKhkControl";
            _gbxRelevantOccurencesKhk.ResumeLayout(false);
            _gbxRelevantOccurencesKhk.PerformLayout();
            _pnlHeartAttackWithinLast12Months.ResumeLayout(false);
            _pnlHeartAttackWithinLast12Months.PerformLayout();
            _pnlCotherapeuticIntervention.ResumeLayout(false);
            _pnlCotherapeuticIntervention.PerformLayout();
            _pnlEreignisse.ResumeLayout(false);
            _pnlEreignisse.PerformLayout();
            _pnlCotherapeuticInterventionPreQ32015.ResumeLayout(false);
            _pnlCotherapeuticInterventionPreQ32015.PerformLayout();
            _pnlCoronarySyndrome.ResumeLayout(false);
            _pnlCoronarySyndrome.PerformLayout();
            ((ISupportInitialize)_bsKhk).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }

    #endregion
}
