/*
 * Binds the asthma part of a DMP documentation to this control's radio buttons and its
 * TrainingPerceivedUC, writes each user change back into that part, and recolors labels to show
 * which required answers are still open. The Document setter caches the asthma part.
 * InitializeControls copies its values into the controls. The three CheckedChanged handlers copy
 * control state back, ask the shared validator to check the edited field and rerun
 * ValidateMandatoryFields. Document must be set before InitializeControls. Validator must be set
 * before any check state changes, because every handler calls into it, including handlers that
 * InitializeControls itself triggers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Trainings
{
    [ToolboxItem(false)]
    public partial class TrainingAsthmaControl : UserControl
    {
        /// <summary>
        /// Whole documentation; ValidateMandatoryFields and InitializeControls still read
        /// DocumentationAsthma through it, so it must stay assigned once set.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Asthma part cached by the Document setter; InitializeControls does nothing while it is
        /// null, and every handler writes into it.
        /// </summary>
        private DmpDocumentationAsthma _AsthmaDocument;
        private DmpGuiValidationTool _Validator;
        /// <summary>
        /// True only while InitializeControls is setting check states; the radio handlers pass it
        /// to DmpUtilities.ConsumeIrrelevantRadiobuttonCheck when deciding whether to write to the
        /// document.
        /// </summary>
        private bool _InitControlsRunning;

        public TrainingAsthmaControl()
        {
            InitializeComponent();
        }

        internal DmpDocumentationDocument Document
        {
            get
            {
                return this._Document;
            }
            // The new value is dereferenced at once, so assigning null throws a
            // NullReferenceException; _AsthmaDocument is captured only here.
            set
            {
                this._Document = value;
                this._AsthmaDocument = this._Document.DocumentationAsthma;
            }
        }

        /// <summary>
        /// This control never creates a validator itself; the hosting code must assign one before
        /// any handler runs.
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

        #region IInitializeControls Members

        /// <summary>
        /// Returns without touching any control when there is no asthma part; otherwise the flag
        /// brackets all programmatic check changes and the final recoloring.
        /// </summary>
        public void InitializeControls()
        {
            if (this._AsthmaDocument == null)
                return;

            this._InitControlsRunning = true;

            if (this._AsthmaDocument.TrainingAdvised != null)
            {
                if ((bool)this._AsthmaDocument.TrainingAdvised == true)
                {
                    this._optTrainingAdvisedYes.Checked = true;
                }
                else
                {
                    this._optTrainingAdvisedNo.Checked = true;
                }
            }
            else
            {
                // A missing TrainingAdvised unchecks both buttons, so a check left from an earlier
                // call does not remain visible.
                this._optTrainingAdvisedYes.Checked = false;
                this._optTrainingAdvisedNo.Checked = false;
            }

            // On a first documentation the perceived-training question is disabled and left
            // unbound. Otherwise the stored TrainingPerceived is pushed into the UC, which can
            // raise its CheckedChanged and so reach _ucTrainingPerceived_CheckedChanged and the
            // validator.
            if (this._Document.DocumentationAsthma.IsFirstDocumentation.HasValue
                && this._Document.DocumentationAsthma.IsFirstDocumentation.Value)
            {
                this._ucAsthmaTrainingPerceived.Enabled = false;
            }
            else
            {
                this._ucAsthmaTrainingPerceived.TrainingPerceived = this._AsthmaDocument.TrainingPerceived;
            }

            ///Ab dem Release der Q4-Pflichtkontakte am 22.01.19 ist eine weitere Abfrage im Gui enthalten
            ///Daher wird hier eine Unterscheidung zwischen aktuellen Dokumenten ab dem QIV 2018 
            ///und vor dem QIV 2018 eingebaut
            if (!Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(this._AsthmaDocument))
            {
                // For documentations not classed as pre-Q2-2019 by
                // DmpUtilities.IsDocumentationPreQ22019, the label is reworded, and the before-DMP
                // question is enabled only on a first documentation.
                this._lblAsthmaTrainingPerceived.Text = "Empfohlene Asthma-Schulung wahrgenommen:";
                if (this._AsthmaDocument.IsFirstDocumentation
                    .HasValue && this._AsthmaDocument.IsFirstDocumentation.Value)
                {
                    _lblAsthmaTrainingPerceivedBeforeDMP
                        .Enabled = true;
                    _pnlAsthmaTrainingPerceivedBeforeDMP
                        .Enabled = true;

                    if (this._AsthmaDocument.TrainingPerceivedBeforeDMP
                        != null)
                    {
                        if (this._AsthmaDocument.TrainingPerceivedBeforeDMP
                            .Value)
                        {
                            this._rbTrainingToDMP_AsthmaYes
                                .Checked = true;
                        }
                        else
                        {
                            this._rbTrainingToDMP_AsthmaNo
                                .Checked = true;
                        }
                    }
                    else
                    {
                        // A first documentation with no stored answer shows both buttons empty,
                        // which ValidateMandatoryFields then marks as required.
                        this._rbTrainingToDMP_AsthmaNo.Checked = false;
                        this._rbTrainingToDMP_AsthmaYes.Checked = false;
                    }
                }
                else
                {
                    // Follow-up documentations get both buttons cleared and the question disabled;
                    // with IsFirstDocumentation false, its label later gets NON_MANDATORY_COLOR.
                    this._rbTrainingToDMP_AsthmaNo.Checked = false;
                    this._rbTrainingToDMP_AsthmaYes.Checked = false;
                    this._lblAsthmaTrainingPerceivedBeforeDMP
                        .Enabled = false;
                    this._pnlAsthmaTrainingPerceivedBeforeDMP
                        .Enabled = false;
                }
            }
            else
            {
                // Documentations classed as pre-Q2-2019 hide the before-DMP question entirely, and
                // ValidateMandatoryFields leaves its label color unchanged for them.
                this._lblAsthmaTrainingPerceivedBeforeDMP.Visible = false;
                this._pnlAsthmaTrainingPerceivedBeforeDMP.Visible = false;
            }

            // Runs after every value is set, still inside the flag, so the label colors match the
            // loaded state.
            this.ValidateMandatoryFields();

            this._InitControlsRunning = false;
        }

        #endregion

        /// <summary>
        /// Validates constraints outside of the Validation-Component.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // The advised label stays in the required color until either Yes or No is checked.
            if (this._optTrainingAdvisedYes.Checked || this._optTrainingAdvisedNo.Checked)
            {
                this._lblAsthmaTrainingAdvised.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                this._lblAsthmaTrainingAdvised.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }

            // Worked cases for the perceived label: IsFirstDocumentation false with no UC option
            // checked gives MANDATORY_COLOR; false with any option checked, true, or null all give
            // NON_MANDATORY_COLOR.
            if (this._Document.DocumentationAsthma.IsFirstDocumentation.HasValue)
            {
                if (!this._Document.DocumentationAsthma.IsFirstDocumentation.Value)
                {
                    if (this._ucAsthmaTrainingPerceived.NothingChecked())
                    {
                        this._lblAsthmaTrainingPerceived.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    else
                    {
                        this._lblAsthmaTrainingPerceived.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                }
                else
                {
                    this._lblAsthmaTrainingPerceived.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
            }
            else
            {
                this._lblAsthmaTrainingPerceived.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }

            // Example: IsFirstDocumentation null with neither button checked. Null == false is
            // false for a nullable bool, so the label turns MANDATORY_COLOR. With
            // IsFirstDocumentation false, the label is NON_MANDATORY_COLOR whatever is checked.
            if (!Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(this._Document.DocumentationAsthma))
            {
                ///Feld wird erst ab 02.19 angezeigt, daher nur hier abfragen

                if (this._rbTrainingToDMP_AsthmaYes.Checked || this._rbTrainingToDMP_AsthmaNo.Checked || this._Document.DocumentationAsthma.IsFirstDocumentation == false)
                {
                    this._lblAsthmaTrainingPerceivedBeforeDMP.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    this._lblAsthmaTrainingPerceivedBeforeDMP.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }
        }

        /// <summary>
        /// There is no init-flag check here, so the UC's value is copied into the document on every
        /// change, including those caused by InitializeControls. The label's error icon is cleared
        /// before the UC is revalidated and the colors refreshed.
        /// </summary>
        private void _ucTrainingPerceived_CheckedChanged(object sender, EventArgs e)
        {
            this._AsthmaDocument.TrainingPerceived = this._ucAsthmaTrainingPerceived.TrainingPerceived;
            this._Validator.ValidationErrorProvider.SetError(this._lblAsthmaTrainingPerceived, String.Empty);
            this._Validator.ValidateField(_ucAsthmaTrainingPerceived);
            this.ValidateMandatoryFields();
        }


        /// <summary>
        /// Yes and No share this handler, so it derives the value from both buttons rather than the
        /// sender: Yes gives true, No gives false, and neither gives null. When
        /// ConsumeIrrelevantRadiobuttonCheck returns true, the document keeps its value.
        /// </summary>
        private void _optTrainingAdvised_CheckedChanged(object sender, EventArgs e)
        {
            if (!DmpUtilities.ConsumeIrrelevantRadiobuttonCheck(sender, this._InitControlsRunning))
            {
                if (this._optTrainingAdvisedYes.Checked)
                {
                    this._AsthmaDocument.TrainingAdvised = true;
                }
                else if (this._optTrainingAdvisedNo.Checked)
                {
                    this._AsthmaDocument.TrainingAdvised = false;
                }
                else
                {
                    this._AsthmaDocument.TrainingAdvised = null;
                }
            }
            // Sits outside the guard, so validation and recoloring run for every change, including
            // changes made during InitializeControls.
            this._Validator.ValidateField(this._pnlAsthmaTrainingAdvised);
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Same pattern as the advised handler, but it writes TrainingPerceivedBeforeDMP and
        /// validates the before-DMP panel.
        /// </summary>
        private void _rbTrainingToDMP_Asthma_CheckedChanged(object sender, EventArgs e)
        {
            if (!DmpUtilities.ConsumeIrrelevantRadiobuttonCheck(sender, this._InitControlsRunning))
            {
                if (this._rbTrainingToDMP_AsthmaYes.Checked)
                {
                    this._AsthmaDocument.TrainingPerceivedBeforeDMP = true;
                }
                else if (this._rbTrainingToDMP_AsthmaNo.Checked)
                {
                    this._AsthmaDocument.TrainingPerceivedBeforeDMP = false;
                }
                else
                {
                    this._AsthmaDocument.TrainingPerceivedBeforeDMP = null;
                }
            }
            this._Validator.ValidateField(this._pnlAsthmaTrainingPerceivedBeforeDMP);
            this.ValidateMandatoryFields();
        }
    }
}
