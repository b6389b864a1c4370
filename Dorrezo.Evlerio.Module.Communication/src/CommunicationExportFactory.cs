/*
 * Builds export communications for the current patient. CreateCommunications resolves the patient
 * record service, fetches the health record entries, and asks FillTelematicsContainer for a
 * container holding the care provider, cost center and backend checks. Only when that container
 * reports an Ok status does it create one communication per entry, each carrying the shared
 * container and the entry's id. A missing service, a failed check or a thrown exception ends in an
 * empty read-only collection, and exceptions are also logged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Communications;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Communication {
	using ServiceManager = Dorrezo.Common.Services.ServiceManager;
	using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
	public class CommunicationExportFactory : CommunicationFactory {
        /// <summary>
        /// Replaced on every CreateCommunications call; all communications from one call point at
        /// this same instance.
        /// </summary>
        private TelematicsContainer _TeleCont;

		public CommunicationExportFactory(string communicatorName, string operationName)
			: base(communicatorName, operationName) {
		}

		#region ICommunicationFactory Members
		public override ReadOnlyCollection<ICommunication> CreateCommunications() {
			try {
				var aComms = new List<ICommunication>();

                IPatientRecordService aPatientRecService = ServiceManager.GetService<IPatientRecordService>();
                // Without the record service there is no current patient or health record, so an
                // empty collection is returned rather than an error.
                if (aPatientRecService == null)
                    return new ReadOnlyCollection<ICommunication>(aComms);
                Patient aCurPat = aPatientRecService.CurrentPatient;
                PatientRecordEntry[] aHealthRecord = aPatientRecService.RetrieveHealthRecordEntries(true, false);

                _TeleCont = FillTelematicsContainer(aCurPat);

                // Stops before any communication is built when the container carries a failure
                // status, such as a missing backend service or an unresolved EHR system.
                if (_TeleCont.ErrorStatus != (int)TelematicsContainerErrorStatusId.Ok)
                    return new ReadOnlyCollection<ICommunication>(aComms);

                // One communication per entry, all with the same Guid and container: three entries
                // give three communications that differ only in their PatientRecordEntry value. A
                // null entry array throws here and lands in the catch.
                foreach (PatientRecordEntry entry in aHealthRecord) {
                    var comm = base.CreateInitializedCommunication(new Guid(_TeleCont.Usermap.Id));
                    comm.Properties["TeleCont"] = _TeleCont;
                    comm.Properties["PatientRecordEntry"] = entry.IdEntry;
                    aComms.Add(comm);
                }

				return new ReadOnlyCollection<ICommunication>(aComms);
			} catch (Exception ex) {
				Dorrezo.Common.Diagnostics.Log.Error("CreateCommunications failed", ex);
				return new ReadOnlyCollection<ICommunication>(new List<ICommunication>());
			}
		}
		#endregion

		/// <summary>
		/// Returns a container even on failure, so callers must read ErrorStatus instead of
		/// catching exceptions. Care provider and cost center are set before any backend call, so
		/// they stay set when a later step fails.
		/// </summary>
		private TelematicsContainer FillTelematicsContainer(Patient currentPatient) {
            TelematicsContainer result = new TelematicsContainer();
			try {
                result.CareProviderId = CommunicationUtil.CurrentActive.GetCareProviderId();
                result.CostCenterId = CommunicationUtil.CurrentActive.GetCostCenterId();

				var aCommunicationService = ServiceManager.GetService<Services.Legacy.Contract.Communication.ICommunicationBackendService>();
                if (aCommunicationService == null) {
                    result.ErrorStatus = (int)TelematicsContainerErrorStatusId.FailedCommunicationBackendServiceProxy;
				    return result;
                }

                // Looks up the active EHR account for this care provider and a fixed system id.
                // With no account the system check is skipped and ErrorStatus keeps the value the
                // new container started with; with an account, its system must also resolve.
                // Neither object is stored in the container here.
                var ehrAccount = aCommunicationService.GetActiveEhrAccount(result.CareProviderId, (int)EhrAccount.SystemIds.DorrezoMedicalMhsArterie);
                if (ehrAccount != null) {
                    var ehrSystem = aCommunicationService.GetEhrSystem(ehrAccount.SystemID);
                    if (ehrSystem == null) {
                        result.ErrorStatus = (int)TelematicsContainerErrorStatusId.FailedEhrSystemResults;
                        return result;
                    }
                }
			} catch (Exception ex) {
				// Any exception, from CommunicationUtil or the backend calls, is reported through
				// this status rather than rethrown.
				result.ErrorStatus = (int)TelematicsContainerErrorStatusId.TelematicsContainerNewFailed;
			}
			return result;
		}
	}
}
