/*
 * A WinForms user control that edits the diabetes part of a DMP documentation: HbA1c, eGFR, urine
 * albumin, late complications, injection sites, the foot status and the foot-inspection interval.
 * The caller sets Document and Validator and then calls InitializeControls. That method copies the
 * stored values into the controls, and the change handlers it triggers write them straight back.
 * From then on, every change handler writes its field to the diabetes document, asks the validator
 * to check the affected panel, and calls ValidateMandatoryFields, which colours the labels of
 * required fields that are still empty. Separate helpers show hint buttons and tooltips about
 * ulcers and overdue foot checks. Another helper offers earlier HbA1c and GFR findings from the
 * patient history once, when the control loads.
 */
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Anamnesis
{
    [global::System.ComponentModel.ToolboxItem(false)]
    public partial class DmpAnamnesisDiabetesControlv5_v6 : UserControl
    {
        //
        // Fields

        private DmpDocumentationDocument _Document;

        /// <summary>
        /// Cached DocumentationDiabetes of _Document, set together with it by the Document setter;
        /// handlers read and write through either reference.
        /// </summary>
        private DmpDocumentationDiabetes _DiabetesDocument;

        /// <summary>
        /// Checks single panels after each change; it is used without a null check, so it must be
        /// assigned before InitializeControls or any user input.
        /// </summary>
        private DmpGuiValidationTool _Validator;

        /// <summary>
        /// Becomes true once Check_LastDMPHBA1Level has run its history prompts in create or update
        /// mode, so later Load or EnabledChanged events do not ask again.
        /// </summary>
        private bool _FindingChecked;

        /// <summary>
        /// True only while InitializeControls loads the ulcus-risk options and checkboxes;
        /// cbUlcusRisks_CheckedChanged then returns at once, so loading the boxes does not
        /// overwrite the stored risk flags.
        /// </summary>
        private bool doNotEvaluateCheckChanged;

        //
        // Constructors

        public DmpAnamnesisDiabetesControlv5_v6(DmpDocumentationDocument _DocumentToUse)
            : this()
        {
            // Goes through the property so that _DiabetesDocument is filled as well.
            Document = _DocumentToUse;
        }

        /// <summary>
        /// The parameterless form builds the controls but leaves Document unset; it must be set
        /// before InitializeControls.
        /// </summary>
        public DmpAnamnesisDiabetesControlv5_v6()
        {
            InitializeComponent();

            // The three late-complication checkboxes are bound to nested properties of the binding
            // source's current DmpDocumentationDiabetes. With formatting on and OnPropertyChanged,
            // every click is written through immediately, and the last argument shows a null value
            // as unchecked. They get values only after InitializeControls sets the data source.
            _chkDiabeticNephropathy.DataBindings.Add("Checked", _bsDiabetes, "LongTermConsequences.DiabeticNephropathy", true, DataSourceUpdateMode.OnPropertyChanged, false);
            _chkDiabeticNeuropathy.DataBindings.Add("Checked", _bsDiabetes, "LongTermConsequences.DiabeticNeuropathy", true, DataSourceUpdateMode.OnPropertyChanged, false);
            _chkDiabeticRetinopathy.DataBindings.Add("Checked", _bsDiabetes, "LongTermConsequences.DiabeticRetinopathy", true, DataSourceUpdateMode.OnPropertyChanged, false);

            // Wired here rather than in the designer file; both handlers lead to
            // Check_LastDMPHBA1Level.
            this.Load += new System.EventHandler(this.DmpAnamnesisDm2Control_Load);
            // Re-enabling the albumin "yes" option is a second trigger for the history prompt,
            // which _FindingChecked limits to one run.
            this._optPathUrinAlbuminExpulsionYes.EnabledChanged += new System.EventHandler(this._optPathUrinAlbuminExpulsionYes_EnabledChanged);
        }

        //
        // Properties

        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            // Assigning a document also replaces the cached diabetes part, so both references
            // always point into the same document.
            set
            {
                _Document = value;
                _DiabetesDocument = _Document.DocumentationDiabetes;
            }
        }

        /// <summary>
        /// Plain pass-through; see _Validator for when it has to be set.
        /// </summary>
        internal DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }


        // -----------------------------------------------------------------------------
        // Methods

        public void InitializeControls()
        {
            // Points the bindings of the three late-complication checkboxes at the current
            // diabetes part; before this they show nothing.
            _bsDiabetes.DataSource = _Document.DocumentationDiabetes;
            // The diabetes type picks the group title and the wording of the albumin question.
            bool isDiabetesMellitusType1 = _DiabetesDocument.DiabetesType == DmpDiabetesType.Type1;
            grpDiabetes.Text = isDiabetesMellitusType1 ? SR.DMP_DA_DM1 : SR.DMP_DA_DM2;

            // Type 1 asks for the albumin-creatinine ratio. Type 2 documentation that counts as
            // pre-Q4-2023 asks for urine albumin excretion, and any later type 2 documentation
            // hides the question.
            if (isDiabetesMellitusType1)
            {
                _lblPathUrinAlbuminExpulsion.Text = "Pathologische Albumin-Kreatinin-Ratio:";
            }
            else if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42023(_DiabetesDocument))
            {
                _lblPathUrinAlbuminExpulsion.Text = "Pathologische Urin-Albumin-Ausscheidung:";
            }
            else
            {
                _lblPathUrinAlbuminExpulsion.Visible = false;
                _pnlPathUrinAlbuminExpulsion.Visible = false;
            }
            // A stored albumin value is loaded only while the question is shown, so a hidden
            // question keeps its controls empty.
            if (_lblPathUrinAlbuminExpulsion.Visible && _pnlPathUrinAlbuminExpulsion.Visible)
            {
                DmpExaminationStatus? pathUrinAlbuminExpulsion = _DiabetesDocument.PathUrinAlbuminExpulsion;
                if (pathUrinAlbuminExpulsion.HasValue)
                {
                    switch (pathUrinAlbuminExpulsion.GetValueOrDefault())
                    {
                        case DmpExaminationStatus.Yes:
                            {
                                _optPathUrinAlbuminExpulsionYes.Checked = true;
                                break;
                            }
                        case DmpExaminationStatus.No:
                            {
                                _optPathUrinAlbuminExpulsionNo.Checked = true;
                                break;
                            }
                        case DmpExaminationStatus.NotExamined:
                            {
                                _optPathUrinAlbuminExpulsionNotExamined.Checked = true;
                                break;
                            }
                    }
                }
            }
            // Each stored enum is mapped to one radio option; a null or unmatched value leaves all
            // options of that group unchecked. Setting Checked raises the group's CheckedChanged
            // handler, which writes the same value back and runs validation, so Validator must
            // already be set.
            DmpFootStatus? pulseStatus = _DiabetesDocument.PulseStatus;
            if (pulseStatus.HasValue)
            {
                switch (pulseStatus.GetValueOrDefault())
                {
                    case DmpFootStatus.Inconspicuous:
                        {
                            _optPulseStatusInconspicuous.Checked = true;
                            break;
                        }
                    case DmpFootStatus.Conspicuous:
                        {
                            _optPulseStatusConspicuous.Checked = true;
                            break;
                        }
                    case DmpFootStatus.NotEvaluated:
                        {
                            _optPulseStatusNotEvaluated.Checked = true;
                            break;
                        }
                }
            }
            // The same local is reused for the esthesiometry status.
            pulseStatus = _DiabetesDocument.Esthesiometry;
            if (pulseStatus.HasValue)
            {
                switch (pulseStatus.GetValueOrDefault())
                {
                    case DmpFootStatus.Inconspicuous:
                        {
                            _optEsthesiometryStatusInconspicuous.Checked = true;
                            break;
                        }
                    case DmpFootStatus.Conspicuous:
                        {
                            _optEsthesiometryStatusConspicuous.Checked = true;
                            break;
                        }
                    case DmpFootStatus.NotEvaluated:
                        {
                            _optEsthesiometryStatusNotEvaluated.Checked = true;
                            break;
                        }
                }
            }
            // Suppression starts before the ulcus-risk option is loaded. Its handler calls
            // ValidateMandatoryFields, which can clear the detail checkboxes, and those changes
            // must not reach the document.
            doNotEvaluateCheckChanged = true;
            DmpExaminationStatus? additionalRiskForUlcus = _DiabetesDocument.AdditionalRiskForUlcus;
            if (additionalRiskForUlcus.HasValue)
            {
                switch (additionalRiskForUlcus.GetValueOrDefault())
                {
                    case DmpExaminationStatus.No:
                        {
                            _optAdditionalRiskForUlcusNo.Checked = true;
                            break;
                        }
                    case DmpExaminationStatus.Yes:
                        {
                            _optAdditionalRiskForUlcusYes.Checked = true;
                            break;
                        }
                    case DmpExaminationStatus.NotExamined:
                        {
                            _optAdditionalRiskForUlcusNotEvaluated.Checked = true;
                            break;
                        }
                }
            }
            // The same local is reused for each of the four risk flags; null leaves its checkbox
            // as it is.
            bool? ulcusRiscFootDeformity = _DiabetesDocument.UlcusRiscFootDeformity;
            if (ulcusRiscFootDeformity.HasValue)
            {
                cbFootDeformity.Checked = _DiabetesDocument.UlcusRiscFootDeformity.Value;
            }
            ulcusRiscFootDeformity = _DiabetesDocument.UlcusRiscHyperKeratosisWithBleeding;
            if (ulcusRiscFootDeformity.HasValue)
            {
                cbHyperKeratosisWithBleeding.Checked = _DiabetesDocument.UlcusRiscHyperKeratosisWithBleeding.Value;
            }
            ulcusRiscFootDeformity = _DiabetesDocument.UlcusRiscPriorAmputation;
            if (ulcusRiscFootDeformity.HasValue)
            {
                cbPriorAmputation.Checked = _DiabetesDocument.UlcusRiscPriorAmputation.Value;
            }
            ulcusRiscFootDeformity = _DiabetesDocument.UlcusRiscPriorUlcus;
            if (ulcusRiscFootDeformity.HasValue)
            {
                cbPriorUlcus.Checked = _DiabetesDocument.UlcusRiscPriorUlcus.Value;
            }
            DmpUlkus? ulkus = _DiabetesDocument.Ulkus;
            if (ulkus.HasValue)
            {
                switch (ulkus.GetValueOrDefault())
                {
                    case DmpUlkus.No:
                        {
                            _optUlkusNo.Checked = true;
                            break;
                        }
                    case DmpUlkus.Superficial:
                        {
                            _optUlkusSuperficial.Checked = true;
                            break;
                        }
                    case DmpUlkus.Deep:
                        {
                            _optUlkusDeep.Checked = true;
                            break;
                        }
                    case DmpUlkus.NotEvaluated:
                        {
                            _optUlkusNotEvaluated.Checked = true;
                            break;
                        }
                }
            }
            DmpExaminationStatus? woundInfection = _DiabetesDocument.WoundInfection;
            if (woundInfection.HasValue)
            {
                switch (woundInfection.GetValueOrDefault())
                {
                    case DmpExaminationStatus.No:
                        {
                            _optWoundInfectionNo.Checked = true;
                            break;
                        }
                    case DmpExaminationStatus.Yes:
                        {
                            _optWoundInfectionYes.Checked = true;
                            break;
                        }
                    case DmpExaminationStatus.NotExamined:
                        {
                            _optWoundInfectionNotEvaluated.Checked = true;
                            break;
                        }
                }
            }
            DmpFootInspectionInterval? footInspectionInterval = _DiabetesDocument.FootInspectionInterval;
            if (footInspectionInterval.HasValue)
            {
                switch (footInspectionInterval.GetValueOrDefault())
                {
                    case DmpFootInspectionInterval.Annually:
                        {
                            _optAnnually.Checked = true;
                            break;
                        }
                    case DmpFootInspectionInterval.Biannually:
                        {
                            _optBiannually.Checked = true;
                            break;
                        }
                    case DmpFootInspectionInterval.QuarterlyOrMore:
                        {
                            _optQuarterlyOrMore.Checked = true;
                            break;
                        }
                }
            }
            // Percent wins. The mmol/mol box is filled only when no percentage is stored, because
            // HbA1cValue_TextChanged keeps at most one of the two values.
            decimal? hbA1cValuePercentage = _DiabetesDocument.HbA1cValuePercentage;
            if (hbA1cValuePercentage.HasValue)
            {
                _txtHbA1cValuePerc.Text = _DiabetesDocument.HbA1cValuePercentage.ToString();
            }
            else
            {
                int? hbA1cValueMol = _DiabetesDocument.HbA1cValueMol;
                if (hbA1cValueMol.HasValue)
                {
                    _txtHbA1cValueMol.Text = _DiabetesDocument.HbA1cValueMol.ToString();
                }
            }
            DmpInjektionsstellen? injektionsstellen = _DiabetesDocument.Injektionsstellen;
            if (injektionsstellen.HasValue)
            {
                switch (injektionsstellen.GetValueOrDefault())
                {
                    case DmpInjektionsstellen.Inconspicuous:
                        {
                            _optInjectionSiteInconspicuous.Checked = true;
                            break;
                        }
                    case DmpInjektionsstellen.Conspicuous:
                        {
                            _optInjectionSiteConspicuous.Checked = true;
                            break;
                        }
                    case DmpInjektionsstellen.NotEvaluated:
                        {
                            _optInjectionSiteNotEvaluated.Checked = true;
                            break;
                        }
                }
            }
            // "Not determined" takes precedence over a stored KOF value; with neither set, both
            // controls stay empty.
            if ((_DiabetesDocument.eGFR != null))
            {
                if (((_DiabetesDocument.eGFR.NichtBestimmt != null)
                            && (_DiabetesDocument.eGFR.NichtBestimmt == true)))
                {
                    _chkEgfrNotSpecified.Checked = true;
                }
                else if (_DiabetesDocument.eGFR.KOF != null)
                {
                    _txtEgfrKof.Text = _DiabetesDocument.eGFR.KOF.ToString();
                }
            }
            // From here on, the ulcus-risk checkboxes write to the document again; the final
            // validation colours all labels for the loaded state.
            doNotEvaluateCheckChanged = false;
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Runs the history prompt when the albumin "yes" option becomes enabled again.
        /// </summary>
        private void _optPathUrinAlbuminExpulsionYes_EnabledChanged(object sender, EventArgs e)
        {
            if (_optPathUrinAlbuminExpulsionYes.Enabled)
            {
                this.Check_LastDMPHBA1Level();
            }
        }

        /// <summary>
        /// Offers earlier findings from the patient history. The user picks an HbA1c value, and on
        /// newer documentations also a GFR value, and the picked value is put into the form. It
        /// runs at most once per control, and only while a document is set.
        /// </summary>
        private void Check_LastDMPHBA1Level()
        {
            if (((_FindingChecked != true)))
            {
                if (((_Document != null)))
                {
                    // Requires this control to sit exactly three parents below a DmpMainControl;
                    // prompts appear only in Create or Update view mode.
                    if ((((DmpMainControl)(this.Parent.Parent.Parent)))._DocViewMode == DmpDocumentationViewMode.Create || (((DmpMainControl)(this.Parent.Parent.Parent)))._DocViewMode == DmpDocumentationViewMode.Update)
                    {
                        // The history service is disposed at the end of the block, after both
                        // lookups.
                        using (IPatientHistoryService service = ServiceManager.GetService<IPatientHistoryService>())
                        {
                            Beo.PatientManagement.LastPatientHistoryEntryDates dateAndPLZ = service.GetLastPatientHistoryEntryDates(_Document.CurrentPatient.PatientID);
                            // No list, or an empty list, means no HbA1c dialog is shown.
                            if (dateAndPLZ.LastDMPHBA1List != null && dateAndPLZ.LastDMPHBA1List.Count > 0)
                            {

                                Dorrezo.Evlerio.Beo.PatientManagement.LastDMPHBA1 lastHba1 = null;
                                var frm = new DmpLastFindingValueSelectionDialog(dateAndPLZ.LastDMPHBA1List);
                                // Only a dialog result of Yes takes the selection; any other
                                // result leaves lastHba1 null and the form unchanged.
                                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                                    lastHba1 = frm.SelectedHBA1;

                                frm.Dispose();
                                // The mmol/mol box is cleared first, so the percent entry then
                                // passes HbA1cValue_TextChanged and becomes the one stored HbA1c
                                // value.
                                if (lastHba1 != null)
                                {
                                    this._txtHbA1cValueMol.Text = string.Empty;
                                    this._txtHbA1cValuePerc.Text = lastHba1.LastDMPHBA1Level.ToString();
                                }

                            }

                            // The GFR prompt is skipped when DmpUtilities.IsPreQ32015 returns
                            // true.
                            if (!DmpUtilities.IsPreQ32015())
                            {
                                if (dateAndPLZ.LastDMPGFRList != null && dateAndPLZ.LastDMPGFRList.Count > 0)
                                {

                                    Dorrezo.Evlerio.Beo.PatientManagement.LastDMPGFR lastDmpGfr = null;
                                    var frm = new DmpLastFindingValueSelectionDialog(dateAndPLZ.LastDMPGFRList);
                                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                                        lastDmpGfr = frm.SelectedGFR;

                                    frm.Dispose();
                                    // "Not determined" is unchecked before the text is set; its
                                    // handler would otherwise clear and disable the box.
                                    if (lastDmpGfr != null)
                                    {
                                        this._chkEgfrNotSpecified.Checked = false;
                                        this._txtEgfrKof.Text = lastDmpGfr.LastDMPGFRLevel.ToString();
                                    }

                                }
                            }

                        }
                        // Set even when neither list offered anything, so an empty history is not
                        // queried again.
                        this._FindingChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Load runs once the control has parents, which the parent cast in Check_LastDMPHBA1Level
        /// needs.
        /// </summary>
        private void DmpAnamnesisDm2Control_Load(object sender, EventArgs e)
        {
            this.Check_LastDMPHBA1Level();
        }

        /// <summary>
        /// Switching between radio options raises CheckedChanged for both the old and the new
        /// option. Because the value is rebuilt from all three options each time, the stored value
        /// always matches the current selection, and it is null when none is checked.
        /// </summary>
        private void _optEsthesiometryStatus_CheckedChanged(object sender, EventArgs e)
        {
            DmpFootStatus? esthesiometry = null;
            if (_optEsthesiometryStatusConspicuous.Checked)
            {
                esthesiometry = DmpFootStatus.Conspicuous;
            }
            if (_optEsthesiometryStatusInconspicuous.Checked)
            {
                esthesiometry = DmpFootStatus.Inconspicuous;
            }
            if (_optEsthesiometryStatusNotEvaluated.Checked)
            {
                esthesiometry = DmpFootStatus.NotEvaluated;
            }
            _DiabetesDocument.Esthesiometry = esthesiometry;
            // Any chosen value shows the foot-status hint next to its info button for 4 seconds.
            if (esthesiometry.HasValue)
            {
                toolTip1.Show(SR.Msg_FussStatusErlaeuterung, btnShowFootStateMessage, 4000);
            }
            // The field check runs before the mandatory colouring, then the overdue-foot-check
            // hint is re-evaluated, since a "not examined" answer can trigger it.
            _Validator.ValidateField(_pnlEsthesiometry);
            this.ValidateMandatoryFields();
            this.ShowFootCheckMsgButtonIfNecessary();
        }

        /// <summary>
        /// Same pattern as the esthesiometry handler. Through ValidateMandatoryFields, any answer
        /// other than "yes" disables and unchecks the four risk-detail boxes.
        /// </summary>
        private void _optAdditionalRiskForUlcus_CheckedChanged(object sender, EventArgs e)
        {
            DmpExaminationStatus? additionalRiskForUlcus = null;
            if (_optAdditionalRiskForUlcusYes.Checked)
            {
                additionalRiskForUlcus = DmpExaminationStatus.Yes;
            }
            if (_optAdditionalRiskForUlcusNo.Checked)
            {
                additionalRiskForUlcus = DmpExaminationStatus.No;
            }
            if (_optAdditionalRiskForUlcusNotEvaluated.Checked)
            {
                additionalRiskForUlcus = DmpExaminationStatus.NotExamined;
            }
            _DiabetesDocument.AdditionalRiskForUlcus = additionalRiskForUlcus;
            _Validator.ValidateField(_pnlAdditionalRiskForUlcus);
            this.ValidateMandatoryFields();
            this.ShowFootCheckMsgButtonIfNecessary();
        }

        /// <summary>
        /// No tooltip and no foot-check hint here; the albumin answer does not take part in the
        /// foot rules.
        /// </summary>
        private void _optPathUrinAlbuminExpulsion_CheckedChanged(object sender, EventArgs e)
        {
            DmpExaminationStatus? pathUrinAlbuminExpulsion = null;
            if (_optPathUrinAlbuminExpulsionNo.Checked)
            {
                pathUrinAlbuminExpulsion = DmpExaminationStatus.No;
            }
            if (_optPathUrinAlbuminExpulsionNotExamined.Checked)
            {
                pathUrinAlbuminExpulsion = DmpExaminationStatus.NotExamined;
            }
            if (_optPathUrinAlbuminExpulsionYes.Checked)
            {
                pathUrinAlbuminExpulsion = DmpExaminationStatus.Yes;
            }
            _DiabetesDocument.PathUrinAlbuminExpulsion = pathUrinAlbuminExpulsion;
            _Validator.ValidateField(_pnlPathUrinAlbuminExpulsion);
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Pulse status also feeds the ulcer hint, because a superficial ulcer together with a
        /// conspicuous pulse shows it.
        /// </summary>
        private void _optPulseStatus_CheckedChanged(object sender, EventArgs e)
        {
            DmpFootStatus? pulseStatus = null;
            if (_optPulseStatusConspicuous.Checked)
            {
                pulseStatus = DmpFootStatus.Conspicuous;
            }
            if (_optPulseStatusInconspicuous.Checked)
            {
                pulseStatus = DmpFootStatus.Inconspicuous;
            }
            if (_optPulseStatusNotEvaluated.Checked)
            {
                pulseStatus = DmpFootStatus.NotEvaluated;
            }
            _DiabetesDocument.PulseStatus = pulseStatus;
            if (pulseStatus.HasValue)
            {
                toolTip1.Show(SR.Msg_FussStatusErlaeuterung, btnShowFootStateMessage, 4000);
            }
            _Validator.ValidateField(_pnlPulseStatus);
            this.ValidateMandatoryFields();
            this.ShowUlcusMsgButtonIfNecessary();
            this.ShowFootCheckMsgButtonIfNecessary();
        }

        /// <summary>
        /// Shows the ulcer info button, with a 3-second tooltip, for a deep ulcer or for a
        /// superficial ulcer with a conspicuous pulse; otherwise it hides the button.
        /// </summary>
        private void ShowUlcusMsgButtonIfNecessary()
        {
            btnShowUlcusMsg.Visible = _optUlkusDeep.Checked || (_optUlkusSuperficial.Checked && _optPulseStatusConspicuous.Checked);

            if (btnShowUlcusMsg.Visible)
            {
                this.toolTip1.Show(SR.Msg_UlcusOnDemand, btnShowUlcusMsg, 3000);
            }
        }

        /// <summary>
        /// Shows the foot-check info button when the patient is at least 18 at the reference date,
        /// this is not the first documentation, and any of the five foot questions is answered "not
        /// examined". It then reports either that no fully examined foot status exists or that the
        /// newest one is more than 9 months old.
        /// </summary>
        private void ShowFootCheckMsgButtonIfNecessary()
        {
            btnFootCheckMsg.Visible = false;
            // The button is hidden first, so every early return leaves it hidden.
            if (Document != null && Document.DocumentationDiabetes != null)
            {
                // A null IsFirstDocumentation is treated like a follow-up documentation.
                if (Document.DocumentationDiabetes.IsFirstDocumentation.HasValue)
                {
                    if (Document.DocumentationDiabetes.IsFirstDocumentation.Value)
                    {
                        return;
                    }
                }

                // The reference date is the signature date, otherwise the creation date, otherwise
                // today.
                DateTime documentCreateDate = Document.DocumentationDiabetes.SignatureDate.HasValue
                                                  ? Document.DocumentationDiabetes.SignatureDate.Value
                                                  : Document.DocumentationDiabetes.CreatedDate.HasValue ? Document.DocumentationDiabetes.CreatedDate.Value : DateTime.Today;

                // The age here comes from GetAgeAtSpecificDate on the reference date.
                // ValidateMandatoryFields instead counts full years at the creation date.
                if (Document.CurrentPatient.GetAgeAtSpecificDate(documentCreateDate) >= 18)
                {
                    // Only "not examined" answers lead on; with all five questions answered
                    // otherwise, the button stays hidden.
                    if (_optPulseStatusNotEvaluated.Checked || _optEsthesiometryStatusNotEvaluated.Checked ||
                        _optAdditionalRiskForUlcusNotEvaluated.Checked || _optUlkusNotEvaluated.Checked || _optWoundInfectionNotEvaluated.Checked)
                    {
                        int minFootCheckMonthsElapsed = 0;
                        int footCheckCounter = 0;

                        // Only exported diabetes documentations with a signature or creation date
                        // and a fully examined foot status count as earlier foot checks.
                        if (!Document.ExportedDmpDocumentations.IsNullOrEmpty())
                        {
                            foreach (var dmpDocumentation in Document.ExportedDmpDocumentations)
                            {
                                if (dmpDocumentation is DmpDocumentationDiabetes)
                                {
                                    DateTime? examinationDate = ((DmpDocumentationDiabetes)dmpDocumentation).SignatureDate.HasValue
                                                              ? ((DmpDocumentationDiabetes)dmpDocumentation).SignatureDate
                                                              : ((DmpDocumentationDiabetes)dmpDocumentation).CreatedDate;
                                    if (examinationDate.HasValue && !((DmpDocumentationDiabetes)dmpDocumentation).FootStatusNotFullyExamined)
                                    {
                                        // Months are the absolute day gap divided by 30.5 and then
                                        // truncated: 300 days gives 9.84, so 9, and no hint; 306
                                        // days gives 10.03, so 10, and the hint shows. Math.Abs
                                        // also counts dates after the reference date.
                                        int footCheckMonthsElapsed = (int)(Math.Abs(documentCreateDate.Subtract(examinationDate.Value).Days) / 30.5f);
                                        // The first qualifying entry always sets the gap; later
                                        // entries only replace it with a smaller one.
                                        if (footCheckCounter == 0 || minFootCheckMonthsElapsed > footCheckMonthsElapsed)
                                        {
                                            minFootCheckMonthsElapsed = footCheckMonthsElapsed;
                                        }
                                        footCheckCounter++;
                                    }
                                }
                            }
                        }

                        // No qualifying earlier documentation gives the "never examined" text. It
                        // is stored as the button's tooltip so that btnFootCheckMsg_Click can
                        // repeat it.
                        if (footCheckCounter == 0)
                        {
                            toolTip1.SetToolTip(btnFootCheckMsg, SR.MsgFootCheckNeverExamined);
                            toolTip1.Show(SR.MsgFootCheckNeverExamined, btnFootCheckMsg, 3000);
                            btnFootCheckMsg.Visible = true;
                            return;
                        }
                        // Exactly 9 months does not trigger the hint; the month count is inserted
                        // into the message.
                        if (minFootCheckMonthsElapsed > 9)
                        {
                            toolTip1.SetToolTip(btnFootCheckMsg, string.Format(SR.MsgFootCheckMoreThan9Months, minFootCheckMonthsElapsed.ToString()));
                            toolTip1.Show(string.Format(SR.MsgFootCheckMoreThan9Months, minFootCheckMonthsElapsed.ToString()), btnFootCheckMsg, 3000);
                            btnFootCheckMsg.Visible = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same rebuild-from-all-options pattern. Whether "not examined" is allowed is decided in
        /// ValidateMandatoryFields from the insulin-treatment flag.
        /// </summary>
        private void _optInjectionSite_CheckedChanged(object sender, EventArgs e)
        {
            DmpInjektionsstellen? injektionsstellen = null;
            if (_optInjectionSiteConspicuous.Checked)
            {
                injektionsstellen = DmpInjektionsstellen.Conspicuous;
            }
            if (_optInjectionSiteInconspicuous.Checked)
            {
                injektionsstellen = DmpInjektionsstellen.Inconspicuous;
            }
            if (_optInjectionSiteNotEvaluated.Checked)
            {
                injektionsstellen = DmpInjektionsstellen.NotEvaluated;
            }
            _DiabetesDocument.Injektionsstellen = injektionsstellen;
            _Validator.ValidateField(_pnlInjectionSite);
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Keeps one HbA1c value. Both stored values are cleared first, then a non-empty mmol/mol
        /// box clears and disables the percent box, and a non-empty percent box does the same to
        /// the mmol/mol box. Typing "53" into mmol/mol stores HbA1cValueMol = 53, with percentage
        /// null. Text that does not parse stores null.
        /// </summary>
        private void HbA1cValue_TextChanged(object sender, EventArgs e)
        {
            // Nur einer der Werte darf eingetragen werden
            _Document.DocumentationDiabetes.HbA1cValuePercentage = null;
            _Document.DocumentationDiabetes.HbA1cValueMol = null;

            // Clearing the other box raises this handler again for that box. The nested run ends
            // with the same result, and the outer run then finishes the parse.
            if (!string.IsNullOrWhiteSpace(_txtHbA1cValueMol.Text))
            {
                _txtHbA1cValuePerc.Text = string.Empty;
                _txtHbA1cValuePerc.Enabled = false;

                int value;
                if (int.TryParse(_txtHbA1cValueMol.Text, out value))
                {
                    _Document.DocumentationDiabetes.HbA1cValueMol = value;
                }
                else
                {
                    _Document.DocumentationDiabetes.HbA1cValueMol = null;
                }
            }
            else
            {
                _txtHbA1cValuePerc.Enabled = true;
            }

            // Only reached with text in the percent box when the mmol/mol box was empty, since the
            // step above clears it otherwise.
            if (!string.IsNullOrWhiteSpace(_txtHbA1cValuePerc.Text))
            {
                _txtHbA1cValueMol.Text = string.Empty;
                _txtHbA1cValueMol.Enabled = false;

                decimal value;
                if (decimal.TryParse(_txtHbA1cValuePerc.Text, out value))
                {
                    _Document.DocumentationDiabetes.HbA1cValuePercentage = value;
                }
                else
                {
                    _Document.DocumentationDiabetes.HbA1cValuePercentage = null;
                }
            }
            else
            {
                _txtHbA1cValueMol.Enabled = true;
            }

            // Pflichtfeldprüfung
            _Validator.ValidateField(_pnlHbA1c);

            // Änderungen im Textfeld sollen Auswirkungen auf die Pflichtfelder haben
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Turns labels and groups to MANDATORY_COLOR while a required answer is missing and to
        /// NON_MANDATORY_COLOR once it is given. The foot-status part applies only from age 18,
        /// where it also enables the interval group and the risk-detail group and clears the
        /// details when they do not apply. It reads only control states and the document, and it is
        /// safe to call repeatedly.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // HbA1c (prozentual oder als Wert)
            if (string.IsNullOrWhiteSpace(_txtHbA1cValuePerc.Text) && string.IsNullOrWhiteSpace(_txtHbA1cValueMol.Text))
            {
                _lblHbA1cValue.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                _lblHbA1cValue.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }

            // Injektionsstellen
            if ((!_optInjectionSiteInconspicuous.Checked && !_optInjectionSiteConspicuous.Checked) && (!_optInjectionSiteNotEvaluated.Checked || _Document.DocumentationDiabetes.InsulinTreatment != null && _Document.DocumentationDiabetes.InsulinTreatment.Value))
            {
                // Without insulin treatment, "not examined" is enough. With InsulinTreatment true,
                // only "inconspicuous" or "conspicuous" clear the mark; "not examined" alone keeps
                // the label red.
                _lblInjectionSite.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                _lblInjectionSite.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }

            // eGFR
            if (!_chkEgfrNotSpecified.Checked
                && string.IsNullOrEmpty(_txtEgfrKof.Text))
            {
                // Either "not determined" or any text in the KOF box clears the mark, even text
                // that did not parse.
                _lblEgfr.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                _lblEgfr.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }

            // Pathologische Urin-Albumin-Ausscheidung
            if (!this._optPathUrinAlbuminExpulsionYes.Checked &&
                !this._optPathUrinAlbuminExpulsionNo.Checked &&
                !this._optPathUrinAlbuminExpulsionNotExamined.Checked)

            {
                // This is decided only from the three options, whether or not the question is
                // currently shown.
                _lblPathUrinAlbuminExpulsion.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                _lblPathUrinAlbuminExpulsion.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }

            DateTime? birthDate = DmpBirthDateHelper.ParsePatientBirthDate(_Document.CurrentPatient.BirthDate);
            // The age is counted in full years at the creation date, so a birthday not yet reached
            // in that year is not counted. The value -1 marks an unparsable birth date, and it
            // falls into the under-18 branch.
            int patientAge = birthDate == null ? -1 : DmpBirthDateHelper.AgeInFullYears(birthDate.Value, _Document.DocumentationDiabetes.CreatedDate.Value);

            // Fuß-Status (ab 18. Lebensjahr)
            if ((birthDate != null) && (birthDate != DateTime.MinValue) && (patientAge >= 18))
            {
                // The interval group is enabled only in this branch; the foot questions themselves
                // stay enabled for all ages.
                _grpIntervalFootstatus.Enabled = true;
                #region Vollst. Fußunters.

                // Pulsstatus
                if (_optPulseStatusConspicuous.Checked || _optPulseStatusInconspicuous.Checked || _optPulseStatusNotEvaluated.Checked)
                {
                    _lblPulseStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblPulseStatus.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                // Sensiblitätsprüfung
                if (_optEsthesiometryStatusConspicuous.Checked || _optEsthesiometryStatusInconspicuous.Checked ||
                    _optEsthesiometryStatusNotEvaluated.Checked)
                {
                    _lblEsthesiometryStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblEsthesiometryStatus.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                // Weiteres Ulkusrisiko
                if (_optAdditionalRiskForUlcusYes.Checked || _optAdditionalRiskForUlcusNo.Checked || _optAdditionalRiskForUlcusNotEvaluated.Checked)
                {
                    _lblAdditionalRiskForUlcus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblAdditionalRiskForUlcus.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                // Begleitende Ulkus-Risiken
                if (_optAdditionalRiskForUlcusYes.Checked)
                {
                    // The four detail boxes are available only when the additional ulcus risk is
                    // answered "yes", and then at least one of them is required.
                    _grpAdditionalRiskForUlcusDetails.Enabled = true;
                    if (cbFootDeformity.Checked || cbHyperKeratosisWithBleeding.Checked || cbPriorAmputation.Checked || cbPriorUlcus.Checked)
                    {
                        _grpAdditionalRiskForUlcusDetails.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _grpAdditionalRiskForUlcusDetails.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                }
                else
                {
                    // Unchecking raises cbUlcusRisks_CheckedChanged, which stores null for all
                    // four flags and calls this method again; that nested call takes this same
                    // branch and changes nothing further.
                    _grpAdditionalRiskForUlcusDetails.Enabled = false;
                    cbFootDeformity.Checked = false;
                    cbHyperKeratosisWithBleeding.Checked = false;
                    cbPriorAmputation.Checked = false;
                    cbPriorUlcus.Checked = false;
                }

                // Ulkus
                if (_optUlkusNo.Checked || _optUlkusSuperficial.Checked || _optUlkusDeep.Checked || _optUlkusNotEvaluated.Checked)
                {
                    lblUlkus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    lblUlkus.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                // (Wund)Infektion
                if (_optWoundInfectionNo.Checked || _optWoundInfectionYes.Checked || _optWoundInfectionNotEvaluated.Checked)
                {
                    lblWoundInfection.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    lblWoundInfection.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                // Intervall für künftige Fußinspektionen
                if (_optAnnually.Checked || _optBiannually.Checked || _optQuarterlyOrMore.Checked)
                {
                    _grpIntervalFootstatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _grpIntervalFootstatus.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                #endregion   Vollst. Fußunters.
            }
            else
            {
                // Under 18, or with an unknown birth date, the interval and risk-detail groups are
                // disabled and shown in the normal text colour; the other foot labels keep their
                // last colour.
                _grpAdditionalRiskForUlcusDetails.ForeColor = SystemColors.ControlText;
                _grpAdditionalRiskForUlcusDetails.Enabled = false;
                _grpIntervalFootstatus.ForeColor = SystemColors.ControlText;
                _grpIntervalFootstatus.Enabled = false;
            }
        }

        /// <summary>
        /// "Not determined" empties and disables the KOF box. Clearing the text runs
        /// _txtEgfrKof_TextChanged, which stores a null KOF, so the document holds NichtBestimmt =
        /// true and no value.
        /// </summary>
        private void _chkEgfr_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkEgfrNotSpecified.Checked)
            {
                // Must come before the NichtBestimmt assignment only for the order of field
                // checks; the text handler itself does not touch NichtBestimmt.
                _txtEgfrKof.Text = string.Empty;
                _txtEgfrKof.Enabled = false;

                _DiabetesDocument.eGFR.NichtBestimmt = true;
            }
            else
            {
                _txtEgfrKof.Enabled = true;
                _DiabetesDocument.eGFR.NichtBestimmt = null;
            }

            this.Validator.ValidateField(_pnlEgfr);
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Typed text disables "not determined" until the box is empty again. The text is parsed as
        /// a decimal with the current culture's rules, and an unparsable entry stores null.
        /// </summary>
        private void _txtEgfrKof_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(_txtEgfrKof.Text))
            {
                _chkEgfrNotSpecified.Enabled = false;
            }
            else
            {
                _chkEgfrNotSpecified.Enabled = true;
            }

            if (string.IsNullOrEmpty(_txtEgfrKof.Text))
            {
                _DiabetesDocument.eGFR.KOF = null;
            }
            else
            {
                decimal egfr;
                if (decimal.TryParse(_txtEgfrKof.Text, out egfr))
                {
                    _DiabetesDocument.eGFR.KOF = egfr;
                }
                else
                {
                    _DiabetesDocument.eGFR.KOF = null;
                }
            }

            this.Validator.ValidateField(_pnlEgfr);
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// The same rebuild-from-all-options pattern over four options. Afterwards both hint
        /// helpers run, since a deep or superficial ulcer affects the ulcer hint and "not examined"
        /// affects the foot-check hint.
        /// </summary>
        private void _optUlkus_CheckedChanged(object sender, EventArgs e)
        {
            DmpUlkus? ulkus = null;
            if (_optUlkusNo.Checked)
            {
                ulkus = DmpUlkus.No;
            }
            if (_optUlkusSuperficial.Checked)
            {
                ulkus = DmpUlkus.Superficial;
            }
            if (_optUlkusDeep.Checked)
            {
                ulkus = DmpUlkus.Deep;
            }
            if (_optUlkusNotEvaluated.Checked)
            {
                ulkus = DmpUlkus.NotEvaluated;
            }
            _DiabetesDocument.Ulkus = ulkus;
            _Validator.ValidateField(_pnlUlcus);
            this.ValidateMandatoryFields();
            this.ShowUlcusMsgButtonIfNecessary();
            this.ShowFootCheckMsgButtonIfNecessary();
        }

        /// <summary>
        /// The same pattern for the wound-infection question; its "not examined" answer can also
        /// show the foot-check hint.
        /// </summary>
        private void _optWoundInfection_CheckedChanged(object sender, EventArgs e)
        {
            DmpExaminationStatus? woundInfectionStatus = null;
            if (_optWoundInfectionNo.Checked)
            {
                woundInfectionStatus = DmpExaminationStatus.No;
            }
            if (_optWoundInfectionYes.Checked)
            {
                woundInfectionStatus = DmpExaminationStatus.Yes;
            }
            if (_optWoundInfectionNotEvaluated.Checked)
            {
                woundInfectionStatus = DmpExaminationStatus.NotExamined;
            }
            _DiabetesDocument.WoundInfection = woundInfectionStatus;
            _Validator.ValidateField(_pnlWoundInfection);
            this.ValidateMandatoryFields();
            this.ShowFootCheckMsgButtonIfNecessary();
        }

        /// <summary>
        /// Writes the four risk flags only while the additional risk is "yes"; otherwise all four
        /// are stored as null, whatever the boxes show.
        /// </summary>
        private void cbUlcusRisks_CheckedChanged(object sender, EventArgs e)
        {
            // Set only during InitializeControls, so loading stored flags into the boxes does not
            // rewrite or clear them.
            if (doNotEvaluateCheckChanged)
            {
                return;
            }
            if (_optAdditionalRiskForUlcusYes.Checked)
            {
                //Nur bei weiteren Ulkusrisiken = ja können die zugeordneten Risikofaktoren gespeichert werden
                _DiabetesDocument.UlcusRiscFootDeformity = cbFootDeformity.Checked;
                _DiabetesDocument.UlcusRiscHyperKeratosisWithBleeding = cbHyperKeratosisWithBleeding.Checked;
                _DiabetesDocument.UlcusRiscPriorUlcus = cbPriorUlcus.Checked;
                _DiabetesDocument.UlcusRiscPriorAmputation = cbPriorAmputation.Checked;
            }
            else
            {
                //Bei Wahl von Nein bzw. N.n. untersucht darf kein Wert übergeben werden
                _DiabetesDocument.UlcusRiscFootDeformity = null;
                _DiabetesDocument.UlcusRiscHyperKeratosisWithBleeding = null;
                _DiabetesDocument.UlcusRiscPriorUlcus = null;
                _DiabetesDocument.UlcusRiscPriorAmputation = null;
            }
            // Validates the details group, then refreshes colours, including the red group colour
            // while "yes" has no detail checked.
            _Validator.ValidateField(_grpAdditionalRiskForUlcusDetails);
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Opens the interval table as a modal dialog and disposes it when it closes.
        /// </summary>
        private void _btnShowFootInspectionIntervalTable_Click(object sender, EventArgs e)
        {
            using (FrmFootInspectionInterval frm = new FrmFootInspectionInterval())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Of the three options, the last checked one in code order wins, and none checked stores
        /// null. Each chosen interval shows its hint for 4 seconds next to the table button.
        /// </summary>
        private void _optFootInspectionInterval_CheckedChanged(object sender, EventArgs e)
        {
            DmpFootInspectionInterval? footInspectionInterval = null;

            if (_optAnnually.Checked)
            {
                footInspectionInterval = DmpFootInspectionInterval.Annually;
            };
            if (_optBiannually.Checked)
            {
                footInspectionInterval = DmpFootInspectionInterval.Biannually;
            };
            if (_optQuarterlyOrMore.Checked)
            {
                footInspectionInterval = DmpFootInspectionInterval.QuarterlyOrMore;
            }
            if (footInspectionInterval != null)
            {
                toolTip1.Show(SR.DM1_2_MsgFootInspectionInterval, this._btnShowFootInspectionIntervalTable, 4000);
            }

            _DiabetesDocument.FootInspectionInterval = footInspectionInterval;
            _Validator.ValidateField(_grpIntervalFootstatus);
            this.ValidateMandatoryFields();
        }


        /// <summary>
        /// Shows in a message box the same foot-status text that the pulse and esthesiometry
        /// handlers show as a tooltip.
        /// </summary>
        private void btnShowFootStateMessage_Click(object sender, EventArgs e)
        {
            MessageBox.Show(SR.Msg_FussStatusErlaeuterung, @"Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnShowUlcusMsg_Click(object sender, EventArgs e)
        {
            MessageBox.Show(SR.Msg_UlcusOnDemand, @"Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Repeats whatever text ShowFootCheckMsgButtonIfNecessary last stored as this button's
        /// tooltip, or the designer default if it has not stored one.
        /// </summary>
        private void btnFootCheckMsg_Click(object sender, EventArgs e)
        {
            MessageBox.Show(toolTip1.GetToolTip(btnFootCheckMsg), @"Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
