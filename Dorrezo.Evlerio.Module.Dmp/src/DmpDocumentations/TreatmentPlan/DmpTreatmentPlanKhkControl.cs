/*
 * Binds the KHK part of a DMP treatment-plan documentation to a WinForms form. InitializeControls
 * copies the cached KHK documentation into radio buttons and check boxes, and the CheckedChanged
 * handlers write each change back into that same object. DmpUtilities.IsDocumentationPreQ22021
 * decides which of two panels is shown: the referral, confinement and weight-monitoring rows, or
 * the single regular-sports row. After updating the document, each handler asks the Validator to
 * check the affected panel and then recolours the question labels so unanswered mandatory
 * questions stand out. Set Document and Validator before InitializeControls, because setting
 * Checked there runs the same handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.TreatmentPlan
{
    [ToolboxItem(false)]
    public partial class DmpTreatmentPlanKhkControl : UserControl
    {
        #region Constructors

        /// <summary>
        /// Rows that depend on the current date are adjusted here, before any document is bound.
        /// </summary>
        public DmpTreatmentPlanKhkControl()
        {
            InitializeComponent();
			HideAfterQ32015();
			// Uses today's date; a caller can call HideShowAfterQ12018 again with another date.
			HideShowAfterQ12018(DateTime.Today);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The value must not be null, because the setter reads its DocumentationKhk at once.
        /// Handlers work on both the document and the cached KHK part, so the two stay linked.
        /// </summary>
        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                _Document = value;
                _KhkDocument = _Document.DocumentationKhk;
            }
        }

        /// <summary>
        /// Every handler calls ValidateField on this tool, so it must be set before the first
        /// Checked change, including the ones InitializeControls makes.
        /// </summary>
        public DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            set
            {
                _Validator = value;
            }
        }

        #endregion

        #region Members
        #region Methods

        /// <summary>
        /// Does nothing until Document has been set to a document that has a KHK part.
        /// </summary>
        public void InitializeControls()
        {
            if(_KhkDocument == null) return;

            // Setting Checked below raises the CheckedChanged handlers; _rbSports_CheckedChanged
            // passes this flag to DmpUtilities.ConsumeIrrelevantRadiobuttonCheck, and the other
            // handlers run normally and write the same values back.
            _InitControlsRunning = true;

            // The result is kept in a field so that ValidateMandatoryFields checks the same
            // question set that is shown here.
            isPreQ22021 = Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22021(_Document.DocumentationKhk);

            if (isPreQ22021)
            {
                _pnlPreQ22021.Visible = true;
                _pnlQ22021.Visible = false;

                #region KhkReferalInitiated
                // A null value leaves both buttons as they are, so the question shows as
                // unanswered.
                if (_KhkDocument.KhkReferalInitiated.HasValue)
                {
                    _optKhkReferalInitiatedYes.Checked = _KhkDocument.KhkReferalInitiated.GetValueOrDefault(false);
                    _optKhkReferalInitiatedNo.Checked = (!_KhkDocument.KhkReferalInitiated.GetValueOrDefault(false));
                }
                #endregion

                #region Confinement
                // The confinement row is hidden in this case, so stored confinement data is not
                // loaded.
                if (DmpUtilities.IsPreQ32015())
                {
                    _lblKhkEinweisung.Visible = false;
                    _pnlConfinement.Visible = false;
                }else{
                    if (_KhkDocument.Confinement.HasValue)
                    {
                        _optEinweisungYes.Checked = _KhkDocument.Confinement.GetValueOrDefault(false);
                        _optEinweisungNein.Checked = (!_KhkDocument.Confinement.GetValueOrDefault(false));
                    }
                }
                #endregion

                #region WeightMonitoring
                DmpWeightMonitoring weightMonitoring = _KhkDocument.WeightMonitoring;
                // Unlike the radio pairs, a null Advised clears both boxes, and NotNecessary is
                // read as false when null.
                if (weightMonitoring.Advised.HasValue)
                {
                    _chkWeightMonitoringAdvisedYes.Checked = weightMonitoring.Advised.GetValueOrDefault(false);
                    _chkWeightMonitoringAdvisedNo.Checked = (!weightMonitoring.Advised.GetValueOrDefault(false));
                }else
                {
                    _chkWeightMonitoringAdvisedYes.Checked = false;
                    _chkWeightMonitoringAdvisedNo.Checked = false;
                }
                _chkWeightMonitoringNotNecessary.Checked = weightMonitoring.NotNecessary.GetValueOrDefault(false);
                #endregion
            }else
            {
                _pnlPreQ22021.Visible = false;
                _pnlQ22021.Visible = true;

                #region RegularSportsTrainingStatus
                // KeineAngabe, or any value not listed, leaves the sports controls unchanged. For
                // NeinNichtMoeglich, checking the No button first means the check-box handler sees
                // No checked and stores NeinNichtMoeglich.
                switch (_KhkDocument.RegularSportsTrainingStatus)
                {
                    case RegularSportsTraining.Ja:
                        _rbSportsYes.Checked = true;
                        break;
                    
                    case RegularSportsTraining.Nein:
                        _rbSportsNo.Checked = true;
                        break;

                    case RegularSportsTraining.NichtMoeglich:
                        _cbSportsNotPossible.Checked = true;
                        break;

                    case RegularSportsTraining.NeinNichtMoeglich:
                        _rbSportsNo.Checked = true;
                        _cbSportsNotPossible.Checked = true;
                        break;
                }
                #endregion
            }

            ValidateMandatoryFields();

            _InitControlsRunning = false;
        }

        /// <summary>
        /// Runs once from the constructor and uses the current date, not the document's date.
        /// </summary>
        private void HideAfterQ32015()
        {
            if (DmpUtilities.IsPreQ32015())
            {
                _lblKhkEinweisung.Visible = false;
                _pnlConfinement.Visible = false;

                // The confinement panel is removed and disposed here, so the confinement handlers
                // cannot be raised by it afterwards.
                Controls.Remove(_pnlConfinement);
                _pnlConfinement.Dispose();
                return;
            }
            // Confinement is asked as a separate row in this case, so the referral label only
            // mentions the referral.
            _lblKhkReferal.Text = "KHK-bezogene Überweisung veranlasst:";
        }

		/// <summary>
		/// Shows the weight-monitoring label and check boxes only when DmpUtilities.IsPreQ22018
		/// holds for the date; the panel holding the boxes keeps its own visibility.
		/// </summary>
		public void HideShowAfterQ12018(DateTime date)
		{
			var visible = DmpUtilities.IsPreQ22018(date);

			_lblWeightMonitoring.Visible = visible;
			_chkWeightMonitoringAdvisedNo.Visible = visible;
			_chkWeightMonitoringAdvisedYes.Visible = visible;
			_chkWeightMonitoringNotNecessary.Visible = visible;
		}

        /// <summary>
        /// Colours a question label as mandatory when none of its answers is checked. A label that
        /// is not checked here keeps its previous colour.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            if (isPreQ22021)
            {
                if (_optKhkReferalInitiatedNo.Checked || _optKhkReferalInitiatedYes.Checked)
                    _lblKhkReferal.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                else
                    _lblKhkReferal.ForeColor = DmpUtilities.MANDATORY_COLOR;

                    // The confinement question counts only when the confinement row is shown.
                    if (!DmpUtilities.IsPreQ32015())
                    {
                        if (_optEinweisungYes.Checked || _optEinweisungNein.Checked)
                            _lblKhkEinweisung.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                        else
                            _lblKhkEinweisung.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    // Weight monitoring counts only when the patient's general documentation marks
                    // participation in the chronic heart failure module.
                    if (_Document.DocumentationKhk.DocumentationGeneral.ModuleParticipation.ChronicHeartFailure.GetValueOrDefault(false))
                    {
                        if (_chkWeightMonitoringAdvisedYes.Checked || _chkWeightMonitoringAdvisedNo.Checked || _chkWeightMonitoringNotNecessary.Checked)
                            _lblWeightMonitoring.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                        else
                            _lblWeightMonitoring.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
            }else
            {
                if (_rbSportsYes.Checked || _rbSportsNo.Checked || _cbSportsNotPossible.Checked)
                    _lblRegularSportsTraining.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                else
                    _lblRegularSportsTraining.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }
        }

        /// <summary>
        /// Runs for both buttons. Each run reads both buttons: No wins over Yes because it is
        /// tested last, and with neither checked the document gets null.
        /// </summary>
        private void _optEinweisung_CheckedChanged(object sender, EventArgs e)
        {
            bool? check = null;
            if (_optEinweisungYes.Checked)
                check = true;
            if (_optEinweisungNein.Checked)
                check = false;

            _Document.DocumentationKhk.Confinement = check;

            Validator.ValidateField(_pnlConfinement);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Same Yes, No or null mapping as the confinement pair, written to KhkReferalInitiated.
        /// </summary>
        private void _optKhkReferalInitiated_CheckedChanged(object sender, EventArgs e)
        {
            bool? check = null;
            if (_optKhkReferalInitiatedYes.Checked)
                check = true;
            if (_optKhkReferalInitiatedNo.Checked)
                check = false;

            _Document.DocumentationKhk.KhkReferalInitiated = check;

            Validator.ValidateField(_pnlKhkReferal);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// The three check boxes act like linked choices. Yes excludes both No and NotNecessary,
        /// and No and NotNecessary may be checked together. Unchecking the other boxes here raises
        /// their own handlers, which leave Advised as true because Yes is still checked.
        /// </summary>
        private void _chkWeightMonitoringAdvisedYes_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkWeightMonitoringAdvisedYes.Checked)
            {
                _chkWeightMonitoringAdvisedNo.Checked = false;
                _KhkDocument.WeightMonitoring.Advised = true;

                _chkWeightMonitoringNotNecessary.Checked = false;
                _KhkDocument.WeightMonitoring.NotNecessary = false;
            }else if ((!_chkWeightMonitoringAdvisedYes.Checked) && (!_chkWeightMonitoringAdvisedNo.Checked))
                _KhkDocument.WeightMonitoring.Advised = null;
        }

        /// <summary>
        /// Checking No only unchecks Yes, so NotNecessary may stay set alongside Advised = false.
        /// </summary>
        private void _chkWeightMonitoringAdvisedNo_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkWeightMonitoringAdvisedNo.Checked)
            {
                _chkWeightMonitoringAdvisedYes.Checked = false;
                _KhkDocument.WeightMonitoring.Advised = false;
            }else if ((!_chkWeightMonitoringAdvisedYes.Checked) && (!_chkWeightMonitoringAdvisedNo.Checked))
                _KhkDocument.WeightMonitoring.Advised = null;
        }

        /// <summary>
        /// Example: with Yes checked, checking NotNecessary stores NotNecessary = true. It then
        /// unchecks Yes, whose handler finds both Yes and No unchecked and sets Advised to null,
        /// the same value this method then writes.
        /// </summary>
        private void _chkWeightMonitoringNotNecessary_CheckedChanged(object sender, EventArgs e)
        {
            _KhkDocument.WeightMonitoring.NotNecessary = _chkWeightMonitoringNotNecessary.Checked;
            if (_chkWeightMonitoringNotNecessary.Checked && _chkWeightMonitoringAdvisedYes.Checked)
            {
                _chkWeightMonitoringAdvisedYes.Checked = false;
                _KhkDocument.WeightMonitoring.Advised = null;
            }
        }

        /// <summary>
        /// Shared CheckStateChanged handler of all three weight boxes, so validation runs once for
        /// each box that changes, including boxes changed by the other handlers.
        /// </summary>
        private void _chkWeightMonitoring_CheckStateChanged(object sender, EventArgs e)
        {
            Validator.ValidateField(_pnlWeightMonitoring);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Shared by the Yes and No buttons. Mapping: Yes gives Ja, No with the check box gives
        /// NeinNichtMoeglich, No alone gives Nein, the check box alone gives NichtMoeglich, and
        /// nothing checked gives KeineAngabe.
        /// </summary>
        private void _rbSports_CheckedChanged(object sender, EventArgs e)
        {
            if (DmpUtilities.ConsumeIrrelevantRadiobuttonCheck(sender, _InitControlsRunning))
                return;

            // While Yes is checked, "Nicht möglich" cannot be checked at the same time.
            _cbSportsNotPossible.Enabled = !_rbSportsYes.Checked;

            if (_rbSportsYes.Checked)
            {
                // Clearing the box raises its handler, which finds Yes checked and also stores Ja.
                _cbSportsNotPossible.Checked = false;
                _KhkDocument.RegularSportsTrainingStatus = RegularSportsTraining.Ja;
            }else if (_rbSportsNo.Checked)
            {
                if (_cbSportsNotPossible.Checked)
                    _KhkDocument.RegularSportsTrainingStatus = RegularSportsTraining.NeinNichtMoeglich;
                else
                    _KhkDocument.RegularSportsTrainingStatus = RegularSportsTraining.Nein;
            }else if (_cbSportsNotPossible.Checked)
                _KhkDocument.RegularSportsTrainingStatus = RegularSportsTraining.NichtMoeglich;
            else
                _KhkDocument.RegularSportsTrainingStatus = RegularSportsTraining.KeineAngabe;

            Validator.ValidateField(_pnlRegularSportsTrainingStatus);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Uses the same mapping as the radio handler. When Yes is still checked, checking this box
        /// unchecks Yes first, which runs the radio handler, and then stores NichtMoeglich.
        /// </summary>
        private void _cbSportsNotPossible_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbSportsNo.Checked)
            {
                if (_cbSportsNotPossible.Checked)
                    _KhkDocument.RegularSportsTrainingStatus = RegularSportsTraining.NeinNichtMoeglich;
                else
                    _KhkDocument.RegularSportsTrainingStatus = RegularSportsTraining.Nein;
            }else
            {
                if (_cbSportsNotPossible.Checked)
                {
                    if (_rbSportsYes.Checked)
                        _rbSportsYes.Checked = false;
                    _KhkDocument.RegularSportsTrainingStatus = RegularSportsTraining.NichtMoeglich;
                }else if (_rbSportsYes.Checked)
                    _KhkDocument.RegularSportsTrainingStatus = RegularSportsTraining.Ja;
                else
                    _KhkDocument.RegularSportsTrainingStatus = RegularSportsTraining.KeineAngabe;
            }

            Validator.ValidateField(_pnlRegularSportsTrainingStatus);
            ValidateMandatoryFields();
        }

        #endregion
        #endregion

        #region Members
        private DmpDocumentationDocument _Document;
        private DmpDocumentationKhk _KhkDocument;

        private DmpGuiValidationTool _Validator;

        /// <summary>
        /// False until InitializeControls runs, so before that ValidateMandatoryFields would check
        /// only the sports question.
        /// </summary>
        private bool isPreQ22021;
        private bool _InitControlsRunning;
        #endregion

    }
}
