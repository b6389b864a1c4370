using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    /// <summary>
    /// A contact with an organization name stored in Name and a list of addresses.
    /// </summary>
    [Serializable]
    public class S3CContactPerson : S3CContactBase
    {
        /// <summary>
        /// Name of the organization
        /// </summary>
        public string Organization { get { return Name; } set { Name = value; } }

        /// <summary>
        /// List of S3C contract address data
        /// </summary>
        public List<S3CContractAddress> Address { get; set; }

        public S3CContactPerson()
        {
            // Address starts as an empty list, so callers can add entries without a null check.
            Address = new List<S3CContractAddress>();
        }
    }
}
