/*
 * Builds a four-digit participation code for an integrated-care contract, or applies an empty
 * string when a pending participation is set to be dispatched through health insurance. OnBind
 * concatenates the contract number, the zero-padded IK number, policy number and LANR, and a
 * 14-digit timestamp into one string. GetTeCode then takes four characters from that string and
 * halves them as a number. Each helper reads its inputs from the binding context again instead of
 * using OnBind's locals.
 */
using System;
using System.Linq;
using System.Text;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using CareProvider = Dorrezo.Evlerio.Security.CareProvider;
    using CostCenter = Dorrezo.Evlerio.Security.CostCenter;

	public class PatientParticipationTeCodeBinding : BindingBase
	{
		public const string BindingKey = "/Patient/TeParticipationCode";

		public PatientParticipationTeCodeBinding()
			: base(BindingKey) { }

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			// Stays true unless a matching participation clears it. If the patient, cost center,
			// care provider or contract is missing from the context, the code is still built.
			bool checkCareProvider = true;

			var patient = context.Get<Beo.PatientManagement.Patient>();
			var selectedCostCenter = context.Get<CostCenter>();
			var selectedCareProvider = context.Get<CareProvider>();
			var integratedCareContract = context.Get<IntegratedCareContract>();
			
			if (patient != null && selectedCostCenter != null && integratedCareContract != null && selectedCareProvider != null)
			{
				if (patient.Participations != null && patient.Participations.Count > 0)
				{
					foreach (PatientParticipation participation in patient.Participations)
					{
						// Every matching participation is examined, so the last one that meets the
						// conditions decides the flag.
						if (participation.IdentifyingContractName.Equals(integratedCareContract.IdentifyingName))
						{
							// Only a participation that is not deleted, has been requested, and
							// has no start date yet leads to the care-provider lookup for today.
							if (!participation.Deleted.HasValue && participation.ParticipationRequested.HasValue && !participation.ParticipationFrom.HasValue)
							{
								var cpp = selectedCareProvider.getCareProviderParticipation(integratedCareContract.IdentifyingName, selectedCostCenter.ID, DateTime.Today);
								if (cpp != null)
								{
									checkCareProvider = cpp.DefaultDispatchType != DispatchType.HealthInsurance;
								}
							}
						}
					}
				}
			}

			if (checkCareProvider)
			{
				StringBuilder teIdBuilder = new StringBuilder();
				string hzvContractId = GetHzVContractId(context);
				teIdBuilder.Append(hzvContractId);
				teIdBuilder.Append(GetIkNumber(context));
				teIdBuilder.Append(GetInsurancePolicyNumber(context));
				teIdBuilder.Append(GetLanr(context));
				teIdBuilder.Append(GetCurrentTime(context));

				// The built string is at least 35 characters long (9 IK, 12 policy, 14 timestamp),
				// because padding never shortens a value, so the fixed offset in GetTeCode stays
				// in range.
				string teCode = GetTeCode(context, teIdBuilder.ToString());
				instance.Apply(teCode);
			}
			else
			{
				instance.Apply(string.Empty);
			}
		}


		private static string GetTeCode(BindingContext context, string teId)
		{
			// Which part lands at offsets 16 to 19 depends on the length of the contract number.
			// With a 7-character number, they are the first four characters of the policy number.
			string retVal = teId.Substring(16, 4);

			var number = 0.0;
			if (Double.TryParse(retVal, out number))
			{
				// An odd number is raised by one before halving, so the result rounds up: 0123
				// becomes 124, then "0062", and 0124 also gives "0062". Text that does not parse
				// gives an empty string.
				if (number / 2 != Math.Round((double)number / 2, 0))
				{
					number += 1;
				}

				number *= 0.5;
				retVal = number.ToString("0000");
			}
			else
			{
				retVal = string.Empty;
			}

			return retVal;
		}

		private static string GetHzVContractId(BindingContext context)
		{
			string result = string.Empty;
			var icContract = context.Get<IntegratedCareContract>();
			if (icContract != null)
			{
				result = icContract.Number;
			}
			return result;
		}

		private static string GetIkNumber(BindingContext context)
		{
			string result = string.Empty;
			var patient = context.Get<Beo.PatientManagement.Patient>();
			// Without a patient in the context the IK part stays empty and is padded.
			if (patient != null && patient.KVK != null)
			{
				result = !string.IsNullOrEmpty(patient.KVK.IK) ? patient.KVK.IK : string.Empty;
			}
			return FillString(result, 9);
		}

		private static string GetInsurancePolicyNumber(BindingContext context)
		{
			string result = string.Empty;
			var patient = context.Get<Beo.PatientManagement.Patient>();
			var scheinService = context.Get<IScheinManagementService>();

			var kvk = patient != null ? patient.GetKvk() : null;
			// Schein additional info from the service wins over the card's membership ID. The
			// chosen value is then padded to 12 characters with leading zeros.
			string sktZusatzangaben = scheinService.GetCurrentSktZusatzangaben();
			if (!string.IsNullOrEmpty(sktZusatzangaben))
			{
				result = StringHelper.SaveTrim(sktZusatzangaben, 12);
			}
			else if (kvk != null && !string.IsNullOrEmpty(kvk.MembershipID))
			{
				result = kvk.MembershipID;
			}
			return FillString(result, 12);
		}

		private static string GetLanr(BindingContext context)
		{
			var userMgntService = context.Get<IUserManagementService>();
			var selectedCareProvider = context.Get<CareProvider>();

			// The care provider's first number takes precedence over the user-management
			// selection. When neither has one, the LANR part is left empty and is not padded.
			if (IsCareProviderLanrAvailable(selectedCareProvider))
			{
				return FillString(selectedCareProvider.CareProviderNumbers.Items[0], 9);
			}
			else if (IsSelectedCareProviderLanrAvailable(userMgntService))
			{
				return FillString(userMgntService.SelectedCareProviderNumber.Value[0], 9);
			}
			else
			{
				return string.Empty;
			}
		}


		private static string GetCurrentTime(BindingContext context)
		{
			// Local time as 14 digits, year through second, so the built string differs from one
			// bind to the next.
			return DateTime.Now.ToString("yyyyMMddHHmmss");
		}

		/// <summary>
		/// Left-pads with zeros up to the given length and returns longer values unchanged. For
		/// example, "123" with 5 gives "00123", and "1234567" with 5 stays as it is.
		/// </summary>
		private static string FillString(string value, int length)
		{
			if (length > value.Length)
			{
				if (value.Length < length)
				{
					var dif = length - value.Length;
					for (int i = 0; i < dif; i++)
					{
						value = value.Insert(0, "0");
					}
				}
			}
			return value;
		}

		private static bool IsSelectedCareProviderLanrAvailable(IUserManagementService userMgntService)
		{
			if (userMgntService != null)
			{
				return !string.IsNullOrEmpty(userMgntService.SelectedCareProviderNumber.Value[0]);
			}
			return false;
		}

		private static bool IsCareProviderLanrAvailable(CareProvider careProvider)
		{
			// True only when the care provider exists and its first number is non-empty.
			return careProvider != null && careProvider.CareProviderNumbers.Items != null && careProvider.CareProviderNumbers.Items.Count > 0 && !string.IsNullOrEmpty(careProvider.CareProviderNumbers.Items[0]);
		}



	}
}
