/*
 * Mediates between the allergy dialog and the back-end services: it fills the view with catalogue
 * allergies, validates the entered date and allergy, and turns the input into an allergy record to
 * insert or update. The view creates it and must call Initialize before InitilizeAllergyForUpdate,
 * because the update path looks up the stored name among the combo items that Initialize loaded.
 * On OK, SaveAllergy either builds a new allergy or edits the one kept in _Allergy, wraps it in a
 * patient record entry and sends it through the legacy allergy contract. The entry that comes back
 * is handed to the view as CreatedEntry.
 */
using Dorrezo.Evlerio.Client.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Allergy;
using Infragistics.Win.UltraWinEditors;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using CommonServiceManager = Dorrezo.Common.Services.ServiceManager;
using LegacyAllergyService = Dorrezo.Evlerio.Services.Legacy.Contract.Allergy.IAllergyService;

namespace Dorrezo.Evlerio.Module.Patient.Allergy
{
    public class AllergyPresenter
    {
        private IAllergyService _AllergyService;

        private IAllergyView _View;

        /// <summary>
        /// Allergy being edited; stays null for a new entry, and SaveAllergy uses that to choose
        /// between creating and editing.
        /// </summary>
        private Beo.Allergy.Allergy _Allergy;

        /// <summary>
        /// Initializes a new instance of the <see cref="AllergyPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        public AllergyPresenter(IAllergyView view)
        {
            this._View = view;

            this._AllergyService = ServiceManager.GetService<IAllergyService>();
        }

        #region Init

        /// <summary>
        /// Initializes the specified date.
        /// </summary>
        /// <param name="date">The date.</param>
        internal void Initialize(DateTime date)
        {
            // Loads the allergy catalogue and binds it to the combo, sorted by display text,
            // before the date and focus are set.
            var entries = this.GetAllergyCatalogueEntries();

            this._View.Allergies = this.ConvertAllergyValues(entries);

            this._View.Date = date;

            this._View.SetInitialFocus();
        }

        /// <summary>
        /// Fills the view from an existing allergy and remembers it so SaveAllergy edits it rather
        /// than creating a new one.
        /// </summary>
        internal void InitilizeAllergyForUpdate(Beo.Allergy.Allergy allergy)
        {
            this._Allergy = allergy;

            this._View.Date = allergy.Date;
            this._View.Description = allergy.Description;
            var allergies = this._View.Allergies;
            // A name that exactly matches a catalogue item's text selects that item; any other
            // name is put into the combo as free text, so names not in the catalogue survive
            // editing.
            if (allergies
                 .Exists(alg => alg.Text == allergy.Name))
            {
                var comboBoxItem = allergies
                 .Find(alg => alg.Text == allergy.Name);
                this._View.SelectedAllergy = comboBoxItem;
            }
            else
            {
                this._View.AllergyName = allergy.Name;
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Colours a field label red while it is empty and black once it has a value; the view
        /// calls this on each date or combo change.
        /// </summary>
        internal void CheckMandatoryField(object control)
        {
            if (control is UltraDateTimeEditor)
            {
                var dateControl = control as UltraDateTimeEditor;
                if (dateControl.Value == null)
                {
                    this._View.DateColor = Color.Red;
                }
                else
                {
                    this._View.DateColor = Color.Black;
                }
            }
            if (control is UltraComboEditor)
            {
                var comboEditor = control as UltraComboEditor;
                // The allergy counts as filled when an item is selected or any free text is typed.
                if (comboEditor.SelectedItem == null && string.IsNullOrEmpty(comboEditor.Text))
                {
                    this._View.AllergyColor = Color.Red;
                }
                else
                {
                    this._View.AllergyColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Valid only when GetValidationErrors returns no messages.
        /// </summary>
        internal bool Validate()
        {
            var errors = this.GetValidationErrors();
            return errors.Count == 0;
        }

        internal void ShowErrors(Control control)
        {
            // Rebuilds the messages instead of reusing those from Validate, then shows them joined
            // one per line.
            var errors = this.GetValidationErrors();
            MessageDialog.ShowError(control, string.Join(Environment.NewLine, errors.ToArray()));
        }

        #endregion

        #region Save

        /// <summary>
        /// Must run only after Validate succeeds, because it reads SelectedAllergy and Date.Value
        /// without null checks.
        /// </summary>
        internal void SaveAllergy()
        {
            Beo.Allergy.Allergy allergy = null;

            // Catalogue items carry their CatalogueEntryBase in Tag; free text has no tag and
            // becomes an entry with the typed text and an empty code.
            var item = this._View.SelectedAllergy.Tag as CatalogueEntryBase;

            if (item == null)
            {
                item = new CatalogueEntryBase
                {
                    DisplayValue = this._View.SelectedAllergy.Text,
                    Code = string.Empty
                };
            }

            if (this._Allergy == null)
            {
                allergy = this.CreateAllergy(item.DisplayValue, item.Code);
            }
            else
            {
                // Editing keeps the stored allergy's id and patient, cost centre and care
                // provider, and overwrites only date, description, code and name.
                allergy = this._Allergy;
                allergy.Date = this._View.Date.Value;
                allergy.Description = this._View.Description;
                allergy.Code = item.Code;
                allergy.Name = item.DisplayValue;
            }

            this.SaveAllergy(allergy);
        }

        private Beo.Allergy.Allergy CreateAllergy(string name, string code)
        {
            var allergy = new Beo.Allergy.Allergy
            {
                Date = this._View.Date.Value,
                Description = this._View.Description,
                Code = code,
                Name = name,
                PatientId = this.GetCurrentPatientId(),
                CostCenterId = this.GetCurrentCostCenterId(),
                CareProviderId = this.GetCurrentCareProviderId()
            };

            return allergy;
        }

        #endregion

        #region Data Loading

        /// <summary>
        /// Asks the catalogue service for all values of the allergy observation catalogue.
        /// </summary>
        private CatalogueEntryBase[] GetAllergyCatalogueEntries()
        {
            var catalogService = CommonServiceManager.GetService<ICatalogueService>();
            var entries = catalogService.GetPossibleCatalogueValues(new CatalogueCodeParams() { CatalogueType = CatalogType.AllergyObservation });
            return entries;
        }

        private List<ComboBoxItem> ConvertAllergyValues(CatalogueEntryBase[] allergies)
        {
            var comboBoxItems = new List<ComboBoxItem>();
            // Sorted first, so the combo lists entries alphabetically by display text.
            allergies = this.SortAllergies(allergies);
            foreach (var entry in allergies)
            {
                // The entry is kept as the item's tag so SaveAllergy can read its code back.
                comboBoxItems.Add(new ComboBoxItem(entry.DisplayValue, entry));
            }

            return comboBoxItems;
        }

        private CatalogueEntryBase[] SortAllergies(CatalogueEntryBase[] allergies)
        {
            var sortedList = new List<CatalogueEntryBase>(allergies);
            // Sorts a copy by DisplayValue with the culture-aware string comparison, leaving the
            // caller's array unchanged.
            sortedList.Sort((entry1, entry2) =>
            {
                return entry1.DisplayValue.CompareTo(entry2.DisplayValue);
            });
            return sortedList.ToArray();
        }

        #endregion

        #region Validation methods

        /// <summary>
        /// Gets the validation errors.
        /// </summary>
        private List<string> GetValidationErrors()
        {
            // Mandatory checks come first and stop further checks, so GetDateErrors only runs once
            // Date is known to have a value.
            var errors = this.GetMandatoryErrors();

            if (errors.Count > 0)
            {
                return errors;
            }

            errors = this.GetDateErrors();

            return errors;
        }

        /// <summary>
        /// Gets the mandatory errors.
        /// </summary>
        private List<string> GetMandatoryErrors()
        {
            var errors = new List<string>();

            if (!this._View.Date.HasValue)
            {
                errors.Add(SR.DateFailed);
            }

            if (this._View.SelectedAllergy == null)
            {
                errors.Add(SR.AllergyFailed);
            }

            if (errors.Count > 0)
            {
                // A header message goes first; for example, with no date and no allergy the list
                // is the header, then the date message, then the allergy message.
                errors.Insert(0, SR.MandatoryFieldError);
            }

            return errors;
        }

        /// <summary>
        /// Gets the date errors.
        /// </summary>
        private List<string> GetDateErrors()
        {
            var errors = new List<string>();

            // Only the day part is compared, so any time on today is accepted and any date from
            // tomorrow on is rejected.
            if (this._View.Date.Value.Date > DateTime.Today)
            {
                errors.Add(SR.DateForwarding);
            }

            return errors;
        }

        #endregion

        #region Helper

        /// <summary>
        /// Each of these helpers returns -1 when the corresponding current selection is absent.
        /// </summary>
        private long GetCurrentPatientId()
        {
            var sc = ServiceManager.GetService<IPatientRecordService>();

            if (sc.CurrentPatient == null)
            {
                return -1;
            }
            
            return sc.CurrentPatient.PatientID;
        }

        private long GetCurrentCostCenterId()
        {
            var sc = ServiceManager.GetService<IUserManagementService>();

            if (sc.GetSelectedCostCenter() == null)
            {
                return -1;
            }

            return sc.GetSelectedCostCenter().ID;
        }

        private long GetCurrentCareProviderId()
        {
            var sc = ServiceManager.GetService<IUserManagementService>();

            if (sc.SelectedCareProvider == null)
            {
                return -1;
            }

            return sc.SelectedCareProvider.ID;
        }

        #endregion

        #region Data Saving

        private void SaveAllergy(Beo.Allergy.Allergy allergy)
        {
            if (allergy == null)
            {
                return;
            }

            // Ids of zero or less are treated as not yet stored and go to insert; positive ids go
            // to update.
            if (allergy.AllergyId <= 0)
            {
                this.InsertAllergy(allergy);
            }
            else
            {
                this.UpdateAllergy(allergy);
            }
        }

        private void InsertAllergy(Beo.Allergy.Allergy allergy)
        {
            // The contract is disposed right after the call; the entry it returns is what the view
            // exposes after the dialog closes.
            var entry = this.CreatePatientRecordEntry(allergy);
            using (var contract = CommonServiceManager.GetService<LegacyAllergyService>())
            {
                entry = contract.InsertAllergy(entry);
            }

            this._View.CreatedEntry = entry;
        }

        private void UpdateAllergy(Beo.Allergy.Allergy allergy)
        {

            var phrService = ServiceManager.GetService<IPatientRecordService>();
            // Updates reload the stored entry and overwrite only its insert time, detail text and
            // detail, keeping its other fields.
            var entry = phrService.GetPatientRecordEntryByIdEntryDetail(allergy.AllergyId, SystemEntryType.Allergy, AppRuntime.MainWindow);
            entry.TimeInserted = allergy.Date;
            entry.DetailText = allergy.ToPatientRecordString();
            entry.EntryDetail = allergy;

            using (var contract = CommonServiceManager.GetService<LegacyAllergyService>())
            {
                entry = contract.UpdateAllergy(entry);
            }

            this._View.CreatedEntry = entry;
        }

        private PatientRecordEntry CreatePatientRecordEntry(Beo.Allergy.Allergy allergy)
        {
            var phrService = ServiceManager.GetService<IPatientRecordService>();

            // TimeInserted and TimeUpdated both take the allergy date, and the user id comes from
            // the logged-in user.
            var entry = new PatientRecordEntry
                            {
                                DetailText = allergy.ToPatientRecordString(),
                                EntryDetail = allergy,
                                EntryType = phrService.GetEntryTypeBySystemEntryType(SystemEntryType.Allergy, AppRuntime.MainWindow),
                                PatientId = allergy.PatientId,
                                TimeInserted = allergy.Date,
                                TimeUpdated = allergy.Date,
                                UserId = World.Instance.CurrentUser.ID,
                                ThirdPartyId = string.Empty,
                                CostCenterId = allergy.CostCenterId,
                                CareProviderId = allergy.CareProviderId,
                                AccountingMode = AccountingMode.All
                            };
            return entry;
        }

        #endregion
    }
}
