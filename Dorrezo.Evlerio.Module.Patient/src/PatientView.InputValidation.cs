/*
 * Moves data between the patient form and the patient business objects, and checks the form's
 * input before it is saved. When the birth date is validated, free-of-charge and fee-exemption
 * dates are derived from it, and _FlagBirthDate records the last derived date so that such values
 * can be told apart from dates the user typed. CollectInput copies the form fields into the
 * patient, its card data (KVK) and its cost-center exemption, then tells _Manager to update them.
 * CompleteAddress, CheckMandantoryFields and ValidatePregnancy can block or change input and
 * report problems to the user. The remaining helpers keep the salutation, insurant radio buttons,
 * status field and highlighted labels consistent with each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Client.DocumentView;
using System.Diagnostics;
using System.Linq;
using System.Collections;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Client.Services;
using DMPKennzeichen = Dorrezo.Evlerio.Beo.PatientManagement.DMPKennzeichen;
using BesonderePersonengruppe = Dorrezo.Evlerio.Beo.PatientManagement.BesonderePersonengruppe;

namespace Dorrezo.Evlerio.Module.Patient
{
    public partial class PatientView : SubView
    {
        /// <summary>
        /// Derives exemption dates from the birth date whenever the picker is validated.
        /// _FlagBirthDate holds the date this handler last wrote into the exemption pickers. A
        /// picker whose value equals it is treated as derived and may be replaced or cleared; any
        /// other value is treated as typed by the user and is kept.
        /// </summary>
        private void _dtpBirthDate_Validating(object sender, CancelEventArgs e)
        {
            // A null _Document also enters this branch (the || stops early), so the code below may
            // assume _Document is set.
            if(_Document == null ||
               ((_Document.ViewMode == PatientViewMode.Ersatzverfahren || _Document.ViewMode == PatientViewMode.New) && string.IsNullOrEmpty(_dtpBirthDate.SelectedDateString)))

            {
                // Manuelles Patientenverfahren und kein Geburtstag angegeben
                if(_FlagBirthDate.HasValue)
                {
                    // Berechnete Befreiungen zurücksetzen
                    if (_dtpFreeOfCharge.Value != null && _dtpFreeOfCharge.DateTime == _FlagBirthDate.Value)
                    {
                        // The free-of-charge date was derived from the removed birth date, so it
                        // is cleared and handed back to the user.
                        SetExemptionDateTimePickerValue(_dtpFreeOfCharge, null);
                        _dtpFreeOfCharge.Enabled = true;
                    }

                    // The fee exemption is cleared in the same way, but its picker stays disabled
                    // until the checkbox is ticked again.
                    if (_dtpFeeExemption.Value != null && _dtpFeeExemption.DateTime == _FlagBirthDate.Value)
                    {
                        SetExemptionDateTimePickerValue(_dtpFeeExemption, null);
                        _dtpFeeExemption.Enabled = false;
                        _cbFeeExemption.Checked  = false;
                        _cbFeeExemption.Enabled  = true;
                    }
                    
                    // With the flag cleared, later validations treat every picker value as typed
                    // by the user.
                    _FlagBirthDate = null;
                }

                return;
            }
                

            // No exemption dates are derived for private patients.
            if (_rbPrivate.Checked)
            {
                // Privat-Patient Verfahren
                return;
            }

            bool LocalCheck;

            DateTime? NewFreeOfChargeDate = null;

            // A complete date is preferred. A date held only as text (SelectedDateString) is
            // passed to the string overload instead.
            if (_dtpBirthDate.SelectedDate != null)
            {
                NewFreeOfChargeDate = _Manager.CalculateNewFreeOfCharge(null, _dtpBirthDate.SelectedDate, false, out LocalCheck);
            }
            else
                if (!string.IsNullOrEmpty(_dtpBirthDate.SelectedDateString))
            {
                NewFreeOfChargeDate = _Manager.CalculateNewFreeOfCharge(null, _dtpBirthDate.SelectedDateString, false, out LocalCheck);
            }


            // Only an existing patient being viewed, whose stored exemption for the current cost
            // center differs from the new result, triggers the change warning. While the form is
            // initializing no warning is shown.
            if(_Document.ViewMode == PatientViewMode.View &&
               _Manager.CurrentPatient.GetExemptionForCostCenter(_Manager.CurrentCostCenterId) != null &&
               NewFreeOfChargeDate != _Manager.CurrentPatient.GetExemptionForCostCenter(_Manager.CurrentCostCenterId).FreeOfChargeUntil &&
               !_IsInitializing
               )
            {
                OnWarnOnChanges(sender, e);

                // A cancelled warning puts the stored birth date back and leaves every exemption
                // control as it was.
                if(e.Cancel)
                {
                    _dtpBirthDate.SelectedDateString = _Manager.CurrentPatient.BirthDate;
                    return;
                }
            }



            if (NewFreeOfChargeDate != null)
            {
                // A later free-of-charge date is replaced only if this handler derived it earlier.
                // For example, with a derived date of 31.12 next year and a new result of 31.12
                // this year, the picker is set back; if the user typed that later date, it is
                // kept.
                if (_dtpFreeOfCharge.Value != null && _dtpFreeOfCharge.DateTime.CompareTo(NewFreeOfChargeDate.Value) > 0)
                {
                    if (_FlagBirthDate.HasValue && _FlagBirthDate.Value == _dtpFreeOfCharge.DateTime)
                    {
                        // Freie berlassen
                        SetExemptionDateTimePickerValue(_dtpFreeOfCharge, NewFreeOfChargeDate);
                    }
                    else
                    {
                        // Freie belassen, entspricht dem eingegebenen Datum
                    }
                }
                else
                {
                    SetExemptionDateTimePickerValue(_dtpFreeOfCharge, NewFreeOfChargeDate);
                }

                // Same rule for the fee exemption: a later date is only overwritten when it equals
                // the previously derived one.
                if (_dtpFeeExemption.Value != null && _dtpFeeExemption.DateTime.CompareTo(NewFreeOfChargeDate.Value) > 0)
                {
                    if (_FlagBirthDate.HasValue && _FlagBirthDate.Value == _dtpFeeExemption.DateTime)
                    {
                        SetExemptionDateTimePickerValue(_dtpFeeExemption, NewFreeOfChargeDate);
                    }
                    else
                    {
                        // Belassen
                    }
                }
                else
                {
                    SetExemptionDateTimePickerValue(_dtpFeeExemption, NewFreeOfChargeDate);
                }

                // Remembers the new derived date so the next validation can recognise the values
                // written here.
                _FlagBirthDate = NewFreeOfChargeDate;
            }
            else
            {
                // No date could be derived: the pickers that still hold the old derived date are
                // cleared, and the patient's stored birth date is blanked.
                if (_FlagBirthDate != null)
                {
                    if(_dtpFreeOfCharge.DateTime == _FlagBirthDate)
                    {
                        SetExemptionDateTimePickerValue(_dtpFreeOfCharge, null);
                    }

                    if(_dtpFeeExemption.DateTime == _FlagBirthDate)
                    {
                        SetExemptionDateTimePickerValue(_dtpFeeExemption, null);
                    }

                    if(_Manager.CurrentPatient != null) _Manager.CurrentPatient.BirthDate = string.Empty;
                }
            }
            

            // The checkbox follows the picker: any fee-exemption date counts as ticked.
            _cbFeeExemption.Checked = _dtpFeeExemption.Value != null;

            // The pickers stay editable when nothing was derived, or when the derived date falls
            // in the current year. A derived date in a later year locks them.
            _dtpFreeOfCharge.Enabled = (NewFreeOfChargeDate == null || NewFreeOfChargeDate.Value.Year == DateTime.Today.Year);

            _dtpFeeExemption.Enabled = (_cbFeeExemption.Checked && (NewFreeOfChargeDate == null || 
                                                                NewFreeOfChargeDate.Value.Year == DateTime.Today.Year));

            // The fee-exemption checkbox can only be changed by hand when no date was derived from
            // the birth date.
            _cbFeeExemption.Enabled = NewFreeOfChargeDate == null;

        }

        private void _cbScheinart_SelectedValueChanged(object sender, EventArgs e)
        {
            SetWopVisibilty();
        }

        /// <summary>
        /// True when nothing is selected, or when the typed text matches no list item exactly, i.e.
        /// the user entered a salutation of their own.
        /// </summary>
        private bool IsCustomSalutation()
        {
            return _cbSalutation.SelectedItem == null || _cbSalutation.FindStringExact(_cbSalutation.Text) < 0;
        }

        /// <summary>
        /// Ändert die Anrede abhängig vom Geschlecht einfach so um.
        /// </summary>
        /// <param name="genderDef">The gender def.</param>
        private void ChangeSalutation(Dorrezo.Evlerio.Beo.PatientManagement.GenderDef genderDef)
        {
            // Skipped while the form is loading, so loading a patient neither replaces a stored
            // salutation nor shows the message.
            if(!_IsInitializing)
            {
                if(IsCustomSalutation())
                {
                    // A salutation the user typed is never overwritten; the user is only told
                    // about it.
                    MessageDialog.Show(AppRuntime.MainWindow, SR.PatientView_ChangeCustomSalution);
                }
                else
                {
                    switch(genderDef)
                    {
                        case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Weiblich:
                            _cbSalutation.SelectedItem = _FemaleItem;
                            break;
                        case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Männlich:
                            _cbSalutation.SelectedItem = _MaleItem;
                            break;
                        case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Unbekannt:
                        case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Neuter:
                            _cbSalutation.SelectedItem = _UndefinedItem;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Liest die Benutzereingaben aus den Informationsfeldern aus und übernimmt
        /// sie in das Patientenbusiness-Objekt.
        /// </summary>
        /// <param name="p">The p.</param>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient CollectInput(Dorrezo.Evlerio.Beo.PatientManagement.Patient p)
        {
            /* --- KVK ---*/
            if (p.KVK == null)
            {
                // A patient without card data gets a new KVK object linked by PatientID, so the
                // rest of the method can rely on p.KVK being set.
                Dorrezo.Evlerio.Beo.PatientManagement.KVK newKVK = new Dorrezo.Evlerio.Beo.PatientManagement.KVK();
                newKVK.PatientID = p.PatientID;
                p.KVK = newKVK;   
            }

            // Card data read from an official card is never overwritten from the form. The patient
            // fields further down are copied in either case.
            if(!p.KVK.IsOffical)
            {
                // Eingaben des Benutzers nur bei nicht offizieller KVK in die KVK Information des Patienten abspeichern

                Dorrezo.Evlerio.Beo.SDKT.SelectedKVInformation kvInfo = _tbInsNam.Tag as Dorrezo.Evlerio.Beo.SDKT.SelectedKVInformation;
                // A cost carrier chosen from the lookup (kept in the Tag of the name box) supplies
                // name, IK and VKNR together. Otherwise only the typed name is taken, and IK and
                // VKNR are cleared for private patients but left as they were for statutory ones.
                if (kvInfo != null)
                {
                    p.KVK.KVName = kvInfo.SelectedKVName;
                    p.KVK.IK     = kvInfo.SelectedIK;
                    p.KVK.VKNR   = kvInfo.SelectedVKNR;
                }
                else
                {
                    p.KVK.KVName = _tbInsNam.Text;

                    if (_rbPrivate.Checked)
                    {
                        p.KVK.IK     = string.Empty;
                        p.KVK.VKNR   = string.Empty;
                    }
                }

                p.KVK.InsuranceType           = (_rbPrivate.Checked) ? Dorrezo.Evlerio.Beo.PatientManagement.InsuranceTypes.P : 
                                                                     Dorrezo.Evlerio.Beo.PatientManagement.InsuranceTypes.G;

                if(p.KVK.InsuranceType == Dorrezo.Evlerio.Beo.PatientManagement.InsuranceTypes.G)
                {
                    // When none of the three statutory radio buttons is checked, the cast gives
                    // -1.
                    p.KVK.InsurantType            = (Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes)((_rbPrimary.Checked) ? (int)Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.Primary : 
                                                                                                          ((_rbFamily.Checked)  ? (int)Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.Family :
                                                                                                          ((_rbRetiree.Checked) ? (int)Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.Retiree : -1)));

                    // An undefined insurant kind also marks the insurance type as undefined.
                    if (p.KVK.InsurantType == Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.Undefined)
                        p.KVK.InsuranceType = Dorrezo.Evlerio.Beo.PatientManagement.InsuranceTypes.Undefined;
                }
                else
                {
                    p.KVK.InsurantType            = Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.Private;
                }


                p.KVK.MembershipID            = _tbInsurantNo.Text;
                p.KVK.WOP                     = _tbWOP.Text;
                p.KVK.Versichertenstatus      =             _tbStatus.Text;

                if (!string.IsNullOrEmpty(_tbDMPKennzeichen.Text))
                {
                    try
                    {
                        // Enum.Parse accepts a member name or a number. Text that fails to parse
                        // falls back to 0 instead of blocking the save.
                        DMPKennzeichen c = (DMPKennzeichen)Enum.Parse(typeof(DMPKennzeichen), _tbDMPKennzeichen.Text);
                        p.KVK.DmpKennzeichen = c;

                    }
                    catch
                    {
                        // Falls das DMP Kzichen falsch ist, setze es auf Undefined
                        p.KVK.DmpKennzeichen = 0;
                    }
                }
                else
                {
                    p.KVK.DmpKennzeichen = 0;
                }

                if (!string.IsNullOrEmpty(_tbBPG.Text))
                {
                    try
                    {
                        // Same parse-or-zero rule as for the DMP marker.
                        BesonderePersonengruppe c = (BesonderePersonengruppe)Enum.Parse(typeof(BesonderePersonengruppe), _tbBPG.Text);
                        p.KVK.BesPersonengruppe = c;

                    }
                    catch
                    {
                        // Falls die BPG falsch ist, setze es auf Undefined
                        p.KVK.BesPersonengruppe = 0;
                    }
                }
                else
                {
                    p.KVK.BesPersonengruppe = 0;
                }

                p.KVK.ValidUntil              = (DateTime?)_dtpValidUntil.Value;
                p.KVK.ValidFrom               = (DateTime?)_dtpValidFrom.Value;                 

                p.KVK.Title                   = _tbTitle.Text;
                p.KVK.FirstName               = _tbFirstName.Text;
                p.KVK.NameAffix              = _tbPatientAddendum.Text;
                p.KVK.Vorsatzwort             = _tbVorsatzwort.Text;
                p.KVK.Name                    = _tbName.Text;
                p.KVK.StreetOhneHN                  = _tbAddress.Text;
                p.KVK.Hausnummer              = _tbHausnummer.Text;
                p.KVK.AnschriftZusatz         = _tbAnschriftZusatz.Text;
                p.KVK.Postfach                = _tbPostfach.Text;
                p.KVK.PostfachCity            = _tbCityPostfach.Text;
                p.KVK.PostfachWLC             = _tbPostfachWLC.Text;
                p.KVK.PostfachZipCode         = _tbZipCodePostfach.Text;
                p.KVK.ZipCode                 = _tbZipCode.Text;
                p.KVK.City                    = _tbCity.Text;
                p.KVK.WLC                     = _tbLC.Text;                

                // The card keeps the birth date without separators; for example "01.02.1990" is
                // stored as "01021990". A null picker string becomes empty first, so Replace never
                // runs on null.
                p.KVK.DateOfBirth             = _dtpBirthDate.SelectedDateString ?? string.Empty;
                p.KVK.DateOfBirth             = p.KVK.DateOfBirth.Replace(".", string.Empty);
                
                p.KVK.Gender                  = PatientGender;
                p.KVK.IsApproved              = _cbEvidence.Checked;

                

                // The card is tied to the active cost center before _Manager is told to update the
                // current patient's cards.
                p.KVK.CostCenterId = _Manager.CurrentCostCenterId;
                _Manager.UpdateCurrentPatientKVKs();
            }

            /* --- Patienteninformation --- */

            p.Title                  = _tbTitle.Text;
            p.FirstName              = _tbFirstName.Text;
            p.NameAffix              = _tbPatientAddendum.Text;
            p.VorsatzWort            = _tbVorsatzwort.Text;
            p.Name                   = _tbName.Text;
            p.StreetOhneHN                 = _tbAddress.Text;
            p.HausNummer             = _tbHausnummer.Text;
            p.AnschriftZusatz        = _tbAnschriftZusatz.Text;
            p.PostFach               = _tbPostfach.Text;
            p.PostFachCity           = _tbCityPostfach.Text;
            p.PostFachWLC            = _tbPostfachWLC.Text;
            p.PostFachZipCode        = _tbZipCodePostfach.Text;
            p.ZipCode                = _tbZipCode.Text;
            p.City                   = _tbCity.Text;
                                     
            p.AddressCode            = _tbLC.Text;
            // Unlike the card copy, the patient keeps the birth date exactly as the picker shows
            // it, and it may be null.
            p.BirthDate              = _dtpBirthDate.SelectedDateString;
            p.Gender                 = PatientGender;

            p.AltAddressCode         = _tbAberrantWLC.Text;   
            p.AltCity                = _tbAberrantCity.Text;  
            p.AltZipCode             = _tbAberrantZipCode.Text;
            p.AltStreetOhneHN              = _tbAberrantStreet.Text;
            p.AltHausNummer          = _tbAberrantHausnummer.Text;
            p.AltName                = _tbAberrantName.Text;
            p.AltFirstName           = _tbAberrantFirstName.Text;
            // The placeholder item stores no salutation (null); any other selection, or typed
            // text, is saved as shown.
            p.Salutation             = (_cbSalutation.SelectedItem != (object)_UndefinedItem) ? _cbSalutation.Text : null;
            
            p.Pregnant               = _cbPregnant.Checked;


            // A delivery date only makes sense for a pregnant patient, so it is removed when the
            // box is unticked.
            if(p.Pregnant == false)
            {
                p.DayOfDelivery      = null;
            }

            p.Note                   = _tbNote.Text;
            p.BirthName              = _tbBirthName.Text;
            p.IsRefund               = _cbRefund.Checked;

            
            

            // The exemption is written for new patients, when either picker has a date, or when
            // the stored exemption has a date. That last case lets a user clear both pickers and
            // have the nulls saved.
            if (p.IsNew || _dtpFreeOfCharge.Value != null || _dtpFeeExemption.Value != null || p.Exemption != null && (p.Exemption.FeeExemptionUntil != null || p.Exemption.FreeOfChargeUntil != null))
            {
                if(p.Exemption != null)
                {
                    // A cost center id of -1 is replaced by the cost center currently selected in
                    // user management.
                    if(p.Exemption.CostCenterID == -1)
                    {
                        Dorrezo.Evlerio.Client.Services.IUserManagementService ums = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();
                        p.Exemption.CostCenterID = ums.GetSelectedCostCenter().ID;
                    }

                    p.Exemption.PatientID = p.PatientID;
                    p.Exemption.FreeOfChargeUntil = (DateTime?)_dtpFreeOfCharge.Value;
                    p.Exemption.FeeExemptionUntil = (DateTime?)_dtpFeeExemption.Value;
                    p.Exemption.HasFeeExemption = _cbFeeExemption.Checked;
                }
                else
                {
                    // Without an exemption object, one is looked up for the selected cost center
                    // and then filled from the form.
                    Dorrezo.Evlerio.Client.Services.IUserManagementService ums = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();
                    long costCenterId = ums.GetSelectedCostCenter().ID;

                    p.Exemption = p.GetExemptionForCostCenter(costCenterId);
                    p.Exemption.CostCenterID = costCenterId;
                    p.Exemption.PatientID = p.PatientID;
                    p.Exemption.FreeOfChargeUntil = (DateTime?)_dtpFreeOfCharge.Value;
                    p.Exemption.FeeExemptionUntil = (DateTime?)_dtpFeeExemption.Value;
                    p.Exemption.HasFeeExemption = _cbFeeExemption.Checked;
                }

                // Called only when the exemption was written above.
                _Manager.UpdateCurrentPatientExemptions();                
            }

            p.FiktiverPatient = cbFiktiverPatient.Checked;

			// Whatever the checkbox says, a card with exactly this membership ID (case-sensitive)
			// always marks the patient as fictitious. p.KVK is never null here because it was
			// created at the start of the method.
			if (string.Compare(p.KVK.MembershipID, "T555558879", false) == 0)
            {
                p.FiktiverPatient = true;
            }

            return p;
        }

        /// <summary>
        /// Ergänzt die Anschrift wenn der Nutzer die Frage entsprechend beantwortet, dass die Adressanschrift die selbe wie das Krankenkasse ist.
        /// </summary>
        /// <returns>
        /// true if the address was completed, otherwise false.
        /// </returns>
        private bool CompleteAddress()
        {
            // These six fields make up the alternative address, in the order in which the first
            // empty one is searched for.
            IList<Control> adressInputFields = new List<Control>(6);
            adressInputFields.Add(_tbAberrantName);
            adressInputFields.Add(_tbAberrantFirstName);
            adressInputFields.Add(_tbAberrantStreet);
            adressInputFields.Add(_tbAberrantHausnummer);
            adressInputFields.Add(_tbAberrantZipCode);
            adressInputFields.Add(_tbAberrantCity);

            string totalCheckString = string.Empty;

            foreach(Control c in adressInputFields)
                totalCheckString += c.Text;

            // An alternative address that is completely empty (or only whitespace) is accepted as
            // is.
            if(totalCheckString.Trim().Length == 0) // Keine Eingaben getätigt
                return true;


            Control firstEmptyControl = null;
            foreach(Control c in adressInputFields)
            {
                if(string.IsNullOrEmpty(c.Text))
                {
                    // Finds the first empty alternative field whose matching main field has text.
                    // If its main field is empty too, the gap is left alone, because there is
                    // nothing to copy.
                    if(
                    !((!c.Name.Equals(_tbAberrantName.Name) || string.IsNullOrEmpty(_tbName.Text)) &&
                    (!c.Name.Equals(_tbAberrantFirstName.Name) || string.IsNullOrEmpty(_tbFirstName.Text)) &&
                    (!c.Name.Equals(_tbAberrantStreet.Name) || string.IsNullOrEmpty(_tbAddress.Text)) &&
                    (!c.Name.Equals(_tbAberrantHausnummer.Name) || string.IsNullOrEmpty(_tbHausnummer.Text)) &&
                    (!c.Name.Equals(_tbAberrantZipCode.Name) || string.IsNullOrEmpty(_tbZipCode.Text)) &&
                    (!c.Name.Equals(_tbAberrantCity.Name) || string.IsNullOrEmpty(_tbCity.Text)))
                )
                    {
                        firstEmptyControl = c;
                        break;
                    }
                }
            }
            
            if(firstEmptyControl != null)
            {
                // Answering No focuses the first gap and stops the save (false). Answering Yes
                // fills every empty alternative field from its main field and keeps any filled
                // ones.
                if(DialogResult.No == MessageDialog.YesNo(this, SR.PatientView_CompletePatientRealAdress_Msg))
                {
                    firstEmptyControl.Select();
                    return false;                    
                }
                else
                {
                    _tbAberrantName.Text       = _tbAberrantName.Text == string.Empty ? _tbName.Text : _tbAberrantName.Text;
                    _tbAberrantFirstName.Text  = _tbAberrantFirstName.Text == string.Empty ? _tbFirstName.Text : _tbAberrantFirstName.Text;
                    _tbAberrantStreet.Text     = _tbAberrantStreet.Text == string.Empty ? _tbAddress.Text : _tbAberrantStreet.Text;
                    _tbAberrantHausnummer.Text = _tbAberrantHausnummer.Text == string.Empty ? _tbHausnummer.Text : _tbAberrantHausnummer.Text;
                    _tbAberrantZipCode.Text    = _tbAberrantZipCode.Text == string.Empty ? _tbZipCode.Text : _tbAberrantZipCode.Text;
                    _tbAberrantCity.Text       = _tbAberrantCity.Text == string.Empty ? _tbCity.Text : _tbAberrantCity.Text;
                }
            }

            // Also reached when there are no gaps that could be filled from the main address.
            return true;
        }


        /// <summary>
        /// Shows the labels of the given mandatory fields in red while none of their controls is
        /// filled (with highlight off, or once one is filled, in the normal colour); a label's
        /// controls count as one group, as in <see cref="CheckMandantoryFields"/>.
        /// </summary>
        private void HighlightMandatoryFields(Dictionary<Infragistics.Win.Misc.UltraLabel, Control[]> mandatoryFields, bool highlight)
        {
            foreach (KeyValuePair<Infragistics.Win.Misc.UltraLabel, Control[]> field in mandatoryFields)
            {
                // A label without controls never turns red.
                bool filled = field.Value == null || field.Value.Any(IsMandatoryFieldFilled);
                field.Key.ForeColor = highlight && !filled ? System.Drawing.Color.Red : System.Drawing.SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Filled means: a text box with text (or a TextBox in its Tag with text), a checked radio
        /// button, an option set with a checked item, or a date picker with a date string. Any
        /// other control type counts as empty.
        /// </summary>
        private static bool IsMandatoryFieldFilled(Control c)
        {
            if (c is TextBoxBase)
                return !string.IsNullOrEmpty(c.Text) || (c.Tag is TextBox && !string.IsNullOrEmpty(((TextBox)c.Tag).Text));
            if (c is RadioButton)
                return ((RadioButton)c).Checked;
            if (c is Infragistics.Win.UltraWinEditors.UltraOptionSet)
                return ((Infragistics.Win.UltraWinEditors.UltraOptionSet)c).CheckedItem != null;
            if (c is Dorrezo.Evlerio.Win.CustomDateTimePicker)
                return !string.IsNullOrEmpty(((Dorrezo.Evlerio.Win.CustomDateTimePicker)c).SelectedDateString);
            return false;
        }

        /// <summary>Writes the status digit of the chosen insurant kind (1, 3, 5) into the status field.</summary>
        private void ApplyStatus(Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes insurantType)
        {
            // The enum's number becomes the status text, and SetStatus keeps only its first
            // character.
            SetStatus(((int)insurantType).ToString());
        }

        /// <summary>
        /// Returns false after listing every missing field in an error box. Controls are grouped by
        /// their description from errorInformationExtender, so one filled control in a group is
        /// enough.
        /// </summary>
        private bool CheckMandantoryFields()
        {
            bool isError =  true;
            List<Control> mandantoryControls = new List<Control>();

            // Collects each control once, even when several labels share it. Null entries are
            // skipped.
            foreach(Control[] control in _ManuelleMandatoryFieldsDictionary.Values)
            {
                if(control == null)
                    continue;

                foreach(Control c in control)
                {
                    if(mandantoryControls.Contains(c))
                        continue;
                    else
                         mandantoryControls.Add(c);
                }
            }


            // The replacement-procedure fields are only required when the evidence box is ticked
            // and the form is in replacement, new or view mode.
            if(_cbEvidence.Checked &&
              (_Document.ViewMode == PatientViewMode.Ersatzverfahren || _Document.ViewMode == PatientViewMode.New || _Document.ViewMode == PatientViewMode.View))
            {
                // Liste der zu prüfenden Werte für den Ersatz-Modus ergänzen
                foreach(Control[] control in _ErsatzMandatoryFieldsDictionary.Values)
                {
                    if(control == null)
                        continue;

                    foreach(Control c in control)
                    {
                        if(mandantoryControls.Contains(c))
                            continue;
                        else
                            mandantoryControls.Add(c);
                    }
                }
            }

            // Damit auch die Dropdown-Menu funktionieren, müssen wir die Beschreibung zu jedem Control aufbereiten...
            List<string> controlDescriptionList = new List<string>();
            // Every distinct description starts out as missing. Controls with the same description
            // make up one entry.
            foreach(Control c in mandantoryControls)
            {
                string desc = errorInformationExtender.GetControlDescription(c);

                if(controlDescriptionList.Contains(desc))
                    continue;
                else
                    controlDescriptionList.Add(desc);
            }


            // Each filled control removes its description from the list, so only groups without
            // any filled control remain.
            foreach(Control c in mandantoryControls)
            {
                bool isValid = false;

                if(c is TextBoxBase)
                {
                    // isError is never changed from true, so each "|=" here just marks the control
                    // as filled.
                    if(!string.IsNullOrEmpty(c.Text))
                        isValid |= isError;
                    else
                    {
                        // Prüfen, ob es noch ein Tag-Text der Textbox gibt. Falls 
                        // dieser doch ausgefüllt ist, ist das Feld doch ausgefüllt.

                        if(c.Tag != null && c.Tag is TextBox)
                        {
                            TextBox t = (TextBox)c.Tag;
                            if(t != null && !string.IsNullOrEmpty(t.Text))
                                isValid |= isError;
                        }
                    }
                }

                if(c is RadioButton && ((RadioButton)c).Checked)
                    isValid |= isError;

                if(c is Infragistics.Win.UltraWinEditors.UltraOptionSet && ((Infragistics.Win.UltraWinEditors.UltraOptionSet)c).CheckedItem != null)
                    isValid |= isError;

                if(c is Dorrezo.Evlerio.Win.CustomDateTimePicker && !string.IsNullOrEmpty(((Dorrezo.Evlerio.Win.CustomDateTimePicker)c).SelectedDateString))
                    isValid |= isError;

                if(isValid == false)
                    continue;

                string desc = errorInformationExtender.GetControlDescription(c);

                if(!string.IsNullOrEmpty(desc))
                {
                    if(controlDescriptionList.Contains(desc))
                        controlDescriptionList.Remove(desc);
                }
            }

            // Leeres entfernen
            for(int i = controlDescriptionList.Count - 1; i >= 0; i--)
            {
                // Controls without a description can't be named to the user, so their entries are
                // dropped, and an empty entry never causes a failure.
                if(string.IsNullOrEmpty(controlDescriptionList[i]))
                    controlDescriptionList.RemoveAt(i);
            }

            
            if(controlDescriptionList.Count > 0)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder(SR.PatientView_MissingDataMsgHeader);

                foreach(string description in controlDescriptionList)
                {
                    // Each missing field goes on its own line, after the header text.
                    sb.AppendFormat("{0}- {1}", Environment.NewLine, description);
                }

                MessageDialog.ShowError(sb.ToString());

                return false;
            }

            return true;
        }

        private void _tbFirstName_Leave(object sender, EventArgs e)
        {
            // Gender is only guessed for private patients whose gender is still undefined. A
            // gender already chosen is never overwritten.
            if(!_rbPrivate.Checked || PatientGender != Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Undefined)
                return;

            try
            {
                // A failed lookup is only written to the trace, so leaving the field never fails
                // and the gender stays undefined.
                PatientGender = PmService.GetGenderFromFirstName(_tbFirstName.Text, this);
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Re-checks pregnancy every time the birth date changes, so the pregnancy box appears or
        /// disappears while the user types.
        /// </summary>
        private void _dtpBirthDate_ValueChanged(object sender, EventArgs e)
        {
            ValidatePregnancy();
        }

        private bool ValidatePregnancy()
        {
            if(PatientGender != Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Weiblich && PatientGender != Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Neuter)
            {
                // Wenn der Patient weder weiblich noch neutral ist,
                // kann der Patient nicht schwanger sein.
                // (siehe Ticket Id#:982496 Patient Duplikate - Nachfrage bzgl. check Pregnant?) 
                return false;
            }

            bool isValid = false;

            if(!_dtpBirthDate.SelectedDate.HasValue)
            {
                // Ohne einen angegebenen Geburtstag kann über das Alter noch keine Aussage gemacht werden 
                // => das Schwanger-Flag bleibt sichtbar. (siehe Ticket Id#:980022)
                isValid = true;
            }
            else
            {
                // Ist die Geburtstag mindestens 10 jahre her, so wird das Schwanger-Flag 
                // sichtbar.
                isValid = _dtpBirthDate.SelectedDate.Value.AddYears(10) < DateTime.Now;

            }

            // Unticks the box before hiding it, so a hidden box can't still mark the patient as
            // pregnant.
            if(!isValid && _cbPregnant.Checked) { _cbPregnant.Checked = false; }
            _cbPregnant.Visible = _cbPregnant.Enabled = isValid;
            return isValid;
        }

        private void SetInsurantRadioButtonChecked(RadioButton insurantRadioButton)
        {
            // Set before any radio button is checked, so the flag is already in place when the
            // change events fire. It is not reset here.
            _StatusBlocked = true;
            switch (_Document.SelectedPatient.GetInsurantType())
            {
                case Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.Family:
                    _rbFamily.Checked = true;
                    break;
                case Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.Primary:
                    _rbPrimary.Checked = true;
                    break;
                case Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.Private:
                    _rbPrivate.Checked = true;
                    break;
                case Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.Retiree:
                    _rbRetiree.Checked = true;
                    break;
                // If the stored insurant kind matches none of the cases, the button passed in is
                // checked.
                default:
                    insurantRadioButton.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Setzt den Status ohne Validierung auf ein Zeichen (1, 3, 5)
        /// </summary>
        /// <param name="status">String; ein ganzen Zeichen</param>
        private void SetStatus(string status)
        {
            // Compares only the first character of the new status with the first character of the
            // status on the card. A card status of "1000" and a new status of "3" therefore count
            // as different.
            Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk = _Document.SelectedPatient.GetKvk();
            string tmp = kvk != null ? kvk.Versichertenstatus : string.Empty; 

            if(tmp.Length > 1)
                tmp = tmp.Substring(0, 1);

            if(status.Length > 1)
                status = status.Substring(0, 1);

            // A status that is empty or differs from the card sets _InsurantRadioButtonsBlocked,
            // and the text box is written without validation.
            if(string.IsNullOrEmpty(status) || status != tmp)
            {
                _InsurantRadioButtonsBlocked = true;
            }

            _tbStatus.Text = status;            
        }

        /// <summary>
        /// gkv clears the three statutory buttons, and pkv clears the private one. Both may be
        /// passed together.
        /// </summary>
        private void ClearInsurantTypeRadioButtons(bool gkv, bool pkv)
        {
            if (gkv)
            {
                _rbPrimary.Checked = false;
                _rbFamily.Checked = false;
                _rbRetiree.Checked = false;
            }
            if (pkv)
            {
                _rbPrivate.Checked = false;
            }
        }

        /// <summary>
        /// The WOP field and its label are shown and stay in the tab order.
        /// </summary>
        private void SetWopVisibilty()
        {
            bool hasWob = true;
            _ulWOB.Visible = hasWob;
            _tbWOP.Visible = hasWob;
            _tbWOP.TabStop = hasWob;
            if (!hasWob)
                _tbWOP.Clear();
        }

        private bool CheckPatientHasUeberweisung()
        {
            // A new patient has no saved record, so the answer is false without asking the
            // service.
            if (_Document.SelectedPatient.IsNew)
                return false;

            // Asks the Schein service whether the patient has a referral Schein as of the current
            // time.
            return SmService.GetPatientHasScheinOf(_Document.SelectedPatient.PatientID, DateTime.Now, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Ueberweisung);
        }

    }
}
