/*
 * Binds two radio-button groups, current osteoporosis medication and its duration, to nullable
 * enum properties of the osteoporosis part of a DMP document. CreateRadio builds each radio with
 * its enum value in Tag and its handler already attached, so the handlers can fire as soon as
 * Checked changes. InitializeControls copies the document values into the radios while
 * _Initializing is set. After that, a user change reads the checked radio's Tag back into the
 * document, runs the validator if one is set, and recolors both labels.
 */
namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
    using Dorrezo.Evlerio.Services.Dmp.Contract;

    [ToolboxItem(false)]
    public partial class MedicationOstControl : UserControl
    {
        private DmpDocumentationDocument _Document;
        private DmpDocumentationOsteoporose _OstDocument;
        private DmpGuiValidationTool _Validator;
        /// <summary>
        /// While this is true the CheckedChanged handlers return at once, so setting the radios
        /// from the document neither writes back to it nor triggers validation.
        /// </summary>
        private bool _Initializing;

        public MedicationOstControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        ///     Gets or sets the document to bind to.
        /// </summary>
        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                _Document = value;
                // A null document is accepted and leaves _OstDocument null. InitializeControls
                // then does nothing, and both labels show as mandatory.
                _OstDocument = value == null ? null : value.DocumentationOsteoporose;
            }
        }

        /// <summary>
        ///     Validation Tool used by Document-hosting DocView.
        /// </summary>
        internal DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        /// <summary>
        ///     Initialises the GUI controls based on the linked DMP document.
        /// </summary>
        public void InitializeControls()
        {
            if(_OstDocument == null)
                return;
            // Without the flag, unchecking the previously selected radio would first store null in
            // the document and validate, before the matching radio is checked.
            _Initializing = true;
            CheckTaggedRadio(_pnlCurrentMedication, _OstDocument.CurrentOstMedication);
            CheckTaggedRadio(_pnlMedicationDuration, _OstDocument.OstMedicationDuration);
            _Initializing = false;
            ValidateMandatoryFields();
        }

        /// <summary>
        ///     Checks the radio whose Tag matches the given value.
        /// </summary>
        private static void CheckTaggedRadio(Control parent, object value)
        {
            // A null value unchecks every radio. Otherwise only the radio whose Tag equals the
            // value is checked, which requires every radio to carry a non-null Tag, as CreateRadio
            // provides.
            foreach (RadioButton rb in parent.Controls.OfType<RadioButton>())
                rb.Checked = value != null && rb.Tag.Equals(value);
        }

        private void _currentMedication_CheckedChanged(object sender, EventArgs e)
        {
            if (_Initializing)
                return;
            _OstDocument.CurrentOstMedication = GetSelectedValue<DmpOstMedication>(_pnlCurrentMedication);
            Validate(_pnlCurrentMedication);
        }

        private void _medicationDuration_CheckedChanged(object sender, EventArgs e)
        {
            if (_Initializing)
                return;
            _OstDocument.OstMedicationDuration = GetSelectedValue<DmpOstMedicationDuration>(_pnlMedicationDuration);
            Validate(_pnlMedicationDuration);
        }

        /// <summary>
        ///     Returns the Tag of the checked radio button (the enum value), or null if unchecked.
        /// </summary>
        private static T? GetSelectedValue<T>(Control parent) where T : struct
        {
            // The first checked radio in control order wins. The cast unboxes Tag, so each panel
            // may hold only radios tagged with values of type T.
            foreach (RadioButton rb in parent.Controls.OfType<RadioButton>())
                if (rb.Checked)
                    return (T)rb.Tag;
            return null;
        }

        private void Validate(Control control)
        {
            // The validator is optional here; when none is set, only the label colors are
            // refreshed.
            if (_Validator != null)
                _Validator.ValidateField(control);
            ValidateMandatoryFields();
        }

        private void ValidateMandatoryFields()
        {
            // The colors follow the document properties: a set value gives NON_MANDATORY_COLOR,
            // while an unset value or a missing document gives MANDATORY_COLOR.
            _lblCurrentMedication.ForeColor = _OstDocument != null && _OstDocument.CurrentOstMedication.HasValue
                                                  ? Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR
                                                  : Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;

            _lblMedicationDuration.ForeColor = _OstDocument != null && _OstDocument.OstMedicationDuration.HasValue
                                                   ? Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR
                                                   : Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;
        }

        /// <summary>
        ///     Creates an auto-sized caption label.
        /// </summary>
        private static Label CreateLabel(string text)
        {
            return new Label { AutoSize = true, Text = text, Margin = new Padding(6, 7, 3, 3) };
        }

        /// <summary>
        ///     Creates a wrapping panel that hosts a group of radio buttons.
        /// </summary>
        private static FlowLayoutPanel CreatePanel(string name)
        {
            return new FlowLayoutPanel { Name = name, AutoSize = true, Dock = DockStyle.Fill, WrapContents = true };
        }

        /// <summary>
        ///     Creates a radio button carrying the given enum value in its Tag.
        /// </summary>
        private static DeselectableRadioButton CreateRadio(string text, object value, EventHandler handler)
        {
            DeselectableRadioButton rb = new DeselectableRadioButton { AutoSize = true, Text = text, Tag = value };
            // The handler is attached at creation, well before InitializeControls runs, which is
            // why both handlers check _Initializing.
            rb.CheckedChanged += handler;
            return rb;
        }
    }
}
