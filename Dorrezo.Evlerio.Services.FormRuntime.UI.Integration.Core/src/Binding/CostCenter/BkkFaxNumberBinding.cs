/*
 * Fills "/CostCenter/BkkFaxNumber" with the fax number from the supply-control contact data of the
 * patient's main health insurer. OnBind takes the service, the patient and the cost center from
 * the binding context. GetBindingResult then follows participation, contract, insurer and contact
 * entry in that order, and returns an empty string at the first one that is missing.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

	public class BkkFaxNumberBinding : BindingBase
	{
		public const string BindingKey = "/CostCenter/BkkFaxNumber";

		public BkkFaxNumberBinding()
			: base("/CostCenter/BkkFaxNumber")
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			IHausarztPlusService hausarztPlusService = context.Get<IHausarztPlusService>();
			Patient patient = context.Get<Patient>();
			CostCenterBase costCenter = context.Get<CostCenterBase>();
			// Without a service or a patient, Apply is never called and the field keeps its
			// content. Past this check a value is always applied, so a null cost center applies an
			// empty string.
			if (!hausarztPlusService.IsNotNull() || !patient.IsNotNull())
			{
				return;
			}
			instance.Apply(GetBindingResult(hausarztPlusService, patient, costCenter));
		}

		/// <summary>
		/// Only the first active participation for this cost center is used; without a cost center,
		/// card, contract, main insurer or contact data the result is empty.
		/// </summary>
		private static string GetBindingResult(IHausarztPlusService service, Patient patient, CostCenterBase cc)
		{
			if (patient.KVK.IsNotNull() && cc.IsNotNull() && patient.GetActiveParticipations(cc.ID) is {
				Count: > 0
			} patientParticipations)
			{
				IntegratedCareContract integratedCareContract = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(patientParticipations[0].IdentifyingContractName);
				if (integratedCareContract != null)
				{
					MainHealthInsurance mainHealthIkWithGroup = integratedCareContract.GetMainHealthIkWithGroup(cc, patient.KVK.IK);
					// The `is { } contactData` pattern also rejects a first contact entry that is
					// null.
					if (mainHealthIkWithGroup != null && mainHealthIkWithGroup.MainInsurance.HasSupplyControlContactData && mainHealthIkWithGroup.MainInsurance.SupplyControlContactData[0] is { } contactData)
					{
						return contactData.Fax;
					}
				}
			}
			return string.Empty;
		}
	}
}
