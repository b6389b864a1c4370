/*
 * Blocks creation of the Muster01 form revisions for a current patient in an HzV context when the
 * employment state check fails. OnInitialize registers one AuCreationPolicy built from the four
 * keys. On each intervention the policy reads the current patient. If one of the patient's
 * participations is a contract that offers the checked software function and lists the patient's
 * insurance IK for the selected cost center, it warns about a missing or year-old employment
 * state. It then shows the employment state dialog, and the dialog's boolean result decides
 * whether creation goes ahead.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;

#endregion

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Policies
{
    public class AuFormPolicySet : FormPolicySet
    {
        protected override void OnInitialize(IFormFactoryService formService)
        {
            RegisterPolicies(formService);
        }

        /// <summary>
        /// All four Muster01 revisions share one policy instance; the array is handed unchanged to
        /// the AuCreationPolicy base constructor.
        /// </summary>
        private readonly FormResolutionKey[] _Keys =
        {
            FormularDefinitions.Muster01,
            FormularDefinitions.Muster01Rev1,
            FormularDefinitions.Muster01Rev2,
            FormularDefinitions.Muster01Rev3
        };

        

        private void RegisterPolicies(IFormFactoryService service)
        {
            service.AddPolicy(new AuCreationPolicy(_Keys));
        }

       

        #region Klassen (1)

        /// <summary>
        ///     Policy für Formular AU
        /// </summary>
        private class AuCreationPolicy : FormCreationPolicy
        {
            #region Konstruktoren (1)

            /// <summary>
            ///     Policymodul für AU.
            /// </summary>
            /// <param name="keys">Enthält die Schlüssel zum Abfragen der Interventionsvoraussetzungen im Formularrepository</param>
            public AuCreationPolicy(FormResolutionKey[] keys)
                : base(keys)
            {
            }

            #endregion

            #region Methoden (8)

            // Protected Methoden (1) 

            protected override void OnIntervene(IFormCreationExpression expression)
            {
                // The && chain short-circuits, so IsEmploymentStateUpdated, which can open modal
                // dialogs, runs only for a non-null patient with hasHzvContext set; its false
                // result is the only path to PreventFromCreation.
                Patient currentPatient = GetCurrentPatient();

                if (currentPatient != null && currentPatient.hasHzvContext && !IsEmploymentStateUpdated())
                {
                    expression.PreventFromCreation();    
                }
            }

            // Private Methoden (7) 

            private bool IsEmploymentStateUpdated()
            {
                // The current patient is read again at call time; patients outside an expected
                // contract return true, so creation stays allowed.
                Patient currentPatient = GetCurrentPatient();

                if (currentPatient != null && IsExpectedContract(currentPatient))
                {
                    EmploymentState employmentState = GetEmploymentStateofPatient(currentPatient);
                    // A state counts as stale when its calendar date plus one year is not after
                    // today's date, ignoring time of day; because of <=, a state dated exactly one
                    // year before today already triggers the warning.
                    if (employmentState == null || employmentState.Date.Date.AddYears(1) <= DateTime.Now.Date)
                    {
                        ShowEmploymentStateError();
                    }

                    // The dialog is shown whether the state is current, stale or null, and its
                    // return value becomes the result.
                    return ShowEmploymentStateDialog(employmentState, currentPatient.PatientID);
                }

                return true;
            }

            /// <summary>
            /// Returns true at the first participation that passes both checks; a missing
            /// HausarztPlus service, an empty IK or no matching participation gives false.
            /// </summary>
            private static bool IsExpectedContract(Patient patient)
            {
                IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
                
                if (hausarztPlusService != null)
                {
                    IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
                    String patientInsuranceIK = GetIkOfCurrentpatient(patient);

                    if (!String.IsNullOrEmpty(patientInsuranceIK))
                    {
                        // Participations are limited to the cost center currently selected, which
                        // is also used for the IK check below.
                        IEnumerable<PatientParticipation> participations = hausarztPlusService.GetCurrentPatientParticipations(patient, userManagementService.GetSelectedCostCenter().ID);

                        foreach (PatientParticipation participation in participations)
                        {
                            if (hausarztPlusService.CheckContractSoftwareFunction(participation.IdentifyingContractName, "VSST594"))
                            {
                                if (World.Instance.IntegratedCareContracts.IsIkOf(userManagementService.GetSelectedCostCenter(), participation.IdentifyingContractName, patientInsuranceIK))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }

                return false;
            }

            /// <summary>
            /// Never returns null: string.Empty is kept when the patient or its KVK is null.
            /// </summary>
            private static string GetIkOfCurrentpatient(Patient patient)
            {
                string result = string.Empty;
                if (patient != null)
                {
                    KVK kvk = patient.GetKvk();
                    if (kvk != null)
                    {
                        result = kvk.IK;
                    }
                }
                return result;
            }

            private static Patient GetCurrentPatient()
            {
                return ServiceManager.GetService<IPatientRecordService>().CurrentPatient;
            }

            private static EmploymentState GetEmploymentStateofPatient(Patient patient)
            {
                EmploymentState employmentState = null;

                // The HzV context is checked again here, so patients without it get null without a
                // service lookup.
                if (patient != null && patient.hasHzvContext)
                {
                    employmentState = ServiceManager.GetService<IPatientManagementService>().GetEmploymentStateOfPatient(patient.PatientID);
                }

                return employmentState;
            }

            private static void ShowEmploymentStateError()
            {
                MessageDialog.Show(AppRuntime.MainWindow, SR.AuFormPolicySet_EmploymentStateWarning);
            }

            private static bool ShowEmploymentStateDialog(EmploymentState state, long patientId)
            {
                return ServiceManager.GetService<IPatientManagementService>().ShowEmploymentStateDialog(state, patientId);
            }                     

            #endregion
        }

        #endregion
    }
}
