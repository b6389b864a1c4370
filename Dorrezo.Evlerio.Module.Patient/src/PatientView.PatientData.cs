using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Information;
using Dorrezo.Evlerio.Client.UI;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using CardType = Dorrezo.Evlerio.Beo.PatientManagement.KVKCardType;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// The patient view's filling of its controls from the patient, its mandatory fields, the
    /// statutory/private layout and the missing-data notice in the status bar.
    /// </summary>
    public partial class PatientView : SubView
    {
        // The insurance group's height as the designer lays it out for statutory patients.
        private int _GkvInsuranceDataHeight;

        /// <summary>
        /// Sets the controls up for the document's view mode, before FillPatientData puts the
        /// patient's values in.
        /// </summary>
        private void InitializeControls()
        {
            if (_GkvInsuranceDataHeight == 0)
                _GkvInsuranceDataHeight = _gbInsuranceData.Height;

            _cbSalutation.Items.Clear();
            _cbSalutation.Items.AddRange(new object[] { _MaleItem, _FemaleItem, _UndefinedItem });

            _DateErrorProvider.Clear();
            _kvkValidityErrorProvider.Clear();
            lblBPG9.Visible = false;
        }

        /// <summary>
        /// Puts the patient's data into the controls (the reverse of CollectInput), then the card's
        /// data and the layout for its insurance kind. The view counts as unchanged afterwards,
        /// except for a new patient read from a card.
        /// </summary>
        private void FillPatientData()
        {
            Dorrezo.Evlerio.Beo.PatientManagement.Patient p = _Document.SelectedPatient;
            // The mandatory fields are needed for the highlighting and the notice below.
            if (_ManuelleMandatoryFieldsDictionary.Count == 0)
                DefineMandatoryFields();
            // Filling raises the controls' change events; while initializing, they neither ask
            // nor change the salutation.
            bool wasInitializing = _IsInitializing;
            _IsInitializing = true;
            try
            {
                _tbTitle.Text = p.Title;
                _tbFirstName.Text = p.FirstName;
                _tbPatientAddendum.Text = p.NameAffix;
                _tbVorsatzwort.Text = p.VorsatzWort;
                _tbName.Text = p.Name;
                _tbAddress.Text = p.StreetOhneHN;
                _tbHausnummer.Text = p.HausNummer;
                _tbAnschriftZusatz.Text = p.AnschriftZusatz;
                _tbPostfach.Text = p.PostFach;
                _tbCityPostfach.Text = p.PostFachCity;
                _tbPostfachWLC.Text = p.PostFachWLC;
                _tbZipCodePostfach.Text = p.PostFachZipCode;
                _tbZipCode.Text = p.ZipCode;
                _tbCity.Text = p.City;
                _tbLC.Text = p.AddressCode;

                _dtpBirthDate.SelectedDateString = p.BirthDate;
                _dtpBirthDate.Tag = _dtpBirthDate.SelectedDate;
                PatientGender = p.Gender;

                _tbAberrantWLC.Text = p.AltAddressCode;
                _tbAberrantCity.Text = p.AltCity;
                _tbAberrantZipCode.Text = p.AltZipCode;
                _tbAberrantStreet.Text = p.AltStreetOhneHN;
                _tbAberrantHausnummer.Text = p.AltHausNummer;
                _tbAberrantName.Text = p.AltName;
                _tbAberrantFirstName.Text = p.AltFirstName;

                SelectSalutation(p);

                _tbNote.Text = p.Note;
                _tbBirthName.Text = p.BirthName;
                _cbRefund.Checked = p.IsRefund;
                cbFiktiverPatient.Checked = p.FiktiverPatient;

                LoadKVKSpecificInfo();

                if (_rbPrivate.Checked)
                    SwitchToPrivateView();
                else
                    SwitchToGkvView();

                // An official card keeps its insurance data; see the cost-center change handler.
                if (p.KVK != null && p.KVK.IsOffical)
                {
                    SetInsuranceInformationEnabled(false, p.KVK.CardType != CardType.PrivatePatientCard);
                    _cbEvidence.Enabled = false;
                }
                else
                {
                    SetInsuranceInformationEnabled(true, true);
                    _cbEvidence.Enabled = true;
                }

                // The pregnancy box is shown for women of age only; the flag is set after that.
                ValidatePregnancy();
                _cbPregnant.Checked = p.Pregnant && _cbPregnant.Enabled;
                SetWopVisibilty();
            }
            finally
            {
                _IsInitializing = wasInitializing;
            }

            HighlightMandatoryFields(_ManuelleMandatoryFieldsDictionary, true);
            HighlightMandatoryFields(_ErsatzMandatoryFieldsDictionary, _cbEvidence.Checked);
            // A patient just read from a card is not stored yet, so it can be saved at once.
            SetDataChanged(_Document.ViewMode == PatientManagement.Library.PatientViewMode.KVK && p.IsNew);

            // A stored patient whose mandatory data are incomplete gets the notice.
            ShowPatientDataHint(!p.IsNew && GetMissingMandatoryFields().Any());
        }

        /// <summary>
        /// Selects the stored salutation; without one, the entry of the patient's gender. A text of
        /// the patient's own is added to the list, since the list takes no free text.
        /// </summary>
        private void SelectSalutation(Dorrezo.Evlerio.Beo.PatientManagement.Patient p)
        {
            if (string.IsNullOrEmpty(p.Salutation))
            {
                switch (p.Gender)
                {
                    case GenderDef.Weiblich:
                        _cbSalutation.SelectedItem = _FemaleItem;
                        break;
                    case GenderDef.Männlich:
                        _cbSalutation.SelectedItem = _MaleItem;
                        break;
                    default:
                        _cbSalutation.SelectedItem = _UndefinedItem;
                        break;
                }
                return;
            }

            int index = _cbSalutation.FindStringExact(p.Salutation);
            if (index < 0)
                index = _cbSalutation.Items.Add(p.Salutation);
            _cbSalutation.SelectedIndex = index;
        }

        /// <summary>
        /// The fields every patient needs (name, first name, birth date, gender), and those the
        /// substitute procedure needs besides while its evidence box is ticked (insurer, insurant
        /// number and kind, address). A label's controls count as one field.
        /// </summary>
        private void DefineMandatoryFields()
        {
            _ManuelleMandatoryFieldsDictionary.Clear();
            _ManuelleMandatoryFieldsDictionary.Add(_ulName, new Control[] { _tbName });
            _ManuelleMandatoryFieldsDictionary.Add(_ulFirstName, new Control[] { _tbFirstName });
            _ManuelleMandatoryFieldsDictionary.Add(_ulBirthDate, new Control[] { _dtpBirthDate });
            _ManuelleMandatoryFieldsDictionary.Add(_ulGender, new Control[] { _GenderUltraOptionSet });

            _ErsatzMandatoryFieldsDictionary.Clear();
            _ErsatzMandatoryFieldsDictionary.Add(_ulInsNm, new Control[] { _tbInsNam });
            _ErsatzMandatoryFieldsDictionary.Add(_ulInsurantNo, new Control[] { _tbInsurantNo });
            _ErsatzMandatoryFieldsDictionary.Add(_ulMembership, new Control[] { _rbPrimary, _rbFamily, _rbRetiree, _rbPrivate });
            _ErsatzMandatoryFieldsDictionary.Add(_ulAddress, new Control[] { _tbAddress, _tbPostfach });
            _ErsatzMandatoryFieldsDictionary.Add(_ulZipCode, new Control[] { _tbZipCode, _tbZipCodePostfach });
            _ErsatzMandatoryFieldsDictionary.Add(_ulCity, new Control[] { _tbCity, _tbCityPostfach });
        }

        /// <summary>The descriptions of the mandatory fields that are empty now.</summary>
        private IEnumerable<string> GetMissingMandatoryFields()
        {
            IEnumerable<Control[]> fields = _ManuelleMandatoryFieldsDictionary.Values;
            if (_cbEvidence.Checked)
                fields = fields.Concat(_ErsatzMandatoryFieldsDictionary.Values);
            return fields.Where(controls => controls != null && !controls.Any(IsMandatoryFieldFilled))
                .Select(controls => errorInformationExtender.GetControlDescription(controls[0]))
                .Where(description => !string.IsNullOrEmpty(description))
                .Distinct();
        }

        /// <summary>
        /// Locks or frees the insurance data. The insurer, insurant number and insurance kind follow
        /// <paramref name="enabled"/>; the statutory card fields (status, DMP, BPG, validity) too
        /// where <paramref name="statutoryFields"/> is set (a private card does not hold them, and
        /// the private layout keeps them locked).
        /// </summary>
        private void SetInsuranceInformationEnabled(bool enabled, bool statutoryFields)
        {
            ApplicationAppearance.SetTextBoxReadOnly(_tbInsNam, !enabled);
            ApplicationAppearance.SetTextBoxReadOnly(_tbInsurantNo, !enabled);
            _btnChooseKV.Enabled = enabled;
            _rbPrimary.Enabled = _rbFamily.Enabled = _rbRetiree.Enabled = _rbPrivate.Enabled = enabled;

            if (!statutoryFields || _rbPrivate.Checked)
                return;

            ApplicationAppearance.SetTextBoxReadOnly(_tbStatus, !enabled);
            ApplicationAppearance.SetTextBoxReadOnly(_tbDMPKennzeichen, !enabled);
            ApplicationAppearance.SetTextBoxReadOnly(_tbBPG, !enabled);
            ApplicationAppearance.SetTextBoxReadOnly(_dtpValidUntil, !enabled);
            ApplicationAppearance.SetTextBoxReadOnly(_dtpValidFrom, !enabled);
            _tbStatus.TabStop = _tbDMPKennzeichen.TabStop = _tbBPG.TabStop = enabled;
            _dtpValidUntil.TabStop = _dtpValidFrom.TabStop = enabled;
        }

        /// <summary>
        /// Shows the insurance kinds the selected cost center bills: statutory (or IV) and private.
        /// The kind the patient holds stays visible.
        /// </summary>
        private void SetInsuranceTypeVisibilityForCC()
        {
            Dorrezo.Evlerio.Security.CostCenterBase costCenter = _UserManagementService.GetSelectedCostCenter();
            if (costCenter == null)
                return;

            bool statutory = costCenter.AbrechnungsArtGesetzlich || costCenter.AbrechnungsArtIV;
            _rbPrimary.Visible = statutory || _rbPrimary.Checked;
            _rbFamily.Visible = statutory || _rbFamily.Checked;
            _rbRetiree.Visible = statutory || _rbRetiree.Checked;
            _rbPrivate.Visible = costCenter.AbrechnungsArtPrivat || _rbPrivate.Checked;
        }

        /// <summary>
        /// The statutory layout (the counterpart of SwitchToPrivateView): the insurance group at its
        /// full height with VKNR, IK, WOP and exemption; name and address read-only while an
        /// official card supplies them.
        /// </summary>
        private void SwitchToGkvView()
        {
            SuspendLayout();

            if (_GkvInsuranceDataHeight > 0)
                _gbInsuranceData.Height = _GkvInsuranceDataHeight;

            _ulVknr.Visible = true;
            _tbVknr.Visible = true;
            _ulIk.Visible = true;
            _tbIk.Visible = true;
            _ulFreeOfCharge.Visible = true;
            _dtpFreeOfCharge.Visible = true;
            SetWopVisibilty();

            bool official = _Document.SelectedPatient.KVK != null && _Document.SelectedPatient.KVK.IsOffical;
            foreach (TextBoxBase box in new TextBoxBase[] { _tbName, _tbFirstName, _tbAddress, _tbHausnummer, _tbAnschriftZusatz,
                _tbLC, _tbZipCode, _tbCity, _tbTitle, _tbVorsatzwort, _tbPatientAddendum, _tbPostfach, _tbPostfachWLC,
                _tbZipCodePostfach, _tbCityPostfach })
            {
                ApplicationAppearance.SetTextBoxReadOnly(box, official);
            }
            ApplicationAppearance.SetTextBoxReadOnly(_dtpBirthDate, official);

            // The card fields the private layout locked are free again unless the card is official.
            SetInsuranceInformationEnabled(!official, true);
            // VKNR and IK come from the insurer search, not from typing.
            ApplicationAppearance.SetTextBoxReadOnly(_tbVknr, true);
            ApplicationAppearance.SetTextBoxReadOnly(_tbIk, true);

            _btnChooseKV.Visible = true;
            _dtpFreeOfCharge.Enabled = true;
            _cbEvidence.Visible = true;

            ResumeLayout();
        }

        /// <summary>
        /// Adds the notice that the patient's mandatory data are incomplete to the status bar's
        /// notices, or takes it away.
        /// </summary>
        private void ShowPatientDataHint(bool show)
        {
            if (!show)
            {
                RemovePatientDataHint();
                return;
            }

            RemovePatientDataHint();
            Dorrezo.Evlerio.Beo.PatientManagement.Patient p = _Document.SelectedPatient;
            Patient_StatusInformation = new StatusInformation
            {
                PatientId = p.PatientID,
                InformationType = StatusInformationType.Patient,
                InformationState = StatusInformationState.Persistent,
                ShortText = string.Format("{0}, {1}", p.Name, p.FirstName),
                Text = SR.PatientView_MissingDataMsgHeader + Environment.NewLine + "- "
                    + string.Join(Environment.NewLine + "- ", GetMissingMandatoryFields()),
            };
            Patient_StatusInformation.ToolTipText = Patient_StatusInformation.Text;
            UiService.AddStatusInformation(Patient_StatusInformation);
        }

        /// <summary>Takes this view's missing-data notice from the status bar's notices.</summary>
        private void RemovePatientDataHint()
        {
            if (Patient_StatusInformation == null || Patient_StatusInformation.ShortText == null)
                return;
            UiService.RemoveStatusInformation(Patient_StatusInformation);
        }
    }
}
