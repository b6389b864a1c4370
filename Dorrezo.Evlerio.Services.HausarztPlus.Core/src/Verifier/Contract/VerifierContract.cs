using System.Collections.Generic;
using System;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Class for contract data.
    /// </summary>
    public class VerifierContract
    {
        /// <summary>
        /// The identifying name as provided by the verifier
        /// </summary>
        public string IdentifyingName
        {
            get;
            set;
        }

        /// <summary>
        /// The fee annex identifying name as provided by the verifier.
        /// </summary>
        public string FeeAnnexIdentifyingName
        {
            get;
            set;
        }

        /// <summary>
        /// The version of the contract according to the e-code
        /// </summary>
        public string Version
        {
            get;
            set;
        }

        /// <summary>
        /// List of Krankenkassen data according to the contract.
        /// </summary>
        public List<VerifierKVK> ValidIKs
        {
            // May be null; it is not initialised by this class.
            get;
            set;
        }
    }
}
