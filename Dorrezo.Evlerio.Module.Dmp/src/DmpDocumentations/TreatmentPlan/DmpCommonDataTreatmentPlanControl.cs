/*
 * A user control for a documentation's cross-indication data: three checkboxes bound through
 * _bsGeneral to OfferOfInformation, an optional next-documentation date and a two-option
 * documentation interval. The checkboxes and date write to the data through their bindings; the
 * interval radio buttons are written by hand in _opt_CheckedChanged. Set Document first, then
 * Validator, then call InitializeControls. InitializeControls may check a radio button, which
 * raises the handler that uses both Document and Validator.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.TreatmentPlan
{
    [ToolboxItem(false)]
    public partial class DmpCommonDataTreatmentPlanControl : UserControl
    {
        #region Private Fields
        private DmpDocumentationDocument _Document;
        private DmpDocumentationGeneral _GeneralDocument;
        private DmpGuiValidationTool _Validator;
        #endregion    

        #region Constructor / Initialization

        public DmpCommonDataTreatmentPlanControl()
        {
            InitializeComponent();

            // From release 3/2015 on, the date field and its label are hidden and left unbound,
            // and label1 gets the longer wording.
            if (!DmpUtilities.IsPreQ32015())
            {
                this.HideAfterQ32015();
            }
            
            // Daten Binden

            this._chkNonSmoking.DataBindings.Add(
                new Binding("Checked", this._bsGeneral, "OfferOfInformation.NonSmoking", true, DataSourceUpdateMode.OnPropertyChanged, false));
            // With formatting enabled and a null value of false, a null flag in the data shows as
            // unchecked.
            this._chkNutritionalAdvice.DataBindings.Add(
                new Binding("Checked", this._bsGeneral, "OfferOfInformation.NutritionalAdvice", true, DataSourceUpdateMode.OnPropertyChanged, false));
            this._chkWorkout.DataBindings.Add(
                new Binding("Checked", this._bsGeneral, "OfferOfInformation.Workout", true, DataSourceUpdateMode.OnPropertyChanged, false));

            // The date binding is added only where the field is visible; its null value lets an
            // empty date show as empty.
            if (DmpUtilities.IsPreQ32015())
            {
                this._dtpNextDocumentationPlanned.DataBindings.Add(
                    new Binding("Value", this._bsGeneral, "NextDocumentationPlanned", true, DataSourceUpdateMode.OnPropertyChanged, null));
            }
        }

        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                _Document = value;
                // Caches the general part so InitializeControls can read the interval without
                // going through _Document.
                _GeneralDocument = _Document.DocumentationGeneral;
            }
        }

        public DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }



        internal void InitializeControls()
        {
            this._bsGeneral.DataSource = _Document.DocumentationGeneral;

            if (_GeneralDocument.DocumentationInterval != null)
            {
                // Any value other than Quaterly selects the two-quarter option; a null interval
                // leaves both unchecked.
                if (_GeneralDocument.DocumentationInterval.Value == DmpDocumentationInterval.Quaterly)
                {
                    _optQuarter.Checked = true;
                }
                else
                {
                    _optTwoQuarter.Checked = true;
                }
            }

            // Runs after the radio buttons are set so the interval label colour matches what is
            // shown.
            this.ValidateMandatoryFields();
        }

        //the Gui was changed because of DMP-Release 3/2015 
        //in 3/2015 some fields are hidden always and are not filled with a default value
        //for display reason the labels are changed so that the display is consistent
        private void HideAfterQ32015()
        {
            this.label3.Visible = false;
            this._dtpNextDocumentationPlanned.Visible = false;

            this.label1.Text = "Vom Patienten gewünschte Informationsangebote der Krankenkasse:";
        }  

        #endregion  

        #region Validations

        private void ValidateMandatoryFields()
        {
            // The interval counts as filled once either option is checked; with neither, the label
            // takes the mandatory colour.
            if (_optQuarter.Checked || _optTwoQuarter.Checked)
            {
                _lblInterval.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                _lblInterval.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
        }

        #endregion

        /// <summary>
        /// Both radio buttons share this handler, and a switch may raise it twice. Each call
        /// rebuilds the interval from both states, so the last call stores the final choice. With
        /// neither checked, null is stored.
        /// </summary>
        private void _opt_CheckedChanged(object sender, EventArgs e)
        {
            DmpDocumentationInterval? interval = null;

            if (_optQuarter.Checked)
            {
                interval = DmpDocumentationInterval.Quaterly;
            }

            if (_optTwoQuarter.Checked)
            {
                interval = DmpDocumentationInterval.EverySecondQuarter;
            }

            _Document.DocumentationGeneral.DocumentationInterval = interval;

            this.Validator.ValidateField(this._optTwoQuarter);
            this.ValidateMandatoryFields();
        }
    }
}
