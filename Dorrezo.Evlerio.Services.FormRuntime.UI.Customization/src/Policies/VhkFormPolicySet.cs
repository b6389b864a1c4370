/*
 * Redirects creation of Muster12 forms to a contract-specific variant for patients in a matching
 * contract. OnInitialize registers one VhkFormCreationPolicy over four Muster12 keys. The policy
 * picks a target key by matching the requested ValidFrom against three Muster12VALRODEX revisions
 * and Muster12Rev3. It switches to that target if the printing settings know the target form, a
 * patient is open, and one of the patient's active participations for the selected cost center
 * names a contract the target form lists. If IntegratedCareContracts holds that contract with
 * software function "FORM587", an information hint follows the switch.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Policies
{
	public class VhkFormPolicySet : FormPolicySet
	{
		protected override void OnInitialize(IFormFactoryService formService)
		{
			RegisterPolicies(formService);
		}

		private void RegisterPolicies(IFormFactoryService service)
		{
			service.AddPolicy(new VhkFormCreationPolicy(_Keys));
		}

		readonly Dorrezo.Fxr.FormResolutionKey[] _Keys = new[]
		{
			FormularDefinitions.Muster12,
			FormularDefinitions.Muster12Rev1,
			FormularDefinitions.Muster12Rev2,
			FormularDefinitions.Muster12Rev3,
		};

		class VhkFormCreationPolicy : FormCreationPolicy
		{
			public VhkFormCreationPolicy(Fxr.FormResolutionKey[] keys)
				: base(keys)
			{ }

			protected override void OnIntervene(IFormCreationExpression expression)
			{
				Fxr.FormResolutionKey targetKey = null;

				// check on all incompatible forms
				if (expression.Key.ValidFrom.Equals(FormularDefinitions.Muster12VALRODEX.ValidFrom))
				{
					targetKey = FormularDefinitions.Muster12VALRODEX;
				}
				else if (expression.Key.ValidFrom.Equals(FormularDefinitions.Muster12VALRODEXRev1.ValidFrom))
				{
					targetKey = FormularDefinitions.Muster12VALRODEXRev1;
				}
				else if (expression.Key.ValidFrom.Equals(FormularDefinitions.Muster12VALRODEXRev2.ValidFrom))
				{
					targetKey = FormularDefinitions.Muster12VALRODEXRev2;
				}
				else if (expression.Key.ValidFrom.Equals(FormularDefinitions.Muster12Rev3.ValidFrom))
				{
					// Unlike the branches above, this one compares against Muster12Rev3's own
					// ValidFrom and maps to Muster12Rev3_WELDELOR.
					targetKey = FormularDefinitions.Muster12Rev3_WELDELOR;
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
							if (targetForm.IdentifyingNames.Contains(p.IdentifyingContractName))
							{
								// The key is switched whether or not the contract has the software
								// function; that function only decides whether the hint is shown.
								expression.Key = targetKey;

								// give user the hint for new mail with diagnose and blanc
								if (Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(p.IdentifyingContractName) != null)
								{
									if (Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(p.IdentifyingContractName).hasSoftwareFunction(userManagement.GetSelectedCostCenter(), "FORM587"))
									{
										Dorrezo.Evlerio.Client.UI.MessageDialog.ShowInformation(Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.SR.FORM587_Hint);
									}
								}
								// Stops at the first matching participation, so at most one hint
								// appears per creation.
								break;
							}
						}
					}
				}
			}
		}
	}
}
