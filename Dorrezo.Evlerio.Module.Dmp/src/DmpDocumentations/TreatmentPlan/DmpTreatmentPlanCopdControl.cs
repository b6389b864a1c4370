/*
 * A WinForms panel for the COPD part of a DMP treatment plan. It copies the nullable answers of
 * the COPD documentation into pairs of radio buttons and writes each click back into that
 * documentation. Which rows appear depends on the document's date: the referral row only when
 * DmpUtilities.IsDocumentationPreQ22024 holds, the four smoking and training rows only when
 * DmpUtilities.IsPreQ12018 is false. It also listens for smoker-status changes on the general
 * documentation to enable or disable the smoking rows. Callers must set Document and Validator
 * before calling InitializeControls, because setting radio buttons there fires handlers that use
 * both.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.TreatmentPlan
{
    [ToolboxItem(false)]
    public partial class DmpTreatmentPlanCopdControl : UserControl
    {
        /// <summary>
        /// The whole documentation; its DocumentationGeneral supplies IsSmoker and raises the
        /// change events this control subscribes to.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Cached DocumentationCopd of _Document, refreshed only in the Document setter; every
        /// handler reads and writes COPD answers through it.
        /// </summary>
        private DmpDocumentationCopd _CopdDocument;
        /// <summary>
        /// Used by every CheckedChanged handler, so it must be assigned before any radio button
        /// changes, including those set in InitializeControls.
        /// </summary>
        private DmpGuiValidationTool _Validator;

        public DmpTreatmentPlanCopdControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The comparison ignores case, so a notification for "issmoker" also re-applies the smoker
        /// state; every other property name is ignored.
        /// </summary>
        private void _Document_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.Compare(e.PropertyName, "IsSmoker", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                ApplySmokerStatus();
            }
        }

        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            // The setter expects a non-null document, because it reads DocumentationCopd and
            // subscribes on the new value without a null check.
            set
            {
                if (_Document != null)
                {
                    // Detaches from the previous document so its later IsSmoker changes no longer
                    // drive this control.
                    _Document.DocumentationGeneral.PropertyChanged -= new PropertyChangedEventHandler(_Document_PropertyChanged);
                }
                _Document = value;
                _CopdDocument = _Document.DocumentationCopd;
                // Subscribe notification about Raucherstatus changes
                _Document.DocumentationGeneral.PropertyChanged -= new PropertyChangedEventHandler(_Document_PropertyChanged);
                // The removal just before this line means that assigning the same document twice
                // still leaves only one subscription, so the handler never runs twice per change.
                _Document.DocumentationGeneral.PropertyChanged += new PropertyChangedEventHandler(_Document_PropertyChanged);
            }
        }

        public DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        /// <summary>
        /// Loads the document's stored answers into the controls and sets row visibility; call it
        /// after Document and Validator are set and again whenever the document is replaced.
        /// </summary>
        public void InitializeControls()
        {
            // The referral question is shown and loaded only for documents that
            // DmpUtilities.IsDocumentationPreQ22024 classifies as pre-Q2-2024; otherwise the row
            // is hidden and its buttons are left as they are.
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22024(_CopdDocument))
            {
                _lblCopdReferal.Visible = true;
                _pnlCopdReferal.Visible = true;

                if (_CopdDocument.CopdReferal.HasValue)
                {
                    if (_CopdDocument.CopdReferal.Value)
                    {
                        // Checking a button raises _optCopdReferal_CheckedChanged, which writes
                        // the same value back to the document and runs the validator.
                        _optCopdReferalYes.Checked = true;
                    }
                    else
                    {
                        _optCopdReferalNo.Checked = true;
                    }
                }
                else
                {
                    // With no stored answer, both buttons are cleared, so a control reused for
                    // another document does not keep a stale choice.
                    _optCopdReferalYes.Checked = false;
                    _optCopdReferalNo.Checked = false;
                }
            }
            else
            {
                _lblCopdReferal.Visible = false;
                _pnlCopdReferal.Visible = false;
            }

            // The date tested is the signature date when present, otherwise the creation date; for
            // example, a document signed in the first quarter of 2018 counts as not pre-Q1-2018
            // and shows all four rows.
            if (!DmpUtilities.IsPreQ12018(_CopdDocument.SignatureDate != null ? _CopdDocument.SignatureDate.Value : _CopdDocument.CreatedDate))
            {
                lblQuitSmokingAdvised.Visible = true;
                pnlQuitSmokingAdvised.Visible = true;
                lblQuitSmokingProgrammeAdvised.Visible = true;
                pnlQuitSmokingProgrammeAdvised.Visible = true;
                lblQuitSmokingProgrammeVisited.Visible = true;
                pnlQuitSmokingProgrammeVisited.Visible = true;
                lblPhysicalTrainingAdvised.Visible = true;
                pnlPhysicalTrainingAdvised.Visible = true;

                // Loads and enables the two smoking rows and the programme-visited row; the
                // training row is handled just below because it does not depend on smoker status.
                ApplySmokerStatus();

                if (_CopdDocument.PhysicalTrainingAdvised.HasValue)
                {
                    if (_CopdDocument.PhysicalTrainingAdvised.Value)
                    {
                        _rbPhysicalTrainingAdvisedYes.Checked = true;
                    }
                    else
                    {
                        _rbPhysicalTrainingAdvisedNo.Checked = true;
                    }
                }
            }
            else
            {
                lblQuitSmokingAdvised.Visible = false;
                pnlQuitSmokingAdvised.Visible = false;
                lblQuitSmokingProgrammeAdvised.Visible = false;
                pnlQuitSmokingProgrammeAdvised.Visible = false;
                lblQuitSmokingProgrammeVisited.Visible = false;
                pnlQuitSmokingProgrammeVisited.Visible = false;
                lblPhysicalTrainingAdvised.Visible = false;
                pnlPhysicalTrainingAdvised.Visible = false;
            }

            // Runs at the end, so label colours match the final button states even on the
            // hidden-rows path where no handler fired.
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Called from InitializeControls and on every IsSmoker change; for documents dated before
        /// Q1 2018 it does nothing at all.
        /// </summary>
        private void ApplySmokerStatus()
        {
            if (!DmpUtilities.IsPreQ12018(_CopdDocument.SignatureDate ?? _CopdDocument.CreatedDate))
            {
                // A missing IsFirstDocumentation value counts as a follow-up, so the visited row
                // stays enabled.
                bool firstDocumentation = _CopdDocument.IsFirstDocumentation.HasValue &&
                    _CopdDocument.IsFirstDocumentation.Value;

                // Only an explicit true for IsSmoker enables the two advice rows; false or unknown
                // disables them without clearing their stored answers.
                if (_Document.DocumentationGeneral.IsSmoker.HasValue && _Document.DocumentationGeneral.IsSmoker.Value)
                {
                    lblQuitSmokingAdvised.Enabled = true;
                    pnlQuitSmokingAdvised.Enabled = true;
                    lblQuitSmokingProgrammeAdvised.Enabled = true;
                    pnlQuitSmokingProgrammeAdvised.Enabled = true;

                    if (_CopdDocument.QuitSmokingAdvised.HasValue)
                    {
                        if (_CopdDocument.QuitSmokingAdvised.Value)
                        {
                            _rbQuitSmokingAdvisedYes.Checked = true;
                        }
                        else
                        {
                            _rbQuitSmokingAdvisedNo.Checked = true;
                        }
                    }

                    if (_CopdDocument.QuitSmokingProgrammeAdvised.HasValue)
                    {
                        if (_CopdDocument.QuitSmokingProgrammeAdvised.Value)
                        {
                            _rbQuitSmokingProgrammeAdvisedYes.Checked = true;
                        }
                        else
                        {
                            _rbQuitSmokingProgrammeAdvisedNo.Checked = true;
                        }
                    }
                }
                else
                {
                    lblQuitSmokingAdvised.Enabled = false;
                    pnlQuitSmokingAdvised.Enabled = false;
                    lblQuitSmokingProgrammeAdvised.Enabled = false;
                    pnlQuitSmokingProgrammeAdvised.Enabled = false;
                }

                // A first documentation has no earlier recommendation to have followed, so the
                // visited row is disabled there regardless of smoker status.
                lblQuitSmokingProgrammeVisited.Enabled = !firstDocumentation;
                pnlQuitSmokingProgrammeVisited.Enabled = !firstDocumentation;

                if (_CopdDocument.QuitSmokingProgrammeVisited.HasValue && !firstDocumentation)
                {
                    // Yes and No map to their buttons; any other enum value is shown as "not
                    // possible at present".
                    if (_CopdDocument.QuitSmokingProgrammeVisited.Value == DmpTreamentPlanExcludingTripleValue.Yes)
                    {
                        _rbQuitSmokingProgrammeVisitedYes.Checked = true;
                    }
                    else if (_CopdDocument.QuitSmokingProgrammeVisited.Value == DmpTreamentPlanExcludingTripleValue.No)
                    {
                        _rbQuitSmokingProgrammeVisitedNo.Checked = true;
                    }
                    else
                    {
                        _rbQuitSmokingProgrammeVisitedNotPossible.Checked = true;
                    }
                }

                // Re-colours the labels because enabling or disabling rows changes which ones are
                // mandatory.
                ValidateMandatoryFields();
            }
        }

        /// <summary>
        /// Colours each question label with MANDATORY_COLOR until one of its buttons is checked,
        /// then with NON_MANDATORY_COLOR; it reads button states, not document values.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22024(_CopdDocument))
            {
                if (_optCopdReferalNo.Checked || _optCopdReferalYes.Checked)
                {
                    _lblCopdReferal.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblCopdReferal.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }

            if (!DmpUtilities.IsPreQ12018(_CopdDocument.SignatureDate ?? _CopdDocument.CreatedDate))
            {
                // When smoker status is unknown or false, the smoking labels are not recoloured
                // and keep whatever colour they had before.
                if (_Document.DocumentationGeneral.IsSmoker.HasValue)
                {
                    if (_Document.DocumentationGeneral.IsSmoker.Value)
                    {
                        if (_rbQuitSmokingAdvisedYes.Checked || _rbQuitSmokingAdvisedNo.Checked)
                        {
                            lblQuitSmokingAdvised.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                        }
                        else
                        {
                            lblQuitSmokingAdvised.ForeColor = DmpUtilities.MANDATORY_COLOR;
                        }

                        if (_rbQuitSmokingProgrammeAdvisedYes.Checked || _rbQuitSmokingProgrammeAdvisedNo.Checked)
                        {
                            lblQuitSmokingProgrammeAdvised.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                        }
                        else
                        {
                            lblQuitSmokingProgrammeAdvised.ForeColor = DmpUtilities.MANDATORY_COLOR;
                        }

                        // This condition is true unless IsFirstDocumentation is explicitly true;
                        // for example, null gives true, so a missing visited answer is flagged as
                        // mandatory.
                        if (!_CopdDocument.IsFirstDocumentation.HasValue ||
                            (_CopdDocument.IsFirstDocumentation.HasValue && !_CopdDocument.IsFirstDocumentation.Value))
                        {
                            if (_rbQuitSmokingProgrammeVisitedYes.Checked || _rbQuitSmokingProgrammeVisitedNo.Checked ||
                                _rbQuitSmokingProgrammeVisitedNotPossible.Checked)
                            {
                                lblQuitSmokingProgrammeVisited.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                            }
                            else
                            {
                                lblQuitSmokingProgrammeVisited.ForeColor = DmpUtilities.MANDATORY_COLOR;
                            }
                        }
                        else
                        {
                            // For a first documentation the disabled visited row is never shown as
                            // mandatory.
                            lblQuitSmokingProgrammeVisited.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                        }
                    }
                }

                // Physical training is mandatory for every document that is not pre-Q1-2018,
                // independent of smoker status.
                if (_rbPhysicalTrainingAdvisedYes.Checked || _rbPhysicalTrainingAdvisedNo.Checked)
                {
                    lblPhysicalTrainingAdvised.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    lblPhysicalTrainingAdvised.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }
        }

        /// <summary>
        /// Both referral buttons share this handler, so it reads both buttons instead of the
        /// sender; when neither is checked the answer becomes null.
        /// </summary>
        private void _optCopdReferal_CheckedChanged(object sender, EventArgs e)
        {
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22024(_CopdDocument))
            {
                if (_optCopdReferalYes.Checked)
                {
                    _CopdDocument.CopdReferal = true;
                }
                else if (_optCopdReferalNo.Checked)
                {
                    _CopdDocument.CopdReferal = false;
                }
                else
                {
                    _CopdDocument.CopdReferal = null;
                }

                // Passes the panel to the validator, then recomputes label colours so the
                // mandatory marking follows the new answer at once.
                Validator.ValidateField(_pnlCopdReferal);

                ValidateMandatoryFields();
            }
        }

        /// <summary>
        /// Shared by both quit-smoking-advice buttons; with both unchecked, the stored answer
        /// becomes null rather than keeping the old value.
        /// </summary>
        private void _rbQuitSmokingAdvised_CheckedChanged(object sender, EventArgs e)
        {
            if (!DmpUtilities.IsPreQ12018(_CopdDocument.SignatureDate ?? _CopdDocument.CreatedDate))
            {
                if (_rbQuitSmokingAdvisedYes.Checked)
                {
                    _CopdDocument.QuitSmokingAdvised = true;
                }
                else if (_rbQuitSmokingAdvisedNo.Checked)
                {
                    _CopdDocument.QuitSmokingAdvised = false;
                }
                else
                {
                    _CopdDocument.QuitSmokingAdvised = null;
                }

                Validator.ValidateField(pnlQuitSmokingAdvised);

                ValidateMandatoryFields();
            }
        }

        /// <summary>
        /// Same pattern as the other yes/no handlers: Yes gives true, No gives false, and no
        /// selection gives null, followed by validation and recolouring.
        /// </summary>
        private void _rbQuitSmokingProgrammeAdvised_CheckedChanged(object sender, EventArgs e)
        {
            if (!DmpUtilities.IsPreQ12018(_CopdDocument.SignatureDate ?? _CopdDocument.CreatedDate))
            {
                if (_rbQuitSmokingProgrammeAdvisedYes.Checked)
                {
                    _CopdDocument.QuitSmokingProgrammeAdvised = true;
                }
                else if (_rbQuitSmokingProgrammeAdvisedNo.Checked)
                {
                    _CopdDocument.QuitSmokingProgrammeAdvised = false;
                }
                else
                {
                    _CopdDocument.QuitSmokingProgrammeAdvised = null;
                }

                Validator.ValidateField(pnlQuitSmokingProgrammeAdvised);

                ValidateMandatoryFields();
            }
        }

        /// <summary>
        /// Maps three buttons onto the triple value; if none is checked, the stored answer is null.
        /// </summary>
        private void _rbQuitSmokingProgrammeVisited_CheckedChanged(object sender, EventArgs e)
        {
            if (!DmpUtilities.IsPreQ12018(_CopdDocument.SignatureDate ?? _CopdDocument.CreatedDate))
            {
                if (_rbQuitSmokingProgrammeVisitedYes.Checked)
                {
                    _CopdDocument.QuitSmokingProgrammeVisited = DmpTreamentPlanExcludingTripleValue.Yes;
                }
                else if (_rbQuitSmokingProgrammeVisitedNo.Checked)
                {
                    _CopdDocument.QuitSmokingProgrammeVisited = DmpTreamentPlanExcludingTripleValue.No;
                }
                else if (_rbQuitSmokingProgrammeVisitedNotPossible.Checked)
                {
                    _CopdDocument.QuitSmokingProgrammeVisited = DmpTreamentPlanExcludingTripleValue.CurrentlyNotPossible;
                }
                else
                {
                    _CopdDocument.QuitSmokingProgrammeVisited = null;
                }

                Validator.ValidateField(lblQuitSmokingProgrammeVisited);

                ValidateMandatoryFields();
            }
        }

        /// <summary>
        /// Writes the training answer only for documents that are not pre-Q1-2018, matching the
        /// rule that keeps this row hidden otherwise.
        /// </summary>
        private void _rbPhysicalTrainingAdvised_CheckedChanged(object sender, EventArgs e)
        {
            if (!DmpUtilities.IsPreQ12018(_CopdDocument.SignatureDate ?? _CopdDocument.CreatedDate))
            {
                if (_rbPhysicalTrainingAdvisedYes.Checked)
                {
                    _CopdDocument.PhysicalTrainingAdvised = true;
                }
                else if (_rbPhysicalTrainingAdvisedNo.Checked)
                {
                    _CopdDocument.PhysicalTrainingAdvised = false;
                }
                else
                {
                    _CopdDocument.PhysicalTrainingAdvised = null;
                }

                Validator.ValidateField(pnlPhysicalTrainingAdvised);

                ValidateMandatoryFields();
            }
        }
    }
}
