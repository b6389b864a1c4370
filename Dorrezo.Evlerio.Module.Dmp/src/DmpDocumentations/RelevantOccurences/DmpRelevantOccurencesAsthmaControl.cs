/*
 * Shows one data-bound text box for the asthma clinical treatment count and colors its label as
 * mandatory while the box is empty. The host sets Document, which also caches its asthma part, and
 * Validator, then calls InitializeControls. That call binds the asthma data, may replace the label
 * text, and runs the mandatory check once. After that, each text change reruns the check, and each
 * Validated event reruns it after passing the box to the validator.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Services.Dmp.Contract;

using Infragistics.Win;

using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;

#endregion

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.RelevantOccurences
{
    /// <summary>
    /// The user control for Asthma relevant events
    /// </summary>
    [ToolboxItem(false)]
    public partial class DmpRelevantOccurencesAsthmaControl : UserControl
    {
        #region Fields

        private DmpDocumentationDocument _Document;
        private DmpDocumentationAsthma _AsthmaDocument;
        private DmpGuiValidationTool _Validator;

        #endregion

        #region Constructors

        /// <summary>
        /// The binding is added after InitializeComponent because _bsAsthma exists only from then
        /// on. Formatting is on, the source updates on each property change, and a null count shows
        /// as an empty string.
        /// </summary>
        public DmpRelevantOccurencesAsthmaControl()
        {
            InitializeComponent();
            //Add Bindings
            _txtAsthmaClinicalTreatments.DataBindings.Add(
                "Text",
                _bsAsthma,
                "ClinicalTreatmentsSinceLastDocumentation",
                true,
                DataSourceUpdateMode.OnPropertyChanged,
                String.Empty);
        }

        #endregion

        #region Properties

        /// <summary>
        /// gets or sets document.
        /// </summary>
        internal DmpDocumentationDocument Document
        {
            get => _Document;
            set
            {
                // A null document throws here, because DocumentationAsthma is read from it at
                // once.
                _Document = value;
                _AsthmaDocument = _Document.DocumentationAsthma;
            }
        }

        /// <summary>
        /// gets or sets validator.
        /// </summary>
        internal DmpGuiValidationTool Validator
        {
            get => _Validator;
            set => _Validator = value;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets datasources of controls
        /// </summary>
        public void InitializeControls()
        {
            // Document must be set before this call. Assigning the asthma object pushes its count
            // into the text box through the binding, which can raise TextChanged and so rerun the
            // check.
            _bsAsthma.DataSource = _AsthmaDocument;

            // When the utility returns false, the label gets the fixed wording below; otherwise
            // the designer resource text stays.
            if (!Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(_AsthmaDocument))
            {
                _lblClinicalEmergencyTreatmentCount.Text = "Ungeplante, auch notfallmäßige (ambulant und stationär) ärztliche Behandlung wegen Asthma bronchiale seit der letzten Dokumentation:";
            }

            ValidateMandatoryFields();
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Validates mandatory fields and sets color of labels regarding this
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // Only an explicit false takes this branch. For example, false with an empty box gives
            // MANDATORY_COLOR, while a text of "2" gives NON_MANDATORY_COLOR.
            if (_Document.DocumentationAsthma.IsFirstDocumentation != null
                && _Document.DocumentationAsthma.IsFirstDocumentation.Value == false)
            {
                if (_txtAsthmaClinicalTreatments.Text == "")
                {
                    _lblClinicalEmergencyTreatmentCount.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    return;
                }

                _lblClinicalEmergencyTreatmentCount.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                // A null or true flag disables the box and its label instead of coloring them.
                _txtAsthmaClinicalTreatments.Enabled = false;
                _lblClinicalEmergencyTreatmentCount.Enabled = false;
            }
        }

        #endregion

        #region Events

        private void _txtAsthmaClinicalTreatments_Validated(object sender, EventArgs e)
        {
            // Validator must be set before the box loses focus; the mandatory check runs after the
            // field validation.
            _Validator.ValidateField(_txtAsthmaClinicalTreatments);
            ValidateMandatoryFields();
        }

        private void _txtAsthmaClinicalTreatments_TextChanged(object sender, EventArgs e)
        {
            // Runs on each keystroke so the label color follows the text at once.
            ValidateMandatoryFields();
        }

        #endregion
    }
}
