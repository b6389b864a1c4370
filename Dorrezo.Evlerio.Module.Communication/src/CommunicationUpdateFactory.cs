/*
 * Update-operation factory whose CreateCommunications resolves the communication service and
 * returns a read-only wrapper around a list it never adds to, so callers receive zero
 * communications, and any exception also yields an empty collection. Its FillTelematicsContainer
 * builds a container as the export and import factories do, but when the EHR system resolves it
 * also stores the account, the system and a new user mapping in it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Communications;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Communication {
	using ServiceManager = Dorrezo.Common.Services.ServiceManager;
	public class CommunicationUpdateFactory : CommunicationFactory {
		public CommunicationUpdateFactory(string communicatorName, string operationName)
			: base(communicatorName, operationName) {
		}

		#region ICommunicationFactory Members
		public override ReadOnlyCollection<ICommunication> CreateCommunications() {
			try {
				var aComms = new List<ICommunication>();

				ICommunicationService aCommunicationService = ServiceManager.GetService<ICommunicationService>();

				return new ReadOnlyCollection<ICommunication>(aComms);
			} catch (Exception) {
				return new ReadOnlyCollection<ICommunication>(new List<ICommunication>());
			}
		}
		#endregion

		/// <summary>
		/// ErrorStatus tells the outcome: backend service missing, EHR system unresolved, or
		/// TelematicsContainerNewFailed on any exception. With no active account none of Account,
		/// System or Usermap is set.
		/// </summary>
		private TelematicsContainer FillTelematicsContainer(long PatientID) {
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
                    // Here a failed lookup does not return early; control falls through to return
                    // the container with the failure status and Account, System and Usermap left
                    // unset.
                    if (ehrSystem == null) {
                        result.ErrorStatus = (int)TelematicsContainerErrorStatusId.FailedEhrSystemResults;
                    } else {
                        result.Account = ehrAccount;
                        result.System = ehrSystem;
					    // The user mapping is created here rather than taken from the account or
					    // system.
					    result.Usermap = new Dorrezo.Communication.LifeSensor.UserMapping();
					    result.Usermap.Id = String.Empty;
                    }
                }
			} catch (Exception ex) {
				result.ErrorStatus = (int)TelematicsContainerErrorStatusId.TelematicsContainerNewFailed;
			}
			return result;
		}
	}
}
