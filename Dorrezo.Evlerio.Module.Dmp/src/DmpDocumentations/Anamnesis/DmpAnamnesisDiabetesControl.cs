/*
 * Edits the diabetes part of a DMP documentation in a WinForms control. The three
 * long-term-consequence check boxes are data-bound through _bsDiabetes. Every radio group and the
 * HbA1c and eGFR fields are copied into the form by InitializeControls and written back to
 * _DiabetesDocument by their own change handlers. Document must be set before InitializeControls
 * runs, and Validator before the user edits anything, because the handlers read both. After each
 * edit a handler validates its group's panel and calls ValidateMandatoryFields, which recolours
 * the labels of empty required groups and clears the conspicuous-foot details unless foot status
 * is conspicuous. On load, or when the urine "yes" option becomes enabled, the user can pick
 * earlier HbA1c and GFR values from the patient history.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Anamnesis
{
    /// <summary>
    /// UserControl for the diabetes anamnesis dmp-subform
    /// </summary>
    [ToolboxItem(false)]
    public class DmpAnamnesisDiabetesControl : UserControl
    {
        #region Private fields

        /// <summary>
        /// document, that holds the data corresponding to the main tab
        /// </summary>
        private DmpDocumentationDocument _Document;

        /// <summary>
        /// diabetes part of the document, that holds the data corresponding to the diabetes tab
        /// </summary>
        private DmpDocumentationDiabetes _DiabetesDocument;

        /// <summary>
        /// dmp validator
        /// </summary>
        private DmpGuiValidationTool _Validator;

        /// <summary>
        /// Indicating whether the dmp finding "HBA1 Level" was already checked after opening the form (case update - when case was previously closed) or not
        /// </summary>
        private bool _FindingChecked;

        #endregion

        #region 构造器

        /// <summary>
        /// Constructor
        /// </summary>
        public DmpAnamnesisDiabetesControl()
        {
            // InitializeComponent has to come first, because HideAfterQ32015 and the bindings
            // below use the controls it creates.
            InitializeComponent();

            // This runs once, before any document is attached. When IsPreQ32015 is true, the eGFR
            // and injection-site groups and the mmol/mol HbA1c box disappear for the life of the
            // control. InitializeControls and ValidateMandatoryFields then skip those fields under
            // the same check.
            this.HideAfterQ32015();

            #region Event handlers
            // Each binding maps Checked to a nested member under LongTermConsequences of the
            // current _bsDiabetes item. OnPropertyChanged writes a toggle back at once, and the
            // last argument makes a null source value show as unchecked.
            _chkDiabeticNephropathy.DataBindings.Add(new Binding("Checked", _bsDiabetes, "LongTermConsequences.DiabeticNephropathy", true, DataSourceUpdateMode.OnPropertyChanged, false));
            _chkDiabeticNeuropathy.DataBindings.Add(new Binding("Checked", _bsDiabetes, "LongTermConsequences.DiabeticNeuropathy", true, DataSourceUpdateMode.OnPropertyChanged, false));
            _chkDiabeticRetinopathy.DataBindings.Add(new Binding("Checked", _bsDiabetes, "LongTermConsequences.DiabeticRetinopathy", true, DataSourceUpdateMode.OnPropertyChanged, false));

            DmpUtilities.IsPreQ32015();

            // The Load trigger does nothing while Document is still null, because
            // Check_LastDMPHBA1Level tests it first.
            this.Load += new System.EventHandler(DmpAnamnesisDm2Control_Load);
            // The "yes" option can become enabled after the control has loaded, so its
            // EnabledChanged event is a second trigger for the same lookup. _FindingChecked stops
            // the lookup from repeating once it has run.
            _optPathUrinAlbuminExpulsionYes.EnabledChanged += new EventHandler(_optPathUrinAlbuminExpulsionYes_EnabledChanged);
            #endregion
        }

        #endregion

        #region Properties

        /// <summary>
        /// document, that holds the data corresponding to the main tab
        /// </summary>
        internal DmpDocumentationDocument Document
        {
            get { return _Document; }
            set
            {
                // Assigning null throws here, because value is dereferenced. The handlers write
                // through the cached _DiabetesDocument, while the HbA1c code and
                // InitializeControls go through _Document.DocumentationDiabetes, so both must name
                // the same object.
                _Document = value;
                _DiabetesDocument = _Document.DocumentationDiabetes;
            }
        }

        /// <summary>
        /// dmp validator
        /// </summary>
        internal DmpGuiValidationTool Validator
        {
            get { return _Validator; }
            // The radio, HbA1c and eGFR handlers call ValidateField on this, so it must be
            // assigned before the user changes any group.
            set { _Validator = value; }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// update the values of the UserControls
        /// </summary>
        public void InitializeControls()
        {
            // Setting DataSource refreshes only the three bound check boxes. Every other field has
            // no binding and is set by hand below.
            _bsDiabetes.DataSource = _Document.DocumentationDiabetes;
            // Only Type1 gets the DM1 caption; any other DiabetesType shows the DM2 caption and
            // replaces the default text set in InitializeComponent.
            grpDiabetes.Text = _Document.DocumentationDiabetes.DiabetesType == DmpDiabetesType.Type1 ? SR.DMP_DA_DM1 : SR.DMP_DA_DM2;


            // Setting Checked fires the option's CheckedChanged handler, which writes the same
            // value back and revalidates. A property without a value unchecks nothing, so options
            // checked by an earlier call stay checked.
            if (_DiabetesDocument.PathUrinAlbuminExpulsion.HasValue)
            {
                switch (_DiabetesDocument.PathUrinAlbuminExpulsion.Value)
                {
                    case DmpExaminationStatus.Yes:
                        _optPathUrinAlbuminExpulsionYes.Checked = true;
                        break;
                    case DmpExaminationStatus.No:
                        _optPathUrinAlbuminExpulsionNo.Checked = true;
                        break;
                    case DmpExaminationStatus.NotExamined:
                        _optPathUrinAlbuminExpulsionNotExamined.Checked = true;
                        break;
                }
            }

            if (_DiabetesDocument.PulseStatus.HasValue)
            {
                switch (_DiabetesDocument.PulseStatus.Value)
                {
                    case DmpFootStatus.Inconspicuous:
                        _optPulseStatusInconspicuous.Checked = true;
                        break;
                    case DmpFootStatus.Conspicuous:
                        _optPulseStatusConspicuous.Checked = true;
                        break;
                    case DmpFootStatus.NotEvaluated:
                        _optPulseStatusNotEvaluated.Checked = true;
                        break;
                }
            }

            if (_DiabetesDocument.Esthesiometry.HasValue)
            {
                switch (_DiabetesDocument.Esthesiometry.Value)
                {
                    case DmpFootStatus.Inconspicuous:
                        _optEsthesiometryStatusInconspicuous.Checked = true;
                        break;
                    case DmpFootStatus.Conspicuous:
                        _optEsthesiometryStatusConspicuous.Checked = true;
                        break;
                    case DmpFootStatus.NotEvaluated:
                        _optEsthesiometryStatusNotEvaluated.Checked = true;
                        break;
                }
            }

            // Foot status is loaded before affected foot, Wagner and Armstrong because each of
            // their handlers calls ValidateMandatoryFields. That method unchecks them again unless
            // the conspicuous foot option is already checked, so loading them first would store
            // null.
            if (_DiabetesDocument.FootStatus.HasValue)
            {
                switch (_DiabetesDocument.FootStatus.Value)
                {
                    case DmpFootStatus.Inconspicuous:
                        _optFootStatusInconspicuous.Checked = true;
                        break;
                    case DmpFootStatus.Conspicuous:
                        _optFootStatusConspicuous.Checked = true;
                        break;
                    case DmpFootStatus.NotEvaluated:
                        _optFootStatusNotEvaluated.Checked = true;
                        break;
                }
            }

            if (_DiabetesDocument.AffectedFoot.HasValue)
            {
                switch (_DiabetesDocument.AffectedFoot.Value)
                {
                    case DmpAffectedFoot.Left:
                        _optAffectedFootLeft.Checked = true;
                        break;
                    case DmpAffectedFoot.Right:
                        _optAffectedFootRight.Checked = true;
                        break;
                }
            }

            // WagnerStage is a plain int. Only 0 to 5 select an option; any other number leaves
            // the group as it is.
            if (_DiabetesDocument.WagnerStage.HasValue)
            {
                switch (_DiabetesDocument.WagnerStage.Value)
                {
                    case 0:
                        _optWagner0.Checked = true;
                        break;
                    case 1:
                        _optWagner1.Checked = true;
                        break;
                    case 2:
                        _optWagner2.Checked = true;
                        break;
                    case 3:
                        _optWagner3.Checked = true;
                        break;
                    case 4:
                        _optWagner4.Checked = true;
                        break;
                    case 5:
                        _optWagner5.Checked = true;
                        break;
                }
            }

            if (_DiabetesDocument.ArmstrongClassification.HasValue)
            {
                switch (_DiabetesDocument.ArmstrongClassification.Value)
                {
                    case DmpArmstrongClassification.A:
                        _optAmstrongA.Checked = true;
                        break;
                    case DmpArmstrongClassification.B:
                        _optAmstrongB.Checked = true;
                        break;
                    case DmpArmstrongClassification.C:
                        _optAmstrongC.Checked = true;
                        break;
                    case DmpArmstrongClassification.D:
                        _optAmstrongD.Checked = true;
                        break;
                }
            }

            // A stored percentage always wins. Only the newer mode falls back to the mmol/mol
            // value, because the mol box is hidden in the older one.
            if (DmpUtilities.IsPreQ32015())
            {
                if (_DiabetesDocument.HbA1cValuePercentage.HasValue)
                {
                    _txtHbA1cValuePerc.Text = _DiabetesDocument.HbA1cValuePercentage.ToString();
                }
            }
            else
            {
                if (_DiabetesDocument.HbA1cValuePercentage.HasValue)
                {
                    // Setting this text fires HbA1cValue_TextChanged, which empties and disables
                    // the mol box and parses the text back into HbA1cValuePercentage. ToString and
                    // decimal.TryParse both use the current culture, so the value round-trips.
                    _txtHbA1cValuePerc.Text = _DiabetesDocument.HbA1cValuePercentage.ToString();
                }
                else if (_DiabetesDocument.HbA1cValueMol.HasValue)
                {
                    _txtHbA1cValueMol.Text = _DiabetesDocument.HbA1cValueMol.ToString();
                }

                if (_DiabetesDocument.Injektionsstellen.HasValue)
                {
                    switch (_DiabetesDocument.Injektionsstellen.Value)
                    {
                        case DmpInjektionsstellen.Inconspicuous:
                            _optInjectionSiteInconspicuous.Checked = true;
                            break;
                        case DmpInjektionsstellen.Conspicuous:
                            _optInjectionSiteConspicuous.Checked = true;
                            break;
                        case DmpInjektionsstellen.NotEvaluated:
                            _optInjectionSiteNotEvaluated.Checked = true;
                            break;
                    }
                }

                if (_DiabetesDocument.eGFR != null)
                {
                    // NichtBestimmt is a nullable bool, and only true ticks the box. Ticking it
                    // fires _chkEgfr_CheckedChanged, which empties the KOF text, so a stored KOF
                    // is not shown in that case.
                    if (_DiabetesDocument.eGFR.NichtBestimmt != null && _DiabetesDocument.eGFR.NichtBestimmt == true)
                    {
                        _chkEgfrNotSpecified.Checked = true;
                    }
                    else if (_DiabetesDocument.eGFR.KOF.HasValue)
                    {
                        _txtEgfrKof.Text = _DiabetesDocument.eGFR.KOF.ToString();
                    }
                }
            }

            // Called once at the end so the label colours match the loaded state even when no
            // option above was set and no handler fired.
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Diabetes report changes - it has been created a specific diabetes report for <3 Quarter 2015 reports
        /// </summary>
        private void HideAfterQ32015()
        {
            // In the older mode the eGFR and injection-site labels and panels are hidden and the
            // panels disposed. The mmol/mol box and its unit label are only hidden and stay in the
            // form.
            if (DmpUtilities.IsPreQ32015())
            {
                _lblEgfr.Visible = false;
                _pnlEgfr.Visible = false;
                this.Controls.Remove(this._pnlEgfr);
                this._pnlEgfr.Dispose();
                //HbAc mol
                _txtHbA1cValueMol.Visible = false;
                _lblHbA1cMol.Visible = false;
                //Injection Site
                _lblInjectionSite.Visible = false;
                _pnlInjectionSite.Visible = false;
                this.Controls.Remove(this._pnlInjectionSite);
                this._pnlInjectionSite.Dispose();
            }
        }

        #endregion

        #region 事件处理方法

        /// <summary>
        /// Event handler when dmp finding "path urin albumin expulsion" yes option is set enabled or not
        /// If enabled true, it checks if finding "HBA1 Level" was already checked or not
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _optPathUrinAlbuminExpulsionYes_EnabledChanged(object sender, EventArgs e)
        {
            // Only the change to enabled starts the lookup; becoming disabled does nothing.
            if (_optPathUrinAlbuminExpulsionYes.Enabled)
            {
                Check_LastDMPHBA1Level();
            }
        }

        /// <summary>
        /// Checks the dmp last hba1 level value and offers it for selection
        /// </summary>
        private void Check_LastDMPHBA1Level()
        {
            // Check if the finding "HBA1 Level" was already checked or not
            //-------------------------------------------------------------
            if (_FindingChecked)
            {
                // The flag is set only after a lookup has run in Create or Update mode, so every
                // later trigger returns here.
                return;
            }

            // Get the last value for the HBA1 Level
            //--------------------------------------
            if (_Document != null)
            {
                // The control three parents up is read as a DmpMainControl. In any view mode other
                // than Create or Update, no dialog appears and _FindingChecked stays false, so a
                // later trigger checks again.
                if ((this.Parent.Parent.Parent as DmpMainControl)._DocViewMode == DmpDocumentationViewMode.Create
                    || (this.Parent.Parent.Parent as DmpMainControl)._DocViewMode == DmpDocumentationViewMode.Update)
                {
                    // The using block disposes the history service after both lists have been
                    // read. The entries are fetched by the current patient's PatientID.
                    using (IPatientHistoryService patHistoryService = ServiceManager.GetService<IPatientHistoryService>())
                    {
                        Dorrezo.Evlerio.Beo.PatientManagement.LastPatientHistoryEntryDates values = patHistoryService.GetLastPatientHistoryEntryDates(_Document.CurrentPatient.PatientID);

                        if (values.LastDMPHBA1List != null
                            && values.LastDMPHBA1List.Count > 0)
                        {
                            //Check the last hba1 level
                            Dorrezo.Evlerio.Beo.PatientManagement.LastDMPHBA1 lasthba1 = null;

                            // Only a Yes result reads SelectedHBA1. Any other result, or a null
                            // selection, leaves the HbA1c boxes unchanged.
                            DmpLastFindingValueSelectionDialog fData = new DmpLastFindingValueSelectionDialog(values.LastDMPHBA1List);

                            if (fData.ShowDialog() == DialogResult.Yes)
                            {
                                lasthba1 = fData.SelectedHBA1;
                            }

                            fData.Dispose();

                            if (lasthba1 != null)
                            {
                                // Clearing the mol text first fires HbA1cValue_TextChanged, which
                                // re-enables the percentage box that a mol entry may have
                                // disabled. The percentage assignment then clears the mol value
                                // and stores the chosen level as HbA1cValuePercentage.
                                _txtHbA1cValueMol.Text = string.Empty;
                                _txtHbA1cValuePerc.Text = lasthba1.LastDMPHBA1Level.ToString();
                            }
                        }

                        //The eGFR diabetes type 2 is not supported befor the Diabetes type 2 report v2015
                        if (!DmpUtilities.IsPreQ32015())
                        {
                            if (values.LastDMPGFRList != null && values.LastDMPGFRList.Count > 0)
                            {
                                Dorrezo.Evlerio.Beo.PatientManagement.LastDMPGFR lastGFR = null;

                                // The GFR list is offered in a second, separate dialog after the
                                // HbA1c one, with the same Yes-only rule.
                                DmpLastFindingValueSelectionDialog gfrDataDialog = new DmpLastFindingValueSelectionDialog(values.LastDMPGFRList);

                                if (gfrDataDialog.ShowDialog() == DialogResult.Yes)
                                {
                                    lastGFR = gfrDataDialog.SelectedGFR;
                                }

                                gfrDataDialog.Dispose();

                                if (lastGFR != null)
                                {
                                    // Unticking first re-enables the KOF box through
                                    // _chkEgfr_CheckedChanged and sets NichtBestimmt to null. The
                                    // new text then fires _txtEgfrKof_TextChanged, which parses it
                                    // into eGFR.KOF and disables the check box.
                                    _chkEgfrNotSpecified.Checked = false;
                                    _txtEgfrKof.Text = lastGFR.LastDMPGFRLevel.ToString();
                                }
                            }
                        }
                    }

                    // This is set even when both lists were empty or the user declined both
                    // dialogs. As a result the offer is made at most once per control instance.
                    _FindingChecked = true;
                }
            }
        }

        /// <summary>
        /// Load event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DmpAnamnesisDm2Control_Load(object sender, EventArgs e)
        {
            // If Document is still null when the control loads, nothing happens and the flag stays
            // false, so the EnabledChanged trigger can still run the lookup later.
            Check_LastDMPHBA1Level();
        }

        /// <summary>
        /// EventHandler for click on label with open Armstrongtable-File-Command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnOpenArmstrongWagnerTable_Click(object sender, EventArgs e)
        {
            // The table form is shown modally and disposed by the using block when it closes.
            using (FrmArmstrongWagnerTable w = new FrmArmstrongWagnerTable())
            {
                w.ShowDialog();
            }
            
        }

        /// <summary>
        /// handler for radiobutons eg. 2.4.76.01 / 03 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _optAffectedFoot_CheckedChanged(object sender, EventArgs e)
        {
            // When neither side is checked, for example while the foot section is being cleared,
            // AffectedFoot is set to null.
            _DiabetesDocument.AffectedFoot = null;

            if (_optAffectedFootLeft.Checked)
            {
                _DiabetesDocument.AffectedFoot = DmpAffectedFoot.Left;
            }

            if (_optAffectedFootRight.Checked)
            {
                _DiabetesDocument.AffectedFoot = DmpAffectedFoot.Right;
            }

            // Unlike the other radio handlers, this one makes no ValidateField call; it only
            // refreshes the label colours.
            ValidateMandatoryFields();
        }

        /// <summary>
        /// handler for radiobutons eg. 2.4.76.01 / 03 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _optAmstrong_CheckedChanged(object sender, EventArgs e) {
            // The handler runs both for the option being unchecked and for the one being checked,
            // and each run recomputes the value from all four options. Starting from null means
            // that no checked option stores null.
            DmpArmstrongClassification? targetValue = null;

            if (_optAmstrongA.Checked) {
                targetValue = DmpArmstrongClassification.A;
            }

            if (_optAmstrongB.Checked) {
                targetValue = DmpArmstrongClassification.B;
            }

            if (_optAmstrongC.Checked) {
                targetValue = DmpArmstrongClassification.C;
            }

            if (_optAmstrongD.Checked) {
                targetValue = DmpArmstrongClassification.D;
            }

            _DiabetesDocument.ArmstrongClassification = targetValue;
            // Validator must already be assigned, because this call dereferences it.
            _Validator.ValidateField(_pnlAmstrong);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// handler for radiobutons eg. 2.4.76.01 / 03 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _optEsthesiometryStatus_CheckedChanged(object sender, EventArgs e) {
            // Same recompute-from-all-options pattern as the Armstrong handler, so the value is
            // null when no option is checked.
            DmpFootStatus? targetValue = null;

            if (_optEsthesiometryStatusConspicuous.Checked) {
                targetValue = DmpFootStatus.Conspicuous;
            }

            if (_optEsthesiometryStatusInconspicuous.Checked) {
                targetValue = DmpFootStatus.Inconspicuous;
            }

            if (_optEsthesiometryStatusNotEvaluated.Checked) {
                targetValue = DmpFootStatus.NotEvaluated;
            }

            _DiabetesDocument.Esthesiometry = targetValue;
            _Validator.ValidateField(_pnlEsthesiometry);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// handler for radiobutons eg. 2.4.76.01 / 03 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _optFootStatus_CheckedChanged(object sender, EventArgs e) {
            // Moving FootStatus away from Conspicuous clears the dependent Wagner, Armstrong and
            // affected-foot entries, through the ValidateMandatoryFields call at the end.
            DmpFootStatus? targetValue = null;

            if (_optFootStatusConspicuous.Checked) {
                targetValue = DmpFootStatus.Conspicuous;
            }

            if (_optFootStatusInconspicuous.Checked) {
                targetValue = DmpFootStatus.Inconspicuous;
            }

            if (_optFootStatusNotEvaluated.Checked) {
                targetValue = DmpFootStatus.NotEvaluated;
            }

            _DiabetesDocument.FootStatus = targetValue;
            _Validator.ValidateField(_pnlFootStatus);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// handler for radiobutons eg. 2.4.76.01 / 03 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _optPathUrinAlbuminExpulsion_CheckedChanged(object sender, EventArgs e) {
            // Checking "yes" here stores the value only. The history lookup is tied to the
            // option's enabled state, not to its checked state.
            DmpExaminationStatus? targetValue = null;

            if (_optPathUrinAlbuminExpulsionNo.Checked) {
                targetValue = DmpExaminationStatus.No;
            }

            if (_optPathUrinAlbuminExpulsionNotExamined.Checked) {
                targetValue = DmpExaminationStatus.NotExamined;
            }

            if (_optPathUrinAlbuminExpulsionYes.Checked) {
                targetValue = DmpExaminationStatus.Yes;
            }

            _DiabetesDocument.PathUrinAlbuminExpulsion = targetValue;
            _Validator.ValidateField(_pnlPathUrinAlbuminExpulsion);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// handler for radiobutons eg. 2.4.76.01 / 03 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _optPulseStatus_CheckedChanged(object sender, EventArgs e) {
            DmpFootStatus? targetValue = null;

            if (_optPulseStatusConspicuous.Checked) {
                targetValue = DmpFootStatus.Conspicuous;
            }

            if (_optPulseStatusInconspicuous.Checked) {
                targetValue = DmpFootStatus.Inconspicuous;
            }

            if (_optPulseStatusNotEvaluated.Checked) {
                targetValue = DmpFootStatus.NotEvaluated;
            }

            _DiabetesDocument.PulseStatus = targetValue;
            _Validator.ValidateField(_pnlPulseStatus);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// handler for radiobutons eg. 2.4.76.01 / 03 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _optWagner_CheckedChanged(object sender, EventArgs e) {
            // Option n maps to stage n, so _optWagner3 gives WagnerStage 3, and no checked option
            // gives null.
            int? targetValue = null;

            if (_optWagner0.Checked) {
                targetValue = 0;
            }

            if (_optWagner1.Checked) {
                targetValue = 1;
            }

            if (_optWagner2.Checked) {
                targetValue = 2;
            }

            if (_optWagner3.Checked) {
                targetValue = 3;
            }

            if (_optWagner4.Checked) {
                targetValue = 4;
            }

            if (_optWagner5.Checked) {
                targetValue = 5;
            }

            _DiabetesDocument.WagnerStage = targetValue;
            _Validator.ValidateField(_pnlWagner);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// handler for radiobutons eg. 2.4.76.01 / 03 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _optInjectionSite_CheckedChanged(object sender, EventArgs e)
        {
            // These options exist only in the newer mode. They follow the same recompute pattern
            // and write to Injektionsstellen.
            DmpInjektionsstellen? targetValue = null;

            if (_optInjectionSiteConspicuous.Checked)
            {
                targetValue = DmpInjektionsstellen.Conspicuous;
            }

            if (_optInjectionSiteInconspicuous.Checked)
            {
                targetValue = DmpInjektionsstellen.Inconspicuous;
            }

            if (_optInjectionSiteNotEvaluated.Checked)
            {
                targetValue = DmpInjektionsstellen.NotEvaluated;
            }

            _DiabetesDocument.Injektionsstellen = targetValue;
            _Validator.ValidateField(_pnlInjectionSite);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// When a value is entered in HbA1cValue Mol the Percentage field is cleared and disabled
        /// When a value is entered in HbA1cValue Percentage the Mol field is cleared and disabled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HbA1cValue_TextChanged(object sender, EventArgs e)
        {
            // Both HbA1c boxes share this handler, and the text it clears re-enters it. Example:
            // typing "53" in the mol box empties and disables the percentage box, sets
            // HbA1cValuePercentage to null and HbA1cValueMol to 53. The second branch then sees an
            // empty percentage box and keeps the mol box enabled.
            if (_txtHbA1cValueMol.Text != string.Empty)
            {
                _txtHbA1cValuePerc.Text = string.Empty;
                _txtHbA1cValuePerc.Enabled = false;
                _Document.DocumentationDiabetes.HbA1cValuePercentage = null;

                int result;

                // Text that is not a whole number, such as "5x" or "53.5", stores null while the
                // text stays visible. The mandatory label still counts it as filled.
                if (int.TryParse(_txtHbA1cValueMol.Text, out result))
                {
                    _Document.DocumentationDiabetes.HbA1cValueMol = result;
                }
                else
                {
                    _Document.DocumentationDiabetes.HbA1cValueMol = null;
                }
            }
            else
            {
                _txtHbA1cValuePerc.Enabled = true;
            }

            // Each branch clears the other unit's box, so the two units cannot both stay filled. A
            // percentage entry disables the mol box until the percentage box is empty again.
            if (_txtHbA1cValuePerc.Text != string.Empty)
            {
                _txtHbA1cValueMol.Text = string.Empty;
                _txtHbA1cValueMol.Enabled = false;
                _Document.DocumentationDiabetes.HbA1cValueMol = null;

                decimal result;

                // decimal.TryParse follows the current culture, so whether "7.5" or "7,5" parses
                // depends on it. A failed parse stores null.
                if (decimal.TryParse(_txtHbA1cValuePerc.Text, out result))
                {
                    _Document.DocumentationDiabetes.HbA1cValuePercentage = result;
                }
                else
                {
                    _Document.DocumentationDiabetes.HbA1cValuePercentage = null;
                }
            }
            else
            {
                _txtHbA1cValueMol.Enabled = true;
            }

            // Both units share _pnlHbA1c, so they are validated as one field.
            _Validator.ValidateField(_pnlHbA1c);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Validation event handler for check eGFR box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _chkEgfr_Validate(object sender, BindingCompleteEventArgs e)
        {
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Changes mandatory indicator visualization for hba1c
        /// </summary>
        private void ValidateMandatoryFields()
        {
            //HbA1c Value
            if (DmpUtilities.IsPreQ32015())
            {
                // The older mode counts only the percentage box, because the mol box is hidden
                // there. The newer mode accepts either unit.
                if (_txtHbA1cValuePerc.Text == string.Empty)
                {
                    _lblHbA1cValue.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    _lblHbA1cValue.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
            }
            else
            {
                if (_txtHbA1cValuePerc.Text == string.Empty && _txtHbA1cValueMol.Text == string.Empty)
                {
                    _lblHbA1cValue.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
                else
                {
                    _lblHbA1cValue.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }

                // Injection site is marked mandatory only in the newer mode.
                if (_optInjectionSiteInconspicuous.Checked || _optInjectionSiteConspicuous.Checked || _optInjectionSiteNotEvaluated.Checked)
                {
                    _lblInjectionSite.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblInjectionSite.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                //eGFR
                if (_chkEgfrNotSpecified.Checked || _txtEgfrKof.Text != string.Empty)
                {
                    _lblEgfr.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblEgfr.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }
            }

            //Pathologische Urin-Albumin-Ausscheidung
            if (_optPathUrinAlbuminExpulsionYes.Checked || _optPathUrinAlbuminExpulsionNo.Checked || _optPathUrinAlbuminExpulsionNotExamined.Checked)
            {
                _lblPathUrinAlbuminExpulsion.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
            else
            {
                _lblPathUrinAlbuminExpulsion.ForeColor = DmpUtilities.MANDATORY_COLOR;
            }

            // The age is counted in full years at the creation date. When the birth date is
            // present, CreatedDate must have a value.
            DateTime? birthDate = DmpBirthDateHelper.ParsePatientBirthDate(_Document.CurrentPatient.BirthDate);

            // Without a birth date the age is -1, so the test below fails.
            int yearsSinceBirth = birthDate == null
                ? -1
                : DmpBirthDateHelper.AgeInFullYears(birthDate.Value, _Document.DocumentationDiabetes.CreatedDate.Value);

            // The foot labels are recoloured only for patients aged 18 or over with a real birth
            // date. Otherwise they are left untouched and keep whatever colour they last had.
            if (birthDate != null && birthDate != DateTime.MinValue && yearsSinceBirth >= 18)
            {
                //Pulsstatus
                if (_optPulseStatusConspicuous.Checked || _optPulseStatusInconspicuous.Checked || _optPulseStatusNotEvaluated.Checked)
                {
                    _lblPulseStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblPulseStatus.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                //Sensibilitätsprüfung
                if (_optEsthesiometryStatusConspicuous.Checked || _optEsthesiometryStatusInconspicuous.Checked || _optEsthesiometryStatusNotEvaluated.Checked)
                {
                    _lblEsthesiometryStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblEsthesiometryStatus.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                //Fußstatus
                if (_optFootStatusConspicuous.Checked || _optFootStatusInconspicuous.Checked || _optFootStatusNotEvaluated.Checked)
                {
                    _lblFootStatus.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                }
                else
                {
                    _lblFootStatus.ForeColor = DmpUtilities.MANDATORY_COLOR;
                }

                //Auffälliger Fußstatus
                //Angabe des schwerer betroffenen Fußes
                //auffaelligerfussstatus_grad_nach_wagner
                if (_optFootStatusConspicuous.Checked)
                {
                    //Grad nach Wagner
                    if (_optWagner0.Checked || _optWagner1.Checked || _optWagner2.Checked || _optWagner3.Checked || _optWagner4.Checked || _optWagner5.Checked)
                    {
                        _lblWagner.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblWagner.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }

                    //Grad nach Armstrong
                    if (_optAmstrongA.Checked || _optAmstrongB.Checked || _optAmstrongC.Checked || _optAmstrongD.Checked)
                    {
                        _lblAmstrong.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
                    }
                    else
                    {
                        _lblAmstrong.ForeColor = DmpUtilities.MANDATORY_COLOR;
                    }
                }
            }

            //Auffaelliger Fufstatus Gruppenbox
            if (_optFootStatusConspicuous.Checked)
            {
                _grpFootStatusConspicious.Enabled = true;
            }
            else
            {
                // Unchecking these options fires their handlers. Those set WagnerStage and
                // ArmstrongClassification to null and call this method again. The nested call
                // makes no further change because the options are already unchecked. The
                // affected-foot handler sets AffectedFoot to null.
                _optAmstrongA.Checked = false;
                _optAmstrongB.Checked = false;
                _optAmstrongC.Checked = false;
                _optAmstrongD.Checked = false;
                _optWagner0.Checked = false;
                _optWagner1.Checked = false;
                _optWagner2.Checked = false;
                _optWagner3.Checked = false;
                _optWagner4.Checked = false;
                _optWagner5.Checked = false;
                _optAffectedFootLeft.Checked = false;
                _optAffectedFootRight.Checked = false;
                // The group is disabled only after its options are unchecked, so no foot details
                // can be entered until Conspicuous is chosen again.
                _grpFootStatusConspicious.Enabled = false;
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// change enability of eGFR-value textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _chkEgfr_CheckedChanged(object sender, EventArgs e)
        {
            // Emptying the KOF text fires _txtEgfrKof_TextChanged, which sets eGFR.KOF to null.
            // Ticking the box therefore also removes a stored KOF.
            if (_chkEgfrNotSpecified.Checked)
            {
                _txtEgfrKof.Text = string.Empty;
                _txtEgfrKof.Enabled = false;
            }
            else
            {
                _txtEgfrKof.Enabled = true;
            }

            if (_chkEgfrNotSpecified.Checked)
            {
                // Unticking stores null rather than false, so the field counts as unset. eGFR
                // itself must not be null, since it is dereferenced here.
                _DiabetesDocument.eGFR.NichtBestimmt = true;
            }
            else
            {
                _DiabetesDocument.eGFR.NichtBestimmt = null;
            }
            Validator.ValidateField(_pnlEgfr);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// convert textbox text to integer value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _txtEgfrKof_TextChanged(object sender, EventArgs e)
        {
            // While the KOF box holds any text, the not-determined box is disabled, so the user
            // can fill only one of the two eGFR inputs at a time.
            if (string.IsNullOrEmpty(_txtEgfrKof.Text))
            {
                _chkEgfrNotSpecified.Enabled = true;
            }
            else
            {
                _chkEgfrNotSpecified.Enabled = false;
            }

            if (string.IsNullOrEmpty(_txtEgfrKof.Text))
            {
                _DiabetesDocument.eGFR.KOF = null;
            }
            else
            {
                int intValue;
                // MaxLength 9 keeps typed input within int range: the largest is 999999999, below
                // 2147483647. Non-numeric text such as "60a" stores null.
                if (int.TryParse(_txtEgfrKof.Text, out intValue))
                {
                    _DiabetesDocument.eGFR.KOF = intValue;
                }
                else
                {
                    _DiabetesDocument.eGFR.KOF = null;
                }
            }
            Validator.ValidateField(_pnlEgfr);
            ValidateMandatoryFields();
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Owns components such as _bsDiabetes, which Dispose releases.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Its DataSource starts as the DmpDocumentationDiabetes type, so the nested binding paths
        /// resolve before InitializeControls assigns the real document.
        /// </summary>
        private System.Windows.Forms.BindingSource _bsDiabetes;
        private Label _lblHbA1cValue;
        private Label _lblHbA1cProzent;
        private Label _lblPathUrinAlbuminExpulsion;
        private Label label4;
        private GroupBox _grpFootStatusConspicious;
        private Button _btnOpenArmstrongWagnerTable;
        private Panel _pnlAmstrong;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optAmstrongD;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optAmstrongC;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optAmstrongB;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optAmstrongA;
        private Panel _pnlWagner;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optWagner5;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optWagner4;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optWagner3;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optWagner2;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optWagner1;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optWagner0;
        private Panel _pnlAffectedFoot;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optAffectedFootRight;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optAffectedFootLeft;
        private Label _lblAmstrong;
        private Label _lblWagner;
        private Label label8;
        private TextBox _txtHbA1cValuePerc;
        private Panel _pnlPathUrinAlbuminExpulsion;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optPathUrinAlbuminExpulsionNotExamined;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optPathUrinAlbuminExpulsionNo;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optPathUrinAlbuminExpulsionYes;
        private GroupBox _grpFootStatus;
        private Panel _pnlFootStatus;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optFootStatusNotEvaluated;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optFootStatusConspicuous;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optFootStatusInconspicuous;
        private Label _lblFootStatus;
        private Panel _pnlPulseStatus;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optPulseStatusNotEvaluated;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optPulseStatusConspicuous;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optPulseStatusInconspicuous;
        private Label _lblPulseStatus;
        private Panel _pnlEsthesiometry;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optEsthesiometryStatusNotEvaluated;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optEsthesiometryStatusConspicuous;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optEsthesiometryStatusInconspicuous;
        private Label _lblEsthesiometryStatus;
        private CheckBox _chkDiabeticNephropathy;
        private CheckBox _chkDiabeticNeuropathy;
        private CheckBox _chkDiabeticRetinopathy;
        private Label _lblHbA1cMol;
        private TextBox _txtHbA1cValueMol;
        private Label _lblEgfr;
        private Panel _pnlEgfr;
        private TextBox _txtEgfrKof;
        private Label _lblEgfrKof;
        private CheckBox _chkEgfrNotSpecified;
        private Label _lblInjectionSite;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optInjectionSiteInconspicuous;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optInjectionSiteConspicuous;
        private Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton _optInjectionSiteNotEvaluated;
        private GroupBox grpDiabetes;
        private Panel _pnlInjectionSite;
        private Panel _pnlHbA1c;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose(true), not on the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The HbA1c boxes sit in _pnlHbA1c, eGFR in _pnlEgfr and
        /// injection site in _pnlInjectionSite, all inside grpDiabetes, and the dependent Wagner,
        /// Armstrong and affected-foot panels sit inside _grpFootStatusConspicious. Every option of
        /// a group is wired to one shared CheckedChanged handler, and both HbA1c boxes to
        /// HbA1cValue_TextChanged. MaxLength is 4 for the percentage box, 3 for mmol/mol and 9 for
        /// KOF.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._bsDiabetes = new System.Windows.Forms.BindingSource(this.components);
            this._lblHbA1cValue = new System.Windows.Forms.Label();
            this._lblHbA1cProzent = new System.Windows.Forms.Label();
            this._lblPathUrinAlbuminExpulsion = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._grpFootStatusConspicious = new System.Windows.Forms.GroupBox();
            this._btnOpenArmstrongWagnerTable = new System.Windows.Forms.Button();
            this._pnlAmstrong = new System.Windows.Forms.Panel();
            this._optAmstrongD = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optAmstrongC = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optAmstrongB = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optAmstrongA = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._pnlWagner = new System.Windows.Forms.Panel();
            this._optWagner5 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optWagner4 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optWagner3 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optWagner2 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optWagner1 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optWagner0 = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._pnlAffectedFoot = new System.Windows.Forms.Panel();
            this._optAffectedFootRight = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optAffectedFootLeft = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._lblAmstrong = new System.Windows.Forms.Label();
            this._lblWagner = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this._txtHbA1cValuePerc = new System.Windows.Forms.TextBox();
            this._pnlPathUrinAlbuminExpulsion = new System.Windows.Forms.Panel();
            this._optPathUrinAlbuminExpulsionNotExamined = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optPathUrinAlbuminExpulsionNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optPathUrinAlbuminExpulsionYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._grpFootStatus = new System.Windows.Forms.GroupBox();
            this._pnlFootStatus = new System.Windows.Forms.Panel();
            this._optFootStatusNotEvaluated = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optFootStatusConspicuous = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optFootStatusInconspicuous = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._lblFootStatus = new System.Windows.Forms.Label();
            this._pnlPulseStatus = new System.Windows.Forms.Panel();
            this._optPulseStatusNotEvaluated = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optPulseStatusConspicuous = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optPulseStatusInconspicuous = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._lblPulseStatus = new System.Windows.Forms.Label();
            this._pnlEsthesiometry = new System.Windows.Forms.Panel();
            this._optEsthesiometryStatusNotEvaluated = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optEsthesiometryStatusConspicuous = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optEsthesiometryStatusInconspicuous = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._lblEsthesiometryStatus = new System.Windows.Forms.Label();
            this._chkDiabeticNephropathy = new System.Windows.Forms.CheckBox();
            this._chkDiabeticNeuropathy = new System.Windows.Forms.CheckBox();
            this._chkDiabeticRetinopathy = new System.Windows.Forms.CheckBox();
            this._lblHbA1cMol = new System.Windows.Forms.Label();
            this._txtHbA1cValueMol = new System.Windows.Forms.TextBox();
            this._lblEgfr = new System.Windows.Forms.Label();
            this._pnlEgfr = new System.Windows.Forms.Panel();
            this._txtEgfrKof = new System.Windows.Forms.TextBox();
            this._lblEgfrKof = new System.Windows.Forms.Label();
            this._chkEgfrNotSpecified = new System.Windows.Forms.CheckBox();
            this._lblInjectionSite = new System.Windows.Forms.Label();
            this._optInjectionSiteInconspicuous = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optInjectionSiteConspicuous = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optInjectionSiteNotEvaluated = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this.grpDiabetes = new System.Windows.Forms.GroupBox();
            this._pnlHbA1c = new System.Windows.Forms.Panel();
            this._pnlInjectionSite = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this._bsDiabetes)).BeginInit();
            this._grpFootStatusConspicious.SuspendLayout();
            this._pnlAmstrong.SuspendLayout();
            this._pnlWagner.SuspendLayout();
            this._pnlAffectedFoot.SuspendLayout();
            this._pnlPathUrinAlbuminExpulsion.SuspendLayout();
            this._grpFootStatus.SuspendLayout();
            this._pnlFootStatus.SuspendLayout();
            this._pnlPulseStatus.SuspendLayout();
            this._pnlEsthesiometry.SuspendLayout();
            this._pnlEgfr.SuspendLayout();
            this.grpDiabetes.SuspendLayout();
            this._pnlHbA1c.SuspendLayout();
            this._pnlInjectionSite.SuspendLayout();
            this.SuspendLayout();
            // 
            // _bsDiabetes
            // 
            this._bsDiabetes.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationDiabetes);
            // 
            // _lblHbA1cValue
            // 
            this._lblHbA1cValue.AutoSize = true;
            this._lblHbA1cValue.Location = new System.Drawing.Point(6, 22);
            this._lblHbA1cValue.Name = "_lblHbA1cValue";
            this._lblHbA1cValue.Size = new System.Drawing.Size(69, 13);
            this._lblHbA1cValue.TabIndex = 0;
            this._lblHbA1cValue.Text = "HbA1c-Wert:";
            this._lblHbA1cValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblHbA1cProzent
            // 
            this._lblHbA1cProzent.AutoSize = true;
            this._lblHbA1cProzent.Location = new System.Drawing.Point(57, 6);
            this._lblHbA1cProzent.Name = "_lblHbA1cProzent";
            this._lblHbA1cProzent.Size = new System.Drawing.Size(15, 13);
            this._lblHbA1cProzent.TabIndex = 2;
            this._lblHbA1cProzent.Text = "%";
            this._lblHbA1cProzent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblPathUrinAlbuminExpulsion
            // 
            this._lblPathUrinAlbuminExpulsion.AutoSize = true;
            this._lblPathUrinAlbuminExpulsion.Location = new System.Drawing.Point(233, 22);
            this._lblPathUrinAlbuminExpulsion.Name = "_lblPathUrinAlbuminExpulsion";
            this._lblPathUrinAlbuminExpulsion.Size = new System.Drawing.Size(209, 13);
            this._lblPathUrinAlbuminExpulsion.TabIndex = 3;
            this._lblPathUrinAlbuminExpulsion.Text = "Pathologische Urin-Albumin-Ausscheidung:";
            this._lblPathUrinAlbuminExpulsion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Spätfolgen:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _grpFootStatusConspicious
            // 
            this._grpFootStatusConspicious.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._grpFootStatusConspicious.Controls.Add(this._btnOpenArmstrongWagnerTable);
            this._grpFootStatusConspicious.Controls.Add(this._pnlAmstrong);
            this._grpFootStatusConspicious.Controls.Add(this._pnlWagner);
            this._grpFootStatusConspicious.Controls.Add(this._pnlAffectedFoot);
            this._grpFootStatusConspicious.Controls.Add(this._lblAmstrong);
            this._grpFootStatusConspicious.Controls.Add(this._lblWagner);
            this._grpFootStatusConspicious.Controls.Add(this.label8);
            this._grpFootStatusConspicious.Location = new System.Drawing.Point(370, 122);
            this._grpFootStatusConspicious.Name = "_grpFootStatusConspicious";
            this._grpFootStatusConspicious.Size = new System.Drawing.Size(330, 119);
            this._grpFootStatusConspicious.TabIndex = 8;
            this._grpFootStatusConspicious.TabStop = false;
            this._grpFootStatusConspicious.Text = "auffälliger Fußstatus";
            // 
            // _btnOpenArmstrongWagnerTable
            // 
            this._btnOpenArmstrongWagnerTable.BackColor = System.Drawing.Color.Transparent;
            this._btnOpenArmstrongWagnerTable.FlatAppearance.BorderSize = 0;
            this._btnOpenArmstrongWagnerTable.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._btnOpenArmstrongWagnerTable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._btnOpenArmstrongWagnerTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnOpenArmstrongWagnerTable.ForeColor = System.Drawing.Color.Transparent;
            this._btnOpenArmstrongWagnerTable.Image = SR.Informationen_16;
            this._btnOpenArmstrongWagnerTable.Location = new System.Drawing.Point(2, 11);
            this._btnOpenArmstrongWagnerTable.Name = "_btnOpenArmstrongWagnerTable";
            this._btnOpenArmstrongWagnerTable.Size = new System.Drawing.Size(22, 24);
            this._btnOpenArmstrongWagnerTable.TabIndex = 0;
            this._btnOpenArmstrongWagnerTable.UseVisualStyleBackColor = false;
            this._btnOpenArmstrongWagnerTable.Click += new System.EventHandler(this._btnOpenArmstrongWagnerTable_Click);
            // 
            // _pnlAmstrong
            // 
            this._pnlAmstrong.Controls.Add(this._optAmstrongD);
            this._pnlAmstrong.Controls.Add(this._optAmstrongC);
            this._pnlAmstrong.Controls.Add(this._optAmstrongB);
            this._pnlAmstrong.Controls.Add(this._optAmstrongA);
            this._pnlAmstrong.Location = new System.Drawing.Point(109, 88);
            this._pnlAmstrong.Name = "_pnlAmstrong";
            this._pnlAmstrong.Size = new System.Drawing.Size(220, 20);
            this._pnlAmstrong.TabIndex = 5;
            // 
            // _optAmstrongD
            // 
            this._optAmstrongD.AutoSize = true;
            this._optAmstrongD.Location = new System.Drawing.Point(112, 1);
            this._optAmstrongD.Name = "_optAmstrongD";
            this._optAmstrongD.Size = new System.Drawing.Size(33, 17);
            this._optAmstrongD.TabIndex = 3;
            this._optAmstrongD.TabStop = true;
            this._optAmstrongD.Text = "D";
            this._optAmstrongD.UseVisualStyleBackColor = true;
            this._optAmstrongD.CheckedChanged += new System.EventHandler(this._optAmstrong_CheckedChanged);
            // 
            // _optAmstrongC
            // 
            this._optAmstrongC.AutoSize = true;
            this._optAmstrongC.Location = new System.Drawing.Point(75, 1);
            this._optAmstrongC.Name = "_optAmstrongC";
            this._optAmstrongC.Size = new System.Drawing.Size(32, 17);
            this._optAmstrongC.TabIndex = 2;
            this._optAmstrongC.TabStop = true;
            this._optAmstrongC.Text = "C";
            this._optAmstrongC.UseVisualStyleBackColor = true;
            this._optAmstrongC.CheckedChanged += new System.EventHandler(this._optAmstrong_CheckedChanged);
            // 
            // _optAmstrongB
            // 
            this._optAmstrongB.AutoSize = true;
            this._optAmstrongB.Location = new System.Drawing.Point(38, 1);
            this._optAmstrongB.Name = "_optAmstrongB";
            this._optAmstrongB.Size = new System.Drawing.Size(32, 17);
            this._optAmstrongB.TabIndex = 1;
            this._optAmstrongB.TabStop = true;
            this._optAmstrongB.Text = "B";
            this._optAmstrongB.UseVisualStyleBackColor = true;
            this._optAmstrongB.CheckedChanged += new System.EventHandler(this._optAmstrong_CheckedChanged);
            // 
            // _optAmstrongA
            // 
            this._optAmstrongA.AutoSize = true;
            this._optAmstrongA.Location = new System.Drawing.Point(1, 1);
            this._optAmstrongA.Name = "_optAmstrongA";
            this._optAmstrongA.Size = new System.Drawing.Size(32, 17);
            this._optAmstrongA.TabIndex = 0;
            this._optAmstrongA.TabStop = true;
            this._optAmstrongA.Text = "A";
            this._optAmstrongA.UseVisualStyleBackColor = true;
            this._optAmstrongA.CheckedChanged += new System.EventHandler(this._optAmstrong_CheckedChanged);
            // 
            // _pnlWagner
            // 
            this._pnlWagner.Controls.Add(this._optWagner5);
            this._pnlWagner.Controls.Add(this._optWagner4);
            this._pnlWagner.Controls.Add(this._optWagner3);
            this._pnlWagner.Controls.Add(this._optWagner2);
            this._pnlWagner.Controls.Add(this._optWagner1);
            this._pnlWagner.Controls.Add(this._optWagner0);
            this._pnlWagner.Location = new System.Drawing.Point(109, 62);
            this._pnlWagner.Name = "_pnlWagner";
            this._pnlWagner.Size = new System.Drawing.Size(220, 20);
            this._pnlWagner.TabIndex = 4;
            // 
            // _optWagner5
            // 
            this._optWagner5.AutoSize = true;
            this._optWagner5.Location = new System.Drawing.Point(186, 1);
            this._optWagner5.Name = "_optWagner5";
            this._optWagner5.Size = new System.Drawing.Size(31, 17);
            this._optWagner5.TabIndex = 5;
            this._optWagner5.TabStop = true;
            this._optWagner5.Text = "5";
            this._optWagner5.UseVisualStyleBackColor = true;
            this._optWagner5.CheckedChanged += new System.EventHandler(this._optWagner_CheckedChanged);
            // 
            // _optWagner4
            // 
            this._optWagner4.AutoSize = true;
            this._optWagner4.Location = new System.Drawing.Point(149, 1);
            this._optWagner4.Name = "_optWagner4";
            this._optWagner4.Size = new System.Drawing.Size(31, 17);
            this._optWagner4.TabIndex = 4;
            this._optWagner4.TabStop = true;
            this._optWagner4.Text = "4";
            this._optWagner4.UseVisualStyleBackColor = true;
            this._optWagner4.CheckedChanged += new System.EventHandler(this._optWagner_CheckedChanged);
            // 
            // _optWagner3
            // 
            this._optWagner3.AutoSize = true;
            this._optWagner3.Location = new System.Drawing.Point(112, 1);
            this._optWagner3.Name = "_optWagner3";
            this._optWagner3.Size = new System.Drawing.Size(31, 17);
            this._optWagner3.TabIndex = 3;
            this._optWagner3.TabStop = true;
            this._optWagner3.Text = "3";
            this._optWagner3.UseVisualStyleBackColor = true;
            this._optWagner3.CheckedChanged += new System.EventHandler(this._optWagner_CheckedChanged);
            // 
            // _optWagner2
            // 
            this._optWagner2.AutoSize = true;
            this._optWagner2.Location = new System.Drawing.Point(75, 1);
            this._optWagner2.Name = "_optWagner2";
            this._optWagner2.Size = new System.Drawing.Size(31, 17);
            this._optWagner2.TabIndex = 2;
            this._optWagner2.TabStop = true;
            this._optWagner2.Text = "2";
            this._optWagner2.UseVisualStyleBackColor = true;
            this._optWagner2.CheckedChanged += new System.EventHandler(this._optWagner_CheckedChanged);
            // 
            // _optWagner1
            // 
            this._optWagner1.AutoSize = true;
            this._optWagner1.Location = new System.Drawing.Point(38, 1);
            this._optWagner1.Name = "_optWagner1";
            this._optWagner1.Size = new System.Drawing.Size(31, 17);
            this._optWagner1.TabIndex = 1;
            this._optWagner1.TabStop = true;
            this._optWagner1.Text = "1";
            this._optWagner1.UseVisualStyleBackColor = true;
            this._optWagner1.CheckedChanged += new System.EventHandler(this._optWagner_CheckedChanged);
            // 
            // _optWagner0
            // 
            this._optWagner0.AutoSize = true;
            this._optWagner0.Location = new System.Drawing.Point(1, 1);
            this._optWagner0.Name = "_optWagner0";
            this._optWagner0.Size = new System.Drawing.Size(31, 17);
            this._optWagner0.TabIndex = 0;
            this._optWagner0.TabStop = true;
            this._optWagner0.Text = "0";
            this._optWagner0.UseVisualStyleBackColor = true;
            this._optWagner0.CheckedChanged += new System.EventHandler(this._optWagner_CheckedChanged);
            // 
            // _pnlAffectedFoot
            // 
            this._pnlAffectedFoot.Controls.Add(this._optAffectedFootRight);
            this._pnlAffectedFoot.Controls.Add(this._optAffectedFootLeft);
            this._pnlAffectedFoot.Location = new System.Drawing.Point(204, 36);
            this._pnlAffectedFoot.Name = "_pnlAffectedFoot";
            this._pnlAffectedFoot.Size = new System.Drawing.Size(110, 20);
            this._pnlAffectedFoot.TabIndex = 3;
            // 
            // _optAffectedFootRight
            // 
            this._optAffectedFootRight.AutoSize = true;
            this._optAffectedFootRight.Location = new System.Drawing.Point(53, 1);
            this._optAffectedFootRight.Name = "_optAffectedFootRight";
            this._optAffectedFootRight.Size = new System.Drawing.Size(54, 17);
            this._optAffectedFootRight.TabIndex = 2;
            this._optAffectedFootRight.TabStop = true;
            this._optAffectedFootRight.Text = "rechts";
            this._optAffectedFootRight.UseVisualStyleBackColor = true;
            this._optAffectedFootRight.CheckedChanged += new System.EventHandler(this._optAffectedFoot_CheckedChanged);
            // 
            // _optAffectedFootLeft
            // 
            this._optAffectedFootLeft.AutoSize = true;
            this._optAffectedFootLeft.Location = new System.Drawing.Point(1, 1);
            this._optAffectedFootLeft.Name = "_optAffectedFootLeft";
            this._optAffectedFootLeft.Size = new System.Drawing.Size(46, 17);
            this._optAffectedFootLeft.TabIndex = 1;
            this._optAffectedFootLeft.TabStop = true;
            this._optAffectedFootLeft.Text = "links";
            this._optAffectedFootLeft.UseVisualStyleBackColor = true;
            this._optAffectedFootLeft.CheckedChanged += new System.EventHandler(this._optAffectedFoot_CheckedChanged);
            // 
            // _lblAmstrong
            // 
            this._lblAmstrong.AutoSize = true;
            this._lblAmstrong.Location = new System.Drawing.Point(2, 91);
            this._lblAmstrong.Name = "_lblAmstrong";
            this._lblAmstrong.Size = new System.Drawing.Size(107, 13);
            this._lblAmstrong.TabIndex = 3;
            this._lblAmstrong.Text = "Grad nach Armstrong";
            this._lblAmstrong.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblWagner
            // 
            this._lblWagner.AutoSize = true;
            this._lblWagner.Location = new System.Drawing.Point(2, 65);
            this._lblWagner.Name = "_lblWagner";
            this._lblWagner.Size = new System.Drawing.Size(98, 13);
            this._lblWagner.TabIndex = 1;
            this._lblWagner.Text = "Grad nach Wagner";
            this._lblWagner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(199, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Angabe des schwerer betroffenen Fußes";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _txtHbA1cValuePerc
            // 
            this._txtHbA1cValuePerc.Location = new System.Drawing.Point(3, 3);
            this._txtHbA1cValuePerc.MaxLength = 4;
            this._txtHbA1cValuePerc.Name = "_txtHbA1cValuePerc";
            this._txtHbA1cValuePerc.Size = new System.Drawing.Size(48, 20);
            this._txtHbA1cValuePerc.TabIndex = 0;
            this._txtHbA1cValuePerc.TextChanged += new System.EventHandler(this.HbA1cValue_TextChanged);
            // 
            // _pnlPathUrinAlbuminExpulsion
            // 
            this._pnlPathUrinAlbuminExpulsion.Controls.Add(this._optPathUrinAlbuminExpulsionNotExamined);
            this._pnlPathUrinAlbuminExpulsion.Controls.Add(this._optPathUrinAlbuminExpulsionNo);
            this._pnlPathUrinAlbuminExpulsion.Controls.Add(this._optPathUrinAlbuminExpulsionYes);
            this._pnlPathUrinAlbuminExpulsion.Location = new System.Drawing.Point(448, 19);
            this._pnlPathUrinAlbuminExpulsion.Name = "_pnlPathUrinAlbuminExpulsion";
            this._pnlPathUrinAlbuminExpulsion.Size = new System.Drawing.Size(193, 20);
            this._pnlPathUrinAlbuminExpulsion.TabIndex = 1;
            // 
            // _optPathUrinAlbuminExpulsionNotExamined
            // 
            this._optPathUrinAlbuminExpulsionNotExamined.AutoSize = true;
            this._optPathUrinAlbuminExpulsionNotExamined.Location = new System.Drawing.Point(91, 1);
            this._optPathUrinAlbuminExpulsionNotExamined.Name = "_optPathUrinAlbuminExpulsionNotExamined";
            this._optPathUrinAlbuminExpulsionNotExamined.Size = new System.Drawing.Size(101, 17);
            this._optPathUrinAlbuminExpulsionNotExamined.TabIndex = 2;
            this._optPathUrinAlbuminExpulsionNotExamined.TabStop = true;
            this._optPathUrinAlbuminExpulsionNotExamined.Text = "nicht untersucht";
            this._optPathUrinAlbuminExpulsionNotExamined.UseVisualStyleBackColor = true;
            this._optPathUrinAlbuminExpulsionNotExamined.CheckedChanged += new System.EventHandler(this._optPathUrinAlbuminExpulsion_CheckedChanged);
            // 
            // _optPathUrinAlbuminExpulsionNo
            // 
            this._optPathUrinAlbuminExpulsionNo.AutoSize = true;
            this._optPathUrinAlbuminExpulsionNo.Location = new System.Drawing.Point(40, 1);
            this._optPathUrinAlbuminExpulsionNo.Name = "_optPathUrinAlbuminExpulsionNo";
            this._optPathUrinAlbuminExpulsionNo.Size = new System.Drawing.Size(45, 17);
            this._optPathUrinAlbuminExpulsionNo.TabIndex = 1;
            this._optPathUrinAlbuminExpulsionNo.TabStop = true;
            this._optPathUrinAlbuminExpulsionNo.Text = "nein";
            this._optPathUrinAlbuminExpulsionNo.UseVisualStyleBackColor = true;
            this._optPathUrinAlbuminExpulsionNo.CheckedChanged += new System.EventHandler(this._optPathUrinAlbuminExpulsion_CheckedChanged);
            // 
            // _optPathUrinAlbuminExpulsionYes
            // 
            this._optPathUrinAlbuminExpulsionYes.AutoSize = true;
            this._optPathUrinAlbuminExpulsionYes.Location = new System.Drawing.Point(3, 1);
            this._optPathUrinAlbuminExpulsionYes.Name = "_optPathUrinAlbuminExpulsionYes";
            this._optPathUrinAlbuminExpulsionYes.Size = new System.Drawing.Size(33, 17);
            this._optPathUrinAlbuminExpulsionYes.TabIndex = 0;
            this._optPathUrinAlbuminExpulsionYes.TabStop = true;
            this._optPathUrinAlbuminExpulsionYes.Text = "ja";
            this._optPathUrinAlbuminExpulsionYes.UseVisualStyleBackColor = true;
            this._optPathUrinAlbuminExpulsionYes.CheckedChanged += new System.EventHandler(this._optPathUrinAlbuminExpulsion_CheckedChanged);
            // 
            // _grpFootStatus
            // 
            this._grpFootStatus.Controls.Add(this._pnlFootStatus);
            this._grpFootStatus.Controls.Add(this._pnlPulseStatus);
            this._grpFootStatus.Controls.Add(this._pnlEsthesiometry);
            this._grpFootStatus.Location = new System.Drawing.Point(6, 122);
            this._grpFootStatus.Name = "_grpFootStatus";
            this._grpFootStatus.Size = new System.Drawing.Size(366, 119);
            this._grpFootStatus.TabIndex = 7;
            this._grpFootStatus.TabStop = false;
            this._grpFootStatus.Text = "Fußstatus";
            // 
            // _pnlFootStatus
            // 
            this._pnlFootStatus.AutoSize = true;
            this._pnlFootStatus.Controls.Add(this._optFootStatusNotEvaluated);
            this._pnlFootStatus.Controls.Add(this._optFootStatusConspicuous);
            this._pnlFootStatus.Controls.Add(this._optFootStatusInconspicuous);
            this._pnlFootStatus.Controls.Add(this._lblFootStatus);
            this._pnlFootStatus.Location = new System.Drawing.Point(2, 87);
            this._pnlFootStatus.Name = "_pnlFootStatus";
            this._pnlFootStatus.Size = new System.Drawing.Size(323, 21);
            this._pnlFootStatus.TabIndex = 2;
            // 
            // _optFootStatusNotEvaluated
            // 
            this._optFootStatusNotEvaluated.AutoSize = true;
            this._optFootStatusNotEvaluated.Location = new System.Drawing.Point(230, 1);
            this._optFootStatusNotEvaluated.Name = "_optFootStatusNotEvaluated";
            this._optFootStatusNotEvaluated.Size = new System.Drawing.Size(90, 17);
            this._optFootStatusNotEvaluated.TabIndex = 2;
            this._optFootStatusNotEvaluated.TabStop = true;
            this._optFootStatusNotEvaluated.Text = "nicht erhoben";
            this._optFootStatusNotEvaluated.UseVisualStyleBackColor = true;
            this._optFootStatusNotEvaluated.CheckedChanged += new System.EventHandler(this._optFootStatus_CheckedChanged);
            // 
            // _optFootStatusConspicuous
            // 
            this._optFootStatusConspicuous.AutoSize = true;
            this._optFootStatusConspicuous.Location = new System.Drawing.Point(170, 1);
            this._optFootStatusConspicuous.Name = "_optFootStatusConspicuous";
            this._optFootStatusConspicuous.Size = new System.Drawing.Size(61, 17);
            this._optFootStatusConspicuous.TabIndex = 1;
            this._optFootStatusConspicuous.TabStop = true;
            this._optFootStatusConspicuous.Text = "auffällig";
            this._optFootStatusConspicuous.UseVisualStyleBackColor = true;
            this._optFootStatusConspicuous.CheckedChanged += new System.EventHandler(this._optFootStatus_CheckedChanged);
            // 
            // _optFootStatusInconspicuous
            // 
            this._optFootStatusInconspicuous.AutoSize = true;
            this._optFootStatusInconspicuous.Location = new System.Drawing.Point(98, 1);
            this._optFootStatusInconspicuous.Name = "_optFootStatusInconspicuous";
            this._optFootStatusInconspicuous.Size = new System.Drawing.Size(73, 17);
            this._optFootStatusInconspicuous.TabIndex = 0;
            this._optFootStatusInconspicuous.TabStop = true;
            this._optFootStatusInconspicuous.Text = "unauffällig";
            this._optFootStatusInconspicuous.UseVisualStyleBackColor = true;
            this._optFootStatusInconspicuous.CheckedChanged += new System.EventHandler(this._optFootStatus_CheckedChanged);
            // 
            // _lblFootStatus
            // 
            this._lblFootStatus.AutoSize = true;
            this._lblFootStatus.Location = new System.Drawing.Point(0, 3);
            this._lblFootStatus.Name = "_lblFootStatus";
            this._lblFootStatus.Size = new System.Drawing.Size(53, 13);
            this._lblFootStatus.TabIndex = 0;
            this._lblFootStatus.Text = "Fußstatus";
            this._lblFootStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlPulseStatus
            // 
            this._pnlPulseStatus.AutoSize = true;
            this._pnlPulseStatus.Controls.Add(this._optPulseStatusNotEvaluated);
            this._pnlPulseStatus.Controls.Add(this._optPulseStatusConspicuous);
            this._pnlPulseStatus.Controls.Add(this._optPulseStatusInconspicuous);
            this._pnlPulseStatus.Controls.Add(this._lblPulseStatus);
            this._pnlPulseStatus.Location = new System.Drawing.Point(2, 35);
            this._pnlPulseStatus.Name = "_pnlPulseStatus";
            this._pnlPulseStatus.Size = new System.Drawing.Size(323, 21);
            this._pnlPulseStatus.TabIndex = 0;
            // 
            // _optPulseStatusNotEvaluated
            // 
            this._optPulseStatusNotEvaluated.AutoSize = true;
            this._optPulseStatusNotEvaluated.Location = new System.Drawing.Point(230, 1);
            this._optPulseStatusNotEvaluated.Name = "_optPulseStatusNotEvaluated";
            this._optPulseStatusNotEvaluated.Size = new System.Drawing.Size(90, 17);
            this._optPulseStatusNotEvaluated.TabIndex = 2;
            this._optPulseStatusNotEvaluated.TabStop = true;
            this._optPulseStatusNotEvaluated.Text = "nicht erhoben";
            this._optPulseStatusNotEvaluated.UseVisualStyleBackColor = true;
            this._optPulseStatusNotEvaluated.CheckedChanged += new System.EventHandler(this._optPulseStatus_CheckedChanged);
            // 
            // _optPulseStatusConspicuous
            // 
            this._optPulseStatusConspicuous.AutoSize = true;
            this._optPulseStatusConspicuous.Location = new System.Drawing.Point(170, 1);
            this._optPulseStatusConspicuous.Name = "_optPulseStatusConspicuous";
            this._optPulseStatusConspicuous.Size = new System.Drawing.Size(61, 17);
            this._optPulseStatusConspicuous.TabIndex = 1;
            this._optPulseStatusConspicuous.TabStop = true;
            this._optPulseStatusConspicuous.Text = "auffällig";
            this._optPulseStatusConspicuous.UseVisualStyleBackColor = true;
            this._optPulseStatusConspicuous.CheckedChanged += new System.EventHandler(this._optPulseStatus_CheckedChanged);
            // 
            // _optPulseStatusInconspicuous
            // 
            this._optPulseStatusInconspicuous.AutoSize = true;
            this._optPulseStatusInconspicuous.Location = new System.Drawing.Point(98, 1);
            this._optPulseStatusInconspicuous.Name = "_optPulseStatusInconspicuous";
            this._optPulseStatusInconspicuous.Size = new System.Drawing.Size(73, 17);
            this._optPulseStatusInconspicuous.TabIndex = 0;
            this._optPulseStatusInconspicuous.TabStop = true;
            this._optPulseStatusInconspicuous.Text = "unauffällig";
            this._optPulseStatusInconspicuous.UseVisualStyleBackColor = true;
            this._optPulseStatusInconspicuous.CheckedChanged += new System.EventHandler(this._optPulseStatus_CheckedChanged);
            // 
            // _lblPulseStatus
            // 
            this._lblPulseStatus.AutoSize = true;
            this._lblPulseStatus.Location = new System.Drawing.Point(0, 3);
            this._lblPulseStatus.Name = "_lblPulseStatus";
            this._lblPulseStatus.Size = new System.Drawing.Size(55, 13);
            this._lblPulseStatus.TabIndex = 0;
            this._lblPulseStatus.Text = "Pulsstatus";
            this._lblPulseStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlEsthesiometry
            // 
            this._pnlEsthesiometry.AutoSize = true;
            this._pnlEsthesiometry.Controls.Add(this._optEsthesiometryStatusNotEvaluated);
            this._pnlEsthesiometry.Controls.Add(this._optEsthesiometryStatusConspicuous);
            this._pnlEsthesiometry.Controls.Add(this._optEsthesiometryStatusInconspicuous);
            this._pnlEsthesiometry.Controls.Add(this._lblEsthesiometryStatus);
            this._pnlEsthesiometry.Location = new System.Drawing.Point(2, 61);
            this._pnlEsthesiometry.Name = "_pnlEsthesiometry";
            this._pnlEsthesiometry.Size = new System.Drawing.Size(344, 21);
            this._pnlEsthesiometry.TabIndex = 1;
            // 
            // _optEsthesiometryStatusNotEvaluated
            // 
            this._optEsthesiometryStatusNotEvaluated.AutoSize = true;
            this._optEsthesiometryStatusNotEvaluated.Location = new System.Drawing.Point(230, 1);
            this._optEsthesiometryStatusNotEvaluated.Name = "_optEsthesiometryStatusNotEvaluated";
            this._optEsthesiometryStatusNotEvaluated.Size = new System.Drawing.Size(111, 17);
            this._optEsthesiometryStatusNotEvaluated.TabIndex = 2;
            this._optEsthesiometryStatusNotEvaluated.TabStop = true;
            this._optEsthesiometryStatusNotEvaluated.Text = "nicht durchgeführt";
            this._optEsthesiometryStatusNotEvaluated.UseVisualStyleBackColor = true;
            this._optEsthesiometryStatusNotEvaluated.CheckedChanged += new System.EventHandler(this._optEsthesiometryStatus_CheckedChanged);
            // 
            // _optEsthesiometryStatusConspicuous
            // 
            this._optEsthesiometryStatusConspicuous.AutoSize = true;
            this._optEsthesiometryStatusConspicuous.Location = new System.Drawing.Point(170, 1);
            this._optEsthesiometryStatusConspicuous.Name = "_optEsthesiometryStatusConspicuous";
            this._optEsthesiometryStatusConspicuous.Size = new System.Drawing.Size(61, 17);
            this._optEsthesiometryStatusConspicuous.TabIndex = 1;
            this._optEsthesiometryStatusConspicuous.TabStop = true;
            this._optEsthesiometryStatusConspicuous.Text = "auffällig";
            this._optEsthesiometryStatusConspicuous.UseVisualStyleBackColor = true;
            this._optEsthesiometryStatusConspicuous.CheckedChanged += new System.EventHandler(this._optEsthesiometryStatus_CheckedChanged);
            // 
            // _optEsthesiometryStatusInconspicuous
            // 
            this._optEsthesiometryStatusInconspicuous.AutoSize = true;
            this._optEsthesiometryStatusInconspicuous.Location = new System.Drawing.Point(98, 1);
            this._optEsthesiometryStatusInconspicuous.Name = "_optEsthesiometryStatusInconspicuous";
            this._optEsthesiometryStatusInconspicuous.Size = new System.Drawing.Size(73, 17);
            this._optEsthesiometryStatusInconspicuous.TabIndex = 0;
            this._optEsthesiometryStatusInconspicuous.TabStop = true;
            this._optEsthesiometryStatusInconspicuous.Text = "unauffällig";
            this._optEsthesiometryStatusInconspicuous.UseVisualStyleBackColor = true;
            this._optEsthesiometryStatusInconspicuous.CheckedChanged += new System.EventHandler(this._optEsthesiometryStatus_CheckedChanged);
            // 
            // _lblEsthesiometryStatus
            // 
            this._lblEsthesiometryStatus.AutoSize = true;
            this._lblEsthesiometryStatus.Location = new System.Drawing.Point(0, 3);
            this._lblEsthesiometryStatus.Name = "_lblEsthesiometryStatus";
            this._lblEsthesiometryStatus.Size = new System.Drawing.Size(98, 13);
            this._lblEsthesiometryStatus.TabIndex = 0;
            this._lblEsthesiometryStatus.Text = "Sensibilitätsprüfung";
            this._lblEsthesiometryStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _chkDiabeticNephropathy
            // 
            this._chkDiabeticNephropathy.AutoSize = true;
            this._chkDiabeticNephropathy.Location = new System.Drawing.Point(100, 99);
            this._chkDiabeticNephropathy.Name = "_chkDiabeticNephropathy";
            this._chkDiabeticNephropathy.Size = new System.Drawing.Size(149, 17);
            this._chkDiabeticNephropathy.TabIndex = 4;
            this._chkDiabeticNephropathy.Text = "Diabetische Nephropathie";
            this._chkDiabeticNephropathy.UseVisualStyleBackColor = true;
            // 
            // _chkDiabeticNeuropathy
            // 
            this._chkDiabeticNeuropathy.AutoSize = true;
            this._chkDiabeticNeuropathy.Location = new System.Drawing.Point(255, 99);
            this._chkDiabeticNeuropathy.Name = "_chkDiabeticNeuropathy";
            this._chkDiabeticNeuropathy.Size = new System.Drawing.Size(143, 17);
            this._chkDiabeticNeuropathy.TabIndex = 5;
            this._chkDiabeticNeuropathy.Text = "Diabetische Neuropathie";
            this._chkDiabeticNeuropathy.UseVisualStyleBackColor = true;
            // 
            // _chkDiabeticRetinopathy
            // 
            this._chkDiabeticRetinopathy.AutoSize = true;
            this._chkDiabeticRetinopathy.Location = new System.Drawing.Point(404, 99);
            this._chkDiabeticRetinopathy.Name = "_chkDiabeticRetinopathy";
            this._chkDiabeticRetinopathy.Size = new System.Drawing.Size(145, 17);
            this._chkDiabeticRetinopathy.TabIndex = 6;
            this._chkDiabeticRetinopathy.Text = "Diabetische Retinopathie";
            this._chkDiabeticRetinopathy.UseVisualStyleBackColor = true;
            // 
            // _lblHbA1cMol
            // 
            this._lblHbA1cMol.AutoSize = true;
            this._lblHbA1cMol.Location = new System.Drawing.Point(57, 32);
            this._lblHbA1cMol.Name = "_lblHbA1cMol";
            this._lblHbA1cMol.Size = new System.Drawing.Size(52, 13);
            this._lblHbA1cMol.TabIndex = 27;
            this._lblHbA1cMol.Text = "mmol/mol";
            this._lblHbA1cMol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _txtHbA1cValueMol
            // 
            this._txtHbA1cValueMol.Location = new System.Drawing.Point(3, 29);
            this._txtHbA1cValueMol.MaxLength = 3;
            this._txtHbA1cValueMol.Name = "_txtHbA1cValueMol";
            this._txtHbA1cValueMol.Size = new System.Drawing.Size(50, 20);
            this._txtHbA1cValueMol.TabIndex = 1;
            this._txtHbA1cValueMol.TextChanged += new System.EventHandler(this.HbA1cValue_TextChanged);
            // 
            // _lblEgfr
            // 
            this._lblEgfr.AutoSize = true;
            this._lblEgfr.Location = new System.Drawing.Point(233, 48);
            this._lblEgfr.Name = "_lblEgfr";
            this._lblEgfr.Size = new System.Drawing.Size(38, 13);
            this._lblEgfr.TabIndex = 29;
            this._lblEgfr.Text = "eGFR:";
            this._lblEgfr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlEgfr
            // 
            this._pnlEgfr.Controls.Add(this._txtEgfrKof);
            this._pnlEgfr.Controls.Add(this._lblEgfrKof);
            this._pnlEgfr.Controls.Add(this._chkEgfrNotSpecified);
            this._pnlEgfr.Location = new System.Drawing.Point(277, 43);
            this._pnlEgfr.Name = "_pnlEgfr";
            this._pnlEgfr.Size = new System.Drawing.Size(364, 25);
            this._pnlEgfr.TabIndex = 2;
            // 
            // _txtEgfrKof
            // 
            this._txtEgfrKof.Location = new System.Drawing.Point(127, 2);
            this._txtEgfrKof.MaxLength = 9;
            this._txtEgfrKof.Name = "_txtEgfrKof";
            this._txtEgfrKof.Size = new System.Drawing.Size(50, 20);
            this._txtEgfrKof.TabIndex = 1;
            this._txtEgfrKof.TextChanged += new System.EventHandler(this._txtEgfrKof_TextChanged);
            // 
            // _lblEgfrKof
            // 
            this._lblEgfrKof.AutoSize = true;
            this._lblEgfrKof.Location = new System.Drawing.Point(183, 5);
            this._lblEgfrKof.Name = "_lblEgfrKof";
            this._lblEgfrKof.Size = new System.Drawing.Size(99, 13);
            this._lblEgfrKof.TabIndex = 29;
            this._lblEgfrKof.Text = "ml/min/1,73m² KOF";
            this._lblEgfrKof.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _chkEgfrNotSpecified
            // 
            this._chkEgfrNotSpecified.AutoSize = true;
            this._chkEgfrNotSpecified.Location = new System.Drawing.Point(3, 4);
            this._chkEgfrNotSpecified.Name = "_chkEgfrNotSpecified";
            this._chkEgfrNotSpecified.Size = new System.Drawing.Size(95, 17);
            this._chkEgfrNotSpecified.TabIndex = 0;
            this._chkEgfrNotSpecified.Text = "Nicht bestimmt";
            this._chkEgfrNotSpecified.UseVisualStyleBackColor = true;
            this._chkEgfrNotSpecified.CheckedChanged += new System.EventHandler(this._chkEgfr_CheckedChanged);
            // 
            // _lblInjectionSite
            // 
            this._lblInjectionSite.AutoSize = true;
            this._lblInjectionSite.Location = new System.Drawing.Point(-3, 7);
            this._lblInjectionSite.Name = "_lblInjectionSite";
            this._lblInjectionSite.Size = new System.Drawing.Size(85, 13);
            this._lblInjectionSite.TabIndex = 33;
            this._lblInjectionSite.Text = "Injektionsstellen:";
            this._lblInjectionSite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _optInjectionSiteInconspicuous
            // 
            this._optInjectionSiteInconspicuous.AutoSize = true;
            this._optInjectionSiteInconspicuous.Location = new System.Drawing.Point(91, 5);
            this._optInjectionSiteInconspicuous.Name = "_optInjectionSiteInconspicuous";
            this._optInjectionSiteInconspicuous.Size = new System.Drawing.Size(75, 17);
            this._optInjectionSiteInconspicuous.TabIndex = 34;
            this._optInjectionSiteInconspicuous.TabStop = true;
            this._optInjectionSiteInconspicuous.Text = "Unauffällig";
            this._optInjectionSiteInconspicuous.UseVisualStyleBackColor = true;
            this._optInjectionSiteInconspicuous.CheckedChanged += new System.EventHandler(this._optInjectionSite_CheckedChanged);
            // 
            // _optInjectionSiteConspicuous
            // 
            this._optInjectionSiteConspicuous.AutoSize = true;
            this._optInjectionSiteConspicuous.Location = new System.Drawing.Point(246, 5);
            this._optInjectionSiteConspicuous.Name = "_optInjectionSiteConspicuous";
            this._optInjectionSiteConspicuous.Size = new System.Drawing.Size(62, 17);
            this._optInjectionSiteConspicuous.TabIndex = 35;
            this._optInjectionSiteConspicuous.TabStop = true;
            this._optInjectionSiteConspicuous.Text = "Auffällig";
            this._optInjectionSiteConspicuous.UseVisualStyleBackColor = true;
            this._optInjectionSiteConspicuous.CheckedChanged += new System.EventHandler(this._optInjectionSite_CheckedChanged);
            // 
            // _optInjectionSiteNotEvaluated
            // 
            this._optInjectionSiteNotEvaluated.AutoSize = true;
            this._optInjectionSiteNotEvaluated.Location = new System.Drawing.Point(395, 5);
            this._optInjectionSiteNotEvaluated.Name = "_optInjectionSiteNotEvaluated";
            this._optInjectionSiteNotEvaluated.Size = new System.Drawing.Size(92, 17);
            this._optInjectionSiteNotEvaluated.TabIndex = 36;
            this._optInjectionSiteNotEvaluated.TabStop = true;
            this._optInjectionSiteNotEvaluated.Text = "Nicht erhoben";
            this._optInjectionSiteNotEvaluated.UseVisualStyleBackColor = true;
            this._optInjectionSiteNotEvaluated.CheckedChanged += new System.EventHandler(this._optInjectionSite_CheckedChanged);
            // 
            // grpDiabetes
            // 
            this.grpDiabetes.Controls.Add(this._pnlHbA1c);
            this.grpDiabetes.Controls.Add(this._pnlInjectionSite);
            this.grpDiabetes.Controls.Add(this._pnlEgfr);
            this.grpDiabetes.Controls.Add(this._lblEgfr);
            this.grpDiabetes.Controls.Add(this._chkDiabeticRetinopathy);
            this.grpDiabetes.Controls.Add(this._chkDiabeticNeuropathy);
            this.grpDiabetes.Controls.Add(this._chkDiabeticNephropathy);
            this.grpDiabetes.Controls.Add(this._grpFootStatus);
            this.grpDiabetes.Controls.Add(this._pnlPathUrinAlbuminExpulsion);
            this.grpDiabetes.Controls.Add(this._grpFootStatusConspicious);
            this.grpDiabetes.Controls.Add(this.label4);
            this.grpDiabetes.Controls.Add(this._lblPathUrinAlbuminExpulsion);
            this.grpDiabetes.Controls.Add(this._lblHbA1cValue);
            this.grpDiabetes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDiabetes.Location = new System.Drawing.Point(3, 3);
            this.grpDiabetes.Name = "grpDiabetes";
            this.grpDiabetes.Size = new System.Drawing.Size(697, 298);
            this.grpDiabetes.TabIndex = 0;
            this.grpDiabetes.TabStop = false;
            this.grpDiabetes.Text = "Diabetes mellitus Typ 2";
            // 
            // _pnlHbA1c
            // 
            this._pnlHbA1c.Controls.Add(this._txtHbA1cValuePerc);
            this._pnlHbA1c.Controls.Add(this._lblHbA1cProzent);
            this._pnlHbA1c.Controls.Add(this._lblHbA1cMol);
            this._pnlHbA1c.Controls.Add(this._txtHbA1cValueMol);
            this._pnlHbA1c.Location = new System.Drawing.Point(81, 16);
            this._pnlHbA1c.Name = "_pnlHbA1c";
            this._pnlHbA1c.Size = new System.Drawing.Size(112, 53);
            this._pnlHbA1c.TabIndex = 0;
            // 
            // _pnlInjectionSite
            // 
            this._pnlInjectionSite.AutoSize = true;
            this._pnlInjectionSite.Controls.Add(this._lblInjectionSite);
            this._pnlInjectionSite.Controls.Add(this._optInjectionSiteNotEvaluated);
            this._pnlInjectionSite.Controls.Add(this._optInjectionSiteInconspicuous);
            this._pnlInjectionSite.Controls.Add(this._optInjectionSiteConspicuous);
            this._pnlInjectionSite.Location = new System.Drawing.Point(9, 70);
            this._pnlInjectionSite.Name = "_pnlInjectionSite";
            this._pnlInjectionSite.Size = new System.Drawing.Size(631, 27);
            this._pnlInjectionSite.TabIndex = 3;
            // 
            // DmpAnamnesisDiabetesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDiabetes);
            this.Name = "DmpAnamnesisDiabetesControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(703, 304);
            ((System.ComponentModel.ISupportInitialize)(this._bsDiabetes)).EndInit();
            this._grpFootStatusConspicious.ResumeLayout(false);
            this._grpFootStatusConspicious.PerformLayout();
            this._pnlAmstrong.ResumeLayout(false);
            this._pnlAmstrong.PerformLayout();
            this._pnlWagner.ResumeLayout(false);
            this._pnlWagner.PerformLayout();
            this._pnlAffectedFoot.ResumeLayout(false);
            this._pnlAffectedFoot.PerformLayout();
            this._pnlPathUrinAlbuminExpulsion.ResumeLayout(false);
            this._pnlPathUrinAlbuminExpulsion.PerformLayout();
            this._grpFootStatus.ResumeLayout(false);
            this._grpFootStatus.PerformLayout();
            this._pnlFootStatus.ResumeLayout(false);
            this._pnlFootStatus.PerformLayout();
            this._pnlPulseStatus.ResumeLayout(false);
            this._pnlPulseStatus.PerformLayout();
            this._pnlEsthesiometry.ResumeLayout(false);
            this._pnlEsthesiometry.PerformLayout();
            this._pnlEgfr.ResumeLayout(false);
            this._pnlEgfr.PerformLayout();
            this.grpDiabetes.ResumeLayout(false);
            this.grpDiabetes.PerformLayout();
            this._pnlHbA1c.ResumeLayout(false);
            this._pnlHbA1c.PerformLayout();
            this._pnlInjectionSite.ResumeLayout(false);
            this._pnlInjectionSite.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
