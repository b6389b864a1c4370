/*
 * Edits the training answers of the diabetes part of a DMP documentation. Setting Document caches
 * the diabetes part and sets the group title, and InitializeControls must be called afterwards to
 * bind the advised-training checkboxes, load the prior-to-DMP answer and enable either the
 * prior-to-DMP panel (first documentation) or the perceived-training controls (follow-up).
 * Checkbox and user-control handlers write back into the diabetes documentation, ask Validator to
 * revalidate the changed control, and recolor labels through ValidateMandatoryFields. Follow-ups
 * also listen to PropertyChanged of the KHK documentation, and Dispose removes that handler again.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Trainings
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class TrainingDiabetesControl : UserControl
    {
        #region fields
        /// <summary>
        /// Whole documentation; the KHK part used for the change subscription is reached through
        /// it.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Diabetes part cached by the Document setter; every handler reads and writes answers
        /// here.
        /// </summary>
        private DmpDocumentationDiabetes _DiabetesDocument;
        private DmpGuiValidationTool _Validator;
        #endregion

        #region constructors
        public TrainingDiabetesControl()
        {
            // Must run first, because it creates _bsTrainingAdvised, which the bindings below
            // refer to.
            InitializeComponent();

            // bind checkbox fields
            _chkDiabeticTraining.DataBindings.Add(new Binding("Checked", _bsTrainingAdvised, "DiabeticTraining", true, DataSourceUpdateMode.OnPropertyChanged, false));
            // OnPropertyChanged writes each click straight into TrainingAdvised, and the nullValue
            // false shows a null source value as unchecked.
            _chkHypertensionTraining.DataBindings.Add(new Binding("Checked", _bsTrainingAdvised, "HypertensionTraining", true, DataSourceUpdateMode.OnPropertyChanged, false));
            _chkNone.DataBindings.Add(new Binding("Checked", _bsTrainingAdvised, "None", true, DataSourceUpdateMode.OnPropertyChanged, false));
        }
        #endregion

        #region properties
        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                // Only caches references; the controls are not refreshed until InitializeControls
                // runs.
                _Document = value;
                // The value and its DocumentationDiabetes are read without a null check, so both
                // have to be non-null.
                _DiabetesDocument = _Document.DocumentationDiabetes;
                // Type1 gets the DM1 title; any other type, including DM2, gets the DM2 title.
                _gbxTrainingDiabetes.Text = _Document.DocumentationDiabetes.DiabetesType == DmpDiabetesType.Type1 ? SR.DMP_DA_DM1 : SR.DMP_DA_DM2;
            }
        }

        public DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set { _Validator = value; }
        }
        #endregion

        #region public methods
        public void InitializeControls()
        {
            // Returns without doing anything when Document has not been set yet.
            if (_DiabetesDocument == null)
                return;
            // Pointing the binding source at this instance rebinds the three advised checkboxes to
            // it.
            _bsTrainingAdvised.DataSource = _DiabetesDocument.TrainingAdvised;

            // show _pnlDiabeticTrainingPriorToDmp only for documentations from Q3 2017 on
            bool IsVisible = !DmpUtilities.IsPreQ32017(_DiabetesDocument.SignatureDate ?? _DiabetesDocument.CreatedDate);
            _pnlDiabeticTrainingPriorToDmp.Visible = IsVisible;
            lblTrainingPriorToDmp.Visible = IsVisible;

            if (IsVisible)
            {
                if (_Document.DocumentationDiabetes.TrainingPriorToDMP.HasValue)
                {
                    // A value outside the four cases leaves the checkboxes as they are.
                    switch (_Document.DocumentationDiabetes.TrainingPriorToDMP)
                    {
                        case DMPTrainingPriorToDMP.None:
                            // Each assignment can raise _chkTrainingPriorToDMP_CheckedChanged,
                            // which may derive the value again and write it back.
                            _chkNonePriorToDMP.Checked = true;
                            break;
                        case DMPTrainingPriorToDMP.DiabeticTraining:
                            _chkDiabeticTrainingPriorToDMP.Checked = true;
                            break;
                        case DMPTrainingPriorToDMP.HypertonyTraining:
                            _chkHypertensionTrainingPriorToDMP.Checked = true;
                            break;
                        case DMPTrainingPriorToDMP.Both:
                            // With the handler active, the first box makes it write
                            // DiabeticTraining, and the second box turns it back into Both.
                            _chkDiabeticTrainingPriorToDMP.Checked = true;
                            _chkHypertensionTrainingPriorToDMP.Checked = true;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // No stored answer, so all three boxes are cleared.
                    _chkNonePriorToDMP.Checked = false;
                    _chkDiabeticTrainingPriorToDMP.Checked = false;
                    _chkHypertensionTrainingPriorToDMP.Checked = false;
                }
            }

            // are read only in first documentation
            if (_Document.DocumentationDiabetes.IsFirstDocumentation.HasValue && _Document.DocumentationDiabetes.IsFirstDocumentation.Value)
            {
                // In a first documentation the perceived answers are disabled and only the
                // prior-to-DMP answer is editable.
                _ucDiabeticTrainingPerceivedDm2.Enabled = false;
                _ucHypertensionTrainingPerceivedDm2.Enabled = false;
                _pnlDiabeticTrainingPriorToDmp.Enabled = true;
            }
            else
            {
                // update values
                _ucDiabeticTrainingPerceivedDm2.TrainingPerceived = _DiabetesDocument.DiabeticTraining;
                _ucHypertensionTrainingPerceivedDm2.TrainingPerceived = _DiabetesDocument.HypertensionTraining;
                // Follow-ups load the perceived answers and lock the prior-to-DMP answer.
                _pnlDiabeticTrainingPriorToDmp.Enabled = false;
            }
            // Recolors the labels once the values have been loaded.
            ValidateMandatoryFields();

            if (_Document.DocumentationKhk != null)
            {
                // Only follow-up documentations listen for KHK changes. Any earlier subscription is
                // removed first, so repeated calls leave at most one.
                _Document.DocumentationKhk.PropertyChanged -= DocumentationKhk_PropertyChanged;
                // A null IsFirstDocumentation also counts as a follow-up here and subscribes.
                if (_Document.DocumentationDiabetes.IsFirstDocumentation != true)
                {
                    // get informed about property changes in the KHK documentation
                    _Document.DocumentationKhk.PropertyChanged += DocumentationKhk_PropertyChanged;
                }
            }
        }
        #endregion

        #region private methods
        private void ValidateMandatoryFields()
        {
            // The advised label stays in the mandatory color until at least one of its three boxes
            // is checked.
            if (_chkDiabeticTraining.Checked || _chkHypertensionTraining.Checked || _chkNone.Checked)
                _lblTrainingAdvised.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            else
                _lblTrainingAdvised.ForeColor = DmpUtilities.MANDATORY_COLOR;

            // The prior-to-DMP label is mandatory only for documentations from Q3 2017 on that are
            // first documentations with no box checked; every other case gets the non-mandatory
            // color.
            if (!DmpUtilities.IsPreQ32017(_Document.DocumentationDiabetes.SignatureDate ?? _Document.DocumentationDiabetes.CreatedDate))
            {
                if (_Document.DocumentationDiabetes.IsFirstDocumentation.HasValue && _Document.DocumentationDiabetes.IsFirstDocumentation.Value)
                {
                    if (_chkDiabeticTrainingPriorToDMP.Checked || _chkHypertensionTrainingPriorToDMP.Checked || _chkNonePriorToDMP.Checked)
                        lblTrainingPriorToDmp.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    else
                        lblTrainingPriorToDmp.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                    lblTrainingPriorToDmp.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
                lblTrainingPriorToDmp.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;

            // The status label is mandatory only when IsFirstDocumentation is explicitly false and
            // either perceived control has nothing checked.
            if (_Document.DocumentationDiabetes.IsFirstDocumentation.HasValue && _Document.DocumentationDiabetes.IsFirstDocumentation.Value == false)
            {
                if (_ucDiabeticTrainingPerceivedDm2.NothingChecked() || _ucHypertensionTrainingPerceivedDm2.NothingChecked())
                    _lblTrainingStatus.ForeColor = DmpUtilities.MANDATORY_COLOR;
                else
                    _lblTrainingStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
                _lblTrainingStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;

        }
        #endregion

        #region eventsReadOnly
        /// <summary>
        /// Makes "none" exclusive: checking it clears and disables the other two, and unchecking it
        /// enables them again.
        /// </summary>
        private void _chkNone_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkNone.Checked)
            {
                // These changes pass through the binding into TrainingAdvised and raise
                // CheckStateChanged, so validation runs again.
                _chkDiabeticTraining.Checked = false;
                _chkHypertensionTraining.Checked = false;
                _chkDiabeticTraining.Enabled = false;
                _chkHypertensionTraining.Enabled = false;
                _chkNone.Checked = true;
            }
            else
            {
                _chkDiabeticTraining.Enabled = true;
                _chkHypertensionTraining.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by all three advised checkboxes, including changes made in code by
        /// _chkNone_CheckedChanged.
        /// </summary>
        private void _chkTrainingAdvised_CheckStateChanged(object sender, EventArgs e)
        {
            // just for validation to remove the icon
            Validator.ValidateField(_pnlDiabeticTrainingAdvisedDm2);
            ValidateMandatoryFields();
        }

        private void _ucDiabeticTrainingPerceived_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the control's answer into the documentation.
            _DiabetesDocument.DiabeticTraining = _ucDiabeticTrainingPerceivedDm2.TrainingPerceived;
            // The status error is cleared only once the hypertension answer is also set; otherwise
            // ValidateField decides.
            if (_ucHypertensionTrainingPerceivedDm2.TrainingPerceived.HasValue)
                Validator.ValidationErrorProvider.SetError(_lblTrainingStatus, string.Empty);
            Validator.ValidateField(_ucDiabeticTrainingPerceivedDm2);
            ValidateMandatoryFields();
        }

        private void _ucHypertensionTrainingPerceived_CheckedChanged(object sender, EventArgs e)
        {
            _DiabetesDocument.HypertensionTraining = _ucHypertensionTrainingPerceivedDm2.TrainingPerceived;
            if (_ucDiabeticTrainingPerceivedDm2.TrainingPerceived.HasValue)
                Validator.ValidationErrorProvider.SetError(_lblTrainingStatus, string.Empty);
            Validator.ValidateField(_ucHypertensionTrainingPerceivedDm2);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// The KHK property names only trigger the refresh; the values are read from the diabetes
        /// documentation, and a null there leaves the control as it is.
        /// </summary>
        private void DocumentationKhk_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "DiabeticTraining":
                    if (_DiabetesDocument.DiabeticTraining.HasValue)
                        _ucDiabeticTrainingPerceivedDm2.TrainingPerceived = _DiabetesDocument.DiabeticTraining;
                    break;
                case "HypertensionTraining":
                    if (_DiabetesDocument.HypertensionTraining.HasValue)
                        _ucHypertensionTrainingPerceivedDm2.TrainingPerceived = _DiabetesDocument.HypertensionTraining;
                    break;
            }
        }
        /// <summary>
        /// Shared by all three prior-to-DMP checkboxes and turns their combined state into a single
        /// enum value.
        /// </summary>
        private void _chkTrainingPriorToDMP_CheckedChanged(object sender, EventArgs e)
        {
            // Skips everything while the panel is hidden or disabled, so follow-ups and
            // documentations from before Q3 2017 never write TrainingPriorToDMP here.
            if (!DmpUtilities.IsPreQ32017(_Document.DocumentationDiabetes.SignatureDate ?? _Document.DocumentationDiabetes.CreatedDate) &&
                _pnlDiabeticTrainingPriorToDmp.Visible && _pnlDiabeticTrainingPriorToDmp.Enabled)
            {
                // Stays null when no box is checked, which clears the stored answer.
                DMPTrainingPriorToDMP? trainingPrio = null;
                if (_chkNonePriorToDMP.Checked)
                {
                    // Unchecking here re-enters this handler; "none" is still checked, so the
                    // nested call also stores None.
                    _chkDiabeticTrainingPriorToDMP.Checked = false;
                    _chkHypertensionTrainingPriorToDMP.Checked = false;
                    trainingPrio = DMPTrainingPriorToDMP.None;
                }
                else if (_chkDiabeticTrainingPriorToDMP.Checked && _chkHypertensionTrainingPriorToDMP.Checked)
                {
                    // Unchecking "none" re-enters this handler, which again sees both boxes and
                    // stores Both.
                    _chkNonePriorToDMP.Checked = false;
                    trainingPrio = DMPTrainingPriorToDMP.Both;
                }
                else
                {
                    // Only one of the two can be checked in this branch, e.g. hypertension alone
                    // gives HypertonyTraining.
                    if (_chkDiabeticTrainingPriorToDMP.Checked)
                    {
                        _chkNonePriorToDMP.Checked = false;
                        trainingPrio = DMPTrainingPriorToDMP.DiabeticTraining;
                    }
                    if (_chkHypertensionTrainingPriorToDMP.Checked)
                    {
                        _chkNonePriorToDMP.Checked = false;
                        trainingPrio = DMPTrainingPriorToDMP.HypertonyTraining;
                    }
                }
                _DiabetesDocument.TrainingPriorToDMP = trainingPrio;
            
                // just for validation to remove the icon
                Validator.ValidateField(_pnlDiabeticTrainingPriorToDmp);
                ValidateMandatoryFields();
            }
        }
        #endregion
    }
}
