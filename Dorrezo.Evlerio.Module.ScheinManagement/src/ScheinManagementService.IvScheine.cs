/*
 * Builds IvSchein records for the current quarter from a patient's current contract participations
 * and then books the automatic Leistung entries each new schein needs. GenerateIvScheineForPatient
 * and GenerateIvScheineForNewPatientParticipation both start from HaService's participations for
 * the card's cost center. They drop the two contract groups tied to early quarters and
 * participations whose care provider is outside the selected cost center or whose contract does
 * not match the card's IK. They also drop participations already covered by a schein. Each
 * remaining participation gets a schein with fixed key-table values and a validity range clipped
 * to the quarter and the participation. InsertSchein must run before SaveAutomaticIvLeistungen,
 * because SaveIvLeistung relies on schein.ScheinId and on patient visits found by that id.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client.Services;

using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement;

using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.HausarztPlus;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services.LeistungService;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Summary description for ScheinManagementService.
    /// </summary>
    public partial class ScheinManagementService : Dorrezo.Evlerio.Client.Services.IScheinManagementService
    {
        #region IXXXService-Spezifische Methoden
        /// <summary>
        /// Generates the iv scheine for patient.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <param name="kvk">The KVK.</param>
        /// <param name="ktab">The ktab.</param>
        /// <param name="owner">The owner.</param>
        /// <returns>Returns the Dorrezo.Evlerio.Beo.ScheinManagement.IvSchein</returns>
        public List<IvSchein> GenerateIvScheineForPatient(long patientId, KVK kvk, Ktab? ktab, IWin32Window owner)
        {
            // Only scheine created during this call are collected here; the selection-dialog
            // branch leaves it empty.
            List<IvSchein> resultList = new List<IvSchein>();
            // Participations are read for the cost center stored on the card, not for the selected
            // cost center.
            List<PatientParticipation> currentPatientParticipations = HaService.GetCurrentPatientParticipations(patientId, kvk.CostCenterId);

            // These two removals drop contracts that the helper methods below exclude while the
            // current quarter compares lower than their threshold quarter.
            currentPatientParticipations.RemoveAll(pp => IsBkkContractBefore22010(pp.IdentifyingContractName));
            currentPatientParticipations.RemoveAll(pp => IsIkkorEkContractBefore42010(pp.IdentifyingContractName));

            // With nothing left to handle, an empty list is returned before any scheine are loaded
            // or dialogs shown.
            if (currentPatientParticipations.Count == 0)
            {
                // Für diesen Patienten besteht keine PatientParticipation
                return new List<IvSchein>();            
            }
            
            // The patient's existing scheine are re-typed to IvSchein so the predicate below can
            // match them by participation id.
            var scheine = GetScheineByPatientID(patientId, 10, DateTime.Now);
            List<IvSchein> ivScheine = new List<IvSchein>();
            scheine.ForEach(s => ivScheine.Add(s as IvSchein));
                        
            // Starts with every care provider of the selected cost center; a participation whose
            // provider is not in this list is filtered out below.
            List<long> cpIds = new List<long>();
            foreach (CareProvider cp in UmService.GetSelectedCostCenter().CareProviders)
            {
                cpIds.Add(cp.ID);
            }

            CareProvider loginCp = UmService.SelectedCareProvider;
            // The same selected cost center is fetched again, this time cast so its
            // InterdisciplinaryGP flag can be read.
            CostCenter costCenter = UmService.GetSelectedCostCenter() as CostCenter;

            // In an interdisciplinary GP cost center only the logged-in care provider's
            // participations count, so every other provider id is dropped from cpIds.
            if (costCenter != null && costCenter.InterdisciplinaryGP)
            {
                cpIds.RemoveAll(p => !p.Equals(loginCp.ID));
            }

            // PatientParticipations for IV contracts with no IvSchein for current quarter
            Predicate<PatientParticipation> noIvKindOfSchein = item => !cpIds.Contains(item.CareProviderId) ||     // Alle PatientParticipations sind innerhalb des CostCenter's mit den CostCarriern verbunden
                                                                       !World.Instance.IntegratedCareContracts.IsIkOf(item.CostCenterId, item.IdentifyingContractName, kvk.IK) || // Teil oder stillegelegte IK's werden herausgefiltert
                                                                       ivScheine.Find(delegate(IvSchein ivSchein)
                                                                      {
                                                                          // The predicate removes a participation when its
                                                                          // provider is not in cpIds, when the card's IK does
                                                                          // not belong to the contract, when an open schein
                                                                          // already exists for it, or when it belongs to a
                                                                          // modul contract. Accounted or deleted scheine do
                                                                          // not block here; an accounted one is caught later
                                                                          // in the loop.
                                                                          if (ivSchein.PatientParticipation.PatientParticipationId == item.PatientParticipationId)
                                                                          {
                                                                              // Only a schein that is neither accounted nor
                                                                              // deleted counts as "open"; Find stops at the first
                                                                              // match.
                                                                              if (!ivSchein.Accounted && !ivSchein.Deleted)  // Es existiert ein offener Modulschein mit einer PatientParticipation des Patienten
                                                                              {
                                                                                  return true;
                                                                              }
                                                                          }
                                                                          return false;
                                                                      }) != null || World.Instance.IntegratedCareContracts.IsModulContract(item.IdentifyingContractName);

            // What remains are participations that still need a schein this quarter.
            currentPatientParticipations.RemoveAll(noIvKindOfSchein);

            // Collects contract names of scheine closed immediately, so one summary dialog can
            // list them after the loop.
            List<string> autoAccountedContracts = new List<string>();
            bool generateScheine = true;

            // With the IvSchein selection licence function, exactly one remaining participation
            // switches to the selection dialog instead of automatic creation. Example: 0 left runs
            // the (empty) loop, 1 left opens the selection, 3 left generates all three.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.IvScheinSelection))
            {
                generateScheine = currentPatientParticipations != null && currentPatientParticipations.Count != 1;
            }

            if (generateScheine)
            {
                foreach (PatientParticipation pp in currentPatientParticipations)
                {
                    // The contract is resolved for the selected cost center and today's date; a
                    // participation without a contract is skipped silently.
                    IntegratedCareContract integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(UmService.GetSelectedCostCenter(), pp.IdentifyingContractName, DateTime.Now);

                    if (integratedCareContract != null)
                    {
                        // The care provider's participation in that contract supplies the fee
                        // annex; if there is none, no schein is created.
                        CareProviderParticipation cpParticipation = CareProvider.FindByID(pp.CareProviderId).getCareProviderParticipation(integratedCareContract.IdentifyingName, UmService.GetSelectedCostCenter().ID, DateTime.Now);

                        if (cpParticipation != null)
                        {
                            // The cypher request is only used to decide whether manually billable
                            // cyphers exist; WithModulContracts is false here, unlike in
                            // SaveAutomaticIvLeistungen.
                            CypherRequest cypherRequest = new CypherRequest();
                            cypherRequest.CareProviderId = cpParticipation.CareProviderId;
                            cypherRequest.CostCenterId = UmService.GetSelectedCostCenter().ID;
                            cypherRequest.Date = DateTime.Today;
                            cypherRequest.FeeAnnexIdentifyingName = cpParticipation.FeeAnnexIdentifyingName;
                            cypherRequest.IdentifyingName = integratedCareContract.IdentifyingName;
                            cypherRequest.Ik = kvk.IK;
                            cypherRequest.WithModulContracts = false;

                            // After the filter below, leistungsziffern holds only cyphers that are
                            // accountable and neither booked automatically with a new contract nor
                            // booked continuously.
                            List<Leistungsziffer> leistungsziffern = HaService.GetCyphers(cypherRequest);

                            // Nur manuell abrechenbare Leistungsziffern bleiben übrig
                            leistungsziffern.RemoveAll(ziffer => !ziffer.Accountable || ziffer.AccountedAutomaticallyWithNewContract || ziffer.AccountedContinuously);

                            // An already accounted schein for the same participation prevents a
                            // second schein this quarter; the user is told only when manual
                            // cyphers would still be billable.
                            bool accountedScheinExists = false;
                            foreach (IvSchein existingSchein in ivScheine)
                            {
                                if (existingSchein.PatientParticipation.PatientParticipationId == pp.PatientParticipationId && existingSchein.Accounted)
                                {
                                    accountedScheinExists = true;

                                    if (leistungsziffern.Count > 0)
                                    {
                                        MessageDialog.Show(owner as Control, SR.ScheinManagementService_AccountedIvScheinInfo);
                                    }
                                    // The first matching schein decides, so at most one message is
                                    // shown per participation.
                                    break;
                                }
                            }

                            if (!accountedScheinExists)
                            {
                                // The key-table fields below are the same fixed values used in
                                // GenerateIvScheineForNewPatientParticipation.
                                IvSchein ivSchein = new IvSchein();
                                ivSchein.CreationDate = DateTime.Now;
                                // FK4101 holds the current quarter and is the basis for ValidFrom,
                                // ValidUntil and later quarter comparisons.
                                ivSchein.FK4101 = GetCurrentQuarter();
                                // An explicitly passed ktab wins; otherwise it is derived from the
                                // card's Statusergaenzung.
                                ivSchein.FK4106 = ktab.HasValue ? ktab.Value : GetKtab(kvk);
                                ivSchein.FK4121 = Evlerio.Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung.EBM;
                                ivSchein.FK4122 = AbrechnungsGebiet.HausUndFachaerztlich;
                                ivSchein.FK4123 = PersonenKreis.VersichertenkenndatenOhneNormalschein;
                                ivSchein.FK4239 = ScheinUntergruppe.Ersatzdokument;

                                ivSchein.KvkId = kvk.KVKID;
                                ivSchein.PatientId = patientId;

                                ivSchein.PatientParticipation = pp;

                                ivSchein.SurgeryId = UmService.GetSelectedCostCenter().ID;

                                // CompleteValidFrom reads pp.ParticipationFrom.Value, so the
                                // participation must have a start date here or an
                                // InvalidOperationException is thrown.
                                CompleteValidFrom(ivSchein, pp);

                                // Defaults to the quarter's last date; shortened below if the
                                // participation ends in this quarter.
                                ivSchein.ValidUntil = GetLastDataOfQuarter(ivSchein.FK4101);

                                // With no manually billable cyphers, the schein is closed at once
                                // and its contract name is remembered for the information dialog.
                                if (leistungsziffern.Count == 0)
                                {
                                    // Keine manuell abrechenbaren Leistungen: Schein wird automatisch abgerechnet
                                    autoAccountedContracts.Add(pp.IdentifyingContractName);
                                    ivSchein.Accounted = true;
                                    ivSchein.AccountedDate = DateTime.Now;
                                }

                                // Example: a participation ending on a date in the current quarter
                                // gives ValidUntil that date; one ending in a later quarter keeps
                                // the quarter's last date.
                                if (pp.ParticipationUntil.HasValue)
                                {
                                    if (GetCurrentQuarter() == GetQuarter(pp.ParticipationUntil.Value))
                                    {
                                        ivSchein.ValidUntil = pp.ParticipationUntil.Value;
                                    }
                                }

                                // Inserting first gives the schein its ScheinId, which
                                // SaveAutomaticIvLeistungen needs for visits and Leistungen.
                                InsertSchein(ivSchein, owner);

                                // Books the continuous, special-case and first-quarter cyphers for
                                // the new schein.
                                SaveAutomaticIvLeistungen(ivSchein, owner);

                                resultList.Add(ivSchein);
                            }
                        }
                    }
                }

                // The dialog is shown only when something was closed automatically and the user's
                // stored visibility setting allows it.
                if (autoAccountedContracts.Count > 0 && GetScheinAutoClosingVisibilityForUser(World.Instance.CurrentUser))
                {
                    StringBuilder contractNames = new StringBuilder();

                    foreach (string contractName in autoAccountedContracts)
                    {
                        // Contract names are looked up again for display; names whose contract
                        // cannot be resolved are left out of the list.
                        IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(UmService.GetSelectedCostCenter(), contractName, DateTime.Now);

                        if (contract != null)
                        {
                            contractNames.AppendLine("- " + contract.Name);
                        }
                    }

                    // The dialog is disposed by the using block after its result has been read.
                    using (ScheinAccountedAutomaticallyInformationDialog informationDialog = new ScheinAccountedAutomaticallyInformationDialog(contractNames))
                    {
                        informationDialog.ShowDialog(owner as Control);
                        // The user's choice in the dialog is stored and decides whether the dialog
                        // appears on later runs.
                        SetScheinAutoClosingVisibilityForUser(World.Instance.CurrentUser, informationDialog.ShowInformationDialog);
                    }
                }
            }
            else
            {
                // The selection needs a full Patient, so the one already open in PhrService is
                // reused when the ids match.
                Patient patient = null;

                if (PhrService.CurrentPatient != null && PhrService.CurrentPatient.PatientID.Equals(patientId))
                {
                    patient = PhrService.CurrentPatient;
                }
                else
                {
                    // Otherwise the patient is loaded through the legacy patient service, which is
                    // disposed right after.
                    using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService patientManagementService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    {
                        // The complete patient record is requested for the selected cost center,
                        // and only its Patient part is kept.
                        patient = patientManagementService.GetCompletePatient(patientId, UmService.GetSelectedCostCenter().ID).Patient;
                    }
                }

                if (patient != null)
                {
                    // The selection dialog creates scheine itself; nothing is added to resultList
                    // on this path.
                    OpenCreateScheinSelection(patient, AccountingMode.IV, owner);
                }
            }

            return resultList;
        }

        /// <summary>
        /// Gets the ktab.
        /// </summary>
        /// <param name="kvk">The kvk.</param>
        /// <returns>Returns the Dorrezo.Evlerio.Beo.ScheinManagement.Ktab</returns>
        private Ktab GetKtab(KVK kvk)
        {
            // Kein_K_Tab is the result for a null card, an invalid Statusergaenzung, or any value
            // other than "6", "7" or "8".
            Ktab result = Ktab.Kein_K_Tab;

            if (kvk != null)
            {
                if (kvk.IsValidStatusergaenzung())
                {
                    // Example: Statusergaenzung "6" maps to KtabOhneFormblatt, while "7" and "8"
                    // both map to Sozialversicherungsabkommen.
                    switch (kvk.Statusergaenzung)
                    {
                        case "6":
                            result = Ktab.KtabOhneFormblatt;
                            break;
                        case "7":
                        case "8":
                            result = Ktab.Sozialversicherungsabkommen;
                            break;
                    }                    
                }
            }

            return result;
        }

        /// <summary>
        /// Generates the iv scheine for new patient participation.
        /// </summary>
        /// <param name="careProviderSwap">if set to <c>true</c> [care provider swap].</param>
        /// <param name="ktab">The ktab.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="generatedSchein">The generated ivSchein.</param>
        /// <param name="kvkId">The kvk id.</param>
        /// <param name="patientParticipation">The patient participation.</param>
        /// <returns>Returns the Dorrezo.Evlerio.Beo.ScheinManagement.IvSchein</returns>
        public List<IvSchein> GenerateIvScheineForNewPatientParticipation(PatientParticipation patientParticipation, long kvkId, bool careProviderSwap, Ktab? ktab, IWin32Window owner, out IvSchein generatedSchein)
        {
            // generatedSchein stays null unless a schein is created for the passed participation
            // itself.
            List<IvSchein> resultList = new List<IvSchein>();
            generatedSchein = null;

            // An unknown card id returns an empty list and a null generatedSchein, with nothing
            // stored.
            KVK kvk = PmService.GetKvkByKvkID(kvkId);

            if (kvk == null)
            {
                return resultList;
            }

            // Current participations are read by the passed participation's patient and the card's
            // cost center.
            List<PatientParticipation> currentPatientParticipations = HaService.GetCurrentPatientParticipations(patientParticipation.PatientId, kvk.CostCenterId);

            currentPatientParticipations.RemoveAll(pp => IsBkkContractBefore22010(pp.IdentifyingContractName));
            currentPatientParticipations.RemoveAll(pp => IsIkkorEkContractBefore42010(pp.IdentifyingContractName));
            // Modul contracts are removed up front here, whereas GenerateIvScheineForPatient
            // removes them inside its predicate.
            currentPatientParticipations.RemoveAll(pp => World.Instance.IntegratedCareContracts.IsModulContract(pp.IdentifyingContractName));

            // Only unaccounted scheine of the current quarter are loaded, with master data,
            // contract and Leistung data.
            List<IvSchein> scheine = GetIvScheineOfPatientAndQuarter(patientParticipation.PatientId, DateTime.Now, false, owner, ScheinDataToLoad.ScheinStammdaten | ScheinDataToLoad.SelektiverVertrag | ScheinDataToLoad.Leistung);

            // Unlike GenerateIvScheineForPatient, cpIds is not narrowed to the logged-in provider
            // for interdisciplinary cost centers.
            List<long> cpIds = new List<long>();
            foreach (CareProvider cp in UmService.GetSelectedCostCenter().CareProviders)
            {
                cpIds.Add(cp.ID);
            }

            // PatientParticipations for IV contracts with no IvSchein for current quarter
            Predicate<PatientParticipation> noIvKindOfSchein = item => !cpIds.Contains(item.CareProviderId) ||     // Alle PatientParticipations sind innerhalb des CostCenter's mit den CostCarriern verbunden
                                                                       !World.Instance.IntegratedCareContracts.IsIkOf(item.CostCenterId, item.IdentifyingContractName, kvk.IK) ||
                                                                       scheine.Find(delegate(IvSchein ivSchein)
                                                                       {
                                                                           // Any loaded schein for the participation blocks a
                                                                           // new one, whatever its Accounted or Deleted flags.
                                                                           if (ivSchein.PatientParticipation.PatientParticipationId == item.PatientParticipationId)
                                                                           {
                                                                               // Es existiert ein Ivschein mit einer PatientParticipation des Patienten.
                                                                               return true;
                                                                           }
                                                                           return false;
                                                                       }) != null;

            currentPatientParticipations.RemoveAll(noIvKindOfSchein);

            // The passed participation may not yet appear in HaService's result, so it is looked
            // up by id to avoid adding it twice.
            bool ppItemDuplicated = false;
            foreach (PatientParticipation ppItem in currentPatientParticipations)
            {
                if (ppItem.PatientParticipationId == patientParticipation.PatientParticipationId)
                {
                    // Item ist bereits in der Liste enthalten.
                    ppItemDuplicated = true;
                    break;
                }                
            }
            
            // The passed participation is added only if it passes the same three contract checks;
            // it does not go through the cpIds, IK and existing-schein predicate.
            if (!ppItemDuplicated && !IsBkkContractBefore22010(patientParticipation.IdentifyingContractName) && !IsIkkorEkContractBefore42010(patientParticipation.IdentifyingContractName) && !World.Instance.IntegratedCareContracts.IsModulContract(patientParticipation.IdentifyingContractName))
            {
                currentPatientParticipations.Add(patientParticipation);
            }
            // Only participations with a start date on or before today get a schein; one without a
            // start date is skipped.
            foreach (PatientParticipation pp in currentPatientParticipations)
            {
                if (pp.ParticipationFrom.HasValue)
                {
                    if (pp.ParticipationFrom.Value.Date <= DateTime.Now.Date)
                    {
                        IvSchein ivSchein = new IvSchein();
                        // CreationDate later selects the contract and the cypher date in
                        // SaveAutomaticIvLeistungen.
                        ivSchein.CreationDate = pp.ParticipationFrom.Value.Date > DateTime.Now.Date ? pp.ParticipationFrom.Value : DateTime.Now;
                        ivSchein.FK4101 = GetCurrentQuarter();
                        ivSchein.FK4106 = ktab.HasValue ? ktab.Value : GetKtab(kvk);
                        ivSchein.FK4121 = Evlerio.Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung.EBM;
                        ivSchein.FK4122 = AbrechnungsGebiet.HausUndFachaerztlich;
                        ivSchein.FK4123 = PersonenKreis.VersichertenkenndatenOhneNormalschein;
                        ivSchein.FK4239 = ScheinUntergruppe.Ersatzdokument;

                        // The card id passed in is stored directly rather than taken from the
                        // loaded card.
                        ivSchein.KvkId = kvkId;
                        ivSchein.PatientId = patientParticipation.PatientId;

                        ivSchein.PatientParticipation = pp;

                        ivSchein.SurgeryId = UmService.GetSelectedCostCenter().ID;

                        CompleteValidFrom(ivSchein, pp);

                        ivSchein.ValidUntil = GetLastDataOfQuarter(ivSchein.FK4101);

                        // Only the schein of the passed participation is marked as a care provider
                        // swap; the flag decides which first-quarter cyphers get booked. Both
                        // operands are bool, so & gives the same result as &&.
                        if (pp.PatientParticipationId == patientParticipation.PatientParticipationId & careProviderSwap)
                        {
                            ivSchein.CareProviderSwap = careProviderSwap;
                        }

                        // As in GenerateIvScheineForPatient, ValidUntil is cut to the
                        // participation end when it falls in the current quarter.
                        if (pp.ParticipationUntil.HasValue)
                        {
                            if (GetCurrentQuarter() == GetQuarter(pp.ParticipationUntil.Value))
                            {
                                ivSchein.ValidUntil = pp.ParticipationUntil.Value;
                            }
                        }

                        // The insert must come first so the schein has a ScheinId before its
                        // Leistungen are saved.
                        InsertSchein(ivSchein, owner);

                        SaveAutomaticIvLeistungen(ivSchein, owner);

                        resultList.Add(ivSchein);

                        // Reports the schein that belongs to the passed participation through the
                        // out parameter.
                        if (ivSchein.PatientParticipation.PatientParticipationId == patientParticipation.PatientParticipationId)
                        {
                            generatedSchein = ivSchein;
                        }
                    }
                }
            }
            
            return resultList;
        }

        /// <summary>
        /// Determines whether [is BKK contract before2010] [the specified identifying name].
        /// </summary>
        /// <param name="identifyingName">Name of the identifying.</param>
        /// <returns>
        /// 	<c>true</c> if [is BKK contract before2010] [the specified identifying name]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsBkkContractBefore22010(string identifyingName)
        {
            // The name match ignores case, and the exclusion applies only while QuarterComparer
            // ranks the current quarter before 22010.
            return (string.Compare(identifyingName, "BKK_IXDALIN_BW", true) == 0 || string.Compare(identifyingName, "BKK_VAG_BW", true) == 0)
                   && new QuarterComparer().Compare(GetCurrentQuarter(), 22010) < 0;
        }

        /// <summary>
        /// Determines whether [is an IKK- or EK-contract before 4/2010] [the specified identifying name].
        /// </summary>
        /// <param name="identifyingName">Name of the identifying.</param>
        /// <returns>
        /// 	<c>true</c> if [is an IKK- or EK-contract before 4/2010] [the specified identifying name]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsIkkorEkContractBefore42010(string identifyingName)
        {
            // Same pattern as IsBkkContractBefore22010, for two other contract names and the
            // threshold 42010.
            return (string.Compare(identifyingName, "IKK_CL_BW_HZV", true) == 0 || string.Compare(identifyingName, "EK_BW_HZV", true) == 0)
                   && new QuarterComparer().Compare(GetCurrentQuarter(), 42010) < 0;
        }

        /// <summary>
        /// Completes the valid from of the SIS-Schein.
        /// </summary>
        /// <param name="patientParticipation">The patient participation entry.</param>
        /// <param name="ivSchein">The IV-schein to change.</param>
        private void CompleteValidFrom(IvSchein ivSchein, PatientParticipation patientParticipation)
        {            
            // ValidFrom becomes the later of the quarter start and the participation start.
            // Example: a participation starting mid-quarter gives its start date; one started in
            // an earlier quarter gives the quarter's first date. ParticipationFrom must have a
            // value.
            ivSchein.ValidFrom = GetFirstDateOfQuarter(ivSchein.FK4101).Date < patientParticipation.ParticipationFrom.Value.Date ? patientParticipation.ParticipationFrom.Value : GetFirstDateOfQuarter(ivSchein.FK4101);
        }

        /// <summary>
        /// Saves the automatic iv leistungen.
        /// </summary>
        /// <param name="schein">The iv schein.</param>
        /// <param name="owner">The owner.</param>
        private void SaveAutomaticIvLeistungen(IvSchein schein, IWin32Window owner)
        {
            // The contract is resolved at the schein's CreationDate, while the care provider
            // participation below uses the current time.
            IntegratedCareContract integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(UmService.GetSelectedCostCenter(), schein.PatientParticipation.IdentifyingContractName, schein.CreationDate);

            if (integratedCareContract != null)
            {
                CareProviderParticipation cpParticipation = CareProvider.FindByID(schein.PatientParticipation.CareProviderId).getCareProviderParticipation(integratedCareContract.IdentifyingName, UmService.GetSelectedCostCenter().ID, DateTime.Now);

                if (cpParticipation != null)
                {
                    // The patient is loaded to get the card's IK and the patient id; without a
                    // card, the IK sent is an empty string.
                    Patient patient = PmService.GetPatientByID(schein.PatientId, Evlerio.Client.AppRuntime.MainWindow);
                    KVK kvk = patient.GetKvk();
                    CypherRequest cypherRequest = new CypherRequest();
                    cypherRequest.CareProviderId = cpParticipation.CareProviderId;
                    cypherRequest.CostCenterId = UmService.GetSelectedCostCenter().ID;
                    cypherRequest.Date = schein.CreationDate;
                    cypherRequest.FeeAnnexIdentifyingName = cpParticipation.FeeAnnexIdentifyingName;
                    cypherRequest.IdentifyingName = integratedCareContract.IdentifyingName;
                    cypherRequest.Ik = (kvk != null) ? kvk.IK : string.Empty;
                    // Cyphers of modul contracts are requested only when HaService reports that
                    // the patient has such a contract at the schein's date.
                    cypherRequest.WithModulContracts = HaService.GetPatientHasModulContract(integratedCareContract.IdentifyingName, patient.PatientID, schein.SurgeryId, schein.CreationDate);

                    // This list holds all cyphers for the contract and provider, unfiltered; the
                    // loop below sorts them.
                    List<Leistungsziffer> leistungsziffern = HaService.GetCyphers(cypherRequest);                    

                    // Leistungsziffern auf Basis von Dauerleistungen auslesen
                    List<Leistungsziffer> existingLeistungen = new List<Leistungsziffer>();
                    
                    // Leistungsziffern auf Basis des Ersteinschreibungsquartals auslesen
                    List<Leistungsziffer> accountedAutomaticallyLeistungen = new List<Leistungsziffer>();

                    // Get the care provider
                    CareProvider careProvider = CareProvider.FindByID(schein.PatientParticipation.CareProviderId);                
                
                    // An accountable cypher can go into both lists, continuous and first-quarter.
                    // The special-case check then sees the continuous list as built so far.
                    foreach (Leistungsziffer item in leistungsziffern)
                    {
                        // accountable leistungen
                        if (item.Accountable)
                        {
                            // Leistung besteht dauerhaft                   
                            if (item.AccountedContinuously)
                            {
                                existingLeistungen.Add(item);                        
                            }

                            // Leistung wurde im Quartal der Erstanmeldung verbucht
                            if (item.AccountedAutomaticallyWithNewContract)
                            {
                                accountedAutomaticallyLeistungen.Add(item);
                            }
                        }

                        // Example: an accountable continuous "999999" is already in
                        // existingLeistungen, so the special treatment returns false and it is not
                        // added twice.
                        if (ContractSpecificCipherSpecialTreatment(careProvider, patient, schein, item, existingLeistungen, owner))
                        {
                            existingLeistungen.Add(item);
                        }                        
                    }

                    // Leistungen speichern
                    foreach (Leistungsziffer ziffer in existingLeistungen)
                    {                        
                        // Continuous and special-case cyphers are dated on the schein's
                        // CreationDate.
                        SaveIvLeistung(ziffer, schein, schein.CreationDate, owner);
                    }

                    // First-quarter cyphers are booked only for the first schein of a
                    // participation in its start quarter.
                    if (IsScheinOfNewPatientParticipation(schein, owner))
                    {
                        foreach (Leistungsziffer ziffer in accountedAutomaticallyLeistungen)
                        {
                            // Care-provider-change cyphers are booked only for a swap and only
                            // with a non-zero amount. All other first-quarter cyphers are booked
                            // only when it is not a swap. Both are dated on the participation
                            // start.
                            if (ziffer.Descriptor == LeistungszifferDescriptor.CareProviderChange)
                            {
                                if (schein.CareProviderSwap)
                                {
                                    if (ziffer.Amount.Equals(decimal.Zero))
                                    {
                                        // Leistungen ohne Bewertung werden nicht verbucht.
                                        continue;
                                    }

                                    // Leistung wird aufgrund eines Arztwechsels verbucht
                                    SaveIvLeistung(ziffer, schein, schein.PatientParticipation.ParticipationFrom.Value, owner);
                                }
                            }
                            else
                            {
                                if (!schein.CareProviderSwap)
                                {
                                    // Einmalleistung bei Neuanmeldung eines Teilnehmers
                                    SaveIvLeistung(ziffer, schein, schein.PatientParticipation.ParticipationFrom.Value, owner);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the iv leistung.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="schein">The schein.</param>
        /// <param name="leistungsDate">The leistungs date.</param>
        /// <param name="ziffer">The ziffer.</param>
        private void SaveIvLeistung(Leistungsziffer ziffer, IvSchein schein, DateTime leistungsDate, IWin32Window owner)
        {
            // The Leistung service is required; without it an Exception is thrown and no Leistung
            // is written.
            ILeistungsvergabeService leistungsvergabeService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ILeistungsvergabeService>();

            if (leistungsvergabeService == null)
            {
                throw new Exception("lei service not found.");
            }

            Leistung leistung = new Leistung();
            // The decimal amount is converted to double for Bewertung.
            leistung.Bewertung = Convert.ToDouble(ziffer.Amount);
            leistung.BewertungEinheit = Bewertungseinheit.PhrAbrechnungszeile;
            leistung.CareProviderId = schein.PatientParticipation.CareProviderId;
            leistung.Date = leistungsDate;
            leistung.FK5001 = ziffer.Ziffer;
            leistung.Leistungstext = ziffer.Name;
            leistung.FK4121 = Evlerio.Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung.EBM;
            leistung.Quantity = 1;
            leistung.ScheinId = schein.ScheinId;
            leistung.IsWeldelor = true;
            // The last visit returned for the schein and date supplies PatientVisitId, so at least
            // one visit must exist or the index -1 throws ArgumentOutOfRangeException.
            List<PatientVisit> patientVisits = PhrService.GetPatientVisitByDate(schein.ScheinId, leistung.Date, owner);
            leistung.PatientVisitId = patientVisits[patientVisits.Count - 1].IdPatientVisit;

            // The id returned by the service is stored on the local Leistung, which is not handed
            // back to the caller.
            leistung.LeistungId = leistungsvergabeService.CreatePhrLeistungForHaev(leistung, schein);
        }

        /// <summary>
        /// Contracts the specific cipher special treatment.
        /// </summary>
        /// <param name="careProvider">The care provider.</param>
        /// <param name="patient">The patient.</param>
        /// <param name="schein">The schein.</param>
        /// <param name="leistungsziffer">The leistungsziffer.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="existingLeistungen">The existing leistungen.</param>
        /// <returns>Returns true or false</returns>
        public bool ContractSpecificCipherSpecialTreatment(CareProvider careProvider, Patient patient, IvSchein schein, Leistungsziffer leistungsziffer, List<Leistungsziffer> existingLeistungen, IWin32Window owner)
        {
            // Returns false by default, including for a null schein or a schein without a
            // participation.
            bool accountLeistung = false;

            if (schein != null)
            {
                if (schein.PatientParticipation != null)
                {                    
                    string cipher = leistungsziffer.Ziffer;

                    // Only cipher "999999" gets special handling; any other cipher returns false.
                    if (cipher == "999999")
                    {
                        // Special treatment for HZV-Contracts and FaV-Contracts
                        if (IsHzVContract(schein.PatientParticipation.IdentifyingContractName) || IsFaVContract(schein.PatientParticipation.IdentifyingContractName))
                        {
                            // Besides the HzV or FaV check, the contract must enable software
                            // function "ABRG493" for the cipher to qualify.
                            if (HaService.CheckContractSoftwareFunction(schein.PatientParticipation.IdentifyingContractName, "ABRG493"))
                            {
                                // True only when no "999999" is already in existingLeistungen,
                                // compared case-insensitively, so it is booked at most once per
                                // call.
                                accountLeistung = (existingLeistungen.Exists(lei => lei.Ziffer.Equals("999999", StringComparison.CurrentCultureIgnoreCase)) ? false : true);
                            }
                        }
                    }
                }
            }

            return accountLeistung;
        }

        /// <summary>
        /// Determines whether [is schein of new patient participation] [the specified schein].
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="schein">The schein.</param>
        /// <returns>Returns true or false</returns>
        private bool IsScheinOfNewPatientParticipation(IvSchein schein, IWin32Window owner)
        {
            // The schein must be in both the participation's start quarter and the current
            // quarter. Example: a participation that started last quarter returns false even for a
            // brand-new schein.
            if (schein.FK4101 != GetQuarter(schein.PatientParticipation.ParticipationFrom.Value) 
                || schein.FK4101 != GetCurrentQuarter())
            {
                return false;
            }
            
            // Loads every schein of the participation; the schein under test has already been
            // inserted, so it is normally among them.
            List<IvSchein> scheine = GetIvScheineOfPatientParticipation(schein.PatientParticipation, owner, ScheinDataToLoad.ScheinStammdaten | ScheinDataToLoad.SelektiverVertrag | ScheinDataToLoad.Leistung); 

            if (scheine.Count == 0)
            {
                return true;
            }

            // After removing the schein itself, any remaining schein means the participation
            // already had one, so false is returned.
            scheine.RemoveAll(item => item.ScheinId == schein.ScheinId);
            
            return scheine.Count == 0;            
        }

        /// <summary>
        /// Get IvScheine of the patient in the quarter.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="sdtl">with enum ScheinDataToLoad you can specify what data is to be loaded with the Iv Schein.</param>
        /// <param name="withAccounted">get with accounted scheine</param>
        /// <returns>ivScheineOfPatient</returns>
        public List<IvSchein> GetIvScheineOfPatientAndQuarter(long patientId, DateTime dateInQuarter, bool withAccounted, IWin32Window owner, ScheinDataToLoad sdtl = ScheinDataToLoad.ScheinStammdaten | ScheinDataToLoad.SelektiverVertrag | ScheinDataToLoad.Leistung)
        {
            // The legacy service is disposed after the call, and the result is copied into a new
            // List.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService scheinManagementService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
            {
                return new List<IvSchein>(scheinManagementService.GetIvScheineOfPatientAndQuarter(patientId, dateInQuarter, withAccounted, sdtl));
            }
        }        
        
        /// <summary>
        /// Get IvScheine of the patient participation.
        /// </summary>
        /// <param name="patientParticipation">The patient participation.</param>
        /// <param name="sdtl">with enum ScheinDataToLoad you can specify what data is to be loaded with the Iv Schein.</param>
        /// <param name="owner">The owner.</param>
        /// <returns>ivScheineOfPatient</returns>
        public List<IvSchein> GetIvScheineOfPatientParticipation(PatientParticipation patientParticipation, IWin32Window owner, ScheinDataToLoad sdtl = ScheinDataToLoad.ScheinStammdaten | ScheinDataToLoad.SelektiverVertrag | ScheinDataToLoad.Leistung)
        {
            // Forwards to the overload with an extra bool argument, passing false.
            return GetIvScheineOfPatientParticipation(patientParticipation, false, owner, sdtl);
        }
        #endregion
    }
}
