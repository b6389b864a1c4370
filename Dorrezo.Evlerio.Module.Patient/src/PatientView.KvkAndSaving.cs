/*
 * Fills and clears the insurance-card section of the patient view from the selected patient's card
 * data, checks and saves the patient, and reacts to gender changes and to the private-insurance
 * radio button. LoadKVKSpecificInfo and _rbPrivate_CheckedChanged both copy card fields into the
 * controls. Both fall back to ClearKvkControls or to field-by-field clearing when no matching card
 * exists, and both use FillContractContactData for the contract contact phone and fax. Exemption
 * date pickers are mostly set through SetExemptionDateTimePickerValue, which lifts the picker's
 * range, assigns the date, then applies a range derived from the birth date. SavePatientData
 * chains field checks, copies input into _Manager.CurrentPatient, runs the manager's patient
 * check, performs admission for the ManuelleAufnahme and Ersatzverfahren modes, saves through the
 * document and then updates shared patient state and ribbon commands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.SDKT;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.Patient
{
    using IPatientManagementService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService;
    public partial class PatientView : SubView
    {
        #region Methods

        #region KVK

        /// <summary>
        /// Füllt alle Masken Eingabefelder abhängig vom gewählten KVK Versicherungstyp aus.
        /// </summary>
        /// <remarks>Haftungs-Zeitraum bzw. EOLSt.</remarks>
        private void LoadKVKSpecificInfo()
        {                        
            // The BPG9 warning suppression is taken from the options only while the view is
            // initializing, so a value changed later in the session is not overwritten on every
            // reload.
            if (_IsInitializing)
                SuppressBPG9Warning = PatientManagementOptions.DoNotShowBPG9ValueWarning;

            // The branch follows the insurance type of _Manager.CurrentPatient, but the data shown
            // is read from _Document.SelectedPatient, so both are expected to refer to the same
            // patient here.
            switch (_Manager.CurrentPatient.GetInsuranceType())
            {
                // For GKV with a card, every card-backed control is filled and the method breaks
                // out inside the if, so ClearKvkControls below runs only when the card is null.
                case InsuranceTypes.GKV:
                    // Fill in any GKV KVK specific information
                    if (_Document.SelectedPatient.KVK != null)
                    {
                        // Gültig bis
                        _dtpValidUntil.Value = _Document.SelectedPatient.KVK.ValidUntil;

                        // Gültig ab
                        _dtpValidFrom.Value = _Document.SelectedPatient.KVK.ValidFrom;

                        // SetStatus receives the raw insured-status value from the card; for
                        // private insurance without a card the radio handler passes a fixed value
                        // instead.
                        SetStatus(_Document.SelectedPatient.KVK.Versichertenstatus);

                        // DMP
                        int dmpKennzeichen = (int)_Document.SelectedPatient.KVK.DmpKennzeichen;                        
                        // The "00" format pads to at least two digits, so a DMP value of 3 shows
                        // as "03" and 0 shows as "00", the same text ClearKvkControls uses for an
                        // empty card.
                        _tbDMPKennzeichen.Text = dmpKennzeichen.ToString("00");

                        // BPG
                        int besPersonengruppe = (int) _Document.SelectedPatient.KVK.BesPersonengruppe;                        
                        _tbBPG.Text = besPersonengruppe.ToString("00");

                        // The IK, VKNR and insurance name are bundled and stored in the insurer
                        // name box's Tag, so other code can read the chosen insurer from the
                        // control; ClearKvkControls sets the Tag back to null.
                        SelectedKVInformation selectedKVInformation = new SelectedKVInformation(
                            _Document.SelectedPatient.KVK.IK,
                            _Document.SelectedPatient.KVK.VKNR,
                            _Document.SelectedPatient.KVK.KVName,
                            string.Empty,
                            null);

                        _tbInsNam.Tag = selectedKVInformation;
                        
                        // Set a proper radio button according to the InsurantType setting in the KVK                        
                        switch (_Manager.CurrentPatient.GetInsurantType())
                        {
                            // Each insurant type maps to one radio button; an insurant type not
                            // listed here leaves the current radio selection unchanged.
                            case InsurantTypes.FamilyInsured:
                                SetInsurantRadioButtonChecked(_rbFamily);
                                break;
                            case InsurantTypes.PrimaryInsured:
                                SetInsurantRadioButtonChecked(_rbPrimary);
                                break;
                            case InsurantTypes.Retiree:
                                SetInsurantRadioButtonChecked(_rbRetiree);
                                break;
                            case InsurantTypes.Private:
                                // A GKV card whose insurant type is Private is treated as
                                // contradictory data, and the exception stops the load before any
                                // further controls are filled.
                                throw new Exception("InsuranceTypes.GKV AND InsurantTypes.Private");                                
                        }

                        _cbRefund.Checked = _Document.SelectedPatient.IsRefund;
                        _cbEvidence.Checked = _Document.SelectedPatient.KVK.IsApproved;

                        // DRG-Frei: Berechnung auf Basis des Geburtsdatums
                        bool newPatient;
                        // The free-of-charge date is computed from the birth date, preferring the
                        // DateTime form over the string form; with neither available it stays
                        // null.
                        DateTime? newFreeOfCharge = null;
                        if (_Document.SelectedPatient.BirthDayAsDateTime != null)
                        {
                            newFreeOfCharge = _Manager.CalculateNewFreeOfCharge(null, _Document.SelectedPatient.BirthDayAsDateTime, false, out newPatient);
                        }
                        else if (!string.IsNullOrEmpty(_Document.SelectedPatient.BirthDate))
                        {
                            newFreeOfCharge = _Manager.CalculateNewFreeOfCharge(null, _Document.SelectedPatient.BirthDate, false, out newPatient);
                        }

                        // Fall 1: Meldung Patientendaten fehlt
                        newPatient = (!newFreeOfCharge.HasValue);

                        // Vorhandene Exemption verwenden
                        if (_Document.SelectedPatient.Exemption != null && _Document.SelectedPatient.Exemption.FreeOfChargeUntil != null
                            && DateTime.Now.Date <= _Document.SelectedPatient.Exemption.FreeOfChargeUntil.Value.Date)
                        {
                            // An existing exemption date is shown only while it is today or later;
                            // a date that ended yesterday falls to the else branch and clears the
                            // picker.
                            SetExemptionDateTimePickerValue(_dtpFreeOfCharge, _Document.SelectedPatient.Exemption.FreeOfChargeUntil);
                        }
                        else // Fall 2: Patient ist NICHT BEFREIT
                        {
                            SetExemptionDateTimePickerValue(_dtpFreeOfCharge, null);
                        }

                        // Vorbelegung des Datum für frei von der Zahlungspflicht gültig bis 
                        _dtpFreeOfCharge.Enabled = newPatient || (newFreeOfCharge.Value.Year == DateTime.Now.Year);

                        // MT_Aufnahme_KV: Früher war die Gebührenbefreiung Pflicht, für Quartale ab 2013 wird aber nur noch die DRG-Freiheit gebraucht, 
                        // deshalb soll die Gebührenbefreiung nur angezeigt werden, wenn das Quartal vor 2013 ist. 
                        if (_Document.SelectedPatient.KVK.Quarter < new DateTime(2013, 1, 1))
                        {
                            // Both fee-exemption controls are made visible first; the other-payer
                            // check further down may hide them again.
                            _cbFeeExemption.Visible = true;
                            _dtpFeeExemption.Visible = true;

                            if (_Document.SelectedPatient.Exemption != null
                                && _Document.SelectedPatient.Exemption.FeeExemptionUntil != null
                                && DateTime.Now.Date <= _Document.SelectedPatient.Exemption.FeeExemptionUntil.Value.Date)
                            {
                                SetExemptionDateTimePickerValue(_dtpFeeExemption, _Document.SelectedPatient.Exemption.
                                                                                                    FeeExemptionUntil);
                                // The checkbox mirrors the picker: it is checked only when a
                                // still-running fee exemption date was put into the picker.
                                _cbFeeExemption.Checked = true;
                            }
                            else // Fall 2: Patient ist NICHT BEFREIT
                            {
                                SetExemptionDateTimePickerValue(_dtpFeeExemption, null);
                                _cbFeeExemption.Checked = false;
                            }

                            // The checkbox can be toggled only for a patient without a computed
                            // free-of-charge date; otherwise it keeps the state derived from the
                            // stored exemption.
                            _cbFeeExemption.Enabled = newPatient;
                            // The picker is enabled in two cases: a new patient whose checkbox is
                            // checked, or a computed free-of-charge date in the current year. A
                            // known patient with a computed date in an earlier year gets a
                            // disabled picker even if an exemption is shown.
                            if ((newPatient && _cbFeeExemption.Checked) || ((newFreeOfCharge != null)
                                && newFreeOfCharge.Value.Year == DateTime.Now.Year))
                                _dtpFeeExemption.Enabled = true;
                            else
                                _dtpFeeExemption.Enabled = false;
                                                        
                            // If the practice fee service is not registered, this check is skipped
                            // and the fee controls stay as set above.
                            IPracticeFeeService practiceFeeService = ServiceManager.GetService<IPracticeFeeService>();
                            if (practiceFeeService != null && practiceFeeService.CheckSonstigeKostentraeger(_Document.SelectedPatient.KVK))
                            {
                                // When the card's payer is classed as another cost carrier by the
                                // service, the fee exemption is hidden and its values cleared,
                                // overriding everything set earlier in this branch.
                                _cbFeeExemption.Visible = false;
                                _dtpFeeExemption.Visible = false;

                                _cbFeeExemption.Checked = false;
                                SetExemptionDateTimePickerValue(_dtpFeeExemption, null);
                            }

                        }
                        else
                        {
                            _cbFeeExemption.Visible = false;
                            _dtpFeeExemption.Visible = false;
                        }

                        // _FlagBirthDate is updated only when a date was computed, so a patient
                        // without birth data keeps the previous value.
                        if (newFreeOfCharge != null)
                            _FlagBirthDate = newFreeOfCharge;
                        
                        _tbInsurantNo.Text = _Document.SelectedPatient.KVK.MembershipID;

                        if (!String.IsNullOrEmpty(_Document.SelectedPatient.KVK.MembershipID))
                        {
                            // The membership ID is flagged when its trimmed length exceeds 12, or
                            // exceeds 10 for a card of known type. For example, 11 characters on a
                            // card of known type set the error, while the same 11 characters with
                            // CardType Unknown do not. The error text is only shown; the box gets
                            // the untrimmed ID.
                            if (_Document.SelectedPatient.KVK.MembershipID.Trim().Length > 12 || (_Document.SelectedPatient.KVK.CardType != KVKCardType.Unknown &&
                                _Document.SelectedPatient.KVK.MembershipID.Trim().Length > 10))
                            {
                                _kvkValidityErrorProvider.SetError(_tbInsurantNo, string.Format("Die Versichertennummer {0} ist zu lang und wurde nach 12 Zeichen abgeschnitten.", _Document.SelectedPatient.KVK.MembershipID.Trim()));
                            }
                            else
                            {
                                // Passing null clears any error left on the box from a previous
                                // patient; when the ID is empty neither branch runs and an earlier
                                // error stays.
                                _kvkValidityErrorProvider.SetError(_tbInsurantNo, null);
                            }
                        }

                        _tbInsNam.Text = _Document.SelectedPatient.KVK.KVName;

                        _tbVknr.Text = _Document.SelectedPatient.KVK.VKNR;

                        // The IK box shows the value returned by GetCurrentIkByVknr for the card's
                        // VKNR and IK, not necessarily the IK stored on the card.
                        _tbIk.Text = this.GetCurrentIkByVknr(_Document.SelectedPatient.KVK.VKNR, _Document.SelectedPatient.KVK.IK);

                        _tbWOP.Text = _Document.SelectedPatient.KVK.WOP;

                        // Versichertenstammdatenmanagement 
                        if (_Document.SelectedPatient.KVK.CardType != KVKCardType.Unknown && _Document.SelectedPatient.KVK.LastRead != null)
                        {
                            // The insured-master-data control is shown only for a card of known
                            // type that has a last-read time; otherwise it is emptied and hidden.
                            vsdmControl.eGK = _Document.SelectedPatient.KVK;
                            vsdmControl.Visible = true;
                        }
                        else
                        {
                            vsdmControl.ClearContents();
                            vsdmControl.Visible = false;
                        }

                        // Contract contact data is looked up with the card's own IK, not the value
                        // displayed in the IK box.
                        FillContractContactData(_Document.SelectedPatient.KVK.IK);
                        break;
                    }

                    // Reached only for GKV without a card.
                    ClearKvkControls();
                    break;
                case InsuranceTypes.Private:                    
                    // The private radio button is checked even when no card exists, before the
                    // card fields are filled or reset.
                    SetInsurantRadioButtonChecked(_rbPrivate);
                    
                    // For private insurance we only want to fill in Gültig Bis, Status, BPG, DMP, insurant number and insurance name
                    if (_Document.SelectedPatient.KVK != null)
                    {
                        // Gültig bis
                        _dtpValidUntil.Value = _Document.SelectedPatient.KVK.ValidUntil;

                        SetStatus(_Document.SelectedPatient.KVK.Versichertenstatus);
                        int dmpKennzeichen = (int)_Document.SelectedPatient.KVK.DmpKennzeichen;                        
                        _tbDMPKennzeichen.Text = dmpKennzeichen.ToString("00");
                        int besPersonengruppe = (int)_Document.SelectedPatient.KVK.BesPersonengruppe;                        
                        _tbBPG.Text = besPersonengruppe.ToString("00");

                        _tbInsurantNo.Text = _Document.SelectedPatient.KVK.MembershipID;
                        _tbInsNam.Text = _Document.SelectedPatient.KVK.KVName;

                        // The insurer name just shown is passed to the KT service, so the private
                        // card's insurer is transferred to the database every time this view loads
                        // a private card.
                        ServiceManager.GetService<IKTService>().TransferPrivateKVK2DB(_tbInsNam.Text, null);
                    }
                    else
                    {
                        // Without a private card the controls are reset to the same defaults
                        // ClearKvkControls uses, but the valid-from date and the IK, VKNR and WOP
                        // boxes are left as they were.
                        _dtpValidUntil.Value = null;
                        SetStatus(string.Empty);                        
                        _tbDMPKennzeichen.Text = "00";                        
                        _tbBPG.Text = "00";

                        _tbInsurantNo.Text = string.Empty;
                        _tbInsNam.Text = string.Empty;
                    }

                    break;
                case InsuranceTypes.Unknown:
                    // For an unknown insurance type with a card present, all controls are left as
                    // they were.
                    if (_Document.SelectedPatient.KVK == null)
                        ClearKvkControls();

                    break;
            }
        }

        /// <summary>
        /// versucht Daten für die Anzeige des einwilligenden IK und VK Telefon zu holen
        /// die nicht im Vertrag stehen (.Beo.PatientParticipation, .Beo.PatientContract, Security.Wrapper.IntegratedCareContract)
        /// </summary>
        /// <param name="ik"></param>
        private void FillContractContactData(string ik)
        {
            // Both values start empty so that the labels and boxes end up hidden when no
            // participation yields contact data.
            string solvedPhone = string.Empty;
            string solvedFax = string.Empty;
            
            // Participations are limited to those active for the currently selected cost center.
            ICollection<PatientParticipation> pps = _Manager.CurrentPatient.GetActiveParticipations(_UserManagementService.GetSelectedCostCenter().ID);
            foreach(PatientParticipation pp in pps)
            {
                // The loop does not stop at a match, so when several participations qualify, the
                // last one with contact data decides the phone and fax shown.
                IntegratedCareContract IC = World.Instance.IntegratedCareContracts.getIntegratedCareContract(pp.IdentifyingContractName);
                // A contract is used only if it provides the software function "VSST590" for this
                // cost center and IK.
                if (IC != null && IC.hasSoftwareFunction(_UserManagementService.GetSelectedCostCenter(), "VSST590", ik))
                {
                    MainHealthInsurance mhk = IC.GetMainHealthIkWithGroup(_UserManagementService.GetSelectedCostCenter(), ik);
                    if (mhk != null && mhk.MainInsurance.HasSupplyControlContactData)
                    {
                        // Only the first entry of the supply-control contact list is read.
                        ContactData cd = mhk.MainInsurance.SupplyControlContactData[0];
                        if (cd != null)
                        {
                            solvedPhone = cd.Phone;
                            solvedFax = cd.Fax;
                        }
                    }
                }
            }

            _tbBkkTelefon.Text = solvedPhone;
            _tbBkkFax.Text = solvedFax;

            // The three labels and two text boxes are shown together as soon as either the phone
            // or the fax is non-empty, and hidden together otherwise.
            _tbBkkFax.Visible = label3.Visible =
                label2.Visible =
                _tbBkkTelefon.Visible = label1.Visible = !String.IsNullOrEmpty(solvedFax) || !String.IsNullOrEmpty(solvedPhone);
		}

        /// <summary>
        /// Entfernt alle KVK spezifischen Informationen, die auf der Maske angezeigt werden.
        /// </summary>
        private void ClearKvkControls()
        {
            // The pickers are set to null directly, without going through
            // SetExemptionDateTimePickerValue, because these dates are not exemption dates.
            _dtpValidUntil.Value = null;
            _dtpValidFrom.Value = null;

            SetStatus(string.Empty);

            _tbDMPKennzeichen.Text = "00";
            _tbBPG.Text = "00";

            _tbInsNam.Tag = null;

            _cbEvidence.Checked = false;
            _cbEvidence.Enabled = true;
            // Exemption pickers are cleared through the helper; a null date only sets the value
            // and leaves the picker's range untouched.
            SetExemptionDateTimePickerValue(_dtpFreeOfCharge, null);

            _cbFeeExemption.Checked = false;
            SetExemptionDateTimePickerValue(_dtpFeeExemption, null);

            _tbInsurantNo.Text = string.Empty;
            _tbInsNam.Text = string.Empty;
            _tbVknr.Text = string.Empty;
            _tbIk.Text = string.Empty;
            _tbWOP.Text = string.Empty;
            _tbBkkTelefon.Text = string.Empty;
            _tbBkkFax.Text = string.Empty;
            // The contract contact fields are hidden here without calling FillContractContactData,
            // because no IK is available once the card is cleared.
            _tbBkkFax.Visible = label3.Visible =
                label2.Visible =
                _tbBkkTelefon.Visible = label1.Visible = false;

            // Clear the radio buttons and apply the defaults
            SetInsurantRadioButtonChecked(_rbPrimary);
            // The defaults match a card-less GKV patient: primary insured radio selected, its
            // status applied and the insurance fields enabled for manual entry.
            ApplyStatus(InsurantTypes.PrimaryInsured);
            SetInsuranceInformationEnabled(true, true);
            
            _cbEvidence.Enabled = true;

            // The insured-master-data control is emptied and hidden, matching the GKV path for a
            // card that was never read.
            vsdmControl.ClearContents();
            vsdmControl.Visible = false;
        }

        /// <summary>
        /// Setzt den MinDate-Wert des Pickers auf das heutige Datum zurück
        /// und die "If Not Null"-Kombination aus den MaxDates des Pickers (BPG) oder des Dokuments (Fee Exemption) und des Datums, bis zu dem die Versichertenkarte gültig ist.    
        /// </summary>
        /// <param name="dateTimePicker"></param>
        /// <param name="IsPracticeFee"></param>
        /// <param name="doCheck"></param>
        private void SetExemptionDateTimePickerConstraintCheck(CustomDateTimePicker dateTimePicker, bool IsPracticeFee, bool doCheck)
        {
            // With doCheck false the picker's minimum and maximum are reset, which lets any stored
            // date be assigned; with true a range is computed from the birth date.
            if (doCheck)
            {
                // IsPracticeFee is passed through to CalculateNewFreeOfCharge, so the
                // fee-exemption and free-of-charge pickers can get different upper limits.
                bool newPatient = false;
                DateTime? newFreeOfCharge = null;
                if (_Document.SelectedPatient.BirthDayAsDateTime != null)
                {
                    newFreeOfCharge = _Manager.CalculateNewFreeOfCharge(null, _Document.SelectedPatient.BirthDayAsDateTime, IsPracticeFee, out newPatient);
                }
                else if (!string.IsNullOrEmpty(_Document.SelectedPatient.BirthDate))
                {
                    newFreeOfCharge = _Manager.CalculateNewFreeOfCharge(null, _Document.SelectedPatient.BirthDate, IsPracticeFee, out newPatient);
                }

                // Only dates from today on can be entered
                dateTimePicker.MinDate = DateTime.Now.Date;

                // The upper limit follows the computed date. No date gives the last second of the
                // current year; a date equal to today gives today at 23:59:59; a future date is
                // used as it is. A date already in the past leaves MaxDate unchanged from before.
                if (newFreeOfCharge == null)
                    dateTimePicker.MaxDate = new DateTime(DateTime.Now.Year, 12, 31, 23, 59, 59);
                else if (newFreeOfCharge.Value == DateTime.Now.Date)
                    dateTimePicker.MaxDate = DateTime.Now.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                else
                    if (newFreeOfCharge.Value >= DateTime.Today)
                        dateTimePicker.MaxDate = newFreeOfCharge.Value;
            }
            else
            {
                // The reset restores the picker's default range, which
                // SetExemptionDateTimePickerValue relies on before assigning a stored date.
                dateTimePicker.ResetMinDate();
                dateTimePicker.ResetMaxDate();
            }
        }

        /// <summary>
        /// Behandelt DatumsStempel auf der Maske.
        /// </summary>
        private void SetExemptionDateTimePickerValue(CustomDateTimePicker dateTimePicker, DateTime? date)
        {
            // The range is lifted first so that a stored date outside the previous range is not
            // blocked, then the date is assigned, then the range is applied again.
            if (date != null)
            {
                SetExemptionDateTimePickerConstraintCheck(dateTimePicker, true, false);
                dateTimePicker.Value = date;
                // The practice-fee flag is true for every picker except _dtpFreeOfCharge, so the
                // fee-exemption picker is limited by the practice-fee calculation.
                SetExemptionDateTimePickerConstraintCheck(dateTimePicker, dateTimePicker != _dtpFreeOfCharge, true);
            }
            else
            {
                // A null date only clears the value; the picker keeps whatever range it had.
                dateTimePicker.Value = null;
            }
        }

        #endregion

        #region Helper

        /// <summary>
        /// Prueft, ob es sich bei dem Control um ein spezielles Control handelt.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        static private bool IsProtected(Control control)
        {
            // A combo box is protected when it is hidden or disabled.
            if (control is ComboBox)
                return !control.Visible || !control.Enabled;
            // Text boxes and the Infragistics date editor are also protected when read-only, so
            // their text is not rewritten.
            if (control is TextBoxBase)
                return !(control.Visible && control.Enabled) || ((TextBoxBase)control).ReadOnly;
            if (control is UltraDateTimeEditor)
                return !(control.Visible && control.Enabled) ||
                    ((UltraDateTimeEditor)control).ReadOnly;

            // Any other control type counts as protected, so only visible, enabled and editable
            // combo boxes, text boxes and date editors get their text trimmed.
            return true;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Prüft und speichert die Patientendaten.
        /// </summary>
        /// <returns>true, wenn gespeichert wurde.</returns>
        private bool SavePatientData()
        {
            // Fokus wechseln, damit die Eingabe der Datumsfelder übernommen wird
            if (ActiveControl == _dtpBirthDate || ActiveControl == _dtpFeeExemption || ActiveControl == _dtpFreeOfCharge)
            {
                // Moving focus away from a date picker makes it commit a value that is still being
                // typed before the input is read.
                _tbAberrantName.Focus();
            }

            // Trimming applies only in these four modes; in KVK mode the text is left as entered.
            if (_Document.ViewMode == PatientViewMode.ManuelleAufnahme
                || _Document.ViewMode == PatientViewMode.Ersatzverfahren
                || _Document.ViewMode == PatientViewMode.View
                || _Document.ViewMode == PatientViewMode.Undefined)
            {
                // Only the view's direct child controls are visited; controls nested in containers
                // are not trimmed here.
                foreach (Control control in Controls)
                {
                    if (!IsProtected(control))
                        control.Text = control.Text.Trim();
                }
            }

            // The three checks run in order and the first failure returns false before any patient
            // data is copied or saved.
            if (!CheckMandantoryFields())
                return false;

            if (!errorProvider.RunValidation(true))
                return false;

            if (!CompleteAddress())
                return false;

            // From here the manager works on the document's patient object, and CollectInput below
            // writes the form values into it.
            _Manager.CurrentPatient = _Document.SelectedPatient;

            // The card's valid-until date is captured before CollectInput overwrites it, so it can
            // be restored if the check fails.
            DateTime? previousValidUntil = null;
            if (_Manager.CurrentPatient.KVK != null)
                previousValidUntil = _Manager.CurrentPatient.KVK.ValidUntil;

            CollectInput(_Manager.CurrentPatient);

            // The single & makes ShowErrors run even when CheckPatient succeeds. The failure path
            // is taken only when the check fails and ShowErrors also returns true.
            if (!_Manager.CheckPatient(_Manager.CurrentPatient, _Document.ViewMode) & _Manager.ShowErrors(this))
            {
                // On failure the exemption pickers get their birth-date ranges back and are
                // reloaded from the patient's exemption data, which CollectInput may have changed.
                SetExemptionDateTimePickerConstraintCheck(_dtpFeeExemption, true, true);
                SetExemptionDateTimePickerConstraintCheck(_dtpFreeOfCharge, false, true);
                _dtpFeeExemption.Value = _Manager.CurrentPatient.Exemption.FeeExemptionUntil;
                _dtpFreeOfCharge.Value = _Manager.CurrentPatient.Exemption.FreeOfChargeUntil;

                // The entered valid-until date is reverted when it lies before the end of the
                // current quarter and the card counts as expired as of three months ago.
                if (_Manager.CurrentPatient.KVK.ValidUntil != null
                    && KVK.EndOfQuarter(DateTime.Today).CompareTo(_Manager.CurrentPatient.KVK.ValidUntil.Value) > 0
                    && _Manager.CurrentPatient.KVK.IsExpired(DateTime.Today.AddMonths(-3)))
                {
                    _dtpValidUntil.Value = previousValidUntil;
                    _Manager.CurrentPatient.KVK.ValidUntil = previousValidUntil;
                }

                return false;
            }

            bool isNewPatient = false;
            switch (_Document.ViewMode)
            {
                case PatientViewMode.View:
                case PatientViewMode.Undefined:
                    break;
                case PatientViewMode.KVK:
                    // In KVK mode a patient counts as new when its PatientID is negative.
                    isNewPatient = _Manager != null && _Manager.CurrentPatient != null && _Manager.CurrentPatient.PatientID < 0;
                    break;
                case PatientViewMode.ManuelleAufnahme:
                case PatientViewMode.Ersatzverfahren:
                    AdmissionHelper admissionHelper = new AdmissionHelper();
                    bool? collectInput;
                    // Admission may return a different patient object; null means admission did
                    // not complete and nothing is saved.
                    var admittedPatient = admissionHelper.DoAdmission(_Manager.CurrentPatient.KVK, out collectInput);
                    if (admittedPatient == null)
                        return false;

                    isNewPatient = true;
                    _Document.SelectedPatient = admittedPatient;
                    _Manager.CurrentPatient = admittedPatient;

                    // The form input is copied again onto the admitted patient unless the helper
                    // returned false, and a null answer counts as yes.
                    if (!collectInput.HasValue || collectInput.Value)
                    {
                        CollectInput(_Manager.CurrentPatient);
                    }
                    break;
            }

            // The document saves the patient through the manager only after the check and any
            // admission have succeeded.
            _Document.SavePatient(_Manager);

            // The follow-up steps run only for a new patient and only when the Pedv license
            // function is present.
            if (isNewPatient && AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Pedv))
            {
                // The settings are read per current user and per workstation name.
                IPropertyContainer properties = AppRuntime.PropertyService.GetPropertyContainer(
                    World.Instance.CurrentUser.ID,
                    UncPathHelper.BuildDbsUncPath("/PhrView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"),
                    false);

                // Both settings default to true when not stored, so by default an external patient
                // key is created with the cost center ignored.
                bool createPedvNumber = properties.GetBoolean("CreatePEDVNumberOnCreatePatient", true);
                bool ignoreCostCenter = properties.GetBoolean("CreatePEDVNumberIgnoreCostCenter", true);

                if (createPedvNumber)
                {
                    var selectedPatient = _Document.SelectedPatient;
                    // The service is disposed by the using block right after the key is created.
                    using (IPatientManagementService patientManagementService = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>())
                    {
                        patientManagementService.CreateExternalPatientKeyIfNecessary(selectedPatient, ignoreCostCenter);
                    }
                }

                // A new Schein form is offered for the new patient and shown modally; it is
                // disposed once the dialog closes.
                Form scheinForm = SmService.CreateNewScheinForm(_Manager.CurrentPatient, StringResources.SR.PatientView_Admission_New_Schein, null, null, DateTime.MinValue, this, false);
                if (scheinForm != null)
                {
                    scheinForm.ShowDialog(this);
                    scheinForm.Dispose();
                }
            }

            // The saved patient becomes the record service's current patient, and the view is then
            // marked unchanged.
            PatientRecordService.CurrentPatient = _Document.SelectedPatient;
            SetDataChanged(false);

            // The patient ribbon tab is shown only when the active child window has a non-empty
            // context group.
            if (!string.IsNullOrEmpty(AppRuntime.LayoutManager.ActiveChildWindow.ContextGroup))
            {
                UiService.ShowTab("ribbon.patient");
            }

            // Printing is enabled only after a successful save, and the patient data hint is
            // hidden.
            UiService["CPV.Print"].Enabled = true;
            ShowPatientDataHint(false);
            return true;
        }
        
        /// <summary>
        /// Verarbeitet Beendungsnachrichten der Eingabemaske.
        /// </summary>
        [ExecuteHandler("Patient.RootData.Save")]
        private void SavePatientDataHandler(object sender, CommandEventArgs e)
        {
            // The save result is not used here; the command counts as handled whether or not the
            // save succeeded.
            SavePatientData();
            e.Handled = true;
        }

        /// <summary>
        /// Verarbeitet Abbruchsnachrichten.
        /// </summary>
        private void CancelPatientDataHandler(object sender, CommandEventArgs e)
        {
            // In View mode cancel means undo: after the user confirms, ForceUpdate reloads the
            // data. In every other mode the child window is closed.
            if (_Document.ViewMode == PatientViewMode.View)
            {
                if (MessageDialog.YesNo(this, StringResources.SR.PatientView_Undo) == DialogResult.Yes)
                    ForceUpdate();
            }
            else
            {
                _Document.ChildWindow.Close();
            }

            e.Handled = true;
        }

        #endregion

        #region GUI-Events

        private void GenderUltraOptionSetValueChanged(object sender, EventArgs e)
        {
            // The pregnancy checkbox is shown and enabled only when ValidatePregnancy allows it;
            // disabling it also clears its check through _cbPregnant_EnabledChanged.
            bool newValue = ValidatePregnancy();
            _cbPregnant.Visible = newValue;
            _cbPregnant.Enabled = newValue;

            ChangeSalutation(PatientGender);

            // In View mode the view is marked changed only when the selected gender differs from
            // the patient's stored gender.
            if (_Document.ViewMode == PatientViewMode.View && _Document.SelectedPatient.Gender != PatientGender)
            {
                SetDataChanged(true);
            }

            // The mandatory-field highlighting is refreshed because the fields required can depend
            // on the gender.
            HighlightMandatoryFields(_ManuelleMandatoryFieldsDictionary, true);
        }

        /// <summary>
        /// Setzt die Schwangerschaft zurück, wenn das Feld deaktiviert wird.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cbPregnant_EnabledChanged(object sender, EventArgs e)
        {
            // Runs only when Enabled actually changes, so disabling the checkbox always leaves it
            // unchecked.
            if (!_cbPregnant.Enabled)
                _cbPregnant.Checked = false;
        }

        private void _btnChooseKV_Click(object sender, EventArgs e)
        {
            // Passing true opens the search window and activates it.
            OpenKTSearchFlyWindow(true);
        }
        
        /// <summary>
        /// Öffnet die KT-Suche - wird an mehreren Stellen verwendet, daher implementiert.
        /// </summary>
        private void OpenKTSearchFlyWindow(bool activateFlyoutWindow)
        {
            // The search filter follows the private radio button: private insurers when it is
            // checked, standard ones otherwise.
            SearchWindowFilter filter =
             new SearchWindowFilter(_rbPrivate.Checked ?
             SearchWindowFilter.KTSearchType.Privat : SearchWindowFilter.KTSearchType.Standard);

            IKTService kvService = ServiceManager.GetService<IKTService>();
            kvService.ShowSearchFlyWindow(filter, activateFlyoutWindow);
        }

        // Returns whether private insurance is selected.
        public bool IsPrivateKVChecked()
        {
            return _rbPrivate.Checked;
        }

        private void _rbPrivate_CheckedChanged(object sender, EventArgs e)
        {
            // Fenster ist hier schon offen
            if (ServiceManager.GetService<IKTService>().ExistsSearchFlyWindow())
            {
                // An already open search window is opened again without activation, so its filter
                // matches the newly selected insurance kind.
                OpenKTSearchFlyWindow(false);
            }

            SetDataChanged(true);

            // The same handler that runs when the first-name box loses focus is run for this
            // change as well.
            _tbFirstName_Leave(sender, e);

            // The handler runs for both checking and unchecking the private radio button and fills
            // the insurance fields for whichever kind is now selected.
            if (!_rbPrivate.Checked)
            {
                _cbRefund.Enabled = true;
                _btnChooseKV.Enabled = true;

                // Card values are restored only when the patient's card is itself GKV; otherwise
                // all GKV fields are reset to empty or "00".
                if (_Document.SelectedPatient.KVK != null && _Document.SelectedPatient.KVK.GetInsuranceType() == InsuranceTypes.GKV)
                {
                    _tbInsurantNo.Text = _Document.SelectedPatient.KVK.MembershipID;
                    _tbInsNam.Text = _Document.SelectedPatient.KVK.KVName;
                    _tbVknr.Text = _Document.SelectedPatient.KVK.VKNR;

                    _tbIk.Text = this.GetCurrentIkByVknr(_Document.SelectedPatient.KVK.VKNR, _Document.SelectedPatient.KVK.IK);

                    _tbWOP.Text = _Document.SelectedPatient.KVK.WOP;

                    int dmpKennzeichen = (int)_Document.SelectedPatient.KVK.DmpKennzeichen;
                    _tbDMPKennzeichen.Text = dmpKennzeichen.ToString("00");
                    int besPersonengruppe = (int)_Document.SelectedPatient.KVK.BesPersonengruppe;
                    _tbBPG.Text = besPersonengruppe.ToString("00");

                    SetStatus(_Document.SelectedPatient.KVK.Versichertenstatus);
                                        
                    _dtpValidUntil.Value = _Document.SelectedPatient.KVK.ValidUntil;
                    _dtpValidFrom.Value = _Document.SelectedPatient.KVK.ValidFrom;

                    // The contact phone and fax are looked up only in the branch with a GKV card;
                    // without one the boxes are emptied but their visibility is not changed.
                    FillContractContactData(_Document.SelectedPatient.KVK.IK);
                }
                else
                {
                    _tbInsurantNo.Text = string.Empty;
                    _tbInsNam.Text = string.Empty;
                    _tbInsNam.Text = string.Empty;
                    _tbVknr.Text = string.Empty;
                    _tbIk.Text = string.Empty;
                    _tbWOP.Text = string.Empty;
                    _tbDMPKennzeichen.Text = "00";
                    _tbBPG.Text = "00";

                    SetStatus(string.Empty);                    
                    _dtpValidUntil.Value = null;
                    _dtpValidFrom.Value = null;

                    SetExemptionDateTimePickerValue(_dtpFreeOfCharge, null);

                    _tbInsNam.Tag = null;

                    _tbBkkTelefon.Text = string.Empty;
                    _tbBkkFax.Text = string.Empty;
                }

                // The GKV layout is applied after the fields are filled.
                SwitchToGkvView();
            }
            else // private
            {
                _btnChooseKV.Enabled = true;

                // Refund is unchecked and locked for private patients.
                _cbRefund.Checked = false;
                _cbRefund.Enabled = false;

                // Only the membership ID and insurer name are filled from a private card; the
                // other GKV fields keep their current values.
                if (_Document.SelectedPatient.KVK != null && _Document.SelectedPatient.KVK.GetInsuranceType() == InsuranceTypes.Private)
                {
                    _tbInsurantNo.Text = _Document.SelectedPatient.KVK.MembershipID;
                    _tbInsNam.Text = _Document.SelectedPatient.KVK.KVName;
                }
                else
                {
                    _tbInsurantNo.Text = string.Empty;
                    _tbInsNam.Text = string.Empty;
                    _tbWOP.Text = string.Empty;
                    _tbDMPKennzeichen.Text = "00";
                    _tbBPG.Text = "00";

                    _tbIk.Text = string.Empty;
                    _tbVknr.Text = string.Empty;

                    // Without a private card the status is set to a fixed value, unlike the GKV
                    // branch, which clears it.
                    SetStatus("0001");                    
                    _dtpValidUntil.Value = null;
                    _dtpValidFrom.Value = null;

                    SetExemptionDateTimePickerValue(_dtpFreeOfCharge, null);

                    _tbInsNam.Tag = null;
                }

                // The private layout is applied after the fields are set, mirroring
                // SwitchToGkvView in the other branch.
                SwitchToPrivateView();
            }
        }
        #endregion
        #endregion
    }
}
