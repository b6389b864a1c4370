/*
 * Binds a diabetes documentation record's occurrence flags and its three since-last-documentation
 * fields to checkboxes and text boxes, and marks which answers are still missing. The caller
 * assigns Document, which sets the group title and whether the HbA1c field shows, and Validator,
 * then calls InitializeControls to point the binding source at the record and run the first
 * mandatory check. After that, checkbox changes, typing in the hypoglycemia and treatment boxes,
 * and validated text boxes rerun ValidateMandatoryFields, which colours the labels and disables
 * the follow-up fields for first documentations. The stroke checkbox is bound and counted only
 * when IsPreQ32015 returns false.
 */
using Dorrezo.Evlerio.Services.Dmp.Contract;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities;


namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.RelevantOccurences
{
    [ToolboxItem(false)]
    public partial class DmpRelevantOccurencesDiabetesControl : UserControl
    {
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Captured by the Document setter. It is not refreshed if Document.DocumentationDiabetes
        /// is replaced later, while most methods read that property directly.
        /// </summary>
        private DmpDocumentationDiabetes _DiabetesDocument;
        /// <summary>
        /// Supplies the error provider and ValidateField. The checkbox and validated handlers use
        /// it without a null check, so it must be set before the control gets input or data.
        /// </summary>
        private GuiValidation.DmpGuiValidationTool _Validator;

        public DmpRelevantOccurencesDiabetesControl()
        {
            InitializeComponent();

            // Bindings write back on every property change, so a box that code clears, as
            // DisableCheckboxes does, updates the record at once. A null flag is shown as
            // unchecked.
            this._chkAmputation.DataBindings.Add("Checked", this._bsDiabetes, "RelevantOccurences.Amputation", true, DataSourceUpdateMode.OnPropertyChanged, false);
            this._chkBlindness.DataBindings.Add("Checked", this._bsDiabetes, "RelevantOccurences.Blindness", true, DataSourceUpdateMode.OnPropertyChanged, false);
            this._chkHeartAttack.DataBindings.Add("Checked", this._bsDiabetes, "RelevantOccurences.HeartAttack", true, DataSourceUpdateMode.OnPropertyChanged, false);
            this._chkNephriticSubstituteTherapy.DataBindings.Add("Checked", this._bsDiabetes, "RelevantOccurences.NephriticSubstituteTherapy", true, DataSourceUpdateMode.OnPropertyChanged, false);
            // Before Q3-2015 the stroke box stays unbound, so its state never reaches the record.
            if (!DmpUtilities.IsPreQ32015())
            {
                this._chkStroke.DataBindings.Add("Checked", this._bsDiabetes, "RelevantOccurences.Stroke", true, DataSourceUpdateMode.OnPropertyChanged, false);
            }

            this._chkNoMentionedOccurrences.DataBindings.Add("Checked", this._bsDiabetes, "RelevantOccurences.NoMentionedOccurrences", true, DataSourceUpdateMode.OnPropertyChanged, false);

            // Null values show as empty text. With formatting enabled, typed text is converted
            // back to the bound property's type on each change.
            this._txtHypoglycemiaSinceLastDocumentation.DataBindings.Add("Text", this._bsDiabetes, "HypoglycemiaSinceLastDocumentation", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this._txtClinicalTreatmentsSinceLastDocumentation.DataBindings.Add("Text", this._bsDiabetes, "ClinicalTreatmentsSinceLastDocumentation", true, DataSourceUpdateMode.OnPropertyChanged, "");
            this._txtClinicalTreatmentsHbA1cSinceLastDocumentation.DataBindings.Add("Text", this._bsDiabetes, "ClinicalTreatmentsHbA1cSinceLastDocumentation", true, DataSourceUpdateMode.OnPropertyChanged, "");

            // Document is still null here, so this applies the defaults: the type 2 title and a
            // hidden HbA1c field. The Document setter runs it again with the real record.
            ApplyIndicationSpecifics();
            HideAfterQ32015();
        }

        /// <summary>
        /// Chooses the group title by diabetes type. It shows the HbA1c treatment field only for a
        /// type 1 record that IsDocumentationPreQ32021 accepts. Example: a type 1 record judged
        /// pre-Q3-2021 shows it, while a type 2 record or a later type 1 record hides it.
        /// </summary>
        private void ApplyIndicationSpecifics()
        {
            bool tmpIsType1 = false;
            bool tmpShowHba1c = false;

            if (this._Document != null && this._Document.DocumentationDiabetes != null)
            {
                tmpIsType1 = this._Document.DocumentationDiabetes.DiabetesType == DmpDiabetesType.Type1;
                tmpShowHba1c = tmpIsType1 && Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ32021(this._Document.DocumentationDiabetes);
            }

            this._gbxRelevantOccurencesDiabetes.Text = tmpIsType1 ? SR.DMP_DA_DM1 : SR.DMP_DA_DM2;
            this._lblClinicalTreatmentsHbA1cSinceLastDocumentation.Visible = tmpShowHba1c;
            this._txtClinicalTreatmentsHbA1cSinceLastDocumentation.Visible = tmpShowHba1c;
        }

        /// <summary>
        /// Document corresponding to this GUI control
        /// </summary>
        internal DmpDocumentationDocument Document
        {
            get
            {
                return this._Document;
            }
            set
            {
                this._Document = value;
                // Assigning null throws here, because DocumentationDiabetes is read. The record
                // captured here is the one InitializeControls later tests.
                this._DiabetesDocument = this._Document.DocumentationDiabetes;
                ApplyIndicationSpecifics();
            }
        }

        /// <summary>
        /// Validation tool set for this GUI control
        /// </summary>
        internal GuiValidation.DmpGuiValidationTool Validator
        {
            get
            {
                return this._Validator;
            }
            set
            {
                this._Validator = value;
            }
        }

        /// <summary>
        /// When IsPreQ32015 is true, the stroke box is hidden, cleared and disabled, so it can
        /// neither be seen nor ticked.
        /// </summary>
        private void HideAfterQ32015()
        {
            // PRE Q3-2015
            // stroke only avaliable after Q3-2015
            if (DmpUtilities.IsPreQ32015())
            {
                this._chkStroke.Visible = false;
                this._chkStroke.Checked = false;
                this._chkStroke.Enabled = false;
            }
        }


        /// <summary>
        /// Sets all GUI controls to the correct initializing values.
        /// </summary>
        public void InitializeControls()
        {
            // Throws if Document was never assigned, because _DiabetesDocument is only filled by
            // the Document setter. A missing IsFirstDocumentation value counts as a first
            // documentation here, as it does in ValidateMandatoryFields.
            if (this._DiabetesDocument.IsFirstDocumentation.GetValueOrDefault(true))
            {
                // A missing IsFirstDocumentation value also selects the first-documentation
                // annotation.
                this._lblAnnotation.Text = SR.AnnotationFirst;
            }
            else
            {
                this._lblAnnotation.Text = SR.AnnotationFollowup;
            }

            // Binding here pushes the record's values into the controls. This can raise the
            // CheckedChanged and TextChanged handlers, so Document and Validator must already be
            // assigned.
            this._bsDiabetes.DataSource = this._Document.DocumentationDiabetes;

            // Called directly because the handlers fire only for values that differ from the
            // controls' current state.
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Disables all checkboxes used for documentation of relevant occurences in this control
        /// </summary>
        private void DisableCheckboxes()
        {
            // Each box that changes from checked to unchecked raises
            // _chkOccurrences_CheckedChanged again. Because no-occurrence stays ticked, that
            // nested call runs this method again, finds nothing left to change, and so the
            // recursion ends. Through the bindings these writes also clear the bound flags in the
            // record.
            this._chkAmputation.Checked = false;
            this._chkBlindness.Checked = false;
            this._chkHeartAttack.Checked = false;
            this._chkNephriticSubstituteTherapy.Checked = false;

            // Stroke is cleared in every period. It is disabled here only from Q3-2015 on, because
            // HideAfterQ32015 has already disabled it for earlier periods.
            this._chkStroke.Checked = false;

            this._chkAmputation.Enabled = false;
            this._chkBlindness.Enabled = false;
            this._chkHeartAttack.Enabled = false;
            this._chkNephriticSubstituteTherapy.Enabled = false;

            if (!DmpUtilities.IsPreQ32015())
            {
                this._chkStroke.Enabled = false;
            }
        }

        /// <summary>
        /// Enables all checkboxes used for documentation of relevant occurences in this control
        /// </summary>
        private void EnableCheckboxes()
        {
            this._chkAmputation.Enabled = true;
            this._chkBlindness.Enabled = true;
            this._chkHeartAttack.Enabled = true;
            this._chkNephriticSubstituteTherapy.Enabled = true;

            // Before Q3-2015 the stroke box stays disabled, as HideAfterQ32015 left it.
            if (!DmpUtilities.IsPreQ32015())
            {
                this._chkStroke.Enabled = true;
            }
        }

        /// <summary>
        ///  Sets fields as mandatory or non-mandatory dependent on document's fulfilled fields
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // Validate relevant occurences.
            if (this._chkAmputation.Checked || this._chkBlindness.Checked || this._chkHeartAttack.Checked || this._chkNephriticSubstituteTherapy.Checked || this._chkNoMentionedOccurrences.Checked)
            {
                // Any one ticked box answers the occurrence question, so the question label and
                // the annotation lose the mandatory colour.
                this._lblRelevantOccurences1.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                this._lblAnnotation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else if (!DmpUtilities.IsPreQ32015() && this._chkStroke.Checked)
            {
                // Stroke answers the question only from Q3-2015 on. Before that, a checked stroke
                // box is ignored here.
                this._lblRelevantOccurences1.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                this._lblAnnotation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                this._lblRelevantOccurences1.ForeColor = DmpUtilities.MANDATORY_COLOR;
                this._lblAnnotation.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }

            // Validate all fields dependent of IsFirstDocumentation
            if (this._Document.DocumentationDiabetes.IsFirstDocumentation.HasValue && !this._Document.DocumentationDiabetes.IsFirstDocumentation.Value)
            {
                // Fields required if IsFirstDocumentation = false

                if (string.IsNullOrEmpty(this._txtClinicalTreatmentsSinceLastDocumentation.Text))
                {
                    // Follow-up documentation: each count label keeps the mandatory colour while
                    // its box is empty. Example: hypoglycemia "0" with treatments empty colours
                    // only the treatments label as mandatory.
                    this._lblClinicalTreatmentsSinceLastDocumentation.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    this._lblClinicalTreatmentsSinceLastDocumentation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                if (string.IsNullOrEmpty(this._txtHypoglycemiaSinceLastDocumentation.Text))
                {
                    this._lblHypoglycemiaSinceLastDocumentation.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    this._lblHypoglycemiaSinceLastDocumentation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                // For types other than type 1, the HbA1c label keeps whatever colour it already
                // had.
                if (this._Document.DocumentationDiabetes.DiabetesType == DmpDiabetesType.Type1)
                {
                    // Mandatory only if TypeI
                    if (string.IsNullOrEmpty(this._txtClinicalTreatmentsHbA1cSinceLastDocumentation.Text))
                    {
                        this._lblClinicalTreatmentsHbA1cSinceLastDocumentation.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    else
                    {
                        this._lblClinicalTreatmentsHbA1cSinceLastDocumentation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                }
            }
            else
            {
                // IsFirstDocumentation = true or not set; Fields cannot have input.
                this._txtClinicalTreatmentsSinceLastDocumentation.Enabled = false;
                this._lblClinicalTreatmentsSinceLastDocumentation.Enabled = false;
                this._txtHypoglycemiaSinceLastDocumentation.Enabled = false;
                this._lblHypoglycemiaSinceLastDocumentation.Enabled = false;
                // The HbA1c pair is disabled here even when ApplyIndicationSpecifics has hidden
                // it.
                this._txtClinicalTreatmentsHbA1cSinceLastDocumentation.Enabled = false;
                this._lblClinicalTreatmentsHbA1cSinceLastDocumentation.Enabled = false;
            }
        }

        /// <summary>
        /// If the checkbox for no mentioned occurences is checked - other checkboxes of occurences is disabled (and the opposite)
        /// </summary>
        private void _chkOccurrences_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all six checkboxes. Ticking no-occurrence clears and disables the four
            // occurrence boxes and stroke, and unticking it enables them again.
            if (this._chkNoMentionedOccurrences.Checked)
            {
                DisableCheckboxes();
                this._chkNoMentionedOccurrences.Checked = true;
            }
            else
            {
                EnableCheckboxes();
            }

            // The stroke term only counts from Q3-2015 on; before that it is ignored, so the
            // "not set" error is shown whenever nothing else is ticked.
            if (!this._chkNoMentionedOccurrences.Checked && !this._chkAmputation.Checked && !this._chkBlindness.Checked && !this._chkHeartAttack.Checked &&
                !this._chkNephriticSubstituteTherapy.Checked && (DmpUtilities.IsPreQ32015() || !this._chkStroke.Checked))
            {
                // The error is placed on the question label rather than on a checkbox, so one
                // message covers the whole group. Setting an empty string removes it.
                this._Validator.ValidationErrorProvider.SetError(this._lblRelevantOccurences1, SR.ValMsg_NotSet);
            }
            else
            {
                this._Validator.ValidationErrorProvider.SetError(this._lblRelevantOccurences1, string.Empty);
            }

            // Recolours the labels after every checkbox change, including each nested call caused
            // by DisableCheckboxes.
            ValidateMandatoryFields();
        }

        /// <summary>
        /// When text in textboxes are changed mandatory fields are validated
        /// </summary>
        private void _txt_TextChanged(object sender, EventArgs e)
        {
            // Wired only to the hypoglycemia and clinical treatment boxes, so typing recolours
            // their labels at once. The HbA1c box is rechecked only when it is validated.
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Empty or non-integer text fails TryParse. That clears
        /// ClinicalTreatmentsSinceLastDocumentation on the current record and shows an error.
        /// Example: "3" or "-1" passes, while "abc" or "" sets the property to null. The parsed
        /// number is not stored here, since the binding writes the value.
        /// </summary>
        private void _txtClinicalTreatmentsSinceLastDocumentation_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int tmpClinicalTreatmentsSinceLastDocumentation;
            if (!int.TryParse(this._txtClinicalTreatmentsSinceLastDocumentation.Text, out tmpClinicalTreatmentsSinceLastDocumentation))
            {
                // Current is null while the binding source has no record, and in that case the
                // write is skipped.
                if (_bsDiabetes.Current != null)
                {
                    ((DmpDocumentationDiabetes)this._bsDiabetes.Current).ClinicalTreatmentsSinceLastDocumentation = null;
                }

                this._Validator.ValidationErrorProvider.SetError(this._txtClinicalTreatmentsSinceLastDocumentation, SR.ValMsg_ClinicalTreatmentsNotValid);
            }
            else
            {
                this._Validator.ValidationErrorProvider.SetError(this._txtClinicalTreatmentsSinceLastDocumentation, string.Empty);
            }
        }

        /// <summary>
        /// Same rule for the hypoglycemia count: text that is empty or cannot be parsed sets the
        /// property to null and shows ValMsg_HypoglycemiaNotValid.
        /// </summary>
        private void _txtHypoglycemiaSinceLastDocumentation_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int tmpHypoglycemiaSinceLastDocumentation;
            if (!int.TryParse(this._txtHypoglycemiaSinceLastDocumentation.Text, out tmpHypoglycemiaSinceLastDocumentation))
            {
                if (_bsDiabetes.Current != null)
                {
                    ((DmpDocumentationDiabetes)this._bsDiabetes.Current).HypoglycemiaSinceLastDocumentation = null;
                }

                this._Validator.ValidationErrorProvider.SetError(this._txtHypoglycemiaSinceLastDocumentation, SR.ValMsg_HypoglycemiaNotValid);
            }
            else
            {
                this._Validator.ValidationErrorProvider.SetError(this._txtHypoglycemiaSinceLastDocumentation, string.Empty);
            }
        }

        /// <summary>
        /// Runs after the box passes validation. The validator checks the field first, then the
        /// labels are recoloured.
        /// </summary>
        private void _txtHypoglycemiaSinceLastDocumentation_Validated(object sender, EventArgs e)
        {
            Validator.ValidateField(this._txtHypoglycemiaSinceLastDocumentation);
            ValidateMandatoryFields();
        }

        private void _txtClinicalTreatmentsSinceLastDocumentation_Validated(object sender, EventArgs e)
        {
            Validator.ValidateField(this._txtClinicalTreatmentsSinceLastDocumentation);
            ValidateMandatoryFields();
        }

        private void _txtClinicalTreatmentsHbA1cSinceLastDocumentation_Validated(object sender, EventArgs e)
        {
            // For records that are not type 1, the HbA1c box is neither validated nor recoloured.
            // This matches ValidateMandatoryFields, which treats it as mandatory only for type 1.
            if (this._Document.DocumentationDiabetes.DiabetesType == DmpDiabetesType.Type1)
            {
                Validator.ValidateField(this._txtClinicalTreatmentsHbA1cSinceLastDocumentation);
                ValidateMandatoryFields();
            }
        }
    }
}
