/*
 * Binds the COPD part of a documentation document to the medication section of the form: three
 * medication-status sub-controls, a yes/no pair for whether inhalation technique was reviewed, and
 * a group of "other medication" checkboxes. The caller sets Document (which caches its
 * DocumentationCopd) and Validator, then calls InitializeControls to copy stored values into the
 * controls and colour the labels. After that, each event handler writes the user's change back
 * into the cached COPD object, asks Validator to check the changed control or panel, and re-runs
 * ValidateMandatoryFields so that every unanswered group's label shows the mandatory colour.
 * IsDocumentationPreQ22024 decides throughout whether the theophylline box is shown, enabled,
 * counted and stored as true/false or left null.
 */
namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
    using Dorrezo.Evlerio.Services.Dmp.Contract;

    /// <summary>
    /// Implements the medication controll for copd
    /// </summary>
    [ToolboxItem(false)]
    public partial class MedicationCopdControl : UserControl
    {
        #region Private Member variables
        /// <summary>
        /// Member variable <see cref="Document"/>.
        /// </summary>
        private DmpDocumentationDocument _Document;

        /// <summary>
        /// Input for all fields <see cref="DmpDocumentationCopd"/>.
        /// </summary>
        private DmpDocumentationCopd _CopdDocument;

        /// <summary>
        /// Member variable <see cref="Validator"/>.
        /// </summary>
        private DmpGuiValidationTool _Validator;

        #endregion

        #region public Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MedicationCopdControl"/> class.
        /// </summary>
        public MedicationCopdControl()
        {
            // Builds the controls and wires the handlers; no document is bound yet, so no handler
            // here touches _CopdDocument until Document is set.
            this.InitializeComponent();
        }

        #endregion public Constructor

        #region public Properties

        /// <summary>
        /// Gets or sets Document.
        /// Set the dmp documentation document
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
                // Reads DocumentationCopd straight from value, so assigning null throws here; the
                // cached object is what every handler below later writes into.
                this._CopdDocument = this._Document.DocumentationCopd;
            }
        }

        /// <summary>
        /// Gets or sets Validator.
        /// The validator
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

        #endregion public Properties

        #region Public Methods

        /// <summary>
        /// This operation initializes the controls
        /// </summary>
        public void InitializeControls()
        {
            // Without a COPD part the controls keep their designer defaults and no label is
            // coloured.
            if (this._CopdDocument == null)
            {
                return;
            }

            this._ucShortTimeSympathomimetics.MedicationStatus = this._CopdDocument.ShortTimeSympathomimetics;
            this._ucLongTimeSympathomimetics.MedicationStatus = this._CopdDocument.LongTimeSympathomimetics;
            this._ucLongTimeAnticholinergics.MedicationStatus = this._CopdDocument.LongTimeAnticholinergics;

            // Assigning Checked raises the buttons' change handler when the value differs, and
            // that handler writes InhalationTechniqueReviewed back and calls Validator, so
            // Validator must already be set.
            this._optInhalationTechniqueReviewedYes.Checked = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.GetCheckState(this._CopdDocument.InhalationTechniqueReviewed);
            // The explicit null branch keeps an unanswered value unanswered for the No button;
            // negating GetValueOrDefault alone would turn null into true. For example, null gives
            // both buttons null, while true gives Yes true and No false.
            this._optInhalationTechniqueReviewedNo.Checked = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.GetCheckState(
                this._CopdDocument.InhalationTechniqueReviewed == null ? (bool?)null : !this._CopdDocument.InhalationTechniqueReviewed.GetValueOrDefault());

            // None is loaded before the individual medications because checking it fires its
            // handler, which unchecks and disables the others and writes false into their fields;
            // the lines after it then read those updated fields.
            this._chkOtherMedicationsNone.Checked = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.GetCheckState(this._CopdDocument.OtherMedicationsNone);

            // On older documents theophylline is a real answer and is loaded. On newer ones the
            // box is hidden, cleared and disabled, so neither the user nor the None handler can
            // make it count.
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22024(this._CopdDocument))
            {
                this._chkOtherMedicationsTheophylline.Visible = true;
                this._chkOtherMedicationsTheophylline.Checked = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.GetCheckState(this._CopdDocument.OtherMedicationsTheophylline);
            }
            else
            {
                this._chkOtherMedicationsTheophylline.Visible = false;
                this._chkOtherMedicationsTheophylline.Checked = false;
                this._chkOtherMedicationsTheophylline.Enabled = false;
            }

            this._chkOtherMedicationsInhalativeGlucocorticoids.Checked = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.GetCheckState(this._CopdDocument.OtherMedicationsInhalativeGlucocorticoids);
            this._chkOtherMedicationsSystemicGlucocorticoids.Checked = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.GetCheckState(this._CopdDocument.OtherMedicationsSystemicGlucocorticoids);
            this._chkOtherMedicationsOther.Checked = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.GetCheckState(this._CopdDocument.OtherMedicationsOther);

            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Method for showing mandatory fields
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // NothingChecked is asked of each status sub-control, and the label beside it takes
            // the mandatory colour while that sub-control has no answer.
            if (this._ucShortTimeSympathomimetics.NothingChecked())
            {
                this._lblShortTimeSympathomimetics.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                this._lblShortTimeSympathomimetics.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR;
            }

            if (this._ucLongTimeSympathomimetics.NothingChecked())
            {
                this._lblLongTimeSympathomimetics.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                this._lblLongTimeSympathomimetics.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR;
            }

            if (this._ucLongTimeAnticholinergics.NothingChecked())
            {
                this._lblLongTimeAnticholinergics.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                this._lblLongTimeAnticholinergics.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR;
            }

            // On newer documents theophylline does not count as an answer, because the box is
            // hidden and only the remaining boxes can answer the group.
            bool theophylline = this._chkOtherMedicationsTheophylline.Checked;
            if (!Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22024(this._CopdDocument))
            {
                // Not pre q2-2024, theophylline is not offered
                theophylline = false;
            }

            // The group counts as answered as soon as any one box is checked, including None. For
            // example, on a newer document with only theophylline checked, theophylline is forced
            // to false above, so the label still turns mandatory.
            if (!this._chkOtherMedicationsNone.Checked &&
                !theophylline &&
                !this._chkOtherMedicationsInhalativeGlucocorticoids.Checked &&
                !this._chkOtherMedicationsSystemicGlucocorticoids.Checked &&
                !this._chkOtherMedicationsOther.Checked)
            {
                this._lblOtherMedications.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                this._lblOtherMedications.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR;
            }

            // The question counts as answered if either button is checked; only the state with
            // both buttons clear colours the label.
            if (!this._optInhalationTechniqueReviewedNo.Checked && !this._optInhalationTechniqueReviewedYes.Checked)
            {
                this._lblInhalationTechniqueReviewed.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                this._lblInhalationTechniqueReviewed.ForeColor = Dorrezo.Evlerio.Module.Dmp.DmpUtilities.NON_MANDATORY_COLOR;
            }
        }

        #endregion Public Methods

        #region Private Winform Methods

        /// <summary>
        /// event for changed other medication
        /// </summary>
        /// <param name="sender">the data owner</param>
        /// <param name="e">data to the changed control</param>
        private void _chkOtherMedication_CheckedChanged(object sender, EventArgs e)
        {
            // Any sender that is not a CheckBox is ignored; the designer wires only the five
            // other-medication boxes here.
            if (!(sender is CheckBox))
            {
                return;
            }

            CheckBox realSender = sender as CheckBox;

            // The local theophylline stays null throughout. Every branch below that assigns it
            // therefore stores null on newer documents, so the field is left unanswered rather
            // than false.
            bool isPreQ22024Document = Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22024(this._CopdDocument);
            bool? theophylline = null;

            // CheckState is compared instead of Checked, so an indeterminate box is handled like
            // an unchecked one.
            if (realSender.CheckState == CheckState.Checked)
            {
                // Dispatch depends on the suffix of each checkbox's designer Name. A renamed box
                // that matches none of the suffixes falls into the final else branches and is
                // written to OtherMedicationsOther.
                if (realSender.Name.EndsWith("None"))
                {
                    // User checked None, reset the rest and disable
                    this._chkOtherMedicationsTheophylline.Checked = false;
                    // Each Checked = false above raises that box's own handler, which clears its
                    // field. The direct assignments that follow make sure all fields end up
                    // consistent even when a box was already unchecked and raised no event.
                    this._chkOtherMedicationsTheophylline.Enabled = false;
                    this._chkOtherMedicationsInhalativeGlucocorticoids.Checked = false;
                    this._chkOtherMedicationsInhalativeGlucocorticoids.Enabled = false;
                    this._chkOtherMedicationsSystemicGlucocorticoids.Checked = false;
                    this._chkOtherMedicationsSystemicGlucocorticoids.Enabled = false;
                    this._chkOtherMedicationsOther.Checked = false;
                    this._chkOtherMedicationsOther.Enabled = false;

                    this._CopdDocument.OtherMedicationsNone = true;
                    // Worked case: checking None on an older document stores theophylline false,
                    // but on a newer one it stores null, because theophylline is not part of that
                    // form.
                    this._CopdDocument.OtherMedicationsTheophylline = isPreQ22024Document ? false : theophylline;
                    this._CopdDocument.OtherMedicationsInhalativeGlucocorticoids = false;
                    this._CopdDocument.OtherMedicationsSystemicGlucocorticoids = false;
                    this._CopdDocument.OtherMedicationsOther = false;
                }
                else
                {
                    // User checked a medication, allow to checked all medications and disable none
                    if (isPreQ22024Document)
                    {
                        // Checking any medication re-enables the medication boxes. Theophylline
                        // comes back only on older documents, so a newer document keeps it
                        // disabled even after None was cleared.
                        this._chkOtherMedicationsTheophylline.Enabled = true;
                    }
                    else
                    {
                        this._chkOtherMedicationsTheophylline.Enabled = false;
                    }
                    
                    this._chkOtherMedicationsInhalativeGlucocorticoids.Enabled = true;
                    this._chkOtherMedicationsSystemicGlucocorticoids.Enabled = true;
                    this._chkOtherMedicationsOther.Enabled = true;

                    if (realSender.Name.EndsWith("Theophylline"))
                    {
                        // meant pre Q2 2024 medications
                        if (isPreQ22024Document)
                        {
                            // Unchecking None here re-enters this handler through the unchecked
                            // None branch, which writes OtherMedicationsNone false and re-enables
                            // the boxes; the assignment below sets the same value directly.
                            this._chkOtherMedicationsNone.Checked = false;

                            this._CopdDocument.OtherMedicationsNone = false;
                            this._CopdDocument.OtherMedicationsTheophylline = true;
                        }
                        else
                        {
                            // On a newer document the hidden theophylline box still stores null
                            // even if it is checked in code.
                            this._CopdDocument.OtherMedicationsTheophylline = theophylline;
                        }
                    }
                    else if (realSender.Name.EndsWith("InhalativeGlucocorticoids"))
                    {
                        this._chkOtherMedicationsNone.Checked = false;

                        this._CopdDocument.OtherMedicationsNone = false;
                        this._CopdDocument.OtherMedicationsInhalativeGlucocorticoids = true;
                    }
                    else if (realSender.Name.EndsWith("SystemicGlucocorticoids"))
                    {
                        this._chkOtherMedicationsNone.Checked = false;

                        this._CopdDocument.OtherMedicationsNone = false;
                        this._CopdDocument.OtherMedicationsSystemicGlucocorticoids = true;
                    }
                    else
                    {
                        // Reached for the Other box and for any box whose Name matches none of the
                        // earlier suffixes.
                        this._chkOtherMedicationsNone.Checked = false;

                        this._CopdDocument.OtherMedicationsNone = false;
                        this._CopdDocument.OtherMedicationsOther = true;
                    }
                }
            }
            else
            {
                // Unchecking None only re-enables the boxes; it sets none of the medication
                // fields, which stay false from when None was checked.
                if (realSender.Name.EndsWith("None"))
                {
                    // User unchecked None, enable everything
                    this._CopdDocument.OtherMedicationsNone = false;

                    // On newer documents the theophylline box stays disabled so it cannot be
                    // answered after None is cleared.
                    this._chkOtherMedicationsTheophylline.Enabled = isPreQ22024Document ? true : false;
                    this._chkOtherMedicationsInhalativeGlucocorticoids.Enabled = true;
                    this._chkOtherMedicationsSystemicGlucocorticoids.Enabled = true;
                    this._chkOtherMedicationsOther.Enabled = true;
                }
                else if (realSender.Name.EndsWith("Theophylline"))
                {
                    if (isPreQ22024Document)
                    {
                        // On older documents an unchecked theophylline box is stored as an
                        // explicit no, not null.
                        this._CopdDocument.OtherMedicationsTheophylline = false;
                    }
                    else
                    {
                        // Theophylline is not mandatory for Post Q2 2024 medications, and is removed
                        this._CopdDocument.OtherMedicationsTheophylline = theophylline;
                    }
                }
                else if (realSender.Name.EndsWith("InhalativeGlucocorticoids"))
                {
                    this._CopdDocument.OtherMedicationsInhalativeGlucocorticoids = false;
                }
                else if (realSender.Name.EndsWith("SystemicGlucocorticoids"))
                {
                    this._CopdDocument.OtherMedicationsSystemicGlucocorticoids = false;
                }
                else
                {
                    this._CopdDocument.OtherMedicationsOther = false;
                }
            }
        }

        /// <summary>
        /// event for checkstate changed other medication
        /// </summary>
        /// <param name="sender">never used</param>
        /// <param name="e">never used</param>
        private void _chkOtherMedication_CheckStateChanged(object sender, EventArgs e)
        {
            // check if another checkbox is selected
            this.Validator.ValidateField(this._pnlCopdOtherMedication);
            // For a standard CheckBox, CheckedChanged fires before CheckStateChanged, so the
            // document has already been updated by the handler above when this validation runs.
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// event for Inhalation technique changed
        /// </summary>
        /// <param name="sender">never used</param>
        /// <param name="e">never used</param>
        private void _optInhalationTechniqueReviewed_CheckedChanged(object sender, EventArgs e)
        {
            // The value is recomputed from both buttons rather than from the sender, so each of
            // the two change events sees the same final pair. If neither button is checked, the
            // stored answer goes back to null.
            if (this._optInhalationTechniqueReviewedYes.Checked)
            {
                this._CopdDocument.InhalationTechniqueReviewed = true;
            }
            else if (this._optInhalationTechniqueReviewedNo.Checked)
            {
                this._CopdDocument.InhalationTechniqueReviewed = false;
            }
            else
            {
                this._CopdDocument.InhalationTechniqueReviewed = null;
            }

            // Validation targets the panel holding both buttons, since the yes/no answer belongs
            // to the pair and not to one button.
            this.Validator.ValidateField(this._pnlCopdInhalationTechniqueReviewed);
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Handles the CheckStateChanged event of the _ucShortTimeSympathomimetics control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _ucShortTimeSympathomimetics_CheckStateChanged(object sender, EventArgs e)
        {
            // Like the other status handlers below, this checks the changed sub-control through
            // Validator and then refreshes all label colours, not just this one.
            this.Validator.ValidateField(this._ucShortTimeSympathomimetics);
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Handles the CheckStateChanged event of the _ucLongTimeSympathomimetics control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _ucLongTimeSympathomimetics_CheckStateChanged(object sender, EventArgs e)
        {
            // Same two steps for the long-acting sympathomimetics sub-control; Validator must be
            // set before any change event arrives.
            this.Validator.ValidateField(this._ucLongTimeSympathomimetics);
            this.ValidateMandatoryFields();
        }

        /// <summary>
        /// Handles the CheckStateChanged event of the _ucLongTimeAnticholinergics control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _ucLongTimeAnticholinergics_CheckStateChanged(object sender, EventArgs e)
        {
            // Same two steps for the long-acting anticholinergics sub-control, which closes the
            // set of three status groups coloured in ValidateMandatoryFields.
            this.Validator.ValidateField(this._ucLongTimeAnticholinergics);
            this.ValidateMandatoryFields();
        }

        #endregion Private Winform Methods
    }
}
