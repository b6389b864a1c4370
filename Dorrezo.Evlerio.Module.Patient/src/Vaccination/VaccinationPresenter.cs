/*
 * Drives a vaccination entry form through the IVaccinationView interface. It fills the form from
 * the vaccination catalogue or from an existing vaccination, colours the mandatory fields,
 * validates the input and saves the result as a patient record entry. Initialize loads the
 * catalogue, sorts it and puts fixed combination entries in front. InitilizeVaccinationForUpdate
 * instead copies an existing vaccination into the view and keeps it, which makes SaveVaccination
 * update that vaccination rather than create a new one. Validation checks the mandatory fields
 * first, and only when they pass does it check the date against today and the patient's birth
 * date. Saving inserts when the vaccination ID is zero or less and updates otherwise, then hands
 * the stored entry back to the view.
 */
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Vaccination;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.Vaccination
{
	public class VaccinationPresenter
	{
        private IVaccinationView _View;
        /// <summary>
        /// Set only by InitilizeVaccinationForUpdate. While it is null, SaveVaccination builds a
        /// new vaccination from the view's values.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Vaccination.Vaccination _Vaccination;
        /// <summary>
        /// Catalogue entries loaded by Initialize. GetVaccinationByCode searches only these
        /// entries, not the combination entries that are added to the combo box list.
        /// </summary>
        private CatalogueEntryBase[] _Vaccinations;

		public VaccinationPresenter(IVaccinationView view)
		{
            _View = view;
		}

        /// <summary>
        /// Fetches the catalogue from the catalogue service on every call, then fills the view's
        /// vaccination list and sets the date before the focus is placed.
        /// </summary>
        internal void Initialize(DateTime date)
        {
            _Vaccinations = GetVaccinationCatalogueEntries();

            _View.Vaccinations = ConvertVaccinationCatalogueValues(_Vaccinations);
            _View.Date = date;
            _View.SetInitialFocus();
        }

        /// <summary>
        /// Does not load the catalogue or fill the vaccination list. The reasons are converted to
        /// pairs with the code as key and the name as value, which is the form the view uses.
        /// </summary>
        internal void InitilizeVaccinationForUpdate(Dorrezo.Evlerio.Beo.Vaccination.Vaccination vaccination)
        {
            _Vaccination = vaccination;
            _View.Date = vaccination.Date;
            _View.VaccinationName = vaccination.Name;
            _View.Number = vaccination.Number;
            _View.Reaction = vaccination.Reaction;
            _View.Description = vaccination.Description;
            _View.SelectedReasons = GetVaccinationReasonValues(vaccination.Reasons);
        }

        /// <summary>
        /// Colours a field's label red when the control is empty and black otherwise, based on the
        /// control's type. The date editor drives the date colour, a TextBox the name colour and a
        /// ListView the reason colour. A ListView counts as empty when it has no items. A control
        /// of any other type changes no colour.
        /// </summary>
        internal void CheckMandatoryField(object control)
        {
            if (control is Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)
            {
                Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateControl = control as Infragistics.Win.UltraWinEditors.UltraDateTimeEditor;
                if (dateControl.Value == null)
                {
                    _View.DateColor = Color.Red;
                }
                else
                {
                    _View.DateColor = Color.Black;
                }
            }
            if (control is TextBox)
            {
                TextBox textControl = control as TextBox;
                if (string.IsNullOrEmpty(textControl.Text))
                {
                    _View.NameColor = Color.Red;
                }
                else
                {
                    _View.NameColor = Color.Black;
                }
            }
            if (control is ListView)
            {
                ListView listControl = control as ListView;
                if (listControl.Items.Count > 0)
                {
                    _View.ReasonColor = Color.Black;
                }
                else
                {
                    _View.ReasonColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Returns true only when neither the mandatory checks nor the date checks report an error.
        /// </summary>
        internal bool Validate()
        {
            List<string> errors = GetValidationErrors();
            return errors.Count == 0;
        }

        /// <summary>
        /// Recomputes the errors rather than reusing an earlier result and joins them one per line.
        /// When mandatory checks fail, the first line is the mandatory-field header.
        /// </summary>
        internal void ShowErrors(Control control)
        {
            List<string> errors = GetValidationErrors();
            MessageDialog.ShowError(control, string.Join(Environment.NewLine, errors.ToArray()));
        }

        /// <summary>
        /// Call this only after Validate succeeds, because both branches read _View.Date.Value,
        /// which throws when no date is set. For an existing vaccination, the reasons list is
        /// cleared and refilled so that reasons removed in the view do not remain.
        /// </summary>
        internal void SaveVaccination()
        {
            Dorrezo.Evlerio.Beo.Vaccination.Vaccination vaccination = null;
            if (_Vaccination == null)
            {
                vaccination = CreateVaccination();
            }
            else
            {
                vaccination = _Vaccination;
                vaccination.Date = _View.Date.Value;
                vaccination.Name = _View.VaccinationName;
                vaccination.Number = _View.Number;
                vaccination.Reaction = _View.Reaction;
                vaccination.Description = _View.Description;
                vaccination.Reasons.Clear();
                vaccination.Reasons.AddRange(GetVaccinationReasons());
            }
            SaveVaccination(vaccination);
        }


        /// <summary>
        /// Compares reason codes ignoring case, so "abc" finds a selected reason whose key is
        /// "ABC".
        /// </summary>
        internal bool CheckReasonExists(string code)
        {
            List<KeyValuePair<string, string>> reasons = _View.SelectedReasons;
            if (reasons.Exists(delegate(KeyValuePair<string, string> reason) { return reason.Key.Equals(code, StringComparison.InvariantCultureIgnoreCase); }))        
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first catalogue entry whose code matches exactly, with case taken into
        /// account. Returns null when nothing matches or when Initialize has not loaded the
        /// catalogue yet.
        /// </summary>
        internal CatalogueEntryBase GetVaccinationByCode(string code)
        {
            CatalogueEntryBase vaccination = null;
            if (_Vaccinations != null)
            {
                foreach (CatalogueEntryBase vaccination1 in _Vaccinations)
                    if (vaccination1.Code.Equals(code))
                    {
                        vaccination = vaccination1;
                        break;
                    }
            }
            return vaccination;
        }

        /// <summary>
        /// Each selected pair becomes a new reason, with its key as the code and its value as the
        /// name.
        /// </summary>
        private List<VaccinationReason> GetVaccinationReasons()
        {
            List<VaccinationReason> reasons = new List<VaccinationReason>();
            foreach (KeyValuePair<string, string> collectionEntry in _View.SelectedReasons)
            {
                reasons.Add(new VaccinationReason() { Name = collectionEntry.Value, Code = collectionEntry.Key });
            }
            return reasons;
        }

        private List<KeyValuePair<string, string>> GetVaccinationReasonValues(List<VaccinationReason> reasons)
        {
            List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
            foreach (VaccinationReason reason in reasons)
            {
                values.Add(new KeyValuePair<string, string>(reason.Code, reason.Name));
            }
            return values;
        }

        /// <summary>
        /// The patient, cost center and care provider IDs are each -1 when nothing is selected for
        /// them.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Vaccination.Vaccination CreateVaccination()
        {
            return new Dorrezo.Evlerio.Beo.Vaccination.Vaccination()
            {
                Date = _View.Date.Value,
                Name = _View.VaccinationName,
                Number = _View.Number,
                Reaction = _View.Reaction,
                Description = _View.Description,
                PatientId = GetCurrentPatientId(),
                CostCenterId = GetCurrentCostCenterId(),
                CareProviderId = GetCurrentCareProviderId(),
                Reasons = GetVaccinationReasons()
            };
        }

        private CatalogueEntryBase[] GetVaccinationCatalogueEntries()
        {
            Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues.ICatalogueService catalogueService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues.ICatalogueService>();

            CatalogueEntryBase[] values = catalogueService.GetPossibleCatalogueValues(new CatalogueCodeParams()
            {
                CatalogueType = CatalogType.Vaccination
            });
            return values;
        }

        /// <summary>
        /// The catalogue entries are sorted and added first. Ten combination entries are then
        /// inserted at positions 0 to 9, so the combinations head the list in insertion order and
        /// the catalogue entries follow from position 10. Each combination's Code joins several
        /// codes with semicolons and uses the VaccinationCombination catalogue type, so it is told
        /// apart from a single catalogue entry.
        /// </summary>
        private List<ComboBoxItem> ConvertVaccinationCatalogueValues(CatalogueEntryBase[] vaccinations)
        {
            List<ComboBoxItem> values = new List<ComboBoxItem>();
            vaccinations = SortVaccinations(vaccinations);
            foreach (CatalogueEntryBase vaccination in vaccinations)
            {
                values.Add(new ComboBoxItem(vaccination.DisplayValue, vaccination));
            }

            CatalogueEntryBase diphtheriaTetanousPertussisVaccination = new CatalogueEntryBase();
            diphtheriaTetanousPertussisVaccination.CatalogType = CatalogType.VaccinationCombination;
            diphtheriaTetanousPertussisVaccination.Code = "12;13;11";
            diphtheriaTetanousPertussisVaccination.DisplayValue = "Diphterie - Tetanus - Pertussis";
            values.Insert(0, new ComboBoxItem(diphtheriaTetanousPertussisVaccination.DisplayValue, diphtheriaTetanousPertussisVaccination));

            CatalogueEntryBase diphtheriaTetanousPertussisPolioVaccination = new CatalogueEntryBase();
            diphtheriaTetanousPertussisPolioVaccination.CatalogType = CatalogType.VaccinationCombination;
            diphtheriaTetanousPertussisPolioVaccination.Code = "12;13;11;10";
            diphtheriaTetanousPertussisPolioVaccination.DisplayValue = "Diphterie - Tetanus - Pertussis - Polio";
            values.Insert(1, new ComboBoxItem(diphtheriaTetanousPertussisPolioVaccination.DisplayValue, diphtheriaTetanousPertussisPolioVaccination));


            CatalogueEntryBase masernMumpsRötelnVaccination = new CatalogueEntryBase();
            masernMumpsRötelnVaccination.CatalogType = CatalogType.VaccinationCombination;
            masernMumpsRötelnVaccination.Code = "5;7;6";
            masernMumpsRötelnVaccination.DisplayValue = "Masern - Mumps - Röteln";
            values.Insert(2, new ComboBoxItem(masernMumpsRötelnVaccination.DisplayValue, masernMumpsRötelnVaccination));


            CatalogueEntryBase hepatitisAHepatitisBVaccination = new CatalogueEntryBase();
            hepatitisAHepatitisBVaccination.CatalogType = CatalogType.VaccinationCombination;
            hepatitisAHepatitisBVaccination.Code = "85;45";
            hepatitisAHepatitisBVaccination.DisplayValue = "Hepatitis A - Hepatitis B";
            values.Insert(3, new ComboBoxItem(hepatitisAHepatitisBVaccination.DisplayValue, hepatitisAHepatitisBVaccination));

            CatalogueEntryBase hexaVaccination = new CatalogueEntryBase();
            hexaVaccination.CatalogType = CatalogType.VaccinationCombination;
            hexaVaccination.Code = "13;12;10;11;17;45";
            hexaVaccination.DisplayValue = "Tetanus - Diphterie - Polio - Pertussis - Haemophilus influenza Typ b (Hib) - Hepatitis B";
            values.Insert(4, new ComboBoxItem(hexaVaccination.DisplayValue, hexaVaccination));

            CatalogueEntryBase diphtheriaTetanousPertussisPolioHiBVaccination = new CatalogueEntryBase();
            diphtheriaTetanousPertussisPolioHiBVaccination.CatalogType = CatalogType.VaccinationCombination;
            diphtheriaTetanousPertussisPolioHiBVaccination.Code = "12;13;11;10;17";
            diphtheriaTetanousPertussisPolioHiBVaccination.DisplayValue = "Diphterie - Tetanus - Pertussis - Polio - Hib";
            values.Insert(5, new ComboBoxItem(diphtheriaTetanousPertussisPolioHiBVaccination.DisplayValue, diphtheriaTetanousPertussisPolioHiBVaccination));

            CatalogueEntryBase masernMumpsRötelnVaricellenVaccination = new CatalogueEntryBase();
            masernMumpsRötelnVaricellenVaccination.CatalogType = CatalogType.VaccinationCombination;
            masernMumpsRötelnVaricellenVaccination.Code = "5;7;6;21";
            masernMumpsRötelnVaricellenVaccination.DisplayValue = "Masern - Mumps - Röteln - Varizellen";
            values.Insert(6, new ComboBoxItem(masernMumpsRötelnVaricellenVaccination.DisplayValue, masernMumpsRötelnVaricellenVaccination));

            CatalogueEntryBase TetanusDiphteriePolio = new CatalogueEntryBase();
            TetanusDiphteriePolio.CatalogType = CatalogType.VaccinationCombination;
            TetanusDiphteriePolio.Code = "12;13;10";
            TetanusDiphteriePolio.DisplayValue = "Diphterie - Tetanus - Polio";
            values.Insert(7, new ComboBoxItem(TetanusDiphteriePolio.DisplayValue, TetanusDiphteriePolio));

            CatalogueEntryBase TetanusDiphterie = new CatalogueEntryBase();
            TetanusDiphterie.CatalogType = CatalogType.VaccinationCombination;
            TetanusDiphterie.Code = "12;13";
            TetanusDiphterie.DisplayValue = "Diphterie - Tetanus";
            values.Insert(8, new ComboBoxItem(TetanusDiphterie.DisplayValue, TetanusDiphterie));
            
            CatalogueEntryBase HepatitisATyphus = new CatalogueEntryBase();
            HepatitisATyphus.CatalogType = CatalogType.VaccinationCombination;
            HepatitisATyphus.Code = "85;91";
            HepatitisATyphus.DisplayValue = "Hepatitis A - Typhus";
            values.Insert(9, new ComboBoxItem(HepatitisATyphus.DisplayValue, HepatitisATyphus));
            
            return values;
        }

        /// <summary>
        /// Works on a copy, so the array passed in is left unchanged. Entries whose code is UNK in
        /// any casing are dropped, and the rest are sorted by DisplayValue using the
        /// culture-sensitive string comparison.
        /// </summary>
        private CatalogueEntryBase[] SortVaccinations(CatalogueEntryBase[] vaccinations)
        {
            List<CatalogueEntryBase> sortedVaccinations = new List<CatalogueEntryBase>(vaccinations);
            sortedVaccinations.RemoveAll(delegate(CatalogueEntryBase vaccination) { return vaccination.Code.Equals("UNK", StringComparison.InvariantCultureIgnoreCase); });
            sortedVaccinations.Sort(delegate(CatalogueEntryBase entry1, CatalogueEntryBase entry2) { return entry1.DisplayValue.CompareTo(entry2.DisplayValue); });
            return sortedVaccinations.ToArray();
        }

        /// <summary>
        /// The date checks run only after the mandatory checks pass, because GetVaccinationErrors
        /// reads _View.Date.Value and needs a date to be present.
        /// </summary>
        private List<string> GetValidationErrors()
        {
            List<string> errorList = GetMandatoryErrors();
            if (errorList.Count > 0)
            {
                return errorList;
            }
            return GetVaccinationErrors();
        }

        /// <summary>
        /// A missing date and an empty reason list are always errors. A name is required only when
        /// a number is entered: an empty name with the number "2" fails, while an empty name with
        /// no number passes.
        /// </summary>
        private List<string> GetMandatoryErrors()
        {
            List<string> errorList = new List<string>();

            #region Check all mandatory fields
            if (!_View.Date.HasValue)
            {
                errorList.Add(SR.DateFailed);
            }
            if (_View.SelectedReasons.Count == 0)
            {
                errorList.Add(SR.ReasonFailed);
            }
            if (string.IsNullOrEmpty(_View.VaccinationName) && !string.IsNullOrEmpty(_View.Number))
            {
                errorList.Add(SR.NameFailed);
            }
            #endregion

            #region Insert the header for error messages
            // The header is placed first so that ShowErrors lists it above the individual
            // messages.
            if (errorList.Count > 0)
            {
                errorList.Insert(0, SR.MandatoryFieldError);
            }
            #endregion

            return errorList;
        }

        /// <summary>
        /// Compares only the date part with today. A future date is reported on its own. The
        /// birth-date check runs only for dates up to today, and only when there is a current
        /// patient with a non-empty birth date.
        /// </summary>
        private List<string> GetVaccinationErrors()
        {
            List<string> errorList = new List<string>();
            
            #region check date of vaccination
            if (_View.Date.Value.Date > DateTime.Today)
            {
                errorList.Add(SR.DateForwarding);
            }
            else
            {
                IPatientRecordService _phrService = ServiceManager.GetService<IPatientRecordService>();

                if (_phrService.CurrentPatient != null)
                {
                    if (!string.IsNullOrEmpty(_phrService.CurrentPatient.BirthDate))
                    {
                        if (!CheckBirthDate(_phrService.CurrentPatient.GetKvk()))
                        {
                            errorList.Add(SR.BirthDateFailed);
                        }
                    }
                }
            }
            #endregion

            return errorList;
        }
        /// <summary>
        /// Vaccination can't be before birth date;
        /// </summary>
        private bool CheckBirthDate(KVK kvk)
        {
            // The birth date is a day-month-year string of eight digits, with leading zeros for
            // unknown parts. A missing, invalid or all-zero birth date lets the vaccination pass.
            // "0000" followed by a year compares against 1 January of that year, and "00" followed
            // by a month and year compares against the first of that month. For "00031990", the
            // vaccination date must be on or after 1 March 1990.
            if (kvk == null || !kvk.IsValidDateOfBirth() || kvk.DateOfBirth.Equals("00000000"))
            {
                return true;
            }

            DateTime time = DateTime.Today;
            if (kvk.DateOfBirth.StartsWith("0000"))
            {
                time = new DateTime(Convert.ToInt32(kvk.DateOfBirth.Substring(4, 4)), 1, 1);
            }
            else if (kvk.DateOfBirth.StartsWith("00"))
            {
                time = new DateTime(Convert.ToInt32(kvk.DateOfBirth.Substring(4, 4)),
                    Convert.ToInt32(kvk.DateOfBirth.Substring(2, 2)), 1);
            }
            else
            {
                time = new DateTime(Convert.ToInt32(kvk.DateOfBirth.Substring(4, 4)),
                    Convert.ToInt32(kvk.DateOfBirth.Substring(2, 2)),
                    Convert.ToInt32(kvk.DateOfBirth.Substring(0, 2)));
            }
            // The view value is compared with its time included, and a vaccination on the birth
            // date itself passes.
            return (_View.Date.Value.CompareTo(time) >= 0);
        }

        /// <summary>
        /// Returns -1 when there is no current patient.
        /// </summary>
        private long GetCurrentPatientId()
        {
            IPatientRecordService phrService = ServiceManager.GetService<IPatientRecordService>();
            if (phrService.CurrentPatient == null)
            {
                return -1;
            }
            return phrService.CurrentPatient.PatientID;
        }

        /// <summary>
        /// Asks the service for the selected cost center twice, and returns -1 when none is
        /// selected.
        /// </summary>
        private long GetCurrentCostCenterId()
        {
            IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
            if (ums.GetSelectedCostCenter() == null)
            {
                return -1;
            }
            return ums.GetSelectedCostCenter().ID;
        }
       

        /// <summary>
        /// Returns -1 when no care provider is selected. Otherwise it returns the provider's ID as
        /// a party.
        /// </summary>
        private long GetCurrentCareProviderId()
        {
            IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
            if (ums.SelectedCareProvider == null)
            {
                return -1;
            }
            return ((Party)ums.SelectedCareProvider).ID;
        }

        /// <summary>
        /// A new vaccination has no ID yet, so an ID of zero or less leads to an insert and any
        /// positive ID leads to an update.
        /// </summary>
        private void SaveVaccination(Dorrezo.Evlerio.Beo.Vaccination.Vaccination vaccination)
        {
            if (vaccination == null)
            {
                return;
            }
            if (vaccination.VaccinationId <= 0)
            {
                InsertVaccination(vaccination);
            }
            else
            {
                UpdateVaccination(vaccination);
            }
        }

        /// <summary>
        /// The service returns the stored entry, which is handed to the view as CreatedVaccination.
        /// </summary>
        private void InsertVaccination(Dorrezo.Evlerio.Beo.Vaccination.Vaccination vaccination)
        {
            PatientRecordEntry personalRecordEntry = CreatePatientRecordEntry(vaccination);
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Vaccination.IVaccinationService vaccinationService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Vaccination.IVaccinationService>())
            {
                personalRecordEntry = vaccinationService.InsertVaccination(personalRecordEntry);
            }
            _View.CreatedVaccination = personalRecordEntry;
        }
        
        /// <summary>
        /// Loads the existing record entry by vaccination ID and overwrites its time, detail text
        /// and detail before sending it back. All other fields of the entry keep their stored
        /// values, and the returned entry is handed to the view.
        /// </summary>
        private void UpdateVaccination(Dorrezo.Evlerio.Beo.Vaccination.Vaccination vaccination)
        {
            IPatientRecordService _phrService = ServiceManager.GetService<IPatientRecordService>();
            PatientRecordEntry patientRecordEntry = _phrService.GetPatientRecordEntryByIdEntryDetail(vaccination.VaccinationId, SystemEntryType.Vaccination, AppRuntime.MainWindow);
            patientRecordEntry.TimeInserted = vaccination.Date;
            patientRecordEntry.DetailText = vaccination.ToPatientRecordString();
            patientRecordEntry.EntryDetail = vaccination;
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Vaccination.IVaccinationService vaccinationService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Vaccination.IVaccinationService>())
            {
                patientRecordEntry = vaccinationService.UpdateVaccination(patientRecordEntry);
            }
            _View.CreatedVaccination = patientRecordEntry;
        }

        /// <summary>
        /// TimeInserted and TimeUpdated both take the vaccination date, not the current time. The
        /// user comes from the logged-in party, the third-party ID is empty and the accounting mode
        /// is set to none.
        /// </summary>
        private PatientRecordEntry CreatePatientRecordEntry(Dorrezo.Evlerio.Beo.Vaccination.Vaccination vaccination)
        {
            IPatientRecordService _phrService = ServiceManager.GetService<IPatientRecordService>();

            PatientRecordEntry personalRecordEntry = new PatientRecordEntry()
            {
                DetailText = vaccination.ToPatientRecordString(),
                EntryDetail = vaccination,
                EntryType = _phrService.GetEntryTypeBySystemEntryType(SystemEntryType.Vaccination, AppRuntime.MainWindow),
                PatientId = vaccination.PatientId,
                TimeInserted = vaccination.Date,
                TimeUpdated = vaccination.Date,
                UserId = ((Party)World.Instance.CurrentUser).ID,
                ThirdPartyId = string.Empty,
                CostCenterId = vaccination.CostCenterId,
                CareProviderId = vaccination.CareProviderId,
                AccountingMode = Security.AccountingMode.None
            };
            return personalRecordEntry;
        }
    }
}
