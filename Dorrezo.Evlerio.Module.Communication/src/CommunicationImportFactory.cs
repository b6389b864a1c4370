/*
 * Builds the import communication for the current patient. CreateCommunications resolves the
 * patient record service, obtains a telematics container from FillTelematicsContainer, and, when
 * its status is Ok, returns exactly one communication carrying the container and the patient's id.
 * A missing service, a failed container or any exception yields an empty read-only collection;
 * exceptions here are swallowed without logging.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Communications;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Communication {
	using ServiceManager = Dorrezo.Common.Services.ServiceManager;
	using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
	public  class CommunicationImportFactory : CommunicationFactory {
        /// <summary>
        /// Replaced on every CreateCommunications call; the returned communication holds a
        /// reference to the same container.
        /// </summary>
        TelematicsContainer _TeleCont;

		public CommunicationImportFactory(string communicatorName, string operationName)
			: base(communicatorName, operationName) {
		}

		#region ICommunicationFactory Members
		public override ReadOnlyCollection<ICommunication> CreateCommunications() {
			try {

                IPatientRecordService aPatientRecService = ServiceManager.GetService<IPatientRecordService>();
				if (aPatientRecService == null) {
                    return new ReadOnlyCollection<ICommunication>(new List<ICommunication>());
                }
                Patient aCurPat = aPatientRecService.CurrentPatient;

				// The container is built before the patient is used, so a missing current patient
				// only surfaces when PatientID is read below, where the exception lands in the
				// catch and gives an empty result.
				_TeleCont = FillTelematicsContainer(aCurPat);

                if (_TeleCont.ErrorStatus != (int)TelematicsContainerErrorStatusId.Ok)
                    return new ReadOnlyCollection<ICommunication>(new List<ICommunication>());

                // Unlike the export factory, which makes one communication per health record
                // entry, a single communication is created per call, keyed by the patient id
                // instead of an entry id.
                var comm = base.CreateInitializedCommunication(new Guid(_TeleCont.Usermap.Id));
                comm.Properties["TeleCont"] = _TeleCont;
                comm.Properties["PatientID"] = aCurPat.PatientID;
				var aComms = new List<ICommunication>();
				aComms.Add(comm);

				return new ReadOnlyCollection<ICommunication>(aComms);
			} catch (Exception ex) {
				// Returns empty without logging, so to a caller this failure looks the same as the
				// no-service and bad-status cases.
				return new ReadOnlyCollection<ICommunication>(new List<ICommunication>());
			}
		}
		#endregion

		/// <summary>
		/// Care provider and cost center are set first; a missing backend service, or an existing
		/// account whose EHR system does not resolve, sets a failure status and returns early; any
		/// exception sets TelematicsContainerNewFailed. The account and system are checked but not
		/// kept.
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

                var ehrAccount = aCommunicationService.GetActiveEhrAccount(result.CareProviderId, (int)EhrAccount.SystemIds.DorrezoMedicalMhsArterie);
                if (ehrAccount != null) {
                    var ehrSystem = aCommunicationService.GetEhrSystem(ehrAccount.SystemID);
                    if (ehrSystem == null) {
                        result.ErrorStatus = (int)TelematicsContainerErrorStatusId.FailedEhrSystemResults;
                        return result;
                    }
                }
			} catch (Exception ex) {
				result.ErrorStatus = (int)TelematicsContainerErrorStatusId.TelematicsContainerNewFailed;
			}
			return result;
		}
    }
}
