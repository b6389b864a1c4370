/*
 * Validates the fields of a DMP documentation form and sends any failures into a DmpErrorProvider
 * bound to the form's tab control. ValidateAllFields covers every visible descendant of the tab
 * pages; ValidateField handles one control after clearing its earlier entries. Both fetch
 * validators from DmpValidatorFactory for the current document and pass each control to
 * ValidateFieldAndReportError. That method turns the control name into a field key through
 * ControlPropertyMap and runs each program validator that is present, plus the general validator
 * for several of them. On failure it marks that documentation invalid and places the message on
 * the field, on a nearby label, or through the indication row. The number-field helpers keep bound
 * decimal text boxes editable while their values are pushed to the data source.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.AdministrativeData;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{
    public class DmpGuiValidationTool
    {
        private readonly DmpDocumentationDocument _Document;
        private readonly DmpErrorProvider _ErrorProvider;
        private Panel _ErrorPanel;
        /// <summary>
        /// Reset to false only at the start of ValidateAllFields. ValidateField never resets it, so
        /// a true value stays until the next full run or a ReportFieldError call with an empty
        /// message.
        /// </summary>
        private bool _ValidationErrorOccured;
        /// <summary>
        /// Fetched again on every validation call, so the validators match the document's current
        /// state.
        /// </summary>
        private DmpValidatorCollection _Validators;

        public DmpGuiValidationTool(TabControl mainTabbedPanel, DmpDocumentationDocument Document)
        {
            _Document = Document;
            // The provider is bound to a new Container and never blinks, so its icons stay steady.
            _ErrorProvider = new DmpErrorProvider(new Container(), mainTabbedPanel);
            _ErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }

        /// <summary>
        /// Must be set before ShowLinkedErrors is called, because it is handed straight to the
        /// provider.
        /// </summary>
        public Panel PnlError
        {
            get { return _ErrorPanel; }
            set { _ErrorPanel = value; }
        }

        public bool ValidationErrorOccured
        {
            get { return _ValidationErrorOccured; }
            set { _ValidationErrorOccured = value; }
        }

        public DmpErrorProvider ValidationErrorProvider
        {
            get { return _ErrorProvider; }
        }

        public void ShowLinkedErrors()
        {
            _ErrorProvider.ShowLinkedErrors(PnlError);
        }

        public void ValidateAllFields()
        {
            // Collects the controls again so that fields added since construction are validated;
            // this needs a non-null tab control given to the constructor.
            _ErrorProvider.InitChildControlsOfTabPages();
            if (_ErrorProvider.AllControls != null && _Document != null)
            {
                _ValidationErrorOccured = false;
                _Validators = DmpValidatorFactory.GetValidators(_Document);
                // Controls whose Visible is false are skipped. Earlier entries are not cleared
                // here, so a field that now passes keeps its old error unless the provider was
                // cleared first.
                foreach (Control eachField in _ErrorProvider.AllControls)
                {
                    if (eachField.Visible)
                    {
                        ValidateFieldAndReportError(eachField);
                    }
                }
            }
        }


        public void ValidateField(Control fieldToValidate)
        {
            if (_Document != null)
            {
                _Validators = DmpValidatorFactory.GetValidators(_Document);
                // The empty message removes every entry and the icon for this control, so repeated
                // validation does not pile up entries. Errors placed on a label or reported by the
                // indication row sit on other controls and are not cleared by this.
                ValidationErrorProvider.SetError(fieldToValidate, string.Empty);
                ValidateFieldAndReportError(fieldToValidate);
            }
        }

        private void ValidateFieldAndReportError(Control fieldToValidate)
        {
            if (fieldToValidate != null)
            {
                string fieldName = _Document.DocumentationBrk != null ? "Brk" + fieldToValidate.Name : fieldToValidate.Name; // control property map names of Brk documentation have a "Brk" prefix
                // Names not found in the map come back null or empty, and the check below then
                // skips the control, so containers and unmapped controls pass silently.
                string fieldKey = ControlPropertyMap.ResourceManager.GetString(fieldName);
                string errorMessage = "";
                if (!string.IsNullOrEmpty(fieldKey))
                {
                    // Each program block runs on its own, so a field used by several programs is
                    // checked by each one. The message is overwritten per block, and every failing
                    // block appends another entry for the same control. The general validator runs
                    // only when the program validator found nothing.
                    if (_Validators.ValidatorDiabetes != null)
                    {
                        // diabetes document validation
                        errorMessage = _Validators.ValidatorDiabetes.ValidateField(fieldKey);

                        // general validation
                        if (_Validators.ValidatorGeneral != null && errorMessage == "")
                        {
                            ((DmpValidatorGeneral)(object)_Validators.ValidatorGeneral).DmpDocumentationType = _Document.DocumentationDiabetes.GetType();
                            // The general validator instance is shared by all blocks, so its
                            // documentation type must be set right before each call to match the
                            // program being checked.
                            errorMessage = _Validators.ValidatorGeneral.ValidateField(fieldKey);
                        }

                        // report error
                        if (errorMessage != "")
                        {
                            // mark document as invalid
                            ((DmpDocumentation)_Document.DocumentationDiabetes).IsValid = false;

                            // put error message in error provider
                            if (fieldKey == "HypertensionTrainingDm2" || fieldKey == "DiabeticTrainingDm2")
                            {
                                // Searches only the field's siblings. If the label is missing, no
                                // message is shown, yet the document is still marked invalid and
                                // the flag is still set.
                                Control[] labelFound = fieldToValidate.Parent.Controls.Find("_lblTrainingStatus", false);
                                if (labelFound != null && labelFound.Length > 0)
                                {
                                    _ErrorProvider.SetError(labelFound[0], errorMessage);
                                }
                            }
                            else if (fieldKey == "Casenumber")
                            {
                                ((DmpIndicationRowUC)fieldToValidate).ReportDmpNumberEmpty(this);
                            }
                            else
                            {
                                _ErrorProvider.SetError(fieldToValidate, errorMessage);
                            }
                            _ValidationErrorOccured = true;
                        }
                    }

                    // Same steps as the diabetes block, but the flag is set before the message is
                    // placed, and null counts as no error.
                    if (_Validators.ValidatorKhk != null)
                    {
                        // khk document validation
                        errorMessage = _Validators.ValidatorKhk.ValidateField(fieldKey);

                        // general validation
                        if (_Validators.ValidatorGeneral != null && string.IsNullOrEmpty(errorMessage))
                        {
                            ((DmpValidatorGeneral)(object)_Validators.ValidatorGeneral).DmpDocumentationType = _Document.DocumentationKhk.GetType();
                            errorMessage = _Validators.ValidatorGeneral.ValidateField(fieldKey);
                        }

                        // report error
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            // mark document as invalid
                            _ValidationErrorOccured = true;
                            ((DmpDocumentation)_Document.DocumentationKhk).IsValid = false;

                            // put error message in error provider
                            if (fieldKey == "HypertensionTrainingPerceivedKhk" || fieldKey == "DiabeticTrainingPerceivedKhk")
                            {
                                Control[] labelFound = fieldToValidate.Parent.Controls.Find("_lblTrainingStatus", false);
                                if (labelFound != null && labelFound.Length > 0)
                                {
                                    _ErrorProvider.SetError(labelFound[0], errorMessage);
                                }
                            }
                            else if (fieldKey == "Casenumber")
                            {
                                ((DmpIndicationRowUC)fieldToValidate).ReportDmpNumberEmpty(this);
                            }
                            else
                            {
                                _ErrorProvider.SetError(fieldToValidate, errorMessage);
                            }
                        }
                    }

                    // Same steps, with its own training label; a training error is shown on
                    // _lblCopdTrainingPerceived.
                    if (_Validators.ValidatorCopd != null)
                    {
                        // copd document validation
                        errorMessage = _Validators.ValidatorCopd.ValidateField(fieldKey);

                        // general validation
                        if (_Validators.ValidatorGeneral != null && errorMessage == "")
                        {
                            ((DmpValidatorGeneral)(object)_Validators.ValidatorGeneral).DmpDocumentationType = _Document.DocumentationCopd.GetType();
                            errorMessage = _Validators.ValidatorGeneral.ValidateField(fieldKey);
                        }

                        // report error
                        if (errorMessage != "")
                        {
                            // mark document as invalid
                            ((DmpDocumentation)_Document.DocumentationCopd).IsValid = false;

                            // put error message in error provider
                            if (fieldKey == "CopdTrainingPerceived")
                            {
                                Control[] labelFound = fieldToValidate.Parent.Controls.Find("_lblCopdTrainingPerceived", false);
                                if (labelFound != null && labelFound.Length > 0)
                                {
                                    _ErrorProvider.SetError(labelFound[0], errorMessage);
                                }
                            }
                            else if (fieldKey == "Casenumber")
                            {
                                ((DmpIndicationRowUC)fieldToValidate).ReportDmpNumberEmpty(this);
                            }
                            else
                            {
                                _ErrorProvider.SetError(fieldToValidate, errorMessage);
                            }
                            _ValidationErrorOccured = true;
                        }
                    }

                    // In this block a message made only of whitespace counts as no error.
                    if (_Validators.ValidatorAsthma != null)
                    {
                        // asthma document validation
                        errorMessage = _Validators.ValidatorAsthma.ValidateField(fieldKey);

                        // general validation
                        if (_Validators.ValidatorGeneral != null && string.IsNullOrEmpty(errorMessage))
                        {
                            ((DmpValidatorGeneral)(object)_Validators.ValidatorGeneral).DmpDocumentationType = _Document.DocumentationAsthma.GetType();
                            errorMessage = _Validators.ValidatorGeneral.ValidateField(fieldKey);
                        }

                        // report error
                        if (!string.IsNullOrWhiteSpace(errorMessage))
                        {
                            // mark document as invalid
                            ((DmpDocumentation)_Document.DocumentationAsthma).IsValid = false;

                            // put error message in error provider
                            if (fieldKey == "AsthmaTrainingPerceived")
                            {
                                Control[] labelFound = fieldToValidate.Parent.Controls.Find("_lblAsthmaTrainingPerceived", false);
                                if (labelFound != null && labelFound.Length > 0)
                                {
                                    _ErrorProvider.SetError(labelFound[0], errorMessage);
                                }
                            }
                            else if (fieldKey == "Casenumber")
                            {
                                ((DmpIndicationRowUC)fieldToValidate).ReportDmpNumberEmpty(this);
                            }
                            else
                            {
                                _ErrorProvider.SetError(fieldToValidate, errorMessage);
                            }
                            _ValidationErrorOccured = true;
                        }
                    }

                    // This block has no label redirect and no case-number handling, so errors
                    // always go on the field itself.
                    if (_Validators.ValidatorOst != null)
                    {
                        // osteoporosis document validation
                        errorMessage = _Validators.ValidatorOst.ValidateField(fieldKey);

                        // general validation
                        if (_Validators.ValidatorGeneral != null && string.IsNullOrEmpty(errorMessage))
                        {
                            ((DmpValidatorGeneral)(object)_Validators.ValidatorGeneral).DmpDocumentationType = _Document.DocumentationOsteoporose.GetType();
                            errorMessage = _Validators.ValidatorGeneral.ValidateField(fieldKey);
                        }

                        // report error
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            // mark document as invalid
                            ((DmpDocumentation)_Document.DocumentationOsteoporose).IsValid = false;

                            _ErrorProvider.SetError(fieldToValidate, errorMessage);
                            _ValidationErrorOccured = true;
                        }
                    }

                    // This block and both HKS blocks below use no general validator.
                    if (_Validators.ValidatorBrk != null)
                    {
                        // brk document validation
                        errorMessage = _Validators.ValidatorBrk.ValidateField(fieldKey);

                        // report error
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            // mark document as invalid
                            ((DmpDocumentation)_Document.DocumentationBrk).IsValid = false;

                            if (fieldKey == "Casenumber")
                            {
                                ((DmpIndicationRowUC)fieldToValidate).ReportDmpNumberEmpty(this);
                            }
                            else
                            {
                                _ErrorProvider.SetError(fieldToValidate, errorMessage);
                            }
                            _ValidationErrorOccured = true;
                        }
                    }

                    // A case-number error here also needs the control to be a DmpIndicationRowUC,
                    // as in the other blocks.
                    if (_Validators.ValidatorHksD != null)
                    {
                        errorMessage = _Validators.ValidatorHksD.ValidateField(fieldKey);
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            ((DmpDocumentation)_Document.DocumentationHksD).IsValid = false;
                            if (fieldKey == "Casenumber")
                            {
                                ((DmpIndicationRowUC)fieldToValidate).ReportDmpNumberEmpty(this);
                            }
                            else
                            {
                                _ErrorProvider.SetError(fieldToValidate, errorMessage);
                            }
                            _ValidationErrorOccured = true;
                        }
                    }

                    if (_Validators.ValidatorHksND != null)
                    {
                        errorMessage = _Validators.ValidatorHksND.ValidateField(fieldKey);
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            ((DmpDocumentation)_Document.DocumentationHksND).IsValid = false;
                            if (fieldKey == "Casenumber")
                            {
                                ((DmpIndicationRowUC)fieldToValidate).ReportDmpNumberEmpty(this);
                            }
                            else
                            {
                                _ErrorProvider.SetError(fieldToValidate, errorMessage);
                            }
                            _ValidationErrorOccured = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null message is ignored. An empty message clears the control's entries and sets the
        /// flag to false, whatever errors other fields have.
        /// </summary>
        internal void ReportFieldError(Control field, string errorMessage)
        {
            if (field != null && errorMessage != null)
            {
                _ErrorProvider.SetError(field, errorMessage);
                _ValidationErrorOccured = !string.Empty.Equals(errorMessage);
            }
        }

        /// <summary>
        /// Acts only on the focused TextBox, and only while the binding pushes text into the data
        /// source; it returns true in exactly that case. The binding's control must be a TextBox,
        /// or the cast throws.
        /// </summary>
        internal bool CheckNumericDataMismatch(Binding dataBinding, BindingCompleteEventArgs e, Control controlShowingErrorProvider)
        {
            var field = (TextBox)dataBinding.Control;

            if (field.Focused && BindingCompleteContext.DataSourceUpdate.Equals(e.BindingCompleteContext))
            {
                FormatDecimalInput(field, null, -1);
                // On a failed push, ReadValue reloads the text from the source, dropping the typed
                // character; the cursor moves back one place, never below 0. Example: typing a
                // letter at position 4 leaves SelectionStart at 5, and after the reload it is 4.
                if (!BindingCompleteState.Success.Equals(e.BindingCompleteState))
                {
                    int cursorPosition = field.SelectionStart;
                    dataBinding.ReadValue();
                    field.SelectionStart = Math.Max(0, --cursorPosition);
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// A cursorPosition of -1 means the field's current SelectionStart is used, and a null
        /// inputText means the field's own text. Example: "12.5" with the cursor at 3 becomes
        /// "12,5" with the cursor back at 3.
        /// </summary>
        internal void FormatDecimalInput(TextBox field, string inputText, int cursorPosition)
        {
            string text = inputText ?? field.Text;
            int cursor = -1 == cursorPosition ? field.SelectionStart : cursorPosition;
            while (text.Contains("."))
            {
                // required for enabling text deletion by pressing '.' key
                text = text.Replace('.', ',');
            }
            // Assigning Text resets the selection, which is why the position saved beforehand is
            // written back below.
            field.Text = text;
            if (-1 < cursor)
            {
                field.SelectionStart = cursor; // restore cursor position after text replacement
            }
        }

        /// <summary>
        /// Runs only when CheckNumericDataMismatch has handled a focused data-source update, then
        /// validates the control that shows the error.
        /// </summary>
        internal void ValidateDataboundNumberfield(Binding sender, BindingCompleteEventArgs e, Control controlShowingErrorProvider)
        {
            if (CheckNumericDataMismatch(sender, e, controlShowingErrorProvider))
            {
                var field = (TextBox)sender.Control;
                string oldText = field.Text;
                int cursorPosition = field.SelectionStart;
                ValidateField(controlShowingErrorProvider);
                // When the message says the field exceeds its database limit, a Validating handler
                // is attached that cancels leaving the field; it is removed first so it is never
                // attached twice. Any other result detaches it.
                if ((ValidationErrorProvider.GetError(controlShowingErrorProvider) ?? string.Empty).Contains(SR.ValMsg_DatabaseFieldExceeded))
                {
                    field.Validating -= Field_PrevendFocusLost;
                    field.Validating += Field_PrevendFocusLost;
                }
                else
                {
                    field.Validating -= Field_PrevendFocusLost;
                }

                // The cursor position is taken before validation. If the text grew, it moves one
                // place right, and the same value is then written again. Exceptions from setting
                // the position are ignored, and the cursor stays where it is.
                if (cursorPosition > -1)
                {
                    if (oldText.Length < field.Text.Length)
                    {
                        try
                        {
                            field.SelectionStart = ++cursorPosition; // required when inserting one character in front of a list of zeros
                        }
                        catch
                        {
                        }
                    }

                    try
                    {
                        field.SelectionStart = cursorPosition; // required when inserting one character behind decimal mark
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Cancelling Validating keeps the focus in the field until its value no longer exceeds the
        /// database limit.
        /// </summary>
        internal void Field_PrevendFocusLost(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }
    }
}
