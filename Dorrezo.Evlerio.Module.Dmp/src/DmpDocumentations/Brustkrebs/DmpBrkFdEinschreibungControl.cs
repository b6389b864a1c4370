/*
 * Shows and edits the reason for enrollment held in the breast-cancer part of a DMP document,
 * using four radio buttons. Set Document first, because its setter caches DocumentationBrk.
 * Validator must be set before any user change, since the change handler calls it without a check.
 * InitializeControls checks the radio that matches the stored value while the designer's
 * AutoCheck=false keeps the radios inert. It then colors the label, and only afterwards hooks
 * CheckedChanged and turns AutoCheck on, so loading a value never writes back to the document.
 */
namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
    using Dorrezo.Evlerio.Services.Dmp.Contract;

    [ToolboxItem(false)]
    public partial class DmpBrkFdEinschreibungControl : UserControl
    {
        private DmpDocumentationDocument _Document;
        private DmpDocumentationBrustkrebs _BrkDocument;
        private DmpGuiValidationTool _Validator;

        public DmpBrkFdEinschreibungControl()
        {
            this.InitializeComponent();
        }

        //##################################################################
        #region GUI Initialization Routines

        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                _Document = value;
                // The setter reads DocumentationBrk straight from value, so a document must be
                // assigned before InitializeControls or the handler use _BrkDocument.
                _BrkDocument = _Document.DocumentationBrk;
            }
        }

        /// <summary>
        ///     Validation Tool used by Document-hosting DocView.
        /// </summary>
        public DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        internal void InitializeControls()
        {
            // If the value is unset, or is none of the four members handled below, no radio is
            // checked and the label stays in the mandatory color.
            if (_BrkDocument.EEW_EinschreibungWegen.HasValue)
            {
                if(_BrkDocument.EEW_EinschreibungWegen.Value == DmpBK_EEW_EinschreibungWegen.Primärtumors)
                    _optEinschreibungWegen_Primaertumors.Checked = true;
                else if (_BrkDocument.EEW_EinschreibungWegen.Value == DmpBK_EEW_EinschreibungWegen.KontralateralenBrustkrebses)
                    _optEinschreibungWegen_KontralateralenBrustkrebses.Checked = true;
                else if (_BrkDocument.EEW_EinschreibungWegen.Value == DmpBK_EEW_EinschreibungWegen.LokoregionaerenRezidivs)
                    _optEinschreibungWegen_LokoregionaerenRezidivs.Checked = true;
                else if (_BrkDocument.EEW_EinschreibungWegen.Value == DmpBK_EEW_EinschreibungWegen.Fernmetastasen)
                    _optEinschreibungWegen_Fernmetastasen.Checked = true;
            }
            // This runs before InitializeEvents, so checking a radio above raises no handler and
            // the document is not rewritten with the value it already holds.
            this.ValidateMandatoryFields();
            this.InitializeEvents();
        }

        /// <summary>
        /// Each handler is removed before it is added, so every radio keeps a single subscription
        /// even if InitializeControls runs more than once.
        /// </summary>
        private void InitializeEvents()
        {
            this._optEinschreibungWegen_Primaertumors.CheckedChanged -= this._optEinschreibungWegen_CheckedChanged;
            this._optEinschreibungWegen_KontralateralenBrustkrebses.CheckedChanged -= this._optEinschreibungWegen_CheckedChanged;
            this._optEinschreibungWegen_LokoregionaerenRezidivs.CheckedChanged -= this._optEinschreibungWegen_CheckedChanged;
            this._optEinschreibungWegen_Fernmetastasen.CheckedChanged -= this._optEinschreibungWegen_CheckedChanged;

            this._optEinschreibungWegen_Primaertumors.CheckedChanged += this._optEinschreibungWegen_CheckedChanged;
            this._optEinschreibungWegen_KontralateralenBrustkrebses.CheckedChanged += this._optEinschreibungWegen_CheckedChanged;
            this._optEinschreibungWegen_LokoregionaerenRezidivs.CheckedChanged += this._optEinschreibungWegen_CheckedChanged;
            this._optEinschreibungWegen_Fernmetastasen.CheckedChanged += this._optEinschreibungWegen_CheckedChanged;

            // The designer leaves AutoCheck off, so clicks cannot change the selection until this
            // point, which comes after the handlers are attached.
            this._optEinschreibungWegen_Primaertumors.AutoCheck = true;
            this._optEinschreibungWegen_KontralateralenBrustkrebses.AutoCheck = true;
            this._optEinschreibungWegen_LokoregionaerenRezidivs.AutoCheck = true;
            this._optEinschreibungWegen_Fernmetastasen.AutoCheck = true;
        }

        /// <summary>
        /// The label color follows the document value, not the radios: an unset value shows
        /// MANDATORY_COLOR and any set value shows NON_MANDATORY_COLOR.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            //EEW_EinschreibungWegen
            if (_BrkDocument.EEW_EinschreibungWegen.HasValue)
                this._lblEEW_EinschreibungWegen.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR;
            else
                this._lblEEW_EinschreibungWegen.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;
        }
        #endregion


        //##################################################################
        #region Event Handlers
        private void _optEinschreibungWegen_CheckedChanged(object sender, EventArgs e)
        {
            // All four radios are read again rather than only sender, so the result does not
            // depend on which radio raised the event. The first checked radio in this order wins,
            // and if none is checked the handler stores null.
            if (this._optEinschreibungWegen_Primaertumors.Checked)
                _BrkDocument.EEW_EinschreibungWegen = DmpBK_EEW_EinschreibungWegen.Primärtumors;
            else if (this._optEinschreibungWegen_KontralateralenBrustkrebses.Checked)
                _BrkDocument.EEW_EinschreibungWegen = DmpBK_EEW_EinschreibungWegen.KontralateralenBrustkrebses;
            else if (this._optEinschreibungWegen_LokoregionaerenRezidivs.Checked)
                _BrkDocument.EEW_EinschreibungWegen = DmpBK_EEW_EinschreibungWegen.LokoregionaerenRezidivs;
            else if (this._optEinschreibungWegen_Fernmetastasen.Checked)
                _BrkDocument.EEW_EinschreibungWegen = DmpBK_EEW_EinschreibungWegen.Fernmetastasen;
            else
                _BrkDocument.EEW_EinschreibungWegen = null;

            // The panel is validated after the document has been updated, and the label color is
            // then refreshed from the new value.
            _Validator.ValidateField(_pnlEinschreibungWegen);
            ValidateMandatoryFields();
        }
        
        #endregion Event Handlers
    }
}
