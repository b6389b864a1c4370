using System;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Represents data for insurance contract information
    /// </summary>
    [Serializable]
    public struct InsuranceContractData
    {
        /// <summary>
        /// The id of the insurance contract
        /// </summary>
        public long InsuranceID;

        /// <summary>
        /// The id of the owner of the insurance contract
        /// </summary>
        public long OwnerPartyID;

        /// <summary>
        /// The name of the insurance
        /// </summary>
        public string InsuranceName;

        /// <summary>
        /// The identifier of this insurance
        /// </summary>
        public string Number;

        /// <summary>
        /// Start date of the insurance contract
        /// </summary>
        public DateTime? ValidFrom;

        /// <summary>
        /// End date of the insurance contract
        /// </summary>
        public DateTime? ValidUntil;

        /// <summary>
        /// The type of the insurance contract
        /// </summary>
        public ContractorType ContractType;

        /// <summary>
        /// The default insurance contract data
        /// </summary>
        public static InsuranceContractData Default
        {
            // A fresh zeroed struct: both IDs are 0, strings and dates are null, and ContractType
            // is the enum's zero value. Being a struct, it is copied on assignment, so changing a
            // copy leaves the original untouched.
            get { return new InsuranceContractData(); }
        }

        /// <summary>
        /// Returns the name of the insurance contract
        /// </summary>
        /// <returns>The name of the insurance contract</returns>
        public override string ToString()
        {
            // May be null when no name was set, e.g. on Default.
            return InsuranceName;
        }
    }
}
