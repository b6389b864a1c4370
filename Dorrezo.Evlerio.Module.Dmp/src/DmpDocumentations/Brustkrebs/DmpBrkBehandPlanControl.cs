/*
 * Keeps two radio buttons in sync with the documentation interval of a breast cancer DMP document,
 * which is stored as a nullable DmpDocumentationInterval. The Document setter caches the document
 * and may hide the controls. InitializeControls then copies the stored value into the buttons.
 * When the user clicks a button, a CheckedChanged handler writes the selection back and asks the
 * Validator to check it. Document must be set before InitializeControls. Validator must be set
 * before any button's Checked state changes, because both handlers call it without a null check.
 * The label colour shows whether a choice is still required.
 */
namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using GuiValidation;
    using Dorrezo.Evlerio.Services.Dmp.Contract;

    /// <summary>
    /// The behandlungs plan control.
    /// </summary>
    [ToolboxItem(false)]
    public partial class DmpBrkBehandPlanControl : UserControl
    {
        /// <summary>
        /// The _ document.
        /// </summary>
        private DmpDocumentationDocument _Document;

        /// <summary>
        /// The _brk document.
        /// </summary>
        private DmpDocumentationBrustkrebs _BrkDocument;

        /// <summary>
        /// The _validator.
        /// </summary>
        private DmpGuiValidationTool _Validator;

        /// <summary>
        /// A flag indicating whether checking value is set.
        /// </summary>
        private bool checkingValue = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="DmpBrkBehandPlanControl"/> class.
        /// </summary>
        public DmpBrkBehandPlanControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the document.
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
                // The setter reads value.DocumentationBrk directly, so a null document throws
                // here; every other method works on this cached _BrkDocument.
                this._BrkDocument = this._Document.DocumentationBrk;

                // A null IsPnp counts as false here, so only the utility check or an explicit true
                // hides the controls.
                if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42024(this._BrkDocument) || (this._BrkDocument.IsPnp.HasValue && this._BrkDocument.IsPnp.Value))
                {
                    this.HideAfterQ32015();
                }
            }
        }

        /// <summary>
        /// Gets or sets the validator.
        /// </summary>
        public DmpGuiValidationTool Validator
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
        /// Initializes the controls.
        /// </summary>
        internal void InitializeControls()
        {
            // For documents the utility check flags, the buttons keep their current state, and no
            // label colouring or validation takes place.
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42024(this._BrkDocument))
            {
                return;
            }

            // EverySecondQuarter maps to rbHalbjaehrlich and EveryYear maps to rbJaehrlich; any
            // other non-null value leaves both buttons unchanged. Checking a button here raises
            // CheckedChanged, which writes the same value back and calls the Validator.
            if (this._BrkDocument.DocumentationInterval!= null  )
            {
                if( this._BrkDocument.DocumentationInterval.Value == DmpDocumentationInterval.EverySecondQuarter)
                {
                    this.rbHalbjaehrlich.Checked = true;
                }
                else if (this._BrkDocument.DocumentationInterval.Value == DmpDocumentationInterval.EveryYear)
                {
                    this.rbJaehrlich.Checked = true;
                }
            }
            else
            {
                // A null interval clears both buttons, so the label shows the mandatory colour
                // below unless IsPnp is true.
                this.rbJaehrlich.Checked = false;
                this.rbHalbjaehrlich.Checked = false;
            }
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Hide Controls after migration
        /// ticket 34808
        /// </summary>
        private void HideAfterQ32015()
        {
            this.lblDokumentationsintervall.Visible = false;
            this.rbJaehrlich.Visible = false;
            this.rbHalbjaehrlich.Visible = false;
        }

        /// <summary>
        /// Validates the mandatory fields.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // If IsPnp is true, the interval is optional whatever is selected; false or null falls
            // through to the selection check.
            if (this._BrkDocument.IsPnp.HasValue)
            {
                if (this._BrkDocument.IsPnp.Value)
                {
                    this.lblDokumentationsintervall.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR;
                    return;
                }
            }
            if(!this.rbHalbjaehrlich.Checked && !this.rbJaehrlich.Checked)
            {
                this.lblDokumentationsintervall.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                this.lblDokumentationsintervall.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR;
            }
        }

        /// <summary>
        /// The rb jaehrlich_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void rbJaehrlich_CheckedChanged(object sender, EventArgs e)
        {
            // Both handlers share this flag, so neither one runs again while an update and
            // validation are still in progress.
            if (this.checkingValue)
            {
                return;
            }

            this.checkingValue = true;
            this.SetDocumentationInterval();
            // Validates the button that raised the event, after the document already holds the new
            // interval.
            this.Validator.ValidateField(this.rbJaehrlich);
            this.checkingValue = false;
        }

        private void SetDocumentationInterval()
        {
            // The value comes from the current state of both buttons, not from the sender, so
            // either handler writes the same result. For example, on a click both buttons change
            // state; once rbJaehrlich is checked, each event yields EveryYear, and this comparison
            // skips the repeat assignment.
            if (this.rbJaehrlich.Checked)
            {
                if (this._BrkDocument.DocumentationInterval != DmpDocumentationInterval.EveryYear)
                {
                    this._BrkDocument.DocumentationInterval = DmpDocumentationInterval.EveryYear;
                }
            }
            else if (this.rbHalbjaehrlich.Checked)
            {
                if (this._BrkDocument.DocumentationInterval != DmpDocumentationInterval.EverySecondQuarter)
                {
                    this._BrkDocument.DocumentationInterval = DmpDocumentationInterval.EverySecondQuarter;
                }
            }
            else
            {
                // With neither button checked, the interval goes back to null, which matches the
                // cleared state in InitializeControls.
                this._BrkDocument.DocumentationInterval = null;
            }
            // Recolours the label after every write, so it tracks the stored value and not only
            // the initial load.
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// The rb halbjaehrlich_ checked changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void rbHalbjaehrlich_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkingValue)
            {
                return;
            }

            this.checkingValue = true;
            this.SetDocumentationInterval();
            this.Validator.ValidateField(this.rbHalbjaehrlich);
            this.checkingValue = false;
        }
    }
}
