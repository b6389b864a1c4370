/*
 * Binds the hypertension part of a DMP documentation to radio buttons and a TrainingPerceivedUC,
 * writes user changes back into that part, and recolors labels for required answers that are still
 * open. Unlike a control that is handed its validator, this one builds its own through
 * CreateValidator. CreateValidator must run before InitializeControls or any check change, because
 * every handler calls into _Validator. Document must be set before InitializeControls.
 * InitializeControls loads the values and sets the label wording according to
 * DmpUtilities.IsDocumentationPreQ22019. The handlers mirror each change back, validate the field
 * and rerun ValidateMandatoryFields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Trainings
{
    [ToolboxItem(false)]
    public partial class TrainingHypertensionControl : UserControl
    {
        /// <summary>
        /// Whole documentation; DocumentationHypertension is re-read from it in InitializeControls
        /// and ValidateMandatoryFields.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Stays null until CreateValidator runs; nothing else assigns it.
        /// </summary>
        private DmpGuiValidationTool _Validator;
        /// <summary>
        /// Hypertension part captured by the Document setter; InitializeControls returns early
        /// while it is null.
        /// </summary>
        private DmpDocumentationHypertension _HypertensionDocument;
        /// <summary>
        /// True only during InitializeControls; passed to
        /// DmpUtilities.ConsumeIrrelevantRadiobuttonCheck by both radio handlers.
        /// </summary>
        private bool _InitControlsRunning;

        public TrainingHypertensionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates an instance of a Validator and intitalizes it with a list of all common UserControls. 
        /// Because the same Validator is used for all UserControls, changing the validation behaviour can be done at one point.
        /// </summary>
        /// <param name="dmpDocumentationDocument"></param>
        /// <returns></returns>
        internal DmpGuiValidationTool CreateValidator()
        {
            // Built lazily, so a second call returns the same instance. Only the
            // perceived-training UC is registered in the list. The radio panels reach the tool
            // only when the handlers pass them to ValidateField.
            if (_Validator == null)
            {
                List<DmpGuiValidatableUserControl> controlsToValidate = new List<DmpGuiValidatableUserControl>();
                controlsToValidate.Add(_ucHypertensionTrainingPerceived);

                _Validator = new DmpGuiValidationTool(this, controlsToValidate);
            }

            return _Validator;
        }

        internal DmpDocumentationDocument Document
        {
            get
            {
                return this._Document;
            }
            // Dereferences the new value immediately, so assigning null throws; the hypertension
            // part is captured only here.
            set
            {
                this._Document = value;
                this._HypertensionDocument = this._Document.DocumentationHypertension;
            }
        }

        /// <summary>
        /// Does nothing without a hypertension part; otherwise the flag covers all programmatic
        /// check changes and the closing recoloring.
        /// </summary>
        public void InitializeControls()
        {
            if (this._HypertensionDocument == null)
                return;

            this._InitControlsRunning = true;

            if (this._HypertensionDocument.TrainingAdvised != null)
            {
                if ((bool)this._HypertensionDocument.TrainingAdvised == true)
                {
                    _optTrainingAdvisedYes.Checked = true;
                }
                else
                {
                    _optTrainingAdvisedNo.Checked = true;
                }
            }
            else
            {
                // A null TrainingAdvised clears both buttons, so no earlier check stays visible.
                _optTrainingAdvisedYes.Checked = false;
                _optTrainingAdvisedNo.Checked = false;
            }

            // Three cases: true disables the UC and leaves it unbound; false pushes the stored
            // status into the UC, possibly raising its CheckedChanged; null leaves the UC enabled
            // and unbound.
            if (this._Document.DocumentationHypertension.IsFirstDocumentation.HasValue)
            {
                if (this._Document.DocumentationHypertension.IsFirstDocumentation.Value)
                {
                    this._ucHypertensionTrainingPerceived.Enabled = false;
                }
                else
                {
                    this._ucHypertensionTrainingPerceived.TrainingPerceived = this._HypertensionDocument.TrainingPerceived;
                }
            }

            // Pre-Q2-2019 documentations get SCHULUNG_BEIM_HA lowercased in the label; newer ones
            // get it unchanged. The before-DMP controls are only touched in the newer branch, and
            // they are never hidden here.
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(this._HypertensionDocument))
            {
                this._lblHypertensionTrainingPerceived.Text = String.Format("Empfohlene {0}-Schulung wahrgenommen:", DmpUtilities.SCHULUNG_BEIM_HA.ToLower());
            }
            else
            {
                this._lblHypertensionTrainingPerceived.Text = String.Format("Empfohlene {0}-Schulung wahrgenommen:", DmpUtilities.SCHULUNG_BEIM_HA);

                // With IsFirstDocumentation null, the before-DMP buttons keep their current
                // enabled and checked state.
                if (this._HypertensionDocument.IsFirstDocumentation
                   .HasValue)
                {
                    if (this._HypertensionDocument.IsFirstDocumentation.Value)
                    {
                        this._lblHypertensionTrainingPerceivedBeforeDMP
                            .Enabled = true;
                        this._pnlHypertensionTrainingPerceivedBeforeDMP
                            .Enabled = true;

                        if (this._HypertensionDocument
                            .TrainingPerceivedBeforeDMP != null)
                        {
                            if (this._HypertensionDocument
                                .TrainingPerceivedBeforeDMP.Value)
                            {
                                this._rbTrainingToDMP_HypertensionYes
                                    .Checked = true;
                            }
                            else
                            {
                                this._rbTrainingToDMP_HypertensionNo
                                    .Checked = true;
                            }
                        }
                        else
                        {
                            // A first documentation without a stored answer shows both buttons
                            // empty, which ValidateMandatoryFields marks as required.
                            this._rbTrainingToDMP_HypertensionYes.Checked =
                                false;
                            this._rbTrainingToDMP_HypertensionNo.Checked =
                                false;
                        }
                    }
                    else
                    {
                        // Follow-up documentations get the before-DMP question cleared and
                        // disabled, so no stale answer remains checked.
                        this._rbTrainingToDMP_HypertensionYes.Checked =
                            false;
                        this._rbTrainingToDMP_HypertensionNo.Checked =
                            false;
                        this._lblHypertensionTrainingPerceivedBeforeDMP
                            .Enabled = false;
                        this._pnlHypertensionTrainingPerceivedBeforeDMP
                            .Enabled = false;
                    }
                }
            }


            // Recolors after every value is loaded, while the flag is still set.
            this.ValidateMandatoryFields();

            this._InitControlsRunning = false;
        }

        /// <summary>
        /// Validates constraints outside of the Validation-Component.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // The advised label is required until Yes or No is checked.
            if (this._optTrainingAdvisedYes.Checked || this._optTrainingAdvisedNo.Checked)
            {
                this._lblHypertensionTrainingAdvised.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                this._lblHypertensionTrainingAdvised.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }

            // The perceived label is required only for a follow-up documentation with no UC option
            // checked; true or null for IsFirstDocumentation always gives NON_MANDATORY_COLOR.
            if (this._Document.DocumentationHypertension.IsFirstDocumentation.HasValue)
            {
                if (!this._Document.DocumentationHypertension.IsFirstDocumentation.Value)
                {
                    if (this._ucHypertensionTrainingPerceived.NothingChecked())
                    {
                        this._lblHypertensionTrainingPerceived.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    else
                    {
                        this._lblHypertensionTrainingPerceived.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                }
                else
                {
                    this._lblHypertensionTrainingPerceived.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
            }
            else
            {
                this._lblHypertensionTrainingPerceived.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }


            // For newer documentations, the label is non-mandatory once either button is checked
            // or IsFirstDocumentation is exactly false. Example: IsFirstDocumentation null with
            // nothing checked makes null == false evaluate to false, so the label turns
            // MANDATORY_COLOR.
            if (!Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(this._Document.DocumentationHypertension))
            {
                ///Feld wird erst ab 02.19 angezeigt, daher nur hier abfragen

                if (this._rbTrainingToDMP_HypertensionYes.Checked || this._rbTrainingToDMP_HypertensionNo.Checked || this._Document.DocumentationHypertension.IsFirstDocumentation == false)
                {
                    this._lblHypertensionTrainingPerceivedBeforeDMP.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    this._lblHypertensionTrainingPerceivedBeforeDMP.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }
        }


        /// <summary>
        /// Runs with no init-flag check, so binding in InitializeControls also copies the status
        /// back and calls the validator. The label's error icon is cleared before the UC is
        /// revalidated.
        /// </summary>
        private void _ucTrainingPerceived_CheckedChanged(object sender, EventArgs e)
        {
            this._HypertensionDocument.TrainingPerceived = this._ucHypertensionTrainingPerceived.TrainingPerceived;
            this._Validator.ValidationErrorProvider.SetError(this._lblHypertensionTrainingPerceived, String.Empty);
            this._Validator.ValidateField(_ucHypertensionTrainingPerceived);
            this.ValidateMandatoryFields();
        }


        /// <summary>
        /// Reads both buttons, not the sender, since they share this handler: Yes gives true, No
        /// gives false, and neither gives null. When ConsumeIrrelevantRadiobuttonCheck returns
        /// true, the stored value is left alone.
        /// </summary>
        private void _optTrainingAdvised_CheckedChanged(object sender, EventArgs e)
        {
            if (!DmpUtilities.ConsumeIrrelevantRadiobuttonCheck(sender, this._InitControlsRunning))
            {
                if (_optTrainingAdvisedYes.Checked)
                {
                    this._HypertensionDocument.TrainingAdvised = true;
                }
                else if (_optTrainingAdvisedNo.Checked)
                {
                    this._HypertensionDocument.TrainingAdvised = false;
                }
                else
                {
                    this._HypertensionDocument.TrainingAdvised = null;
                }
            }
            // Runs regardless of the guard, so every check change is validated and recolored.
            this._Validator.ValidateField(this._pnlHypertensionTrainingAdvised);
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Mirrors the advised handler for TrainingPerceivedBeforeDMP: Yes gives true, No gives
        /// false, and neither gives null, guarded by ConsumeIrrelevantRadiobuttonCheck.
        /// </summary>
        private void _rbTrainingToDMP_Hypertension_CheckedChanged(object sender, EventArgs e)
        {
            if (!DmpUtilities.ConsumeIrrelevantRadiobuttonCheck(sender, this._InitControlsRunning))
            {
                if (this._rbTrainingToDMP_HypertensionYes.Checked)
                {
                    this._HypertensionDocument.TrainingPerceivedBeforeDMP = true;
                }
                else if (this._rbTrainingToDMP_HypertensionNo.Checked)
                {
                    this._HypertensionDocument.TrainingPerceivedBeforeDMP = false;
                }
                else
                {
                    this._HypertensionDocument.TrainingPerceivedBeforeDMP = null;
                }
            }
            // Validates the before-DMP panel and refreshes colors even when the document was not
            // written.
            this._Validator.ValidateField(this._pnlHypertensionTrainingPerceivedBeforeDMP);
            this.ValidateMandatoryFields();
        }
    }
}
