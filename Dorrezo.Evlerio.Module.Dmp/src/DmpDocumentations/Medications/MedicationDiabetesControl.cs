/*
 * Shows and edits the medication questions of a diabetes documentation in a Windows Forms user
 * control. A caller sets Document, which also caches its diabetes part, and Validator, then calls
 * InitializeControls. That method picks the layout from three things: the diabetes type, the
 * global IsPreQ32015 check and the per-document IsDocumentationPreQ42023 check. It then loads
 * saved answers into the controls and colors the labels. Afterwards the yes/no handlers write each
 * answer back into the cached diabetes part, and the handlers that have a body pass the changed
 * control to the validator and recolor the labels through ValidateMandatoryFields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class MedicationDiabetesControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Document being edited; while it is null, InitializeControls does nothing.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Diabetes part of _Document, cached by the Document setter; the radio-button handlers
        /// write their answers straight into this object.
        /// </summary>
        private DmpDocumentationDiabetes _DiabetesDocument;
        /// <summary>
        /// Receives each changed control through ValidateField; it must be set before any handler
        /// with a body runs, since those handlers call it without a null check.
        /// </summary>
        private DmpGuiValidationTool _Validator;

        /// <summary>
        /// Builds only the designer controls; no answers are shown until Document is set and
        /// InitializeControls is called.
        /// </summary>
        public MedicationDiabetesControl()
        {
            InitializeComponent();
        }

        internal DmpDocumentationDocument Document
        {
            set
            {
                _Document = value;
                // The value must not be null, because its DocumentationDiabetes is read at once;
                // if the document later gets a different DocumentationDiabetes, it is not picked
                // up until Document is set again.
                this._DiabetesDocument = this._Document.DocumentationDiabetes;
            }
            get
            {
                return this._Document;
            }
        }

        internal DmpGuiValidationTool Validator
        {
            get { return this._Validator; }
            set { this._Validator = value; }
        }

        public void InitializeControls()
        {
            // Without a document there is nothing to load, and ValidateMandatoryFields would
            // dereference a null _Document, so the method stops here.
            if (this._Document == null)
                return;
   
            // Type 2 shows the insulin, other oral antidiabetic and Metformin questions plus
            // either Glibenclamid or the SGLT2/GLP-1 pair; any other type hides the whole type-2
            // panel.
            if (_Document.DocumentationDiabetes.DiabetesType == DmpDiabetesType.Type2)
            {
                _gbxMedicationDiabetes.Text = SR.DMP_DA_DM2;

                // The answer is copied into a local before the buttons are cleared, because
                // clearing a checked button raises _optInsulinTreatment_CheckedChanged, which
                // would write null back into InsulinTreatment.
                bool? insulinTreatment = this._DiabetesDocument.InsulinTreatment;
                // Both buttons are cleared first so that a null answer leaves neither checked; for
                // true, Yes becomes checked and its handler stores true again.
                this._optInsulinTreatmentYes.Checked = false;
                this._optInsulinTreatmentNo.Checked = false;
                if (insulinTreatment.HasValue)
                {
                    this._optInsulinTreatmentYes.Checked = insulinTreatment.Value;
                    this._optInsulinTreatmentNo.Checked = !insulinTreatment.Value;
                }

                this._optOtherOralAntiDiabeticMedicationYes.Checked = false;
                this._optOtherOralAntiDiabeticMedicationNo.Checked = false;
                if (this._DiabetesDocument.OtherOralAntiDiabeticMedication.HasValue)
                {
                    this._optOtherOralAntiDiabeticMedicationYes.Checked = this._DiabetesDocument.OtherOralAntiDiabeticMedication.Value;
                    this._optOtherOralAntiDiabeticMedicationNo.Checked = !this._DiabetesDocument.OtherOralAntiDiabeticMedication.Value;
                }

                // Metformin is asked in both document formats.
                this._ucMetformin.MedicationStatus = this._DiabetesDocument.Metformin;

                // Documents in the format before Q4 2023 ask about Glibenclamid; newer ones
                // replace it with the SGLT2 inhibitor and GLP-1 receptor agonist questions.
                if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42023(this._Document.DocumentationDiabetes))
                {
                    // Old version
                    this._ucGlibenclamid.MedicationStatus = this._DiabetesDocument.Glibenclamid;
                    this._lblGLP_1_Rezeptoragonist.Visible = false;
                    this._ucGLP_1_Rezeptoragonist.Visible = false;
                    this._lblSGLT2_Inhibitor.Visible = false;
                    this._ucSGLT2_Inhibitor.Visible = false;
                }
                else
                {
                    // New version
                    this._lblGlibenclamid.Visible = false;
                    this._ucGlibenclamid.Visible = false;
                    this._ucGLP_1_Rezeptoragonist.MedicationStatus = this._DiabetesDocument.GLP_1_Rezeptoragonist;
                    this._ucSGLT2_Inhibitor.MedicationStatus = this._DiabetesDocument.SGLT2_Inhibitor;
                }
            }
            else
            {
                _gbxMedicationDiabetes.Text = SR.DMP_DA_DM1;
                pnlDM2Only.Visible = false;
                // With the type-2 panel hidden, pnlDM1DM2 is moved up to 16 so it sits near the
                // top of the group box instead of below an empty gap.
                pnlDM1DM2.Top = 16;
            }

            // IsPreQ32015 takes no document, so this choice does not depend on the document's
            // format. In the first branch the thiazide question is dropped and the
            // other-antihypertensive yes/no question is shown; in the second, that question is
            // dropped and the platelet question is filled in.
            if (DmpUtilities.IsPreQ32015())
            {
                // Old version, Thiaziddiuretika, Övrig blodtryckssänkande medicin behandlas som hypertoni
                this._lblThiaziddiuretika.Visible = false;
                this._ucThiaziddiuretika.Visible = false;
                this.Controls.Remove(this._ucThiaziddiuretika);
                // After Dispose the thiazide control must not be queried; ValidateMandatoryFields
                // reads it only when IsPreQ32015 is false.
                _ucThiaziddiuretika.Dispose();

                // Cleared first so that a null answer leaves both buttons unchecked.
                this._optOtherAntihypertensiveMedicationYes.Checked = false;
                this._optOtherAntihypertensiveMedicationNo.Checked = false;
                if (this._DiabetesDocument.OtherAntihypertensiveMedication.HasValue)
                {
                    this._optOtherAntihypertensiveMedicationYes.Checked = this._DiabetesDocument.OtherAntihypertensiveMedication.Value;
                    this._optOtherAntihypertensiveMedicationNo.Checked = !this._DiabetesDocument.OtherAntihypertensiveMedication.Value;
                }
            }
            else
            {
                // New version, inga tidigare frågor om hypertoni, förutom Trombocythämmande (Plavix/Trombyl)
                this._lblOtherAntihypertensiveMedication.Visible = false;
                this._pnlOtherAntihypertensiveMedication.Visible = false;
                this.Controls.Remove(this._pnlOtherAntihypertensiveMedication);
                // Disposing the panel also disposes its two buttons; ValidateMandatoryFields reads
                // them only when IsPreQ32015 is true, so they are not touched in this branch.
                _pnlOtherAntihypertensiveMedication.Dispose();
                this._ucPlateletAggregationInhibitor.MedicationStatus = this._DiabetesDocument.PlateletAggregationInhibitor;

                // After Q3 2015, documents still in the format before Q4 2023 also ask about beta
                // blockers, ACE inhibitors, HMG-CoA reductase inhibitors and thiazides; newer ones
                // hide that panel.
                if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42023(this._Document.DocumentationDiabetes))
                {
                    // Old version, ytterligare frågor om hypertoni
                    pnlAdditionalOldMedication.Visible = true;
                    this._ucBetaBlocker.MedicationStatus = this._DiabetesDocument.BetaBlocker;
                    this._ucAceInhibitor.MedicationStatus = this._DiabetesDocument.AceInhibitor;
                    this._ucHmgCoaReductaseInhibitor.MedicationStatus = this._DiabetesDocument.HmgCoaReductaseInhibitor;
                    this._ucThiaziddiuretika.MedicationStatus = this._DiabetesDocument.Thiaziddiuretika;
                }
                else
                {
                    pnlAdditionalOldMedication.Visible = false;
                }
            }

            // Coloring runs last so it reflects the answers just loaded.
            this.ValidateMandatoryFields();

        }

        /// <summary>
        /// Only recolors labels: MANDATORY_COLOR marks a required question that is still
        /// unanswered, and NON_MANDATORY_COLOR marks the rest. It returns nothing and blocks
        /// nothing, and it reads _Document without a null check, so it may only run after a
        /// document is set.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            //Första frågan
            if (_Document.DocumentationDiabetes.DiabetesType == DmpDiabetesType.Type2)
            {
                // A yes/no question counts as answered when either of its buttons is checked.
                if (!this._optInsulinTreatmentYes.Checked && !_optInsulinTreatmentNo.Checked)
                {
                    this._lblInsulinTreatment.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }else{
                    this._lblInsulinTreatment.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }

                if (!this._optOtherOralAntiDiabeticMedicationYes.Checked && !_optOtherOralAntiDiabeticMedicationNo.Checked)
                {
                    this._lblOtherOralAntiDiabeticMedication.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }else{
                    this._lblOtherOralAntiDiabeticMedication.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }


                // The other-antihypertensive buttons are disposed after Q3 2015, so they are read
                // only before it.
                if (DmpUtilities.IsPreQ32015())
                {
                    if (!this._optOtherAntihypertensiveMedicationYes.Checked && !_optOtherAntihypertensiveMedicationNo.Checked)
                    {
                        this._lblOtherAntihypertensiveMedication.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }else{
                        this._lblOtherAntihypertensiveMedication.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                }

                // 2 Old Version DM2 - som behandlas med läkemedel såsom Metformin, Glibenklamid, Trombocythämmande och övriga

                if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42023(this._Document.DocumentationDiabetes))
                {
                    // Glibenclamid is flagged only for documents in the format before Q4 2023,
                    // where it is visible; Metformin below is flagged in both formats.
                    if (this._ucGlibenclamid.NothingChecked())
                    {
                        this._lblGlibenclamid.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    else
                    {
                        this._lblGlibenclamid.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                }
                if (this._ucMetformin.NothingChecked())
                {
                    this._lblMetformin.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    this._lblMetformin.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }

                // 2 New Version DM2 - som behandlas med läkemedel såsom Metformin, SGLT2-hämmare, GLP-1-receptoragonist, trombocythämmande och övriga


                if (!Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42023(this._Document.DocumentationDiabetes))
                {
                    // SGLT2 and GLP-1 are flagged only for documents in the Q4 2023 format, the
                    // reverse of the Glibenclamid case.
                    if (this._ucSGLT2_Inhibitor.NothingChecked())
                    {
                        this._lblSGLT2_Inhibitor.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    else
                    {
                        this._lblSGLT2_Inhibitor.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    if (this._ucGLP_1_Rezeptoragonist.NothingChecked())
                    {
                        this._lblGLP_1_Rezeptoragonist.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    else
                    {
                        this._lblGLP_1_Rezeptoragonist.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }

                }

            }

            // Trombocythämmande (Plavix / Trombyl) tillkom i ny version, mandatory frågan har anpassats till detta
            if (this._ucPlateletAggregationInhibitor.NothingChecked() && !DmpUtilities.IsPreQ32015())
            {
                // Platelet inhibitors are required only after Q3 2015, for either diabetes type;
                // before that the label always gets NON_MANDATORY_COLOR.
                this._lblPlateletAggregationInhibitor.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                this._lblPlateletAggregationInhibitor.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }

            // This block runs for any diabetes type, since the additional panel lies inside
            // pnlDM1DM2, which type 1 also shows.
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42023(this._Document.DocumentationDiabetes))
            {
                if (this._ucBetaBlocker.NothingChecked())
                {
                    this._lblBetaBlocker.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    this._lblBetaBlocker.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }                
                // Unlike the beta blocker and HMG-CoA checks, the ACE inhibitor label is flagged
                // only after Q3 2015.
                if (this._ucAceInhibitor.NothingChecked() && !DmpUtilities.IsPreQ32015())
                {
                    this._lblAceInhibitor.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    this._lblAceInhibitor.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                if (this._ucHmgCoaReductaseInhibitor.NothingChecked())
                {
                    this._lblHmgCoaReductaseInhibitor.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    this._lblHmgCoaReductaseInhibitor.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                // This guard keeps the check away from the thiazide control that
                // InitializeControls disposes before Q3 2015.
                if (!DmpUtilities.IsPreQ32015())
                {
                    if (this._ucThiaziddiuretika.NothingChecked())
                    {
                        this._lblThiaziddiuretika.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                    else
                    {
                        this._lblThiaziddiuretika.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                }
            }
        }
        

        /// <summary>
        /// Shared by the Yes and No insulin buttons: the checked one stores true or false, and with
        /// neither checked the answer becomes null. Unchecking the other button can raise this
        /// handler again; that call finds the same button checked and stores the same value.
        /// </summary>
        private void _optInsulinTreatment_CheckedChanged(object sender, EventArgs e)
        {
            if (_optInsulinTreatmentYes.Checked)
            {
                this._optInsulinTreatmentNo.Checked = false;
                this._DiabetesDocument.InsulinTreatment = true;
            }
            else if (this._optInsulinTreatmentNo.Checked)
            {
                _optInsulinTreatmentYes.Checked = false;
                this._DiabetesDocument.InsulinTreatment = false;
            }
            else
                this._DiabetesDocument.InsulinTreatment = null;

            // ValidateField receives the panel holding both buttons rather than the button that
            // changed.
            this._Validator.ValidateField(_pnlInsulinTreatment);
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Same pattern as the insulin handler, applied to OtherOralAntiDiabeticMedication.
        /// </summary>
        private void _optOtherOralAntiDiabeticMedication_CheckedChanged(object sender, EventArgs e)
        {
            if (_optOtherOralAntiDiabeticMedicationYes.Checked)
            {
                _optOtherOralAntiDiabeticMedicationNo.Checked = false;
                this._DiabetesDocument.OtherOralAntiDiabeticMedication = true;
            }
            else if (_optOtherOralAntiDiabeticMedicationNo.Checked)
            {
                _optOtherOralAntiDiabeticMedicationYes.Checked = false;
                this._DiabetesDocument.OtherOralAntiDiabeticMedication = false;
            }
            else 
                this._DiabetesDocument.OtherOralAntiDiabeticMedication = null;

            this._Validator.ValidateField(_pnlOtherOralAntiDiabeticMedication);
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Same pattern for OtherAntihypertensiveMedication; these buttons are used only before Q3
        /// 2015, because the panel is disposed after it.
        /// </summary>
        private void _optOtherAntihypertensiveMedication_CheckedChanged(object sender, EventArgs e)
        {
            if (_optOtherAntihypertensiveMedicationYes.Checked)
            {
                _optOtherAntihypertensiveMedicationNo.Checked = false;
                this._DiabetesDocument.OtherAntihypertensiveMedication = true;
            }
            else if (_optOtherAntihypertensiveMedicationNo.Checked)
            {
                _optOtherAntihypertensiveMedicationYes.Checked = false;
                this._DiabetesDocument.OtherAntihypertensiveMedication = false;
            }
            else 
                this._DiabetesDocument.OtherAntihypertensiveMedication = null;

            this._Validator.ValidateField(_pnlOtherAntihypertensiveMedication);
            this.ValidateMandatoryFields();
        }

        private void _ucGlibenclamid_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void _ucMetformin_CheckStateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The platelet and ACE inhibitor controls have no MandatoryFieldStatusChanged
        /// subscription, so their check-state change is what triggers validation and recoloring.
        /// </summary>
        private void _ucPlateletAggregationInhibitor_CheckStateChanged(object sender, EventArgs e)
        {
            this._Validator.ValidateField(_ucPlateletAggregationInhibitor);
            this.ValidateMandatoryFields();
        }

        private void _ucBetaBlocker_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void _ucAceInhibitor_CheckStateChanged(object sender, EventArgs e)
        {
            this._Validator.ValidateField(_ucAceInhibitor);
            this.ValidateMandatoryFields();
        }

        private void _ucHmgCoaReductaseInhibitor_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void _ucThiaziddiuretika_CheckStateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles MandatoryFieldStatusChanged for the Metformin, Glibenclamid, SGLT2, GLP-1, beta
        /// blocker, HMG-CoA reductase and thiazide controls. The sender is cast to Control, so the
        /// event must be raised with the medication control as sender.
        /// </summary>
        private void _ucMedicationStatus_MandatoryFieldStatusChanged(object sender, EventArgs e)
        {
            this._Validator.ValidateField((Control)sender);
            this.ValidateMandatoryFields();
        }       
    }
}
