/*
 * Wraps the legacy server-side contract-management service for the client. Most methods fetch that
 * service through the ServiceManager alias inside a using block, forward one call, and copy any
 * returned array into a new List. Patient participations of type HzV or FaV go to the general
 * server calls, and every other type goes to the S3C calls. Cancelling a care-provider
 * participation loads all patient participations linked to it and moves each one's end date back
 * where needed; the non-S3C path also passes each one to the Schein management service, and both
 * paths raise a change event at the end. The contract checks take the contracts of the currently
 * selected cost center for a date, keep those that FeatureProvider.hasContract accepts, and split
 * them by the Consultant flag. Some methods catch every exception and return null, false or -1,
 * while others let failures reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;


namespace Dorrezo.Evlerio.Module.ContractManagement
{
	using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
	/// <summary>
	/// This service provides methods for the participation logic.
	/// For example you can create a new CareProviderParticipation or set the cancellation date for a specified PatientParticipation.
	/// </summary>
    public class ContractManagementService : IContractManagementService
    {
	    #region UM-SERVICE

	    /// <summary>
	    /// Schein management service, fetched on the first single-participation cancel call and
	    /// kept for later calls; a null lookup result is retried on the next call.
	    /// </summary>
	    private IScheinManagementService _ScheinManagementService;
	    /// <summary>
	    /// Cached user management service, filled by UmService or directly by the two care-provider
	    /// cancel methods; each checks for null first, so one successful lookup is reused
	    /// afterwards.
	    /// </summary>
	    private IUserManagementService _UserManagementService;

	    /// <summary>
	    /// Resolves the user management service lazily; the HzV and FaV contract lists read the
	    /// selected cost center through it.
	    /// </summary>
	    private IUserManagementService UmService
		{
			get
			{
                if (_UserManagementService == null)
                {
                    // The client-side ServiceManager is named in full, because the plain
                    // ServiceManager alias in this file points at
                    // Dorrezo.Common.Services.ServiceManager, which supplies the legacy contract
                    // service instead.
                    _UserManagementService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
                }
                return _UserManagementService;
			}
		}

	    #endregion UM-SERVICE

	    /// <summary>
        /// Konstruktor
        /// </summary>
        public ContractManagementService()
        {}


        /// <summary>
        /// Loads all CareProviderDocuments from the DB specified by the careProviderId given.
        /// An optional identifying-contract-name string may be provided to filter for a specific contract
        /// </summary>
        public List<CareProviderDocument> GetAllCareProviderDocuments(long careProviderId, string identifyingContractName, long? careProviderParticipationID)
        {
            // Any exception, including one raised while getting the service, is caught and ends in
            // a null return, so callers must handle null as well as an empty list.
            try
            {
                List<CareProviderDocument> Documents = null;

                // Each method opens its own service instance, and the using block disposes it
                // right after the single call.
                using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService Service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
                {
                    // If the server returns null, the List constructor throws
                    // ArgumentNullException, which the catch below turns into a null result.
                    Documents = new List<CareProviderDocument>(Service.GetAllCareProviderDocuments(careProviderId, identifyingContractName, careProviderParticipationID));
                }

                return Documents;
            }
            catch (Exception)
            {
            }
            return null;
        }

		/// <summary>
		/// Get all patient participations that are active for a given patient id for the current date
		/// </summary>
		public List<PatientParticipation> GetCurrentPatientParticipations(long patientId, long costCenterId)
		{
			// Asks the server directly for the current moment; unlike the Patient overloads,
			// nothing is stored on a patient object, and a failure gives null.
			return GetPatientParticipationsActiveAtSpecificTime(patientId, costCenterId, DateTime.Now);
		}

	    public List<PatientParticipation> GetCurrentPatientParticipations(Patient patient, long costCenterId)
	    {
		    // DateTime.Now keeps its time of day; how that moment is compared is decided inside
		    // Patient.GetActiveParticipations.
		    return GetCurrentPatientParticipations(patient, costCenterId, DateTime.Now);
	    }

		public List<PatientParticipation> GetCurrentPatientParticipations(Patient patient, long costCenterId, DateTime date)
		{
			// Checked first so that no member of a null patient is read below.
			Guard.ArgumentNotNull(patient, "Patient missing");
			var result = new List<PatientParticipation>();

			// Participations are loaded only when the patient holds none yet, and the loaded list
			// is stored on the Patient object, so later calls with the same object skip the
			// server.
			if (!patient.HasParticipations)
			{
				// The list is loaded for the costCenterId passed to this call, with the main
				// window as owner.
				patient.Participations = GetAllPatientParticipations(patient.PatientID, costCenterId, AppRuntime.MainWindow);
			}

			// Filtering by cost center and date happens in the Patient class, not on the server.
			result = patient.GetActiveParticipations(costCenterId, date);

			// A null from the filter becomes an empty list, so this overload returns null in no
			// case; failures surface only as exceptions.
			if (result == null)
			{
				result = new List<PatientParticipation>();
			}

			return result;
		}

	    public List<PatientParticipation> GetPatientParticipationsActiveAtSpecificTime(long patientId, long costCenterId, DateTime participationDate)
		{
			// Same pattern as above: any failure is caught and null is returned instead of a list.
			try
			{
				List<PatientParticipation> patientParticipations = null;

                using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
				{
					patientParticipations = new List<PatientParticipation>(service.GetPatientParticipationsActiveAtSpecificTime(patientId, costCenterId, participationDate));
				}

				return patientParticipations;
			}
			catch (Exception)
			{
			}
			return null;
		}

	    public List<PatientParticipation> GetAllPatientParticipations(long patientId, long costCenterId, IWin32Window owner)
	    {
	        // Filters by patient and passes null as the care-provider participation id; the cancel
	        // methods use the opposite combination, a null patient id with a set care-provider id.
	        return GetAllPatientParticipations(patientId, null, costCenterId, owner);
	    }

        public List<PatientParticipation> GetAllPatientParticipations(long? patientId, long? careProviderParticipationId, long costCenterId, IWin32Window owner)
		{
            // There is no try/catch here, so server failures, and the ArgumentNullException from a
            // null server array, reach the caller.
            using (var service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
            {
                return new List<PatientParticipation>(service.GetAllPatientParticipations(patientId, careProviderParticipationId, costCenterId));
            }
		}


        /// <summary>
        /// Passes the nullable filters through as given; exceptions reach the caller.
        /// </summary>
        public bool ExistPatientParticipation(long? patientId, long? careProviderParticipationId, long costCenterId, IWin32Window owner)
        {
            using (var service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
            {
                return service.ExistPatientParticipation(patientId, careProviderParticipationId, costCenterId);
            }
        }

        /// <summary>
        /// Returns true when any current participation of the patient carries one of four contract
        /// names. The match is exact and case-sensitive through string.Equals, and a participation
        /// whose IdentifyingContractName is null makes the predicate throw NullReferenceException.
        /// </summary>
        public bool HasBKKIxdalinFAVAGParticipation(Patient patient, long costCenterId)
        {
            bool hasIxdalinFAVAGParticipation = false;

            // Goes through the Patient overload, so participations may be loaded from the server
            // and stored on the patient as a side effect.
            var participations = GetCurrentPatientParticipations(patient, costCenterId);
            if (participations != null)
            {
                // Exists stops at the first participation whose name matches.
                hasIxdalinFAVAGParticipation =
                    participations.Exists(
                        p =>
                        p.IdentifyingContractName.Equals("BKK_IXDALIN_BW") 
                        || p.IdentifyingContractName.Equals("BKK_IXDALIN_FA_BW") 
                        || p.IdentifyingContractName.Equals("BKK_VAG_BW") 
                        || p.IdentifyingContractName.Equals("BKK_BW_HZV"));
            }
            return hasIxdalinFAVAGParticipation;
        }

        /// <summary>
        /// Same pattern as the check above, with two accepted contract names compared exactly and
        /// case-sensitively.
        /// </summary>
        public bool HasAWHValrodexFaNpppParticipation(Patient patient, long costCenterId)
        {
            bool hasAWH_VALRODEX = false;

            var participations = GetCurrentPatientParticipations(patient, costCenterId);
            if (participations != null)
            {
                hasAWH_VALRODEX =
                    participations.Exists(
                        p =>
                        p.IdentifyingContractName.Equals("AWH_01")
                        || p.IdentifyingContractName.Equals("VALRODEX_FA_NPPP_BW"));
            }
            return hasAWH_VALRODEX;
        }

        /// <summary>
        /// Ermittelt anhnd  der Dates ob eine Beteiligung abgelaufen, zur Zeit aktiv oder in Zukunft ist.
        /// </summary>
        public ParticipationStatus GetParticipationStatus(DateTime? participationFrom, DateTime? participationUntil, DateTime? participationDeclined, DateTime? participationCancelled)
        {
            // The order of the checks sets the precedence. A decline date beats a cancellation
            // date, and both beat any date range; for example, a declined participation running
            // from last year to next year still yields Declined.
            if (participationDeclined != null)
            {
                return ParticipationStatus.Declined;
            }
            if (participationCancelled != null)
            {
                return ParticipationStatus.Cancelled;
            }
            // Without a start date the status is Future, whatever the end date says.
            if (participationFrom == null)
            {
                return ParticipationStatus.Future;
            }
            // Past needs a start strictly before today and an end that is set and also before
            // today. With today the 10th, a run from the 1st to the 9th is Past, while an end on
            // the 10th makes it Present.
            if (participationFrom < DateTime.Today && participationUntil != null && participationUntil < DateTime.Today)
            {
                return ParticipationStatus.Past;
            }
            // Both bounds include today, and an open end counts as Present once the start is
            // reached. DateTime.Today is midnight, so a start of today at 14:00 fails the start
            // check and falls through to Future.
            if (participationFrom <= DateTime.Today && (participationUntil == null || participationUntil >= DateTime.Today))
            {
                return ParticipationStatus.Present;
            }
            // Reached when the start lies after today, and also for inverted ranges such as a
            // start today and an end yesterday, since neither branch above matches that case.
            return ParticipationStatus.Future;
        }

        /// <summary>
        /// Maps the four-way status onto three images. Declined and Cancelled reuse the Past image,
        /// so the picture alone cannot tell those three states apart.
        /// </summary>
        public Bitmap GetParticipationStatusBitmap(DateTime? participationFrom, DateTime? participationUntil, DateTime? participationDeclined, DateTime? participationCancelled)
        {
            ParticipationStatus status = GetParticipationStatus(participationFrom, participationUntil, participationDeclined, participationCancelled);
            if (status == ParticipationStatus.Past)
            {
                return SR.Status_Past;
            }
            if (status == ParticipationStatus.Present)
            {
                return SR.Status_Present;
            }
            if (status == ParticipationStatus.Declined)
            {
                return SR.Status_Past;
            }
            if (status == ParticipationStatus.Cancelled)
            {
                return SR.Status_Past;
            }
            // Covers Future and any status not handled above.
            return SR.Status_Future;
        }

        /// <summary>
        /// Returns false both when the server finds no patient participation and when the call
        /// fails.
        /// </summary>
        public bool CheckPatientParticipationExistance(long careProviderParticipationId)
        {
            try
            {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
                {
                    return service.CheckPatientParticipationExistance(careProviderParticipationId);
                }
            }
            catch (Exception)
            {
            }
            return false;
        }


        #region CheckHzVFaV
        /// <summary>
        /// Die aktuell gültigen HZV-Verträge, für die der Mandant freigeschaltet ist
        /// </summary>
        public List<string> GetValidHzVContracts()
        {
            // DateTime.Today is midnight of the current day, so the result is the same as calling
            // the dated overload with today's date.
            return GetValidHzVContracts(DateTime.Today);
        }
        /// <summary>
        /// Die am Stichtag Date gültigen HZV-Verträge, für die der Mandant am Stichtag Date freigeschaltet war.
        /// </summary>
        /// <param name="date">Stichtag für Abfrage.</param>
        public List<string> GetValidHzVContracts(DateTime date)
        {
            List<string> identifyingNames = new List<string>();
            // Reads the contracts for the cost center selected at the time of the call and the
            // given date; changing the selection changes the result.
            foreach (IntegratedCareContract integratedCareContract in World.Instance.IntegratedCareContracts.getIntegratedCareContracts(UmService.GetSelectedCostCenter(), date))
            {
                // HzV contracts are the ones with Consultant false, and the FaV list keeps the
                // ones with Consultant true, so for one date an accepted contract lands in exactly
                // one of the two lists. hasContract receives only the name, so the date narrows
                // only the contract list.
                if (AppRuntime.FeatureProvider.hasContract(integratedCareContract.IdentifyingName) && !integratedCareContract.Consultant)
                {
                    identifyingNames.Add(integratedCareContract.IdentifyingName);
                }
            }
            return identifyingNames;
        }
        /// <summary>
        /// Gibt an, ob von der Praxis der angegebene HZV-Vertrag geschlossen wurde und der Mandant dafür freigeschaltet ist. 
        /// </summary>
        /// <param name="identifyingName">Dorrezo-interner Bezeichner des HZV-Vertrages.</param>
        /// <returns>true, wenn der Vertrag abgeschlossen und der Mandant freigeschaltet ist.</returns>
        public bool IsHzVContract(string identifyingName)
        {
            // Only the argument is upper-cased; the stored names are compared as returned, so
            // "abc" matches only a stored "ABC", never "abc". A null identifyingName throws
            // NullReferenceException.
            return GetValidHzVContracts().Contains(identifyingName.ToUpper());
        }
        /// <summary>
        /// Gibt an, ob von der Praxis am Stichtag Date der angegebene HZV-Vertrag geschlossen wurde und der Mandant am Stichtag Date dafür freigeschaltet war. 
        /// </summary>
        /// <param name="identifyingName">Dorrezo-interner Bezeichner des HZV-Vertrages.</param>
        /// <param name="date">Stichtag für Abfrage.</param>
        /// <returns>true, wenn der Vertrag am Stichtag Date abgeschlossen und der Mandant am Stichtag Date freigeschaltet war.</returns>
        public bool IsHzVContract(string identifyingName, DateTime date)
        {
            // Same comparison as above against the contracts valid on the given date.
            return GetValidHzVContracts(date).Contains(identifyingName.ToUpper());
        }
        
        /// <summary>
        /// Die aktuell gültigen FaV-Verträge, für die der Mandant freigeschaltet ist
        /// </summary>
        public List<string> GetValidFaVContracts()
        {
            // Uses midnight of today as the reference date.
            return GetValidFaVContracts(DateTime.Today);
        }
        /// <summary>
        /// Die am Stichtag Date gültigen FaV-Verträge, für die der Mandant am Stichtag Date freigeschaltet war.
        /// </summary>
        /// <param name="date">Stichtag für Abfrage.</param>
        public List<string> GetValidFaVContracts(DateTime date)
        {
            List<string> identifyingNames = new List<string>();
            // Uses the same source as the HzV list: the selected cost center and the given date.
            foreach (IntegratedCareContract integratedCareContract in World.Instance.IntegratedCareContracts.getIntegratedCareContracts(UmService.GetSelectedCostCenter(), date))
            {
                // The Consultant flag set is the only difference from the HzV filter.
                if (AppRuntime.FeatureProvider.hasContract(integratedCareContract.IdentifyingName) && integratedCareContract.Consultant)
                {
                    identifyingNames.Add(integratedCareContract.IdentifyingName);
                }
            }
            return identifyingNames;
        }
        /// <summary>
        /// Gibt an, ob von der Praxis der angegebene FaV-Vertrag geschlossen wurde und der Mandant dafür freigeschaltet ist. 
        /// </summary>
        /// <param name="identifyingName">Dorrezo-interner Bezeichner des FaV-Vertrages.</param>
        /// <returns>true, wenn der Vertrag abgeschlossen und der Mandant freigeschaltet ist.</returns>
        public bool IsFaVContract(string identifyingName)
        {
            // Upper-cases only the argument before an exact List.Contains check against today's
            // FaV list.
            return GetValidFaVContracts().Contains(identifyingName.ToUpper());
        }
        /// <summary>
        /// Gibt an, ob von der Praxis am Stichtag Date der angegebene FaV-Vertrag geschlossen wurde und der Mandant am Stichtag Date dafür freigeschaltet war. 
        /// </summary>
        /// <param name="identifyingName">Dorrezo-interner Bezeichner des FaV-Vertrages.</param>
        /// <param name="date">Stichtag für Abfrage.</param>
        /// <returns>true, wenn der Vertrag am Stichtag Date abgeschlossen und der Mandant am Stichtag Date freigeschaltet war.</returns>

        public bool IsFaVContract(string identifyingName, DateTime date)
        {
            // Same comparison against the FaV contracts valid on the given date.
            return GetValidFaVContracts(date).Contains(identifyingName.ToUpper());
        }
        #endregion CheckHzVFaV

        /// <summary>
        /// Occurs when a CareProviderParticipation changed.
        /// Raised by CreateCareProviderParticipation, UpdateCareProviderParticipation.
        /// </summary>
        public event EventHandler<CareProviderParticipationChangedEventArgs> CareProviderParticipationChanged;

        /// <summary>
        /// Creates the specified CareProviderParticipation.
        /// </summary>
        public long CreateCareProviderParticipation(CareProviderParticipation participation)
        {
            // -1 marks failure. Because the event is raised inside the try, an exception from a
            // handler after a successful server call also ends in -1.
            try
            {
                // Starts at -1, so -1 remains the result whenever the server call does not
                // complete.
                long result = -1;
                using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService Service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
                {
                    result = Service.CreateCareProviderParticipation(participation);
                }

                // Raised only after the server call has returned; the event args carry the
                // participation object passed in, not the id returned by the server.
                if (CareProviderParticipationChanged != null)
                {
                    CareProviderParticipationChanged(this, new CareProviderParticipationChangedEventArgs(participation));
                }

                return result;
            }
            catch (Exception)
            {
            }
            return -1;
        }

        /// <summary>
        /// Updates the specified CareProviderParticipation.
        /// </summary>
        public void UpdateCareProviderParticipation(CareProviderParticipation participation)
        {
            // No exception handling: a failed server call throws before the event is raised.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService Service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
            {
                Service.UpdateCareProviderParticipation(participation);
            }

            // Raised after the using block has disposed the service.
            if (CareProviderParticipationChanged != null)
            {
                CareProviderParticipationChanged(this,
                    new CareProviderParticipationChangedEventArgs(participation));
            }
        }

        /// <summary>
        /// Creates the specified PatientParticipation.
        /// </summary>
        public long CreatePatientParticipation(PatientParticipation participation)
        {
            try
            {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
                {
                    // HzV and FaV enrolments go through the general create call; every other type
                    // is stored through the S3C call.
                    if (participation.TypeOfParticipation == ParticipationType.HzV || participation.TypeOfParticipation == ParticipationType.FaV)
                    {
                        return service.CreatePatientParticipation(participation);
                    }
                    // Every type other than HzV and FaV goes to the S3C create; any exception
                    // gives -1.
                    return service.CreateS3CPatientParticipation(participation);
                }
            }
            catch (Exception)
            {
            }
            // Reached only through the catch block above.
            return -1;
        }

        /// <summary>
        /// Updates the specified PatientParticipation.
        /// </summary>
        public void UpdatePatientParticipation(PatientParticipation participation)
        {
            using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
            {
                // HzV and FaV enrolments use the general update; all other types use the S3C
                // update. Any failure is passed on to the caller.
                if (participation.TypeOfParticipation == ParticipationType.HzV || participation.TypeOfParticipation == ParticipationType.FaV)
                {
                    service.UpdatePatientParticipation(participation);
                }
                else
                {
                    service.UpdateS3CPatientParticipation(participation);
                }
            }
        }

        /// <summary>
        /// Get the specified PatientParticipation.
        /// </summary>
        public PatientParticipation GetPatientParticipation(long patientParticipationId)
        {
            // Stays null when the call fails and holds whatever the server returns otherwise, so
            // null can mean either outcome.
            PatientParticipation participation = null;
            try
            {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
                {
                    participation = service.GetPatientParticipation(patientParticipationId);
                }
            }
            catch (Exception)
            {
            }
            return participation;
        }

	    /// <summary>
	    /// Raised by the care-provider overload of CancelPatientParticipations after all linked
	    /// patient participations have been handled; the single-participation overload does not
	    /// raise it.
	    /// </summary>
	    public event EventHandler PatientCancellationDateChanged;

        /// <summary>
        /// Cancels all PatientParticipations which belongs to the specified CareProviderParticipation.
        /// </summary>
        public void CancelPatientParticipations(CareProviderParticipation participation, DateTime cancellationTime)
        {
			// -1 stands for "no cost center found" and is still passed to the server unchanged
			// when neither source yields one.
			long costCenterId = -1;
			// The participation's own cost center wins; the cost center selected in the user
			// management service is used only when it is missing.
			if(participation.CostCenterID != null)
			{
				costCenterId = (long) participation.CostCenterID;
			}
			else
			{
				// Same lazy fetch as UmService, written out here so that a missing service leaves
				// costCenterId at -1 instead of being used.
				if(_UserManagementService == null)
				{
					_UserManagementService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
				}
				if(_UserManagementService != null)
				{
					CostCenterBase selectedCostCenter = _UserManagementService.GetSelectedCostCenter();
					if (selectedCostCenter != null)
					{
						costCenterId = selectedCostCenter.ID;
					}
				}
			}
			// Loads by care-provider participation id with a null patient id, so participations of
			// every patient linked to it are returned; CurrentWindow is passed as owner.
			List<PatientParticipation> patientParticipations = GetAllPatientParticipations(null, participation.CareProviderParticipationId, costCenterId, CurrentWindow);
            foreach (PatientParticipation patientParticipation in patientParticipations)
            {
                DateTime cancelationDate = cancellationTime;
                // The care provider's cancellation is the default reason; it is replaced below
                // only when the patient cancelled earlier.
                patientParticipation.ParticipationInfo = ParticipationInfoType.CareProviderCancellation;

                if (patientParticipation.PatientCancellationDate.HasValue )
                {
					// Compares date parts only. With a cancellation on 31 March, a patient
					// cancellation on 15 March sets PatientCancellation and ends on 15 March,
					// while 20 April keeps CareProviderCancellation with 31 March; the same day
					// keeps the care-provider reason, because the check is strictly earlier.
					if (patientParticipation.PatientCancellationDate.Value.Date < cancellationTime.Date)
					{
						patientParticipation.ParticipationInfo = ParticipationInfoType.PatientCancellation;
						cancelationDate = patientParticipation.PatientCancellationDate.Value;
					}
                }

                // Calls the single-participation overload, which may save the new end date and
                // always hands the participation to the Schein service.
                CancelPatientParticipations(patientParticipation, cancelationDate);
            }

			// Raised once after the loop, even when no patient participation was found.
			if(PatientCancellationDateChanged != null)
			{
				PatientCancellationDateChanged(this, new EventArgs());
			}
        }

        /// <summary>
        /// Cancels the specified PatientParticipation on the specified cancellation date.
        /// </summary>
        public void CancelPatientParticipations(PatientParticipation patientParticipation, DateTime cancellationDate)
        {
			// The Schein service must resolve here, because it is used at the end without a null
			// check.
			if(_ScheinManagementService == null)
			{
                _ScheinManagementService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
			}
			// Only moves the end date back, never forward. An end date of 30 June with a
			// cancellation on 31 March becomes 31 March and is saved; an end date of 1 March, or
			// one already on 31 March, stays and nothing is saved.
			if (!patientParticipation.ParticipationUntil.HasValue || patientParticipation.ParticipationUntil.Value.Date > cancellationDate.Date)
            {
                // The full cancellationDate, including its time of day, is stored.
                patientParticipation.ParticipationUntil = cancellationDate;
                // Goes through the type-based routing of UpdatePatientParticipation; a failure
                // there throws before the Schein call.
                UpdatePatientParticipation(patientParticipation);
            }
			// Runs whether or not the end date changed, and receives the requested
			// cancellationDate, not an earlier ParticipationUntil that was kept.
			_ScheinManagementService.BlockIvScheinAfterPatientParticipationCancellation(patientParticipation, cancellationDate, CurrentWindow);
        }

        /// <summary>
        /// Deletes the specified PatientParticipation.
        /// </summary>
        public void DeletePatientParticipation(PatientParticipation participation)
        {
            // Uses the same HzV/FaV routing as create and update, stamps the deletion with
            // DateTime.Now, and lets failures reach the caller.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
            {
                if (participation.TypeOfParticipation == ParticipationType.HzV || participation.TypeOfParticipation == ParticipationType.FaV)
                {
                    service.DeletePatientParticipation(participation.PatientParticipationId, DateTime.Now);
                }
                else
                {
                    service.DeleteS3CPatientParticipation(participation.PatientParticipationId, DateTime.Now);
                }
            }
        }

        /// <summary>
        /// Activates the specified PatientParticipations with a new participationFrom-Date.
        /// </summary>
        public void ActivatePatientParticipations(List<long> patientParticipationIds, DateTime participationFrom)
        {
            // Null is rejected before any server call is made.
            Guard.ArgumentNotNull(patientParticipationIds, "PatientParticipationIds");
            // The list is copied to an array for the server call; unlike the S3C variant, server
            // failures reach the caller.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService Service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
            {
                Service.ActivatePatientParticipations(patientParticipationIds.ToArray(), participationFrom);
            }
        }

        /// <summary>
        /// Sets the DeclineDate of the PatientParticipations.
        /// </summary>
        public void DeclinePatientParticipations(List<long> patientParticipationIds, DateTime declineDate)
        {
            // A null list throws before any server call.
            Guard.ArgumentNotNull(patientParticipationIds, "PatientParticipationIds");
            // Same as activation: the ids are copied to an array and exceptions are not caught.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService Service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
            {
                Service.DeclinePatientParticipations(patientParticipationIds.ToArray(), declineDate);
            }
        }

        /// <summary>
        /// Owner window set explicitly through CurrentWindow; while it is null, the getter picks a
        /// window on each read.
        /// </summary>
        private IWin32Window _CurrentWindow;

        /// <summary>
        /// Currentwindow to connect to
        /// </summary>
        public IWin32Window CurrentWindow
        {
            get
            {
                // Priority order: the explicitly set window, then the active subview of the active
                // child window, then the main window.
                if (_CurrentWindow != null)
                {
                    return _CurrentWindow;
                }
                // Both checks are needed, since either the child window or its subview may be
                // missing.
                if (AppRuntime.LayoutManager.ActiveChildWindow != null && AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView != null)
                {
                    return AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

                }
                return AppRuntime.MainWindow;
            }
            set
            {
                _CurrentWindow = value;
            }
        }
        #region IService

        /// <summary>
        /// Contains a description of the module.
        /// </summary>
        public virtual string Description
        {
			// Fixed text that does not depend on any state.
			get { return "Service for ContractManagement specific methods"; }
		}
	
        /// <summary>
        /// Initializes the service.
        /// </summary>
        public virtual void Initialize()
        {
        }

        /// <summary>
        /// Contains the name of the service.
        /// </summary>
        public virtual string Name
        {
			// Fixed service name that does not depend on any state.
			get { return "ContractManagementService"; }
		}
	
        /// <summary>
        /// Contains the unique id of the service.
        /// </summary>
        public virtual Guid ServiceID
        {
			// A new Guid is built from the same literal on every read, so values compare equal by
			// value but are never the same instance.
			get { return new Guid("D4D01E19-C868-421e-9E7A-8FFDAD80A3BB"); }
		}
	
        /// <summary>
        /// CleansUp the service.
        /// </summary>
        public virtual void Shutdown()
        {
        }

        #endregion


        /// <summary>
        /// Occurs when a CareProviderDocument was updated.
        /// Raised by UpdateCareProviderDocument.
        /// </summary>
        public event EventHandler CareProviderDocumentCreated;

        /// <summary>
        /// Creates the specified CareProviderDocument.
        /// </summary>
        /// <param name="document">Object CareProviderDocument which is to be created.</param>
        public void CreateCareProviderDocument(CareProviderDocument document)
        {
            // Creating a document raises no event; the CareProviderDocumentCreated event is raised
            // only by UpdateCareProviderDocument.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
            {
                service.CreateCareProviderDocument(document);
            }
        }

        /// <summary>
        /// Update all dates of the specified CareProviderDocument.
        /// </summary>
        public void UpdateCareProviderDocument(CareProviderDocument document)
        {
            using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
            {
                service.UpdateCareProviderDocument(document);
                // Raised inside the using block, before the service is disposed; if a handler
                // throws, the using block still disposes the service and the exception reaches the
                // caller.
                if (CareProviderDocumentCreated != null) CareProviderDocumentCreated(this, new EventArgs());
            }
        }

        /// <summary>
        /// Deletes all documents associated to the CareProviderParticipation given.
        /// </summary>
        /// <param name="careProviderParticipationID">the CareProviderParticipationID associated with the documents to be deleted</param>
        public void DeleteCareProviderDocuments(long careProviderParticipationID)
        {
            // Failures are swallowed, so the caller gets no signal whether the documents were
            // deleted.
            try
            {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
                {
                    service.DeleteCareProviderDocuments(careProviderParticipationID);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Occurs when a CareProviderParticipation changed.
        /// Raised by CreateS3CCareProviderParticipation, UpdateS3CCareProviderParticipation.
        /// </summary>
        public event EventHandler<CareProviderParticipationChangedEventArgs> S3CCareProviderParticipationChanged;

        /// <summary>
        /// Creates the specified CareProviderParticipation.
        /// </summary>
        public long CreateS3CCareProviderParticipation(CareProviderParticipation participation)
        {
            // Same pattern as CreateCareProviderParticipation, but calls the S3C create and raises
            // the S3C event; handler exceptions also end in -1.
            try
            {
                long result = -1;
                using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
                {
                    result = service.CreateS3CCareProviderParticipation(participation);
                }

                if (S3CCareProviderParticipationChanged != null)
                {
                    S3CCareProviderParticipationChanged(this, new CareProviderParticipationChangedEventArgs(participation));
                }

                return result;
            }
            catch (Exception)
            {
            }
            // Reached only through the catch block above.
            return -1;
        }

        /// <summary>
        /// Updates the specified CareProviderParticipation.
        /// </summary>
        public void UpdateS3CCareProviderParticipation(CareProviderParticipation participation)
        {
            // Unlike the non-S3C update, every exception is swallowed; when the server call fails,
            // the event is skipped and the caller is not told.
            try
            {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
                {
                    service.UpdateS3CCareProviderParticipation(participation);
                }

                if (S3CCareProviderParticipationChanged != null)
                {
                    S3CCareProviderParticipationChanged(this, new CareProviderParticipationChangedEventArgs(participation));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates the specified PatientParticipation.
        /// </summary>
        public long CreateS3CPatientParticipation(PatientParticipation participation)
        {
            // Always uses the S3C create, whatever TypeOfParticipation says, unlike
            // CreatePatientParticipation.
            try
            {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
                {
                    return service.CreateS3CPatientParticipation(participation);
                }
            }
            catch (Exception)
            {
            }
            return -1;
        }

        /// <summary>
        /// Updates the specified PatientParticipation.
        /// </summary>
        public void UpdateS3CPatientParticipation(PatientParticipation participation)
        {
            // Always uses the S3C update without checking the type; exceptions reach the caller.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
            {
                service.UpdateS3CPatientParticipation(participation);
            }
        }

        /// <summary>
        /// Occurs when a PatientCancellationDate changed.
        /// Raised by CancelS3CPatientParticipations.
        /// </summary>
        public event EventHandler S3CPatientCancellationDateChanged;

        /// <summary>
        /// Cancels all PatientParticipations which belongs to the specified CareProviderParticipation.
        /// </summary>
        public void CancelS3CPatientParticipations(CareProviderParticipation participation, DateTime cancellationTime)
        {
            // Cost-center resolution matches the non-S3C cancel: the participation's own value
            // first, then the selected cost center, otherwise -1.
            long costCenterId = -1;
            if (participation.CostCenterID != null)
            {
                costCenterId = (long)participation.CostCenterID;
            }
            else
            {
                if (_UserManagementService == null)
                {
                    _UserManagementService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
                }
                if (_UserManagementService != null)
                {
                    CostCenterBase selectedCostCenter = _UserManagementService.GetSelectedCostCenter();
                    if (selectedCostCenter != null)
                    {
                        costCenterId = selectedCostCenter.ID;
                    }
                }
            }
            // Loads every patient participation linked to the care-provider participation, across
            // patients.
            List<PatientParticipation> patientParticipations = GetAllPatientParticipations(null, participation.CareProviderParticipationId, costCenterId, CurrentWindow);
            foreach (PatientParticipation patientParticipation in patientParticipations)
            {
                DateTime cancelationDate = cancellationTime;
                patientParticipation.ParticipationInfo = ParticipationInfoType.CareProviderCancellation;

                if (patientParticipation.PatientCancellationDate.HasValue)
                {
                    // Same date-only rule as the non-S3C cancel: an earlier patient cancellation
                    // date replaces the care-provider date and switches the reason to
                    // PatientCancellation.
                    if (patientParticipation.PatientCancellationDate.Value.Date < cancellationTime.Date)
                    {
                        patientParticipation.ParticipationInfo = ParticipationInfoType.PatientCancellation;
                        cancelationDate = patientParticipation.PatientCancellationDate.Value;
                    }
                }

                // Calls the S3C single-participation overload below.
                CancelS3CPatientParticipations(patientParticipation, cancelationDate);
            }

            // Raised once after the loop, even when the list was empty.
            if (S3CPatientCancellationDateChanged != null)
            {
                S3CPatientCancellationDateChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Cancels the specified PatientParticipation on the specified cancellation date.
        /// </summary>
        public void CancelS3CPatientParticipations(PatientParticipation patientParticipation, DateTime cancellationDate)
        {
            if (_ScheinManagementService == null)
            {
                _ScheinManagementService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
            }
            // Same shortening rule as the non-S3C overload: the end date is set and saved only
            // when it is open or lies after the cancellation date, and this overload ends after
            // that update.
            if (!patientParticipation.ParticipationUntil.HasValue || patientParticipation.ParticipationUntil.Value.Date > cancellationDate.Date)
            {
                patientParticipation.ParticipationUntil = cancellationDate;
                // Saves through the S3C update whatever the participation's type is.
                UpdateS3CPatientParticipation(patientParticipation);
            }
        }

        /// <summary>
        /// Deletes the PatientParticipation with the given PatientParticipationId.
        /// </summary>
        public void DeleteS3CPatientParticipation(long patientParticipationId)
        {
            // Deletes by id with DateTime.Now as the time stamp; failures are swallowed.
            try
            {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
                {
                    service.DeleteS3CPatientParticipation(patientParticipationId, DateTime.Now);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Activates the specified PatientParticipations with a new participationFrom-Date.
        /// </summary>
        public void ActivateS3CPatientParticipations(List<long> patientParticipationIds, DateTime participationFrom)
        {
            // The guard sits outside the try, so a null list still throws while server failures
            // are swallowed.
            Guard.ArgumentNotNull(patientParticipationIds, "PatientParticipationIds");
            try
            {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService Service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
                {
                    Service.ActivateS3CPatientParticipations(patientParticipationIds.ToArray(), participationFrom);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Sets the DeclineDate of the PatientParticipations.
        /// </summary>
        public void DeclineS3CPatientParticipations(List<long> patientParticipationIds, DateTime declineDate)
        {
            // As with activation, the guard runs before the try, so only server failures are
            // swallowed.
            Guard.ArgumentNotNull(patientParticipationIds, "PatientParticipationIds");
            try
            {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService Service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement.IContractManagementService>())
                {
                    Service.DeclineS3CPatientParticipations(patientParticipationIds.ToArray(), declineDate);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
