/*
 * Edits the COPD part of a DMP documentation: a FEV1 value with a "nicht durchgeführt" checkbox
 * and, for documentations dated 2018 or later, a yes/no osteoporosis risk assessment. The Document
 * setter caches the COPD sub-document. InitializeControls then fills the controls from it,
 * switches the unit label and the osteoporosis row by date, and colors the mandatory labels. After
 * that, each event handler writes the edit straight back into the same COPD object and asks the
 * shared validator to recheck the field. Every date test uses SignatureDate, falling back to
 * CreatedDate.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Anamnesis
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class DmpAnamnesisCopdControl : UserControl
    {
        public DmpAnamnesisCopdControl()
        {
            InitializeComponent();
        }


        #region Member vars

        private DmpDocumentationDocument _Document;
        private DmpDocumentationCopd _CopdDocument;

        private DmpGuiValidationTool _Validator;

        #endregion


        #region Properties

        /// <summary>
        /// The setter reads DocumentationCopd from the value without a null check. If that
        /// sub-document is null, InitializeControls returns early and leaves the controls as
        /// designed.
        /// </summary>
        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                _Document = value;
                _CopdDocument = _Document.DocumentationCopd;
            }
        }

        #endregion


        #region Public methods

        public DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        /// <summary>
        /// Setting Checked on the checkbox or a radio button here fires their handlers, which call
        /// _Validator. The Validator property must therefore be assigned before this method runs.
        /// </summary>
        public void InitializeControls()
        {
            if (_CopdDocument == null)
                return;

            if (_CopdDocument.CurrentFev1Value.HasValue == true)
            {
                // The number is formatted with two decimals, using the current culture's
                // separator, then cut to the box's MaxLength of 5. For example, 1.5 becomes
                // "1.50", while 123.45 becomes "123.45" and is cut to "123.4".
                string fev1String = _CopdDocument.CurrentFev1Value.Value.ToString("0.00");

                // PBTI 9956: Since 01/2018 the value should be up to 999.9, for older documentations the value should be only up to 9.99.
                // BDT requires that we send a substring of the value in case the entered value is longer that the one allowed by the QM.
                if (fev1String.Length > _txtCurrentFev1Value.MaxLength)
                    fev1String = fev1String.Substring(0, _txtCurrentFev1Value.MaxLength);

                _txtCurrentFev1Value.Text = fev1String;
            }
            else
                _txtCurrentFev1Value.Text = "";

            _chkFev1Accomplished.Checked =
                DmpUtilities.GetCheckState(_CopdDocument.Fev1ValueNotSpecified);

            // PBTI 9953 AC2: Since 01/2018 the FEV1 value is given in percent of the target value and question 12 (osteoporosis risk) is asked
            if (DmpUtilities.IsPreQ12018(_CopdDocument.SignatureDate ?? _CopdDocument.CreatedDate))
            {
                _lblCurrentFev1Value.Text = "l/min";
                lblOsteoporosisRisk.Visible = false;
                _rbOsteoporosisYes.Visible = false;
                _rbOsteoporosisNo.Visible = false;
                _btnShowOsteoporosisMsg.Visible = false;
            }
            else
            {
                _lblCurrentFev1Value.Text = "Prozent des Soll-Wertes";
                lblOsteoporosisRisk.Visible = true;
                _rbOsteoporosisYes.Visible = true;
                _rbOsteoporosisNo.Visible = true;
                _btnShowOsteoporosisMsg.Visible = true;

                if (_CopdDocument.EstimatedOsteoporosisRisk != null)
                {
                    if ((bool)_CopdDocument.EstimatedOsteoporosisRisk) _rbOsteoporosisYes.Checked = true;
                    else _rbOsteoporosisNo.Checked = true;
                }
            }
            // END, PBTI 9953 AC2

            ValidateMandatoryFields();
        }

        /// <summary>
        /// Labels turn to NON_MANDATORY_COLOR once their question is answered. For FEV1, either
        /// ticking the checkbox or entering any text counts as an answer. The osteoporosis label is
        /// only recolored for documentations dated 2018 or later.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            if (_chkFev1Accomplished.Checked || !string.IsNullOrEmpty(_txtCurrentFev1Value.Text))
                _label2.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            else
                _label2.ForeColor = DmpUtilities.MANDATORY_COLOR;

            // PBTI 9953 AC2: Validation of the mandatory "Osteoporose Risk" since 01.01.2018.
            if (!DmpUtilities.IsPreQ12018(_CopdDocument.SignatureDate ?? _CopdDocument.CreatedDate))
            {
                if (_rbOsteoporosisYes.Checked || _rbOsteoporosisNo.Checked)
                    lblOsteoporosisRisk.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                else lblOsteoporosisRisk.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
            //END, PBTI 9953 AC2
        }
        #endregion


        #region Events

        /// <summary>
        /// Clearing the text here does not run the TextChanged logic, because the box is not
        /// focused. For that reason the stored value is set to null directly. Unticking re-enables
        /// the box but leaves the value null until something is typed.
        /// </summary>
        private void _chkFev1Accomplished_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkFev1Accomplished.Checked)
            {
                _txtCurrentFev1Value.Text = "";
                _txtCurrentFev1Value.Enabled = false;

                _CopdDocument.CurrentFev1Value = null;
                _CopdDocument.Fev1ValueNotSpecified = true;
            }
            else
            {
                _txtCurrentFev1Value.Enabled = true;
                _CopdDocument.Fev1ValueNotSpecified = false;
            }

            _Validator.ValidateField(_lblCurrentFev1Value);
            ValidateMandatoryFields();
        }

        private void _txtCurrentFev1Value_TextChanged(object sender, EventArgs e)
        {
            // The focus check restricts this logic to user typing. Text set by InitializeControls,
            // the checkbox handler or code is ignored.
            if (_txtCurrentFev1Value.Focused)
            {
                // PBTI 9956: The new value to 2018 should have 3 digits before the decimal,
                // so we need to make sure in this case to add an additional digit.
                string targetMask = "0.0#######"; //Language mask until 2018
                string displayMask = "00#.0"; //Language mask since 2018

                // This is to preserve compatibility for documentations until 01/2018. The values allowed on the GUI
                // are 9.9 as maximum and 0.0 as minimum!
                if (DmpUtilities.IsPreQ12018(_CopdDocument.SignatureDate ?? _CopdDocument.CreatedDate))
                    displayMask = targetMask;

                decimal newValue;
                // Periods are turned into commas before parsing with the current culture, so "1.5"
                // and "1,5" give the same value under a comma-decimal culture.
                if (decimal.TryParse(_txtCurrentFev1Value.Text.Replace('.', ','), out newValue))
                {
                    _CopdDocument.CurrentFev1Value = newValue;
                    _CopdDocument.Fev1ValueNotSpecified = false;
                }
                // Valid suffices are "1,", "1.", "1,0", ...
                else if (!string.IsNullOrEmpty(_txtCurrentFev1Value.Text))
                {
                    int selectionStart = _txtCurrentFev1Value.SelectionStart;

                    _txtCurrentFev1Value.Text = _CopdDocument.CurrentFev1Value == null
                                                    ? _txtCurrentFev1Value.Text
                                                    : _CopdDocument.CurrentFev1Value.Value.ToString(displayMask);

                    if (selectionStart > 0)
                        _txtCurrentFev1Value.SelectionStart = --selectionStart;

                    return;
                }
                else
                {
                    // Emptying the box clears the stored value. Unlike the checkbox, it does not
                    // change Fev1ValueNotSpecified, so the FEV1 label turns mandatory again.
                    _CopdDocument.CurrentFev1Value = null;
                }

                _Validator.ValidateField(_lblCurrentFev1Value);
                ValidateMandatoryFields();

                // Final formatting of the text and caret position is passed to the validator's
                // FormatDecimalInput, along with the text to keep and the caret index.
                if (_CopdDocument.CurrentFev1Value != null)
                {
                    int selectionStart = _txtCurrentFev1Value.SelectionStart;
                    string oldText = newValue > _CopdDocument.CurrentFev1Value
                                         ? _CopdDocument.CurrentFev1Value.Value.ToString(displayMask)
                                         : _txtCurrentFev1Value.Text;

                    if (newValue > _CopdDocument.CurrentFev1Value && selectionStart > 1)
                        selectionStart++;

                    _Validator.FormatDecimalInput(_txtCurrentFev1Value, oldText, selectionStart);
                }
            }
        }

        private void _txtCurrentFev1Value_KeyDown(object sender, KeyEventArgs e)
        {
            // Editing, navigation, separator and numpad keys always pass. Any other key passes
            // only if its KeyValue read as a char is a digit, ',' or '.'. For example, 'A' (65) is
            // suppressed, while the top-row '5' (53) passes.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Back ||
                e.KeyCode == Keys.Oemcomma || e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemPeriod ||
                e.KeyCode == Keys.NumPad0 || e.KeyCode == Keys.NumPad1 || e.KeyCode == Keys.NumPad2 ||
                e.KeyCode == Keys.NumPad3 || e.KeyCode == Keys.NumPad4 || e.KeyCode == Keys.NumPad5 ||
                e.KeyCode == Keys.NumPad6 || e.KeyCode == Keys.NumPad7 || e.KeyCode == Keys.NumPad8 ||
                e.KeyCode == Keys.NumPad9)
                return;

            char newChar = (char)e.KeyValue;
            if (!char.IsDigit(newChar) && newChar != ',' && newChar != '.')
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void _rbOsteoporosis_CheckedChanged(object sender, EventArgs e)
        {
            // Pre-2018 documentations do not store this answer, so clicks are ignored for them.
            if (!DmpUtilities.IsPreQ12018(_CopdDocument.SignatureDate ?? _CopdDocument.CreatedDate))
            {
                // Both buttons share this handler. The stored value follows whichever button is
                // checked, and becomes null when neither is.
                if (_rbOsteoporosisYes.Checked) _CopdDocument.EstimatedOsteoporosisRisk = true;
                else if (_rbOsteoporosisNo.Checked) _CopdDocument.EstimatedOsteoporosisRisk = false;
                else _CopdDocument.EstimatedOsteoporosisRisk = null;

                _Validator.ValidateField(pnlOsteoporosisRisk);
                ValidateMandatoryFields();
            }
        }

        private void _btnShowOsteoporosisMsg_Click(object sender, EventArgs e)
        {
            // Shows the same annual-assessment hint as the button's tooltip.
            MessageBox.Show("Die klinische Einschätzung des Osteoporoserisikos soll einmal jährlich durchgeführt werden.", "Hinweis",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
