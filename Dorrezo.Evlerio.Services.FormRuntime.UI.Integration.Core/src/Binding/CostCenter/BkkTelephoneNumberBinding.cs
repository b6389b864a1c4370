/*
 * Finds the telephone number the same way BkkFaxNumberBinding finds the fax. It goes from the
 * patient's first active participation for the cost center to its integrated-care contract, then
 * to the main insurer chosen by cost center and card IK, then to the first supply-control contact
 * entry. That entry's Phone is applied to "/CostCenter/BkkTelephoneNumber".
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

	public class BkkTelephoneNumberBinding : BindingBase
	{
		public const string BindingKey = "/CostCenter/BkkTelephoneNumber";

		public BkkTelephoneNumberBinding()
			: base("/CostCenter/BkkTelephoneNumber")
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			IHausarztPlusService hausarztPlusService = context.Get<IHausarztPlusService>();
			Patient patient = context.Get<Patient>();
			CostCenterBase costCenter = context.Get<CostCenterBase>();
			// A missing service or patient skips Apply altogether, while every later gap in the
			// chain applies an empty string.
			if (!hausarztPlusService.IsNotNull() || !patient.IsNotNull())
			{
				return;
			}
			instance.Apply(GetBindingResult(hausarztPlusService, patient, costCenter));
		}

		private static string GetBindingResult(IHausarztPlusService service, Patient patient, CostCenterBase cc)
		{
			if (patient.KVK.IsNotNull() && cc.IsNotNull() && patient.GetActiveParticipations(cc.ID) is {
				Count: > 0
			} patientParticipations)
			{
				// An unknown contract name yields null here and leads to the empty result.
				IntegratedCareContract integratedCareContract = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(patientParticipations[0].IdentifyingContractName);
				if (integratedCareContract != null)
				{
					MainHealthInsurance mainHealthIkWithGroup = integratedCareContract.GetMainHealthIkWithGroup(cc, patient.KVK.IK);
					if (mainHealthIkWithGroup != null && mainHealthIkWithGroup.MainInsurance.HasSupplyControlContactData && mainHealthIkWithGroup.MainInsurance.SupplyControlContactData[0] is { } contactData)
					{
						return contactData.Phone;
					}
				}
			}
			return string.Empty;
		}
	}
}
