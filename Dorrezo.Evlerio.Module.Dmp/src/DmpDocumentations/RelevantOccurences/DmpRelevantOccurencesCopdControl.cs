/*
 * Shows two data-bound text boxes for the COPD clinical treatment and exacerbation counts, and
 * colors each label as mandatory while its box is empty. The host sets Document and Validator,
 * then calls InitializeControls, which binds _bsCopd to the document's COPD part and runs the
 * mandatory check once. Both boxes share one TextChanged handler that reruns the check. Each box
 * has its own Validated handler, which passes that box to the validator before rechecking. When
 * the document is flagged as a first documentation or the flag is unset, both fields are disabled
 * instead.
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
    /// The user control for Copd relevant events
    /// </summary>
    [ToolboxItem(false)]
    public partial class DmpRelevantOccurencesCopdControl : UserControl
    {
        #region Fields

        private DmpDocumentationDocument _Document;
        private DmpDocumentationCopd _CopdDocument;
        private DmpGuiValidationTool _Validator;

        #endregion

        #region Constructors

        /// <summary>
        /// Both bindings are added after InitializeComponent, once _bsCopd exists. They use
        /// formatting, update the source on each property change, and show a null count as an empty
        /// string.
        /// </summary>
        public DmpRelevantOccurencesCopdControl()
        {
            InitializeComponent();
            //Add Bindings
            _txtExacerbationsSinceLastDocumentation.DataBindings.Add(
                "Text",
                _bsCopd,
                "ExacerbationsSinceLastDocumentation",
                true,
                DataSourceUpdateMode.OnPropertyChanged,
                String.Empty);
            _txtCopdClinicalTreatments.DataBindings.Add(
                "Text",
                _bsCopd,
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
                _Document = value;
                // A null document throws here, because DocumentationCopd is read from it at once.
                _CopdDocument = _Document.DocumentationCopd;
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

        #region Public Functions

        /// <summary>
        /// Sets datasources of controls
        /// </summary>
        public void InitializeControls()
        {
            // Document must be set first. The binding then fills both boxes, which can raise
            // TextChanged and rerun the check before the explicit call below.
            _bsCopd.DataSource = _Document.DocumentationCopd;

            ValidateMandatoryFields();
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Validates mandatory fields and sets color of labels regarding this
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // Only an explicit false takes this branch; the two labels are colored independently.
            if (_Document.DocumentationCopd.IsFirstDocumentation != null
                && _Document.DocumentationCopd.IsFirstDocumentation.Value == false)
            {
                if (_txtCopdClinicalTreatments.Text == "")
                {
                    _lblClinicalTreatmentsSinceLastDocumentation.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    _lblClinicalTreatmentsSinceLastDocumentation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }

                // For example, a treatments text of "1" and an empty exacerbations text give
                // NON_MANDATORY_COLOR on the first label and MANDATORY_COLOR on this one.
                if (_txtExacerbationsSinceLastDocumentation.Text == "")
                {
                    _lblExacerbationsSinceLastDocumentation.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    _lblExacerbationsSinceLastDocumentation.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
            }
            else
            {
                // A null or true flag disables both boxes and both labels instead of coloring
                // them.
                _txtCopdClinicalTreatments.Enabled = false;
                _txtExacerbationsSinceLastDocumentation.Enabled = false;
                _lblClinicalTreatmentsSinceLastDocumentation.Enabled = false;
                _lblExacerbationsSinceLastDocumentation.Enabled = false;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Validates the inputted numbers
        /// </summary>
        private void _txtExacerbationsSinceLastDocumentation_Validated(object sender, EventArgs e)
        {
            // Validator must be set before either box loses focus, or this call throws.
            Validator.ValidateField(_txtExacerbationsSinceLastDocumentation);

            ValidateMandatoryFields();
        }

        /// <summary>
        /// Validates the inputted numbers
        /// </summary>
        private void _txtCopdClinicalTreatments_Validated(object sender, EventArgs e)
        {
            Validator.ValidateField(_txtCopdClinicalTreatments);

            ValidateMandatoryFields();
        }

        /// <summary>
        /// Handles TextChanged for both boxes; the check always recolors both labels, so the sender
        /// is not needed.
        /// </summary>
        private void _txt_TextChanged(object sender, EventArgs e)
        {
            ValidateMandatoryFields();
        }

        #endregion
    }
}
