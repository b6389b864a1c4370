/*
 * Edits the medication part of a KHK documentation. Document must be set before
 * InitializeControls, which loads the sub-document into the controls and picks one of two layouts;
 * after that each control's change handler writes its choice straight back into the cached
 * sub-document, asks Validator to check the affected panel or control, and recolours the mandatory
 * labels through ValidateMandatoryFields. The _InitControlsRunning flag is raised while
 * InitializeControls loads values, so that handlers fired by those assignments are passed that
 * flag, or return on it directly, instead of treating them as user input. In the statin layout,
 * the dose choice drives whether the contraindication checkbox, the strategy panel and the
 * justification panel are enabled, and resets the panels it disables.
 */
using Dorrezo.Evlerio.Services.Dmp.Contract;
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications
{
    // --------------------------------------------------
    /// <summary>
    /// Medikamentenbox innerhalb einer KHK-Dokumentation.
    /// </summary>
    // --------------------------------------------------
    [System.ComponentModel.ToolboxItem(false)]
    public partial class MedicationKhkControl : UserControl
    {
        /// <summary>
        /// Whole documentation; it stays null until the Document setter runs, and
        /// InitializeControls does nothing while it is null.
        /// </summary>
        private DmpDocumentationDocument _Document = null;
        /// <summary>
        /// Cached KHK sub-document taken from _Document in the setter; every handler reads and
        /// writes this object rather than going through _Document.
        /// </summary>
        private Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationKhk _KhkDocument = null;
        /// <summary>
        /// Handlers call ValidateField on this without a null check, so it must be assigned before
        /// the user can change any field.
        /// </summary>
        private GuiValidation.DmpGuiValidationTool _Validator = null;
        /// <summary>
        /// Set only in InitializeControls and read again by ValidateMandatoryFields; it stays false
        /// until the first initialisation, so the statin checks run by default.
        /// </summary>
        private bool isPreQ22021;

        /// <summary>
        /// True only while InitializeControls pushes document values into the controls, so the
        /// CheckedChanged handlers it triggers do not write those values back or change enabled
        /// states as if the user had clicked.
        /// </summary>
        private bool _InitControlsRunning = false;

        // --------------------------------------------------
        /// <summary>
        /// öffentlicher Standardkonstruktor
        /// </summary>
        // --------------------------------------------------
        public MedicationKhkControl()
        {
            // Builds the child controls, wires their events and applies the resource layout; no
            // document data is shown until Document is set and InitializeControls is called.
            InitializeComponent();
        }

        // --------------------------------------------------
        internal DmpDocumentationDocument Document
        // --------------------------------------------------
        {
            get { return _Document; }
            set
            {
                _Document = value;
                // Dereferences value, so assigning null throws instead of clearing the control.
                _KhkDocument = _Document.DocumentationKhk;
            }
        }

        // --------------------------------------------------
        public GuiValidation.DmpGuiValidationTool Validator
        // --------------------------------------------------
        {
            get { return _Validator; }
            set { _Validator = value; }
        }

        // --------------------------------------------------
        public void InitializeControls()
        // --------------------------------------------------
        {
            // --------------------------------------------------
            if (_Document == null)
            // --------------------------------------------------
                return;

            // Raised before any Checked assignment below; each assignment can raise a
            // CheckedChanged handler synchronously.
            _InitControlsRunning = true;
            // This result selects the layout: true shows the older panel with the HMG-CoA and
            // other-medication fields, false shows the statin dose, strategy and justification
            // panel.
            isPreQ22021 = Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22021(_Document.DocumentationKhk);

            // These three medication controls are loaded in both layouts.
            _ucPlateletAggregationInhibitorKhk.MedicationStatus = _KhkDocument.PlateletAggregationInhibitor;
            _ucBetaBlockerKhk.MedicationStatus = _KhkDocument.BetaBlocker;
            _ucAceInhibitorKhk.MedicationStatus = _KhkDocument.AceInhibitor;

            if (isPreQ22021)
            {
                pnlPreQ22021.Visible = true;
                _pnlStatin.Visible = false;
                _ucHmgCoaReductaseInhibitorKhk.MedicationStatus = _KhkDocument.HmgCoaReductaseInhibitor;

                // Both options are cleared first so that a null OtherMedication leaves neither
                // selected; for example, a value of false then ends up as Yes unchecked and No
                // checked.
                _optOtherMedicationYes.Checked = false;
                _optOtherMedicationNo.Checked = false;
                if (_KhkDocument.OtherMedication.HasValue)
                {
                    _optOtherMedicationYes.Checked = _KhkDocument.OtherMedication.Value;
                    _optOtherMedicationNo.Checked = !_KhkDocument.OtherMedication.Value;
                }
            }
            else
            {
                pnlPreQ22021.Visible = false;
                _pnlStatin.Visible = true;
                // A dose value that matches none of these cases leaves all four radio buttons as
                // they were.
                switch (_KhkDocument.StatinDosierung)
                {
                    case StatinDosis.KeinStatin:
                        _rbStatinDosisKein.Checked = true;
                        break;
                    case StatinDosis.Niedrig:
                        _rbStatinDosisNiedrig.Checked = true;
                        break;
                    case StatinDosis.Moderat:
                        _rbStatinDosisModerat.Checked = true;
                        break;
                    case StatinDosis.Hoch:
                        _rbStatinDosisHoch.Checked = true;
                        break;
                }
                // When the value is null, the checkbox keeps its current state rather than being
                // cleared.
                if (_KhkDocument.StatinKontraindikation.HasValue)
                {
                    _cbStatinKontraindikation.Checked = _KhkDocument.StatinKontraindikation.Value;
                }
                // A KeineAngabe strategy matches no case, so no strategy radio button is checked
                // by this code.
                switch (_KhkDocument.StatinDosierungsStrategie)
                {
                    case StatinStrategie.KeineStrategie:
                        _rbStatinStrategieKeine.Checked = true;
                        break;
                    case StatinStrategie.ZielwertStrategie:
                        _rbStatinStrategieZielwert.Checked = true;
                        break;
                    case StatinStrategie.HochdosisStrategie:
                        _rbStatinStrategieHochdosis.Checked = true;
                        break;
                }
                // Likewise, a KeineAngabe justification leaves all five justification radio
                // buttons untouched.
                switch (_KhkDocument.StatinBegrunedungLowDose)
                {
                    case StatinBegruendung.KeineBegruendung:
                        _rbKeineBegruendung.Checked = true;
                        break;
                    case StatinBegruendung.AblehnungDurchPatienten:
                        _rbAblehnungDurchPatienten.Checked = true;
                        break;
                    case StatinBegruendung.KontraindikationGegenHochdosis:
                        _rbKontraindikationHochdosis.Checked = true;
                        break;
                    case StatinBegruendung.LDLZielwertErreicht:
                        _rbLDLZielwertErreicht.Checked = true;
                        break;
                    case StatinBegruendung.Aufdosierungsphase:
                        _rbAufdosierungsphase.Checked = true;
                        break;
                }
            }
            // Lowered before validation so that later user clicks are handled normally;
            // ValidateMandatoryFields then colours the labels for the freshly loaded state.
            _InitControlsRunning = false;
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Recolours labels only and writes nothing to the document; a label turns MANDATORY_COLOR
        /// when its required input is empty under the current selections.
        /// </summary>
        private void ValidateMandatoryFields()
        {
            // nothing selected
            if (!_optOtherMedicationYes.Checked && !_optOtherMedicationNo.Checked)
                _lblOtherMedication.ForeColor = DmpUtilities.MANDATORY_COLOR;
            else
                _lblOtherMedication.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;

            // NothingChecked on each medication control decides its label colour; the
            // other-medication and HMG-CoA labels are coloured in both layouts, even while their
            // panel is hidden.
            if (_ucPlateletAggregationInhibitorKhk.NothingChecked()) _lblPlateletAggregationInhibitor.ForeColor = DmpUtilities.MANDATORY_COLOR;
            else _lblPlateletAggregationInhibitor.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;

            if (_ucBetaBlockerKhk.NothingChecked()) _lblBetaBlocker.ForeColor = DmpUtilities.MANDATORY_COLOR;
            else _lblBetaBlocker.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;

            if (_ucAceInhibitorKhk.NothingChecked()) _lblAceInhibitor.ForeColor = DmpUtilities.MANDATORY_COLOR;
            else _lblAceInhibitor.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;

            if (_ucHmgCoaReductaseInhibitorKhk.NothingChecked()) _lblHmgCoaReductaseInhibitor.ForeColor = DmpUtilities.MANDATORY_COLOR;
            else _lblHmgCoaReductaseInhibitor.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;

            // The statin rules below apply only to the newer layout.
            if (!isPreQ22021)
            {

                // The dose counts as answered when any dose radio button or the contraindication
                // checkbox is set, so a contraindication alone clears the mandatory colour.
                if (!_rbStatinDosisKein.Checked && !_rbStatinDosisNiedrig.Checked && !_rbStatinDosisModerat.Checked && !_rbStatinDosisHoch.Checked && !_cbStatinKontraindikation.Checked)
                    _lblAktuelleStatinDosis.ForeColor = DmpUtilities.MANDATORY_COLOR;
                else
                    _lblAktuelleStatinDosis.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;

                // A strategy is only required once a real dose is chosen; for example, Niedrig
                // with no strategy selected marks the label, while Kein never does.
                if ((_rbStatinDosisNiedrig.Checked || _rbStatinDosisModerat.Checked || _rbStatinDosisHoch.Checked) && (_rbStatinStrategieKeine.Checked == false && _rbStatinStrategieZielwert.Checked == false && _rbStatinStrategieHochdosis.Checked == false))
                    _lblAktuelleTherapiestrategieStatin.ForeColor = DmpUtilities.MANDATORY_COLOR;
                else
                    _lblAktuelleTherapiestrategieStatin.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;

                //Für prä 4/2026 wird eine Begründung bei Niedrig und Moderat gefordert.
                if ((_rbStatinDosisNiedrig.Checked || (_rbStatinDosisModerat.Checked && Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42026(_Document.DocumentationKhk)))
                    && (_rbKeineBegruendung.Checked == false && _rbAblehnungDurchPatienten.Checked == false && _rbKontraindikationHochdosis.Checked == false && _rbLDLZielwertErreicht.Checked == false && _rbAufdosierungsphase.Checked == false))
                    _lblStatinBegruendung.ForeColor = DmpUtilities.MANDATORY_COLOR;
                else
                    _lblStatinBegruendung.ForeColor = DmpUtilities.NON_MANDATORY_COLOR;
            }
        }

        // --------------------------------------------------
        private void _optOtherMedication_CheckedChanged(object sender, EventArgs e)
        // --------------------------------------------------
        {
            // Returns during initialisation so that loading the stored value does not write it
            // back or re-run validation.
            if (_InitControlsRunning)
                return;

            // DeselectableRadioButton allows both options to end up unchecked, which the last
            // branch stores as null.
            if (_optOtherMedicationYes.Checked)
            {
                // Clearing the opposite option raises this handler again; it finds the same option
                // still checked and writes the same value, so the result is unchanged.
                _optOtherMedicationNo.Checked = false;
                _KhkDocument.OtherMedication = true;
            }
            else if (_optOtherMedicationNo.Checked)
            {
                _optOtherMedicationYes.Checked = false;
                _KhkDocument.OtherMedication = false;
            }
            else
            {
                _KhkDocument.OtherMedication = null;
            }

            // The whole option panel is validated, not the single button that changed.
            Validator.ValidateField(_pnlOtherMedicationKhk);
            ValidateMandatoryFields();
        }

        // --------------------------------------------------
        private void _ucPlateletAggregationInhibitor_CheckStateChanged(object sender, EventArgs e)
        // --------------------------------------------------
        {
            // Platelet-aggregation and ACE inhibitor are validated on CheckStateChanged; the beta
            // blocker and HMG-CoA controls are validated through MandatoryFieldStatusChanged
            // instead, because their CheckStateChanged handlers are empty.
            Validator.ValidateField(_ucPlateletAggregationInhibitorKhk);
            ValidateMandatoryFields();
        }


        // --------------------------------------------------
        private void _ucBetaBlocker_CheckStateChanged(object sender, EventArgs e)
        // --------------------------------------------------
        {
        }

        // --------------------------------------------------
        private void _ucAceInhibitor_CheckStateChanged(object sender, EventArgs e)
        // --------------------------------------------------
        {
            Validator.ValidateField(_ucAceInhibitorKhk);
            ValidateMandatoryFields();
        }

        // --------------------------------------------------
        private void _ucHmgCoaReductaseInhibitor_CheckStateChanged(object sender, EventArgs e)
        // --------------------------------------------------
        {
        }

        // --------------------------------------------------
        private void _ucMedicationStatus_MandatoryFieldStatusChanged(object sender, EventArgs e)
        // --------------------------------------------------
        {
            // Shared by the HMG-CoA and beta-blocker controls, so sender is the medication control
            // that raised the event; a non-Control sender would make the cast throw.
            Validator.ValidateField((Control)sender);
            ValidateMandatoryFields();
        }

        // --------------------------------------------------
        private void _rbStatinDosis_CheckedChanged(object sender, EventArgs e)
        // --------------------------------------------------
        {
            //Abfrage, ob das Event manuell durch InitControlsRunning gestartet wurde.
            if (DmpUtilities.ConsumeIrrelevantRadiobuttonCheck(sender, _InitControlsRunning))
            {
                // Events consumed by the helper, which also receives the initialisation flag, end
                // here without touching the document, enabled states or validation.
                return;
            }

            //Handling der Enablesteuerung der aktiven Unterkategorien bzw resetten aller Checkboxen, wenn nicht aktiv.
            if (_rbStatinDosisHoch.Checked || _rbStatinDosisModerat.Checked || _rbStatinDosisNiedrig.Checked)
            {
                // If the checkbox was checked, clearing it runs its own handler first, which
                // stores false and enables both sub-panels; the assignments that follow then apply
                // the dose rules over that.
                _cbStatinKontraindikation.Checked = false;
                _cbStatinKontraindikation.Enabled = false;
                _pnlStatinStrategie.Enabled = true;
                // Whether a justification is allowed depends on dose and documentation date: Hoch
                // never takes one, Moderat takes one only on documentations before Q4/2026, and
                // Niedrig always does. For example, Moderat on a later documentation resets and
                // disables the justification panel.
                if (_rbStatinDosisHoch.Checked || (_rbStatinDosisModerat.Checked && !Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42026(_Document.DocumentationKhk)))
                {
                    ResetStatinBegruendung();
                    _pnlStatinBegruendung.Enabled = false;
                }
                else
                {
                    _pnlStatinBegruendung.Enabled = true;
                }
            }
            else
            {
                // With Kein or no dose selected, the contraindication can be set again, and
                // strategy and justification are reset and locked because they only apply to a
                // real dose.
                _cbStatinKontraindikation.Enabled = true;
                ResetStatinStrategie();
                _pnlStatinStrategie.Enabled = false;
                ResetStatinBegruendung();
                _pnlStatinBegruendung.Enabled = false;
            }

            //Setzen der radiobuttons
            if (_rbStatinDosisHoch.Checked)
                _KhkDocument.StatinDosierung = StatinDosis.Hoch;
            else if (_rbStatinDosisModerat.Checked)
                _KhkDocument.StatinDosierung = StatinDosis.Moderat;
            else if (_rbStatinDosisNiedrig.Checked)
                _KhkDocument.StatinDosierung = StatinDosis.Niedrig;
            else if (_rbStatinDosisKein.Checked)
                _KhkDocument.StatinDosierung = StatinDosis.KeinStatin;

            // Only true is written here; false is stored by the checkbox handler whenever the box
            // is cleared.
            if (_cbStatinKontraindikation.Checked)
                _KhkDocument.StatinKontraindikation = true;

            // All three panels are revalidated because the code above can reset or disable the
            // strategy and justification panels.
            Validator.ValidateField(_pnlStatinDosis);
            Validator.ValidateField(_pnlStatinStrategie);
            Validator.ValidateField(_pnlStatinBegruendung);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Unchecking each radio button raises _rbStatinStrategie_CheckedChanged, which finds
        /// nothing checked and writes nothing; the KeineAngabe assignment at the end is therefore
        /// the value left in the document.
        /// </summary>
        private void ResetStatinStrategie()
        {
            _rbStatinStrategieHochdosis.Checked = false;
            _rbStatinStrategieZielwert.Checked = false;
            _rbStatinStrategieKeine.Checked = false;
            // KeineAngabe has no radio button, so InitializeControls will show no strategy
            // selected for it.
            _KhkDocument.StatinDosierungsStrategie = StatinStrategie.KeineAngabe;
        }
        /// <summary>
        /// Works like ResetStatinStrategie: the justification handler writes nothing while all five
        /// buttons are unchecked, leaving KeineAngabe as the stored value.
        /// </summary>
        private void ResetStatinBegruendung()
        {
            _rbAufdosierungsphase.Checked = false;
            _rbLDLZielwertErreicht.Checked = false;
            _rbKeineBegruendung.Checked = false;
            _rbAblehnungDurchPatienten.Checked = false;
            _rbKontraindikationHochdosis.Checked = false;
            _KhkDocument.StatinBegrunedungLowDose = StatinBegruendung.KeineAngabe;
        }

        /// <summary>
        /// The contraindication excludes a real dose, so checking it clears and locks the three
        /// dose levels, while Kein stays available.
        /// </summary>
        private void _cbStatinKontraindikation_CheckedChanged(object sender, EventArgs e)
        {
            //Abfrage, ob das Event manuell durch InitControlsRunning gestartet wurde.
            if (DmpUtilities.ConsumeIrrelevantRadiobuttonCheck(sender, _InitControlsRunning))
            {
                // Consumed events return before any enabled state or document value changes.
                return;
            }

            //Handling der Enablesteuerung der aktiven Unterkategorien bzw resetten aller Radiobuttons

            if (_cbStatinKontraindikation.Checked)
            {
                // Each cleared dose radio button can raise _rbStatinDosis_CheckedChanged, whose
                // no-dose branch keeps this checkbox enabled and resets the two sub-panels as
                // well.
                _rbStatinDosisHoch.Checked = false;
                _rbStatinDosisModerat.Checked = false;
                _rbStatinDosisNiedrig.Checked = false;
                _rbStatinDosisHoch.Enabled = false;
                _rbStatinDosisModerat.Enabled = false;
                _rbStatinDosisNiedrig.Enabled = false;
                ResetStatinStrategie();
                _pnlStatinStrategie.Enabled = false;

                ResetStatinBegruendung();
                _pnlStatinBegruendung.Enabled = false;
            }
            else
            {
                // Unchecking re-enables the dose levels and both sub-panels whatever dose is
                // currently selected; a later dose click applies the justification rule again.
                _rbStatinDosisHoch.Enabled = true;
                _rbStatinDosisModerat.Enabled = true;
                _rbStatinDosisNiedrig.Enabled = true;
                _pnlStatinStrategie.Enabled = true;
                _pnlStatinBegruendung.Enabled = true;
            }

            //Set checkbox
            if (_cbStatinKontraindikation.Checked)
                _KhkDocument.StatinKontraindikation = true;
            else
                _KhkDocument.StatinKontraindikation = false;

            // Revalidates all three panels, since checking the box may have reset strategy and
            // justification.
            Validator.ValidateField(_pnlStatinDosis);
            Validator.ValidateField(_pnlStatinStrategie);
            Validator.ValidateField(_pnlStatinBegruendung);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Unchecking a strategy button alone changes nothing in the document; the value is written
        /// only when a button is checked, and ResetStatinStrategie sets KeineAngabe itself.
        /// </summary>
        private void _rbStatinStrategie_CheckedChanged(object sender, EventArgs e)
        {
            //Abfrage, ob das Event manuell durch InitControlsRunning gestartet wurde.
            if (DmpUtilities.ConsumeIrrelevantRadiobuttonCheck(sender, _InitControlsRunning))
            {
                // Consumed events leave the stored strategy untouched.
                return;
            }

            //Setzen der radiobuttons
            if (_rbStatinStrategieHochdosis.Checked)
                _KhkDocument.StatinDosierungsStrategie = StatinStrategie.HochdosisStrategie;
            else if (_rbStatinStrategieZielwert.Checked)
                _KhkDocument.StatinDosierungsStrategie = StatinStrategie.ZielwertStrategie;
            else if (_rbStatinStrategieKeine.Checked)
                _KhkDocument.StatinDosierungsStrategie = StatinStrategie.KeineStrategie;

            Validator.ValidateField(_pnlStatinStrategie);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Maps the one checked justification button to its enum value; with none checked, the
        /// stored value stays as it was.
        /// </summary>
        private void _rbStatinBegrunedung_CheckedChanged(object sender, EventArgs e)
        {
            //Abfrage, ob das Event manuell durch InitControlsRunning gestartet wurde.
            if (DmpUtilities.ConsumeIrrelevantRadiobuttonCheck(sender, _InitControlsRunning))
            {
                // Consumed events leave the stored justification untouched.
                return;
            }

            //Setzen der radiobuttons
            if (_rbAufdosierungsphase.Checked)
                _KhkDocument.StatinBegrunedungLowDose = StatinBegruendung.Aufdosierungsphase;
            else if (_rbLDLZielwertErreicht.Checked)
                _KhkDocument.StatinBegrunedungLowDose = StatinBegruendung.LDLZielwertErreicht;
            else if (_rbKontraindikationHochdosis.Checked)
                _KhkDocument.StatinBegrunedungLowDose = StatinBegruendung.KontraindikationGegenHochdosis;
            else if (_rbAblehnungDurchPatienten.Checked)
                _KhkDocument.StatinBegrunedungLowDose = StatinBegruendung.AblehnungDurchPatienten;
            else if (_rbKeineBegruendung.Checked)
                _KhkDocument.StatinBegrunedungLowDose = StatinBegruendung.KeineBegruendung;

            Validator.ValidateField(_pnlStatinBegruendung);
            ValidateMandatoryFields();
        }

        /// <summary>
        /// Information button beside the dose options.
        /// </summary>
        private void _btnShowStatinDosis_Click(object sender, EventArgs e)
        {
            // Opens the statin form modally and disposes it when the dialog closes; nothing from
            // it is read back into the document.
            using (FrmStatin fs = new FrmStatin())
            {
                fs.ShowDialog();
            }
        }
    }
}
