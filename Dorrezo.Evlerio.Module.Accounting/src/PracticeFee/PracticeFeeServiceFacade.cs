using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Security;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Provides service access for the presenter of the <see cref="IPracticeFeeView"/>.
    /// </summary>
    public class PracticeFeeServiceFacade : IPracticeFeeServiceFacade
    {
        #region Fields

        private IPracticeFeeService _PracticeFeeService;
        private IScheinManagementService _ScheinManagementService;
        private IUserManagementService _UserManagementService;
        private ILeistungsvergabeService _LeistungsvergabeService;
        private IPatientManagementService _PatientManagementService;
        private IHausarztPlusService _HausarztPlusService;
        private IPatientRecordService _PatientRecordService;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PracticeFeeServiceFacade class.
        /// </summary>
        public PracticeFeeServiceFacade(IPracticeFeeService practiceFeeService)
        {
            // Only the practice fee service is injected. All other services are resolved from
            // ServiceManager when the object is constructed.
            _PracticeFeeService = practiceFeeService;
            _ScheinManagementService = ServiceManager.GetService<IScheinManagementService>();
            _UserManagementService = ServiceManager.GetService<IUserManagementService>();
            _LeistungsvergabeService = ServiceManager.GetService<ILeistungsvergabeService>();
            _PatientManagementService = ServiceManager.GetService<IPatientManagementService>();
            _HausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
            _PatientRecordService = ServiceManager.GetService<IPatientRecordService>();
        }

        #endregion

        #region Interface implementation

        /// <summary>
        /// Checks if a given KVK has the Special CostItem
        /// </summary>
        /// <param name="kvk">The KVK.</param>
        /// <returns>A value indicating whether this KVK has the Special KVK.</returns>
        public bool CheckSonstigeKostentraeger(KVK kvk)
        {
            if (kvk == null)
            {
                throw new ArgumentNullException("kvk");
            }

            return _PracticeFeeService.CheckSonstigeKostentraeger(kvk);
        }

        /// <summary>
        /// Creates a Leistung for a given Schein
        /// Calling the KBV::NDS service to map the corresponding EBM Ziffern, and store them in SCLEIS.
        /// </summary>
        /// <param name="scheinId">The Schein.Id.</param>
        public void CreateNewBehandlungsKontaktOnSchein(long scheinId)
        {
            // An unknown Schein id does nothing and raises no error.
            Schein schein = _ScheinManagementService.GetScheinByID(scheinId);

            // handle empty request
            if (schein == null)
                return;

            _LeistungsvergabeService.CreateNewBehandlungsKontaktOnSchein(schein);
        }

        /// <summary>
        /// Creates a PracticeFee Leistung.
        /// </summary>
        /// <param name="practiceFeeID">The Id of the PracticeFee to associate the Leistung with.</param>
        /// <param name="leistungID">The Id of the Leistung to associate the PracticeFee with.</param>
        public void CreatePracticeFeeLeistung(long practiceFeeID, long leistungID)
        {
            _PracticeFeeService.CreatePracticeFeeLeistung(practiceFeeID, leistungID);
        }

        /// <summary>
        /// Creates a PHR entry for a Leistung
        /// </summary>
        /// <param name="leistung">The Leistung.</param>
        /// <param name="schein">The Schein.</param>
        public long CreatePhrLeistung(Leistung leistung, Schein schein)
        {
            if (leistung == null)
            {
                throw new ArgumentNullException("leistung", "No leistung assigned");
            }
            if (schein == null)
            {
                throw new ArgumentNullException("schein", "No schein assigned");
            }

            return _LeistungsvergabeService.CreatePhrLeistungForHaev(leistung, schein);
        }

        /// <summary>
        /// Deletes a Leistung for a given LeistungID. Should this Leistung already be stored in PHR, the entry in the journal will also be deleted.
        /// </summary>
        /// <param name="leistungId">The Id of the Leistung to delete.</param>
        /// <param name="schein">The Schein of the user.</param>
        public void DeleteLeistungAndPhrEntry(long leistungId, Schein schein)
        {
            // Negative ids are rejected. Zero is passed on to the service.
            if (leistungId < 0)
                throw new ArgumentOutOfRangeException("leistungId");

            _LeistungsvergabeService.DeleteLeistungAndPhrEntry(leistungId, schein, AppRuntime.MainWindow);
        }

        /// <summary>
        /// Deletes the PracticeFee Leistung.
        /// </summary>
        /// <param name="leistungID">The Id of the Leistung.</param>
        public void DeletePracticeFeeLeistungByLeistungId(long leistungID)
        {
            if (leistungID < 0)
                throw new ArgumentOutOfRangeException("leistungID");

            _PracticeFeeService.DeletePracticeFeeLeistungByLeistungId(leistungID);
        }

        /// <summary>
        /// Returns all available care providers for a given patient, if no patient is given, the last patient is used.
        /// </summary>
        /// <param name="patientId">The Id of the patient.</param>
        /// <returns>Care Provider numbers by care provider Id</returns>
        public KeyValuePair<long, string[]> GetCareProviderNumberSelectionValue(long patientId)
        {
            if (patientId < 0)
                throw new ArgumentOutOfRangeException("patientId");

            return _UserManagementService.GetCareProviderNumberSelectionValue(patientId);
        }

        /// <summary>
        /// Gets all available CareProviders for the given CostCenter.
        /// </summary>
        /// <param name="costCenter">The CostCenter to find all available CareProviders</param>
        /// <returns>An array of all CareProvider for the CostCenter</returns>
        public CareProvider[] GetCareProviders(CostCenter costCenter)
        {
            if (costCenter == null)
            {
                // The parameter name in the exception says costCenterId, although the argument is
                // costCenter.
                throw new ArgumentNullException("costCenterId", "No cost center assigned");
            }

            return costCenter.CareProviders;
        }

        /// <summary>
        /// Gets the DirectDebit for a given Patient.
        /// </summary>
        /// <param name="patientId">The Id of the Patient.</param>
        /// <returns>A value indicating whether the Patient has a valid DirectDebit.</returns>
        public DirectDebit GetDirectDebit(long patientId)
        {
            if (patientId < 0)
                throw new ArgumentOutOfRangeException("patientId");

            return _PracticeFeeService.GetDirectDebit(patientId, AppRuntime.MainWindow);
        }

        /// <summary>
        /// Gets the Special KV for a given Id.
        /// </summary>
        /// <param name="kvkID">The KVK_ID of the Special KV.</param>
        /// <returns>The Special KV if its existing.</returns>
        public KVK GetKvkByKvkID(long kvkID)
        {
            if (kvkID < 0)
                throw new ArgumentOutOfRangeException("kvkID");

            return _PatientManagementService.GetKvkByKvkID(kvkID);
        }

        /// <summary>
        /// Gets all available Leistung objects for a given Schein.
        /// </summary>
        /// <param name="scheinId">The Id of the Schein</param>
        /// <returns>A list of all Leistung objects</returns>
        public IList<Leistung> GetLeistungByScheinId(long scheinId)
        {
            if (scheinId < 0)
                throw new ArgumentOutOfRangeException("scheinId");

            return _LeistungsvergabeService.GetLeistungByScheinId(scheinId, AppRuntime.MainWindow);
        }

        /// <summary>
        /// Gets a Patient for a given Id.
        /// </summary>
        /// <param name="patientId">The Id of the Patient.</param>
        /// <returns>A Patient object.</returns>
        public Patient GetPatientById(long patientId)
        {
            // This method and several others below throw ArgumentNullException for a negative id,
            // where the rest of the class throws ArgumentOutOfRangeException.
            if (patientId < 0)
                throw new ArgumentNullException("patientId");

            return _PatientManagementService.GetPatientByID(patientId, AppRuntime.MainWindow);
        }

        /// <summary>
        /// Gets the pseudozifferdialog.
        /// </summary>
        /// <param name="pseudoziffer">The pseudoziffer.</param>
        /// <param name="kurztext">The kurztext</param>
        /// <param name="schein">The schein</param>
        public bool GetPseudozifferDialog(string pseudoziffer, string kurztext, Schein schein)
        {
            // Null and empty strings are rejected alike, because the dialog needs both values for
            // its message.
            if (String.IsNullOrEmpty(pseudoziffer))
                throw new ArgumentNullException("pseudoziffer");

            if (String.IsNullOrEmpty(kurztext))
                throw new ArgumentNullException("kurztext");

            if (schein == null)
                throw new ArgumentNullException("schein");

            return _PracticeFeeService.GetPseudozifferDialog(pseudoziffer, kurztext, schein);
        }

        public int GetQuarter(DateTime date)
        {
            return _ScheinManagementService.GetQuarter(date);
        }

        /// <summary>
        /// Gets the PraxisgebühreZiffer for a given KVBereich
        /// </summary>
        /// <returns>A list of all PraxisgebuehrZiffer</returns>
        public List<Gebuehrennummer> GetPraxisgebuehrZiffernByKv()
        {
            // No Fachgruppen filter is passed here (null), unlike the overload that takes a care
            // provider. This throws if no cost center is selected.
            List<Gebuehrennummer> gv = _LeistungsvergabeService.GetPraxisgebuehrZiffernByKv(_UserManagementService.GetSelectedCostCenter().KVBereich, null);

            if (gv == null)
                throw new ApplicationException("No PraxisgebuehrZiffer found by KV");

            return gv;
        }

        /// <summary>
        /// Gets the PraxisgebühreZiffer for a given KVBereich
        /// </summary>
        /// <returns>A list of all PraxisgebuehrZiffer</returns>
        public List<Gebuehrennummer> GetPraxisgebuehrZiffernByKv(CareProvider careProvider)
        {
            if (careProvider == null)
                throw new ArgumentNullException("careProvider");

            // Filters the fee codes by the care provider's additional qualifications together with
            // the cost center's EBM code.
            List<Gebuehrennummer> gv = _LeistungsvergabeService.GetPraxisgebuehrZiffernByKv(_UserManagementService.GetSelectedCostCenter().KVBereich, GetFachgruppenOfCareProvider(careProvider));

            if (gv == null)
                throw new ApplicationException("No PraxisgebuehrZiffer found by KV");

            return gv;
        }

        /// <summary>
        /// Gets a Schein by the Schein.Id.
        /// </summary>
        /// <param name="scheinId">The Schein.Id.</param>
        /// <returns>The corresponding Schein.</returns>
        public Schein GetScheinById(long scheinId)
        {
            if (scheinId < 0)
                throw new ArgumentOutOfRangeException("scheinId");

            return _ScheinManagementService.GetScheinByID(scheinId);
        }

        /// <summary>
        /// Gets all Scheinas for Maximum Age 
        /// </summary>
        /// <param name="patientId">patientId</param>
        public List<ScheinUebersicht> GetScheinUebersichtGesamt(long patientId)
        {
            if (patientId < 0)
                throw new ArgumentException("patientId");

            return _PracticeFeeService.GetScheinUebersichtGesamt(patientId, AppRuntime.MainWindow);
        }

        /// <summary>
        /// Gets the selected CostCenter.
        /// </summary>
        /// <returns>The CostCenter</returns>
        public CostCenterBase GetSelectedCostCenter()
        {
            CostCenterBase ccb = _UserManagementService.GetSelectedCostCenter();

            if (ccb == null)
                throw new ApplicationException("No cost center selected.");

            return ccb;
        }

        /// <summary>
        /// Checks to see if a Leistung for a IvSchein has been accounted already (you should actually not delete these!).
        /// </summary>
        /// <param name="leistung">The Leistung.</param>
        /// <returns>A value indicting if this leistung is already accounted.</returns>
        public bool HasIvScheinAccountedLeistung(Leistung leistung)
        {
            // The leistung must not be null, because its id is read without a check.
            AccountingState aState = _HausarztPlusService.GetAccountingStateForLeistung(leistung.LeistungId, AppRuntime.MainWindow);

            //Leistung has already been billed: no deletion possible
            if (aState == AccountingState.Accounted)
                return true;
            else
                return false; 
        }

        /// <summary>
        /// Checks whether a specified Leistung is included in at least one PracticeFee
        /// </summary>
        /// <param name="leistungId">Id of the Leistung that will be checked</param>
        /// <returns>True if a PracticeFee has the specified Leistung; otherwise false</returns>        
        public bool PracticeFeeHasLeistung(long leistungId)
        {
            if(leistungId < 0)
                throw new ArgumentNullException("leistungId");

            return _PracticeFeeService.PracticeFeeHasLeistung(leistungId);
        }
        
        /// <summary>
        /// Redirect for setting a new validated CareProvider number.
        /// </summary>
        /// <param name="careProviderId">The Id of the validated CareProvider.</param>
        /// <param name="selectedCareProviderNumber">The validated CareProviderNumber</param>
        public void SetSelectedCareProviderNumber(long careProviderId, string selectedCareProviderNumber)
        {
            if (careProviderId < 0)
                throw new ArgumentNullException("careProviderId");

            if (String.IsNullOrEmpty(selectedCareProviderNumber))
                throw new ArgumentNullException("selectedCareProviderNumber");

            // Stores the single validated number in the same id-to-numbers pair shape that
            // GetCareProviderNumberSelectionValue returns.
            _UserManagementService.SelectedCareProviderNumber = new KeyValuePair<long, string[]>(careProviderId, new string[1] { selectedCareProviderNumber });
        }

        /// <summary>
        /// Updates a given PracticeFee with the changes made.
        /// </summary>
        /// <param name="practiceFee">The PracticeFee to update.</param>
        public void UpdatePracticeFee(Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PracticeFee practiceFee)
        {
            _PracticeFeeService.UpdatePracticeFee(practiceFee, AppRuntime.MainWindow);
        }

        #endregion

        private string[] GetFachgruppenOfCareProvider(CareProvider careProvider)
        {
            List<string> fachgruppen = new List<string>();
            // The Zusatzqualifikationen must not be null, because AddRange throws on a null
            // collection.
            fachgruppen.AddRange(careProvider.Zusatzqualifikationen);

            CostCenterBase costCenter = _UserManagementService.GetSelectedCostCenter();
            // Adds the cost center's EBM code only if it is not already present, so the list holds
            // no duplicates.
            if (!fachgruppen.Contains(costCenter.VersorgungsauftragEBMCode))
                fachgruppen.Add(costCenter.VersorgungsauftragEBMCode);

            return fachgruppen.ToArray();
        }

        public long GetPatientVisit(long scheinId, DateTime date)
        {
            List<PatientVisit> patientVisit = _PatientRecordService.GetPatientVisitByDate(scheinId, date, AppRuntime.MainWindow);
            // Returns the id of the last visit in the list. This throws if the Schein has no visit
            // on that date.
            return patientVisit[patientVisit.Count - 1].IdPatientVisit;
        }
    }
}
