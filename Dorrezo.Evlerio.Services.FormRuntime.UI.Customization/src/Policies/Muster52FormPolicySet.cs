/*
 * Redirects creation of the Muster52 forms to the Muster52HzVRev1 form for patients in a
 * qualifying contract. OnInitialize registers one Muster52FormCreationPolicy with the form factory
 * service, built over the two Muster52 keys. When the policy intervenes, it switches the requested
 * key to Muster52HzVRev1 only if all of these hold: the requested ValidFrom equals that form's
 * ValidFrom, the printing settings know the target form, and a patient is open. One of the
 * patient's active participations for the selected cost center must also name a contract that the
 * target form lists and that IntegratedCareContracts holds with software function "FORM610".
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;


namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Policies
{
	public class Muster52FormPolicySet : FormPolicySet
	{
		protected override void OnInitialize(IFormFactoryService formService)
		{
			RegisterPolicies(formService);
		}

		private void RegisterPolicies(IFormFactoryService service)
		{
			service.AddPolicy(new Muster52FormCreationPolicy(_Keys));
		}

		readonly Dorrezo.Fxr.FormResolutionKey[] _Keys = new[]
		{
			FormularDefinitions.Muster52,
			FormularDefinitions.Muster52Rev1
		};

		class Muster52FormCreationPolicy : FormCreationPolicy
		{
			public Muster52FormCreationPolicy(Fxr.FormResolutionKey[] keys)
				: base(keys)
			{ }

			protected override void OnIntervene(IFormCreationExpression expression)
			{
				// Stays null unless the requested ValidFrom matches, in which case the whole
				// contract check is skipped and the key is left as requested.
				Fxr.FormResolutionKey targetKey = null;

				// check on all incompatible forms
				if (expression.Key.ValidFrom.Equals(FormularDefinitions.Muster52HzVRev1.ValidFrom))
				{
					targetKey = FormularDefinitions.Muster52HzVRev1;
				}

				if (targetKey != null)
				{
					IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
					IUserManagementService userManagement = ServiceManager.GetService<IUserManagementService>();
					Dorrezo.Evlerio.Beo.PatientManagement.Patient currentPatient = ServiceManager.GetService<IPatientRecordService>().CurrentPatient;
					var settingsService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintingSettingsService>();

					// only the correct target forms are offered and an IC contract must have the 
					var targetForm = settingsService.GetFormIdentityByUniqueName(targetKey.UniqueName, targetKey.ValidFrom, true);
					if (targetForm != null && currentPatient != null)
					{
						foreach (Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation p in currentPatient.GetActiveParticipations(userManagement.GetSelectedCostCenter().ID))
						{
							if (targetForm.IdentifyingNames.Contains(p.IdentifyingContractName)

								&& Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(p.IdentifyingContractName) != null
																		  && Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(p.IdentifyingContractName).hasSoftwareFunction(userManagement.GetSelectedCostCenter(), "FORM610"))

							{
								// The first qualifying participation decides; later participations
								// are not checked.
								expression.Key = targetKey;
								break;
							}
						}
					}
				}
			}
		}
	}
}
