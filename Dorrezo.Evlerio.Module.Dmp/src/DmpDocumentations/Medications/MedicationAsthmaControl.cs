/*
 * Links the asthma medication part of a DMP documentation to the controls built in
 * InitializeComponent. InitializeControls copies stored values into four medication status rows,
 * three other-medication check boxes and a yes/no pair for the inhalation technique, and the event
 * handlers write user changes back. Document must be set first, because it selects the asthma
 * documentation and fixes isEDmpAsthma30, which switches label texts and shows or hides the
 * systemic glucocorticoid row. After each change a handler asks the Validator to check the edited
 * area, then recolors labels of rows still unanswered, so Validator must be assigned before any
 * check state changes.
 */
#region Using

using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications
{
    [ToolboxItem(false)]
    public partial class MedicationAsthmaControl : UserControl
    {
        #region Members

        private DmpDocumentationDocument _Document;
        private DmpDocumentationAsthma _AsthmaDocument;
        private DmpGuiValidationTool _Validator;
        /// <summary>
        /// True when the asthma documentation has a creation date on or after its
        /// eDmpAsthma30ValidFrom; a missing creation date yields false and the older layout. Only
        /// the Document setter assigns it.
        /// </summary>
        private bool isEDmpAsthma30;

        #endregion

        #region Constructor

        public MedicationAsthmaControl()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Interfaces

        #region Internal

        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                // The asthma part and the layout flag are read here once per assignment, not each
                // time InitializeControls runs.
                _Document = value;
                this._AsthmaDocument = _Document.DocumentationAsthma;
                isEDmpAsthma30 = _AsthmaDocument.CreatedDate != null && ((DmpDocumentation)this._AsthmaDocument).CreatedDate.Value >= _AsthmaDocument.eDmpAsthma30ValidFrom;

            }
        }

        internal DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        #endregion

        public void InitializeControls()
        {
            // Without a Document assignment there is nothing to show, so the controls keep their
            // designer state.
            if (_AsthmaDocument == null)
            {
                return;
            }

            // Each status row receives its matching value from the asthma documentation; the
            // designer left all four null.
            _ucInhalativeGlucocorticosteroids.MedicationStatus = _AsthmaDocument.InhalativeGlucocorticoids;
            _ucSystemicGlucocorticoids.MedicationStatus = _AsthmaDocument.SystemicGlucocorticoids;
            _ucInhalativeSympathomimetics.MedicationStatus = _AsthmaDocument.InhalativeSympathomimetics;
            _ucSympathomimetics.MedicationStatus = _AsthmaDocument.Sympathomimetics;

            // In both layouts the middle other-medication box stays tied to
            // OtherMedicationsSystemicGlucocorticoids, here and in its CheckedChanged handler;
            // only its caption and the sympathomimetics label change.
            if (isEDmpAsthma30)
            {
                _chkOtherAsthmaspecificMedication.Text = "Leukotrien-Rezeptor-Antagonisten";
                _lblSympathomimetics.Text = "Kurz wirksame inhalative Beta-2-Sympathomimetika:";
                tlpCheckboxes.Invalidate();
                _lblSystemicGlucocorticoids.Visible = true;
                _ucSystemicGlucocorticoids.Visible = true;
            }
            else
            {
                _chkOtherAsthmaspecificMedication.Text = "Systemische Glukokortikosteroide";
                _lblSympathomimetics.Text = "Kurz wirksame Beta-2-Sympathomimetika:";
                tlpCheckboxes.Invalidate();
                _ucSystemicGlucocorticoids.Visible = false;
                _lblSystemicGlucocorticoids.Visible = false;
            }

            // None is loaded first. A change of Checked raises the wired handlers, so if None is
            // true its handler clears and disables the other two boxes and writes false into their
            // document fields before the next two lines read them; for example None=true with
            // Other=true loads as only None checked and stores Other=false. These events also call
            // the Validator.
            _chkOtherAsthmaspecificMedicationNo.Checked = DmpUtilities.GetCheckState(_AsthmaDocument.OtherMedicationsNone);
            _chkOtherAsthmaspecificMedication.Checked = DmpUtilities.GetCheckState(_AsthmaDocument.OtherMedicationsSystemicGlucocorticoids);
            _chkOtherAsthmaspecificMedicationOther.Checked = DmpUtilities.GetCheckState(_AsthmaDocument.OtherMedicationsOther);

            // A null answer clears both buttons, which ValidateMandatoryFields then marks as
            // unanswered.
            if (_AsthmaDocument.InhalationTechniqueReviewed != null)
            {
                if (_AsthmaDocument.InhalationTechniqueReviewed.Value == true)
                {
                    _optInhalationTechniqueReviewedYes.Checked = true;
                }
                else
                {
                    _optInhalationTechniqueReviewedNo.Checked = true;
                }
            }
            else
            {
                _optInhalationTechniqueReviewedYes.Checked = false;
                _optInhalationTechniqueReviewedNo.Checked = false;
            }

            ValidateMandatoryFields();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Colors each row label with MANDATORY_COLOR while its row has no answer and
        /// NON_MANDATORY_COLOR once it has one; it changes no data. Systemic glucocorticoids count
        /// only in the 3.0 layout, where that row is shown.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            if (_ucInhalativeGlucocorticosteroids.NothingChecked())
            {
                _lblInhalativeGlucocorticoids.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                _lblInhalativeGlucocorticoids.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }

            if (isEDmpAsthma30 && _ucSystemicGlucocorticoids.NothingChecked())
            {
                _lblSystemicGlucocorticoids.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                _lblSystemicGlucocorticoids.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }

            if (_ucInhalativeSympathomimetics.NothingChecked())
            {
                _lblInhalativeSympathomimetics.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                _lblInhalativeSympathomimetics.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }

            if (_ucSympathomimetics.NothingChecked())
            {
                _lblSympathomimetics.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                _lblSympathomimetics.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }

            if (!_chkOtherAsthmaspecificMedicationNo.Checked && !_chkOtherAsthmaspecificMedication.Checked && !_chkOtherAsthmaspecificMedicationOther.Checked)
            {
                _lblOtherAsthmaspecificMedication.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                _lblOtherAsthmaspecificMedication.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }

            if (!_optInhalationTechniqueReviewedNo.Checked && !_optInhalationTechniqueReviewedYes.Checked)
            {
                _lblInhalationTechniqueReviewed.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
            else
            {
                _lblInhalationTechniqueReviewed.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Shared by all three other-medication boxes; the sender is recognized by the end of its
        /// Name, "No", "Other", or anything else for the middle box, so renaming a box changes
        /// which document field it writes.
        /// </summary>
        private void _chkOtherAsthmaspecificMedication_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sender is CheckBox))
            {
                return;
            }

            CheckBox SenderBox = sender as CheckBox;

            if (SenderBox.CheckState == CheckState.Checked)
            {
                // None excludes the rest: both other boxes are cleared and disabled, and the
                // document is left with only OtherMedicationsNone true.
                if (SenderBox.Name.EndsWith("No"))
                {
                    _chkOtherAsthmaspecificMedication.Checked = false;
                    _chkOtherAsthmaspecificMedication.Enabled = false;
                    _chkOtherAsthmaspecificMedicationOther.Checked = false;
                    _chkOtherAsthmaspecificMedicationOther.Enabled = false;

                    _AsthmaDocument.OtherMedicationsNone = true;
                    _AsthmaDocument.OtherMedicationsSystemicGlucocorticoids = false;
                    _AsthmaDocument.OtherMedicationsOther = false;
                }
                else if (SenderBox.Name.EndsWith("Other"))
                {
                    // Picking a medication withdraws None but leaves the remaining medication box
                    // as it is, so both medications may be checked together.
                    _chkOtherAsthmaspecificMedicationNo.Checked = false;
                    _AsthmaDocument.OtherMedicationsNone = false;
                    _AsthmaDocument.OtherMedicationsOther = true;
                }
                else
                {
                    _chkOtherAsthmaspecificMedicationNo.Checked = false;
                    _AsthmaDocument.OtherMedicationsNone = false;
                    _AsthmaDocument.OtherMedicationsSystemicGlucocorticoids = true;
                }
            }
            else
            {
                // Unchecking None only re-enables the two boxes; they stay unchecked until the
                // user picks one.
                if (SenderBox.Name.EndsWith("No"))
                {
                    _chkOtherAsthmaspecificMedication.Enabled = true;
                    _chkOtherAsthmaspecificMedicationOther.Enabled = true;
                    _AsthmaDocument.OtherMedicationsNone = false;
                }
                else if (SenderBox.Name.EndsWith("Other"))
                {
                    _AsthmaDocument.OtherMedicationsOther = false;
                }
                else
                {
                    _AsthmaDocument.OtherMedicationsSystemicGlucocorticoids = false;
                }
            }
        }

        /// <summary>
        /// Wired to CheckStateChanged, which a CheckBox raises after CheckedChanged, so the
        /// document is already updated; the whole panel is validated because the three boxes form
        /// one answer.
        /// </summary>
        private void _chkOtherAsthmaspecificMedication_CheckStateChanged(object sender, EventArgs e)
        {
            _Validator.ValidateField(_pnlAsthmaOtherMedication);
            ValidateMandatoryFields();
        }

        private void _optInhalationTechniqueReviewed_CheckedChanged(object sender, EventArgs e)
        {
            // Reads both buttons rather than the sender, so whichever button fired, the stored
            // value matches the pair: Yes gives true, No gives false, neither gives null.
            if (_optInhalationTechniqueReviewedYes.Checked == true)
            {
                _AsthmaDocument.InhalationTechniqueReviewed = true;
            }
            else if (_optInhalationTechniqueReviewedNo.Checked == true)
            {
                _AsthmaDocument.InhalationTechniqueReviewed = false;
            }
            else
            {
                _AsthmaDocument.InhalationTechniqueReviewed = null;
            }
            _Validator.ValidateField(_pnlAsthmaInhalationTechniqueReviewed);
            ValidateMandatoryFields();
        }

        private void _ucInhalativeGlucocorticosteroids_CheckStateChanged(object sender, EventArgs e)
        {
            _Validator.ValidateField(_ucInhalativeGlucocorticosteroids);
            ValidateMandatoryFields();
        }

        private void _ucSystemicGlucocorticoids_CheckStateChanged(object sender, EventArgs e)
        {
            // Outside the 3.0 layout this row is hidden and not mandatory, so its changes are
            // neither validated nor recolored.
            if (isEDmpAsthma30)
            {
                _Validator.ValidateField(_ucSystemicGlucocorticoids);
                ValidateMandatoryFields();
            }
        }

        private void _ucInhalativeSympathomimetics_CheckStateChanged(object sender, EventArgs e)
        {
            _Validator.ValidateField(_ucInhalativeSympathomimetics);
            ValidateMandatoryFields();
        }

        private void _ucSympathomimetics_CheckStateChanged(object sender, EventArgs e)
        {
            _Validator.ValidateField(_ucSympathomimetics);
            ValidateMandatoryFields();
        }

        #endregion

    }
}
