using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using IHausarztPlusService = Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    public partial class HausarztPlusService
    {
        /// <summary>
        /// The ribbon group of the statistic buttons the contract forms add (one per clinical
        /// picture context of an ABRD967 contract).
        /// </summary>
        private const string StatisticGroupKey = "ribbon.hp.statistic";

        /// <summary>
        /// Shows the statistic group only while the patient takes part in a contract that holds
        /// the multimorbidity statistic (ABRD967).
        /// </summary>
        public void SetMultiMorbiStatisticVisibility(Patient patient)
        {
            UIGroup group = UIGroup.GetGroup(StatisticGroupKey, "ribbon.HausarztPlus");
            if (group == null)
            {
                return;
            }
            bool visible = false;
            if (patient != null)
            {
                long costCenterId = _UserManagementService.GetSelectedCostCenter().ID;
                foreach (PatientParticipation pp in GetCurrentPatientParticipations(patient.PatientID, costCenterId) ?? new List<PatientParticipation>())
                {
                    if (World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(costCenterId, pp.IdentifyingContractName, DateTime.Today, "ABRD967"))
                    {
                        visible = true;
                        break;
                    }
                }
            }
            group.Visible = visible;
        }

        /// <summary>
        /// Whether the patient takes part, at the given date, in the modul contract of that name.
        /// </summary>
        public bool GetPatientHasModulContract(string identifyingName, long patientId, long costCenterId, DateTime date)
        {
            if (string.IsNullOrEmpty(identifyingName) || !World.Instance.IntegratedCareContracts.IsModulContract(identifyingName))
            {
                return false;
            }
            List<PatientParticipation> participations = GetPatientParticipationsActiveAtSpecificTime(patientId, costCenterId, date);
            return participations != null && participations.Exists(pp => identifyingName.Equals(pp.IdentifyingContractName, StringComparison.InvariantCultureIgnoreCase));
        }

        public List<Blankoziffer> GetBlankoZiffern(BlankoZifferRequest r)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
            {
                return new List<Blankoziffer>(service.GetBlankoZiffern(r) ?? new Blankoziffer[0]);
            }
        }

        /// <summary>
        /// The same codes as <see cref="GetBlankoZiffern"/>, for the catalogue views that list them
        /// beside the contract's service codes.
        /// </summary>
        public List<Blankoziffer> GetBlankoZiffernAsLeistungZiffer(BlankoZifferRequest r)
        {
            return GetBlankoZiffern(r);
        }

        public long BlankoZifferToDB(Blankoziffer cypher)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
            {
                return service.BlankoZifferToDB(cypher);
            }
        }

        public void BlankoZifferDelete(long blankoZifferId)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
            {
                service.BlankoZifferDelete(blankoZifferId);
            }
        }

        public List<string> GetMatchingPatientIntegratedCareContracts(Patient patient, long costCenterId, long? careProviderID)
        {
            return GetMatchingPatientIntegratedCareContracts(patient, costCenterId, careProviderID, null);
        }

        /// <summary>
        /// The names of the contracts of the cost center, valid at the date (today if none), whose
        /// health insurances include the patient's current insurance. With a care provider, only
        /// the contracts he takes part in.
        /// </summary>
        public List<string> GetMatchingPatientIntegratedCareContracts(Patient patient, long costCenterId, long? careProviderID, DateTime? date)
        {
            List<string> names = new List<string>();
            if (patient == null || patient.KVK == null || string.IsNullOrEmpty(patient.KVK.IK))
            {
                return names;
            }
            DateTime at = date ?? DateTime.Today;
            foreach (IntegratedCareContract icc in World.Instance.IntegratedCareContracts.getIntegratedCareContracts(costCenterId, at) ?? new List<IntegratedCareContract>())
            {
                if (!icc.IsIkOf(costCenterId, patient.KVK.IK, at) || names.Contains(icc.IdentifyingName))
                {
                    continue;
                }
                if (careProviderID.HasValue && !CareProviderTakesPart(costCenterId, careProviderID.Value, icc.IdentifyingName))
                {
                    continue;
                }
                names.Add(icc.IdentifyingName);
            }
            return names;
        }

        private bool CareProviderTakesPart(long costCenterId, long careProviderId, string identifyingName)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
            {
                long[] careProviders = service.GetCareProviderOfContractParticipations(costCenterId, new[] { identifyingName });
                return careProviders != null && Array.IndexOf(careProviders, careProviderId) >= 0;
            }
        }

        /// <summary>
        /// [0]: the patient's insurance is no longer one of the contracts he takes part in (its
        /// main IK changed); [1]: those participations are to be cancelled. Null without an
        /// insurance card.
        /// </summary>
        public List<bool> HasMainIkChanged(Patient patient, long costCenterId)
        {
            if (patient == null || patient.KVK == null || string.IsNullOrEmpty(patient.KVK.IK))
            {
                return null;
            }
            bool changed = false;
            foreach (PatientParticipation pp in GetCurrentPatientParticipations(patient.PatientID, costCenterId) ?? new List<PatientParticipation>())
            {
                IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(costCenterId, pp.IdentifyingContractName, DateTime.Today);
                if (icc != null && !icc.IsIkOf(costCenterId, patient.KVK.IK, DateTime.Today))
                {
                    changed = true;
                    break;
                }
            }
            return new List<bool> { changed, changed };
        }
    }
}
