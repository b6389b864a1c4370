/*
 * Redirects creation of the TK_FA_PT_BW_TE form to a variant chosen from the current patient's
 * contract participations and health-insurance IK group. OnInitialize registers one
 * MediFAPTBWFormCreationPolicy with the three keys. Its OnIntervene walks the patient's active
 * participations for the selected cost center. For a MEDI_FA_PT_BW contract it maps the first IK
 * group of the main health insurance to a replacement key or to null. Other participations fall
 * back to TK_FA_PT_BW_TERev2 when the printing settings know no form for the current key.
 */
#region Using Directives

using System;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

using Dorrezo.Fxr;

#endregion

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Policies
{
    /// <summary>
    ///     StartUp Policy fr das Medi FA_PT BW Formular
    /// </summary>
    public class MediFAPTBWFormPolicySet : FormPolicySet
    {
        #region Fields

        /// <summary>
        ///     Beinhaltet alle  Schlüssel
        /// </summary>
        private readonly FormResolutionKey[] _Keys = new[]
        {
            FormularDefinitions.TK_FA_PT_BW_TE, FormularDefinitions.TK_FA_PT_BW_TERev1, FormularDefinitions.TK_FA_PT_BW_TERev2
        };

        #endregion

        #region Methods

        #region Protected Methods

        protected override void OnInitialize(IFormFactoryService formService)
        {
            RegisterPolicies(formService);
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///     Formularpolicy's werden gestartet
        /// </summary>
        /// <param name="service">FormularFactoryService, FormularRepositoryService</param>
        private void RegisterPolicies(IFormFactoryService service)
        {
            service.AddPolicy(new MediFAPTBWFormCreationPolicy(this._Keys));
        }

        #endregion

        #endregion

        #region Nested Types

        /// <summary>
        ///     Policy für Medi FA_PT BW Formular
        /// </summary>
        private class MediFAPTBWFormCreationPolicy : FormCreationPolicy
        {
            #region Constructors

            /// <summary>
            ///     Policymodul fr das Medi FA_PT BW Formular.
            /// </summary>
            /// <param name="keys">Enthält die Schlüssel zum Abfragen der Interventionsvoraussetzungen im Formularrepository</param>
            public MediFAPTBWFormCreationPolicy(FormResolutionKey[] keys)
                : base(keys)
            {
            }

            #endregion

            #region Protected Methods

            protected override void OnIntervene(IFormCreationExpression expression)
            {
                // Only ValidFrom is compared, not the unique name, so any requested key dated like
                // TK_FA_PT_BW_TE is handled and all others pass through unchanged.
                if (expression.Key.ValidFrom.Equals(FormularDefinitions.TK_FA_PT_BW_TE.ValidFrom))
                {
                    Patient patient = ServiceManager.GetService<IPatientRecordService>().CurrentPatient;

                    //KVK
                    string ikOfCurrentpatient = string.Empty;
                    // Without KVK data the IK stays empty and is still passed on to the insurance
                    // lookup.
                    if (patient != null && patient.KVK != null)
                    {
                        ikOfCurrentpatient = patient.KVK.IK;
                    }

                    // Without a current patient no variant can be chosen and the key is kept.
                    if (patient == null)
                    {
                        return;
                    }

	                IUserManagementService investigator = ServiceManager.GetService<IUserManagementService>();
	                // Participations are read for the cost center currently selected, the same one
	                // used for the insurance lookup below.
	                foreach (PatientParticipation patientparticipation in patient.GetActiveParticipations(investigator.GetSelectedCostCenter().ID))
	                {
		                IntegratedCareContract integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(patientparticipation.IdentifyingContractName);
		                if (integratedCareContract != null && integratedCareContract.IdentifyingName.Equals("MEDI_FA_PT_BW"))
		                {
			                MainHealthInsurance mainHealthInsurance = integratedCareContract.GetMainHealthIkWithGroup(investigator.GetSelectedCostCenter(), ikOfCurrentpatient);
			                // Missing insurance data or no IK group valid today ends the loop and
			                // keeps whatever key is current.
			                if (mainHealthInsurance == null || !mainHealthInsurance.HasIkGroup(DateTime.Today))
			                {
				                break;
			                }

			                // Only the first entry of IkGroups is examined; ids 17, 18, 19 and 67
			                // each end the intervention, 17 by clearing the key and the others by
			                // swapping in a specific variant.
			                if (((mainHealthInsurance.IkGroups[0]).IKGroup).Id.Equals(17))
			                {
				                expression.Key = null;
				                return;
			                }
			                if (((mainHealthInsurance.IkGroups[0]).IKGroup).Id.Equals(18))
			                {
				                expression.Key = FormularDefinitions.TK_FA_PT_BW_TERev2;
				                return;
			                }
			                if (((mainHealthInsurance.IkGroups[0]).IKGroup).Id.Equals(19))
			                {
				                expression.Key = FormularDefinitions.BKK_VAG_FA_PT_BW_TE_Rev12;
				                return;
			                }
			                if (((mainHealthInsurance.IkGroups[0]).IKGroup).Id.Equals(67))
			                {
				                expression.Key = FormularDefinitions.BKK_GWQ_FA_PT_BW_TE_Rev2;
				                return;
			                }

			                // Any other group id also ends the loop, so at most one MEDI_FA_PT_BW
			                // participation is evaluated.
			                break;
		                }
		                else if (
			                expression.Key != null &&                            
			                ServiceManager.GetService<IPrintingSettingsService>().GetFormIdentityByUniqueName(expression.Key.UniqueName, expression.Key.ValidFrom, true) == null)
		                {
			                // Runs for each participation that is not the MEDI_FA_PT_BW contract,
			                // including unknown contract names, and a later MEDI_FA_PT_BW
			                // participation can still override it. Example: with participations
			                // [other, MEDI with group 19], the first sets TK_FA_PT_BW_TERev2 if no
			                // form identity exists, and the second ends with
			                // BKK_VAG_FA_PT_BW_TE_Rev12.
			                expression.Key = FormularDefinitions.TK_FA_PT_BW_TERev2;
		                }
	                }
                } 
            }
            #endregion
        }

        #endregion
    }
}
