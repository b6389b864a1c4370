using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Security.S3C
{
    /// <summary>
    /// Util/Helper class for management of S3C contracts
    /// </summary>
    public class S3CContracts
    {
        /// <summary>
        /// AllContracts returns a copy of this list, while Contracts returns the list itself, so
        /// adding to Contracts changes the stored contracts.
        /// </summary>
        private List<S3CDataContainer> _Contracts = new List<S3CDataContainer>();

        /// <summary>
        /// Get/Set the S3C contracts. May contain subspecializations of a title.
        /// </summary>
        public S3CDataContainer[] AllContracts
        {
            get
            {
                return _Contracts.ToArray();
            }
            internal set
            {
                // A null assignment is stored as an empty list, so the list field never becomes
                // null through this setter.
                if (value != null)
                    _Contracts = new List<S3CDataContainer>(value);
                else
                    _Contracts = new List<S3CDataContainer>();
            }
        }

        /// <summary>
        /// Get the S3C contracts as the underlying list.
        /// </summary>
        public List<S3CDataContainer> Contracts
        {
            get
            {
                if (_Contracts == null)
                    _Contracts = new List<S3CDataContainer>();

                return _Contracts;
            }
        }

        /// <summary>
        /// Checks for a specific cost center's S3C contract at a given date
        /// </summary>
        /// <param name="cc">the cost center</param>
        /// <param name="date">the date the contract should be valid</param>
        /// <returns></returns>
        public bool ExistsContract(CostCenterBase cc, DateTime date)
        {
            bool result = false;
            // Both contract numbers and primary status are ignored, so any valid contract in the
            // region counts.
            result = this.GetContracts(cc, date).Count > 0;

            return result;
        }

        /// <summary>
        /// Get the correct contacts for a given cost center and a date
        /// </summary>
        /// <param name="costCenterId"></param>
        /// <param name="date"></param>
        /// <param name="justPrimary"></param>
        /// <returns></returns>
        public List<S3CDataContainer> GetContracts(long costCenterId, DateTime date, bool justPrimary = false)
        {
            // FindByID may return null, which makes the null guard in the overload below throw.
            return GetContracts((CostCenterBase)CostCenter.FindByID(costCenterId), string.Empty, date, justPrimary);
        }

        /// <summary>
        /// Get the correct contacts for a given cost center and a date
        /// </summary>
        /// <param name="cc"></param>
        /// <param name="date"></param>
        /// <param name="justPrimary"></param>
        /// <returns></returns>
        public List<S3CDataContainer> GetContracts(CostCenterBase cc, DateTime date, bool justPrimary = false)
        {
            return GetContracts(cc, string.Empty, date, justPrimary);
        }

        /// <summary>
        /// Get the correct contacts for a given cost center and a date
        /// </summary>
        /// <param name="costCenterId"></param>
        /// <param name="contractNumber"></param>
        /// <param name="date"></param>
        /// <param name="justPrimary"></param>
        /// <returns></returns>
        public List<S3CDataContainer> GetContracts(long costCenterId, string contractNumber, DateTime date, bool justPrimary = false)
        {
            return GetContracts((CostCenterBase)CostCenter.FindByID(costCenterId), contractNumber, date, justPrimary);
        }

        /// <summary>
        /// Get the correct contacts for a given cost center and a date
        /// </summary>
        /// <param name="cc"></param>
        /// <param name="contractNumber"></param>
        /// <param name="date"></param>
        /// <param name="justPrimary"></param>
        /// <returns></returns>
        public List<S3CDataContainer> GetContracts(CostCenterBase cc, string contractNumber, DateTime date, bool justPrimary = false)
        {
            // Both arguments must be non-null. An empty contract number means any contract number.
            Dorrezo.Common.Guard.ArgumentNotNull(cc, "GetContracts: CostcenterBase");
            Dorrezo.Common.Guard.ArgumentNotNull(contractNumber, "GetContracts: contractNumber");

            List<S3CDataContainer> scc = new List<S3CDataContainer>();
            // A default date means "now".
            if (date.Equals(DateTime.MinValue)) date = DateTime.Now;

            // check for the allowed primary/non-primary contracts
            if (cc != null)
            {
                // sort contracts by the date from which they are valid
                SortedList<string, List<S3CDataContainer>> vals = new SortedList<string, List<S3CDataContainer>>();
                // A contract qualifies when its data validity covers the date. It is then grouped
                // by the yyyyMMdd string of ContractValidFrom, so the groups sort by ascending
                // start date.
                foreach (S3CDataContainer allS3c in this.Contracts.FindAll(delegate(S3CDataContainer p) { return (contractNumber.Length == 0 || ((p.ContractNumber.Equals(contractNumber))));} ))
                    if (allS3c.ContractDataValidFrom <= date && allS3c.ContractDataValidUntil >= date)
                    {
                        // The yyyyMMdd format makes string order match date order, for example
                        // "20190101" sorts before "20200101".
                        string key = allS3c.ContractValidFrom.ToString("yyyyMMdd");
                        if (!vals.ContainsKey(key)) vals.Add(key, new List<S3CDataContainer>());
                        vals[key].Add(allS3c);
                    }

                // go through sorted list and set result
                foreach (string key in vals.Keys)
                    foreach (S3CDataContainer allS3c in vals[key].FindAll(delegate(S3CDataContainer p) { return (contractNumber.Length == 0 || ((p.ContractNumber.Equals(contractNumber))));} ))
                    {
                        if (allS3c.IsInRegion(cc, date))
                        {
                            // With justPrimary set, only the first contract per contract number is
                            // kept, and that is the earliest-starting one in the region.
                            if (!justPrimary || (justPrimary && !scc.Exists(delegate(S3CDataContainer p) { return p.ContractNumber.Equals(allS3c.ContractNumber); })))
                                scc.Add(allS3c);
                        }
                    }
            }

            return scc;
        }

        /// <summary>
        /// Get the matching data container for a given cost center and a function
        /// </summary>
        /// <param name="cc">the cost center to check</param>
        /// <param name="functionNumber">the function number</param>
        /// <param name="date">the contract should be valid</param>
        /// <returns>a list of matching data containers</returns>
        public List<S3CDataContainer> GetContractsWithFunction(CostCenterBase cc, string functionNumber, DateTime date, bool onlyWithCareProviderParticipation = true)
        {
            List<S3CDataContainer> queryResults = new List<S3CDataContainer>();

            if (date.Equals(DateTime.MinValue)) date = DateTime.Now;

            foreach (S3CDataContainer allContracts in this.GetContracts(cc, date))
            {
                // When participation is required, the contract's number must have a direct
                // participation of the cost center on that date. cc must be non-null here because
                // cc.ID is read.
                if (!onlyWithCareProviderParticipation || // no :AND/:OR-check for results from caching, just pure query-results or check if result is for a direct participation
                    (onlyWithCareProviderParticipation && CareProvider.ExistsCareProviderParticipation(allContracts.ContractNumber, cc.ID, date)))
                    if (allContracts.HasFunction(functionNumber, date)) 
                        queryResults.Add(allContracts);
            }
            return queryResults;
        }

        /// <summary>
        /// Get the matching data container for a given cost center id and a function
        /// </summary>
        /// <param name="costCenterId">the cost center id to check</param>
        /// <param name="functionNumber">the function number</param>
        /// <param name="date">the contract should be valid</param>
        /// <returns>a list of matching data containers</returns>
        public List<S3CDataContainer> GetContractsWithFunction(long costCenterId, string functionNumber, DateTime date,bool onlyWithCareProviderParticipation = true)
        {
            return GetContractsWithFunction((CostCenterBase)CostCenter.FindByID(costCenterId), functionNumber, date,onlyWithCareProviderParticipation);
        }

        public S3CDataContainer GetContractWithFunction(long costCenterId, long careProviderId, string identifyingName, string functionNumber, DateTime date)
        {
            S3CDataContainer containerToReturn = null;

            CareProvider c = CareProvider.FindByID(careProviderId);
            CostCenter cc = CostCenter.FindByID(costCenterId);

            if (c != null && cc != null)
            {
                if (date.Equals(DateTime.MinValue)) date = DateTime.Now;
                // Only S3C participations count, and one of them must carry the requested
                // identifying contract name.
                List<CareProviderParticipation> activeParticipations = c.getCareProviderParticipations(costCenterId, date);
                activeParticipations.RemoveAll(p => p.TypeOfParticipation != ParticipationType.S3C);
                if (activeParticipations.Count > 0)
                    if (activeParticipations.Exists(p => p.IdentifyingContractName.Equals(identifyingName)))
                        foreach (S3CDataContainer currContract in this.GetContracts(cc, identifyingName, date))
                        {
                            if (currContract.HasFunction(functionNumber, date))
                            {
                                containerToReturn = currContract;
                                break;
                            }
                        }
            }

            return containerToReturn;
        }

        /// <summary>
        /// Returns the primary contract for a given contract number, containing the title-information
        /// </summary>
        /// <param name="contractNumber">the contract number</param>
        /// <returns></returns>
        public S3CDataContainer GetContract(string contractNumber)
        {
            // This uses today's date, not a parameter. The first contract in list order with this
            // number is returned, and there is no cost center check.
            S3CDataContainer s = this.Contracts.Find(p => p.ContractNumber.Equals(contractNumber) && p.ContractDataValidFrom <= DateTime.Today && p.ContractDataValidUntil >= DateTime.Today);

            return s;
        }

        /// <summary>
        /// Returns the primary contract for a given contract number, containing the title-information,
        /// taking cost center and date into account. Dates out of annex date intevall are not considered.
        /// </summary>
        /// <param name="contractNumber">the contract number</param>
        /// <param name="cc">the cost center</param>
        /// <param name="date">the date the contract should be valid</param>
        /// <returns></returns>
        public S3CDataContainer GetContract(CostCenterBase cc, string contractNumber, DateTime date)
        {

            S3CDataContainer container = null;
            List<S3CDataContainer> temp = this.GetContracts(cc, contractNumber, date);
            // The earliest-starting contract valid in the region is returned, or null if there is
            // none.
            if (temp != null && temp.Count > 0)
                container = temp[0];
            return container;
        }

        /// <summary>
        /// Returns the primary contract for a given contract number, containing the title-information,
        /// taking cost center and date into account. Dates out of annex date intevall are not considered.
        /// </summary>
        /// <param name="contractNumber">the contract number</param>
        /// <param name="cc">the cost center</param>
        /// <param name="date">the date the contract should be valid</param>
        /// <returns></returns>
        public S3CDataContainer GetContract(long costCenterId, string contractNumber, DateTime date)
        {
            return GetContract((CostCenterBase)CostCenter.FindByID(costCenterId), contractNumber, date);
        }

        /// <summary>
        /// Checks if a function is assigned to a contract valid for the specified cost center and dates
        /// </summary>
        /// <param name="costCenterId">the cost center to check</param>
        /// <param name="contractNumber">the contract number of the contract</param>
        /// <param name="date">the date at which the contract is valid</param>
        /// <param name="functionNumber">the function number to find</param>
        /// <returns>true/false</returns>
        public bool HasFunction(long costCenterId, string contractNumber, DateTime date, string functionNumber)
        {
            return HasFunction((CostCenterBase)CostCenter.FindByID(costCenterId), contractNumber, date, functionNumber);
        }

        /// <summary>
        /// Checks if a function is assigned to a contract valid for the specified cost center and dates
        /// </summary>
        /// <param name="cc">the cost center to check</param>
        /// <param name="contractNumber">the contract number of the contract</param>
        /// <param name="date">the date at which the contract is valid</param>
        /// <param name="functionNumber">the function number to find</param>
        /// <returns>true/false</returns>
        public bool HasFunction(CostCenterBase cc, string contractNumber, DateTime date, string functionNumber)
        {

            bool result = false;
            // A null cost center or an empty contract number gives false, without searching.
            if (cc != null && !string.IsNullOrEmpty(contractNumber))
            {
                foreach (S3CDataContainer p in this.GetContracts(cc, contractNumber, date))
                {
                    if (p.HasFunction(functionNumber, date))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Checks if a given ikNumber belongs to a valid contract
        /// </summary>
        /// <param name="cc">the cost center to check</param>
        /// <param name="contractNumber">the contract number of the contract</param>
        /// <param name="ik">the ik number to compare with the contract</param>
        /// <returns>true/false</returns>
        public bool IsIkOf(long costCenterId, string contractNumber, string ik)
        {
            // These overloads without a date check against today.
            return this.IsIkOf((CostCenterBase)CostCenter.FindByID(costCenterId), contractNumber, ik, DateTime.Today);
        }

        /// <summary>
        /// Checks if a given ikNumber belongs to a valid contract
        /// </summary>
        /// <param name="cc">the cost center to check</param>
        /// <param name="contractNumber">the contract number of the contract</param>
        /// <param name="ik">the ik number to compare with the contract</param>
        /// <returns>true/false</returns>
        public bool IsIkOf(CostCenterBase cc, string contractNumber, string ik)
        {
            return this.IsIkOf(cc, contractNumber, ik, DateTime.Today);
        }

        /// <summary>
        /// Checks if a given ikNumber belongs to a valid contract
        /// </summary>
        /// <param name="cc">the cost center to check</param>
        /// <param name="contractNumber">the contract number of the contract</param>
        /// <param name="ik">the ik number to compare with the contract</param>
        /// <param name="date">the date the contract must be valid</param>
        /// <returns>true/false</returns>
        public bool IsIkOf(long costCenterId, string contractNumber, string ik, DateTime date)
        {
            return this.IsIkOf((CostCenterBase)CostCenter.FindByID(costCenterId), contractNumber, ik, date);
        }

        /// <summary>
        /// Checks if a given ikNumber belongs to a valid contract
        /// </summary>
        /// <param name="cc">the cost center to check</param>
        /// <param name="contractNumber">the contract number of the contract</param>
        /// <param name="ik">the ik number to compare with the contract</param>
        /// <param name="date">the date the contract must be valid</param>
        /// <returns>true/false</returns>
        public bool IsIkOf(CostCenterBase cc, string contractNumber, string ik, DateTime date)
        {
            // Only the first contract found is checked; if there is none, false is returned.
            S3CDataContainer d = this.GetContract(cc, contractNumber, date);
            if (d != null)
                return d.IsIkOf(cc, ik, date);
            else
                return false;
        }
    }
}
