using System;
using System.Collections.Generic;
using System.Diagnostics;

using Dorrezo.Common;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Container for several Integrated Care Contracts.
    /// For each contract the originate health insurance infortmations, behandlungsprogrammKennzeichen, indikationen and applicable meta informations can be queried.
    /// </summary>
    [Serializable()]
    [DebuggerDisplay("IntegratedCareContracts-> count: {_IntegratedCareContracts.Count}")]
    public class IntegratedCareContracts
    {
        /// <summary>
        /// Order matters: the cost center lookup groups neighbouring entries by identifying name,
        /// so variants of one contract must stay adjacent.
        /// </summary>
        List<IntegratedCareContract> _IntegratedCareContracts = new List<IntegratedCareContract>();

        public IntegratedCareContract[] AllContracts
        {
            get { return _IntegratedCareContracts.ToArray(); }
            // The setter copies the given array into a new list, so later changes to the caller's
            // array do not reach this container.
            internal set { _IntegratedCareContracts = new List<IntegratedCareContract>(value); }
        }


        /// <summary>
        /// Gets all <see cref="IntegratedCareContract"/> matching this costcenter.
        /// </summary>
        /// <param name="costCenterId">The internal costcenter id</param>
        /// <param name="date">validity date</param>
        /// <returns>A list of <see cref="IntegratedCareContract"/> (maybe empty but never null)</returns>
        public List<IntegratedCareContract> getIntegratedCareContracts(long costCenterId, DateTime date)
        {
            // The costcenter id is resolved first; an empty identifying name means no name filter.
            return this.getIntegratedCareContracts(CostCenter.FindByID(costCenterId), string.Empty, date);
        }

        /// <summary>
        /// Gets all <see cref="IntegratedCareContract"/> matching this costcenter.
        /// </summary>
        /// <param name="cc">The costcenter</param>
        /// <param name="date">validity date</param>
        /// <returns>A list of <see cref="IntegratedCareContract"/> (maybe empty but never null)</returns>
        public List<IntegratedCareContract> getIntegratedCareContracts(CostCenterBase cc, DateTime date)
        {
            return this.getIntegratedCareContracts(cc, string.Empty, date);
        }

        /// <summary>
        /// Gets all <see cref="IntegratedCareContract"/> matching this costcenter filtered by the identifying name.
        /// </summary>
        /// <param name="cc">The costcenter</param>
        /// <param name="identifyingName">Eindeutige Vertragsbezeichnung</param>
        /// <param name="date">validity date</param>
        /// <returns>A list of <see cref="IntegratedCareContract"/> (maybe empty but never null)</returns>
        public List<IntegratedCareContract> getIntegratedCareContracts(CostCenterBase cc, string identifyingName, DateTime date)
        {
            // Both arguments are guarded, so the null checks further down are always true once
            // execution gets past here.
            Guard.ArgumentNotNull(cc, "getIntegratedCareContracts: CostcenterBase");
            Guard.ArgumentNotNull(identifyingName, "getIntegratedCareContracts: identifyingName");

            List<IntegratedCareContract> contracts = new List<IntegratedCareContract>();
            string id = string.Empty;
            IntegratedCareContract contract = null;

            // DateTime.MinValue stands for no date given and is replaced by the current time.
            if (date.Equals(DateTime.MinValue))
                date = DateTime.Now;

            if ((identifyingName != null) && (cc != null))
            {

                // An empty name keeps every contract; otherwise a contract matches by its own name
                // or by its modul contract's name, both ignoring case.
                foreach (IntegratedCareContract icc in this._IntegratedCareContracts.FindAll(p => ((identifyingName.Length == 0 || p.IdentifyingName.Equals(identifyingName, StringComparison.InvariantCultureIgnoreCase)) || (p.HasModulContracts && p.GetModulContract().IdentifyingName.Equals(identifyingName, StringComparison.InvariantCultureIgnoreCase)))))
                {
                    // Entries are grouped by consecutive identifying name. When the name changes,
                    // the pending contract of the previous group is stored. Example: A1, A2, B1
                    // gives at most one A and one B.
                    if (id != icc.IdentifyingName)
                    {
                        id = icc.IdentifyingName;
                        if (contract != null)
                        {
                            contracts.Add(contract);
                            contract = null;
                        }
                    }
                    // Within a group, a later entry in region replaces an earlier one, so the last
                    // matching variant wins. An entry out of region leaves the earlier match in
                    // place.
                    if (contract == null || ((contract != null) && contract.IdentifyingName == icc.IdentifyingName))
                        if (icc.IsInRegion(cc, date))
                            contract = icc;
                }

            }

            // The last group's pending contract is added here, because the loop only flushes when
            // the name changes.
            if (contract != null)
                contracts.Add(contract);

            return contracts;
        }

        /// <summary>
        /// Gets all <see cref="IntegratedCareContract"/> matching this costcenter filtered by the identifying name.
        /// </summary>
        /// <param name="costCenterId">The internal costcenter id</param>
        /// <param name="identifyingName">Eindeutige Vertragsbezeichnung</param>
        /// <param name="date">validity date</param>
        /// <returns>A list of <see cref="IntegratedCareContract"/> (maybe empty but never null)</returns>
        public List<IntegratedCareContract> getIntegratedCareContracts(long costCenterId, string identifyingName, DateTime date)
        {
            return this.getIntegratedCareContracts(CostCenter.FindByID(costCenterId), identifyingName, date);
        }

        /// <summary>
        /// Gets all <see cref="IntegratedCareContract"/> matching this costcenter filtered by a feature.
        /// </summary>
        /// <param name="cc">The costcenter</param>
        /// <param name="functionNumber">Id of the feature</param>
        /// <param name="date">validity date</param>
        /// <param name="onlyWithCareProviderParticipation">Gets only the contracts with care provider participation declared</param>
        /// <returns>A list of <see cref="IntegratedCareContract"/> (maybe empty but never null)</returns>
        public List<IntegratedCareContract> getIntegratedCareContractsWithFunction(CostCenterBase cc, string functionNumber, DateTime date, bool onlyWithCareProviderParticipation = true)
        {
            // The per-contract filters run after the region lookup. Participation is checked
            // first, and the feature check only runs when participation passes or is not required.
            List<IntegratedCareContract> contracts = new List<IntegratedCareContract>();

            if (date.Equals(DateTime.MinValue))
                date = DateTime.Now;

            foreach (IntegratedCareContract icc in this.getIntegratedCareContracts(cc, date))
            {
                // When onlyWithCareProviderParticipation is false, participation is not queried at
                // all.
                if (!onlyWithCareProviderParticipation || (onlyWithCareProviderParticipation && CareProvider.ExistsCareProviderParticipation(icc.IdentifyingName, cc.ID, date)))
                    if (icc.hasSoftwareFunctionGenerally(cc, functionNumber, date))
                        contracts.Add(icc);
            }
            return contracts;
        }

        /// <summary>
        /// Gets all <see cref="IntegratedCareContract"/> matching this costcenter filtered by a feature.
        /// </summary>
        /// <param name="costCenterId">The internal costcenter id</param>
        /// <param name="functionNumber">Id of the feature</param>
        /// <param name="date">validity date</param>
        /// <param name="onlyWithCareProviderParticipation">Gets only the contracts with care provider participation declared</param>
        /// <returns>A list of <see cref="IntegratedCareContract"/> (maybe empty but never null)</returns>
        public List<IntegratedCareContract> getIntegratedCareContractsWithFunction(long costCenterId, string functionNumber, DateTime date, bool onlyWithCareProviderParticipation = true)
        {
            return this.getIntegratedCareContractsWithFunction(CostCenter.FindByID(costCenterId), functionNumber, date, onlyWithCareProviderParticipation);
        }


        /// <summary>
        /// Gets a <see cref="IntegratedCareContract"/> filtered by the identifying name.
        /// </summary>
        /// <param name="identifyingName">Eindeutige Vertragsbezeichnung</param>
        /// <returns>A <see cref="IntegratedCareContract"/> (null if not found)</returns>
        public IntegratedCareContract getModulContract(string identifyingName)
        {
            // Only modul contracts are searched, by name and ignoring case. The modul contract
            // itself is returned, not the contract that holds it.
            IntegratedCareContract icc = this._IntegratedCareContracts.Find(p => (p.HasModulContracts && p.GetModulContract().IdentifyingName.Equals(identifyingName, StringComparison.InvariantCultureIgnoreCase)));
            if (icc != null)
            {
                return icc.GetModulContract();
            }
            return null;
        }

        /// <summary>
        /// Determines whether a modul contract with the given identifying name exists.
        /// </summary>
        /// <param name="identifyingName">Usable in evlerio software: (e.G. "ASS_UEB_D_01_2013_GKV_DMP_KHK")</param>
        public bool IsModulContract(string identifyingName)
        {
            return this._IntegratedCareContracts.Exists(p => (p.HasModulContracts && p.GetModulContract().IdentifyingName.Equals(identifyingName, StringComparison.InvariantCultureIgnoreCase)));
        }


        /// <summary>
        /// Gets a <see cref="IntegratedCareContract"/> filtered by the identifying name.
        /// </summary>
        /// <param name="identifyingName">Eindeutige Vertragsbezeichnung</param>
        /// <returns>A <see cref="IntegratedCareContract"/> (null if not found)</returns>
        public IntegratedCareContract getIntegratedCareContract(string identifyingName)
        {
            // The contract's own name and the modul contract name are both compared ignoring case.
            IntegratedCareContract icc = this._IntegratedCareContracts.Find(p => (p.IdentifyingName.Equals(identifyingName, StringComparison.InvariantCultureIgnoreCase) || (p.HasModulContracts && p.GetModulContract().IdentifyingName.Equals(identifyingName, StringComparison.InvariantCultureIgnoreCase))));
            return icc;
        }

        /// <summary>
        /// Gets a <see cref="IntegratedCareContract"/> matching this costcenter filtered by the identifying name.
        /// </summary>
        /// <param name="cc">The costcenter</param>
        /// <param name="identifyingName">Eindeutige Vertragsbezeichnung</param>
        /// <param name="date">validity date</param>
        /// <returns>A <see cref="IntegratedCareContract"/> (maybe null if not found)</returns>
        public IntegratedCareContract getIntegratedCareContract(CostCenterBase cc, string identifyingName, DateTime date)
        {
            IntegratedCareContract contract = null;

            // Returns the first contract of the region lookup, which is the first name group in
            // list order.
            List<IntegratedCareContract> contracts = this.getIntegratedCareContracts(cc, identifyingName, date);
            if (contracts != null && contracts.Count > 0)
                contract = contracts[0];

            return contract;
        }

        /// <summary>
        /// Gets a <see cref="IntegratedCareContract"/> matching this costcenter filtered by the identifying name.
        /// </summary>
        /// <param name="costCenterId">The internal costcenter id</param>
        /// <param name="identifyingName">Eindeutige Vertragsbezeichnung</param>
        /// <param name="revisionDate">validity date</param>
        /// <returns>A <see cref="IntegratedCareContract"/> (maybe null if not found)</returns>
        public IntegratedCareContract getIntegratedCareContract(long costCenterId, string identifyingName, DateTime revisionDate)
        {
            return this.getIntegratedCareContract(CostCenter.FindByID(costCenterId), identifyingName, revisionDate);
        }


        /// <summary>
        /// An empty ik is passed on to the contract's feature check.
        /// </summary>
        public bool hasContractSoftwareFunction(CostCenterBase cc, string identifyingName, DateTime revisionDate, string functionNumber)
        {
            return hasContractSoftwareFunction(cc, identifyingName, revisionDate, functionNumber, string.Empty);
        }

        public bool hasContractSoftwareFunction(long costCenterId, string identifyingName, DateTime revisionDate, string functionNumber)
        {
            return hasContractSoftwareFunction(CostCenter.FindByID(costCenterId), identifyingName, revisionDate, functionNumber, string.Empty);
        }

        /// <summary>
        /// Returns false when no contract in region exists for the name and date.
        /// </summary>
        public bool hasContractSoftwareFunction(CostCenterBase cc, string identifyingName, DateTime revisionDate, string functionNumber, string ik)
        {
            IntegratedCareContract icc = this.getIntegratedCareContract(cc, identifyingName, revisionDate);
            if (icc != null)
                return icc.hasSoftwareFunction(cc, functionNumber, ik, revisionDate);

            return false;
        }


        public bool hasContractSoftwareFunction(long costCenterId, string identifyingName, DateTime revisionDate, string functionNumber, string ik)
        {
            return this.hasContractSoftwareFunction(CostCenter.FindByID(costCenterId), identifyingName, revisionDate, functionNumber, ik);
        }

        /// <summary>
        /// Uses the contract's general feature check, which is given no ik.
        /// </summary>
        public bool hasContractSoftwareFunctionGenerally(CostCenterBase cc, string identifyingName, DateTime revisionDate, string functionNumber)
        {
            IntegratedCareContract icc = this.getIntegratedCareContract(cc, identifyingName, revisionDate);
            if (icc != null)
                return icc.hasSoftwareFunctionGenerally(cc, functionNumber, revisionDate);

            return false;
        }

        public bool hasContractSoftwareFunctionGenerally(long costCenterId, string identifyingName, DateTime revisionDate, string functionNumber)
        {
            return this.hasContractSoftwareFunctionGenerally(CostCenter.FindByID(costCenterId), identifyingName, revisionDate, functionNumber);
        }

        /// <summary>
        /// Gets the ik.
        /// </summary>
        /// <param name="ik">The ik to evaluate</param>
        /// <param name="date">The date to evaluate</param>
        /// <returns>A string</returns>
        public string GetMainHealthIk(long costCenterId, string identifyingName, string ik, DateTime date)
        {
            return this.GetMainHealthIk(CostCenter.FindByID(costCenterId), identifyingName, ik, date);
        }

        /// <summary>
        /// Gets the main health ik
        /// </summary>
        /// <param name="cc">The costcenter</param>
        /// <returns>A string</returns>
        public string GetMainHealthIk(CostCenterBase cc, string ik)
        {
            return this.GetMainHealthIk(cc, ik, DateTime.Today);
        }

        /// <summary>
        /// Gets the main health ik
        /// </summary>
        /// <param name="cc">The costcenter</param>
        /// <returns>A string</returns>
        public string GetMainHealthIk(CostCenterBase cc, string ik, DateTime date)
        {
            // The first contract in list order that yields a non-empty main ik wins. If none does,
            // an empty string is returned, never null.
            string value = string.Empty;
            foreach (IntegratedCareContract icc in this._IntegratedCareContracts)
            {
                value = icc.GetMainHealthIk(cc, ik, date);
                if (!string.IsNullOrEmpty(value))
                {
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// Gets the main health ik
        /// </summary>
        /// <param name="cc">The costcenter</param>
        /// <param name="identifyingName">The identifying name to evaluate</param>
        /// <param name="ik">The ik to evaluate</param>
        /// <param name="date">The date to evaluate</param>
        /// <returns>A string</returns>
        public string GetMainHealthIk(CostCenterBase cc, string identifyingName, string ik, DateTime date)
        {
            // Returns an empty string when no contract in region matches.
            string re = string.Empty;
            IntegratedCareContract icc = this.getIntegratedCareContract(cc, identifyingName, date);
            if (icc != null)
                re = icc.GetMainHealthIk(cc, ik, date);

            return re;
        }

        /// <summary>
        /// Determines whether the specified identifyingName exists.
        /// </summary>
        /// <param name="costCenterId">The internal costcenter id</param>
        /// <param name="identifyingName">Name of the contract</param>
        /// <param name="ik">The ik to evaluate</param>
        /// <returns>true if the ik exists, either as main ik or as participation</returns>
        public bool IsIkOf(long costCenterId, string identifyingName, string ik)
        {
            return this.IsIkOf(CostCenter.FindByID(costCenterId), identifyingName, ik, DateTime.Today);
        }

        /// <summary>
        /// Determines whether the specified identifyingName exists.
        /// </summary>
        /// <param name="cc">The costcenter</param>
        /// <param name="identifyingName">Name of the contract</param>
        /// <param name="ik">The ik to evaluate</param>
        /// <returns>true if the ik exists, either as main ik or as participation</returns>
        public bool IsIkOf(CostCenterBase cc, string identifyingName, string ik)
        {
            return this.IsIkOf(cc, identifyingName, ik, DateTime.Today);
        }

        /// <summary>
        /// Determines whether the specified identifyingName exists.
        /// </summary>
        /// <param name="costCenterId">The internal costcenter id</param>
        /// <param name="identifyingName">Name of the contract</param>
        /// <param name="ik">The ik to evaluate</param>
        /// <param name="date">The date to evaluate</param>
        /// <returns>true if the ik exists, either as main ik or as participation</returns>
        public bool IsIkOf(long costCenterId, string identifyingName, string ik, DateTime date)
        {
            return this.IsIkOf(CostCenter.FindByID(costCenterId), identifyingName, ik, date);
        }

        /// <summary>
        /// Determines whether the specified identifyingName exists.
        /// </summary>
        /// <param name="cc">The costcenter</param>
        /// <param name="identifyingName">Name of the contract</param>
        /// <param name="ik">The ik to evaluate</param>
        /// <param name="date">The date to evaluate</param>
        /// <returns>true if the ik exists, either as main ik or as participation</returns>
        public bool IsIkOf(CostCenterBase cc, string identifyingName, string ik, DateTime date)
        {
            // Returns false when no contract in region is found for the name and date.
            IntegratedCareContract icc = this.getIntegratedCareContract(cc, identifyingName, date);
            if (icc != null)
                return icc.IsIkOf(cc, ik, date);
            return false;
        }

        /// <summary>
        /// Gets a clinical picture
        /// </summary>
        /// <param name="costCenterId">The internal costcenter id</param>
        /// <param name="identifyingName">Eindeutiger Vertragsname</param>
        /// <param name="date">The date to evaluate</param>
        /// <param name="clinicalPictureCodes">List of clinical picture codes for requesting the clinical pictures</param>
        /// <returns>The clinical picture description (if not found this String is empty)</returns>
        public string GetClinicalPicturesOfContract(long costCenterId, string identifyingName, DateTime date, List<string> clinicalPictureCodes)
        {
            return this.GetClinicalPicturesOfContract(CostCenter.FindByID(costCenterId), identifyingName, date, clinicalPictureCodes);
        }

        /// <summary>
        /// Gets a clinical picture
        /// </summary>
        /// <param name="cc">The costcenter</param>
        /// <param name="identifyingName">Eindeutiger Vertragsname</param>
        /// <param name="date">The date to evaluate</param>
        /// <param name="clinicalPictureCodes">List of clinical picture codes for requesting the clinical pictures</param>
        /// <returns>The clinical picture description (if not found this String is empty)</returns>
        public string GetClinicalPicturesOfContract(CostCenterBase cc, string identifyingName, DateTime date, List<string> clinicalPictureCodes)
        {
            string re = string.Empty;
            // Looks up the contract through World.Instance rather than this instance, so it may
            // read a different container than the one being called.
            IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(cc, identifyingName, date);
            if (contract != null)
            {
                foreach (string code in clinicalPictureCodes)
                {
                    ClinicalPicture picture = contract.ClinicalPictures.FindPictureBy(code, date);
                    if (picture != null)
                        re = re + (re.Length > 0 ? Environment.NewLine : string.Empty) + picture.Description;
                }
            }
            return re;
        }
    }
}
