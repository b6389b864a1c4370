using System;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// The class represents an Institut ID Group reference
    /// </summary>
    public class ValidatorIKGroupReference
    {
        /// <summary>
        /// Institue ID Gourp
        /// </summary>
        public ValidatorIKGroup IKGroup;
        /// <summary>
        /// Start Date
        /// </summary>
        public DateTime ValidFrom
        {
            // These dates are not consulted by ExistsIKGroup; only IKGroup.Id is used there.
            get; 
            set;
        }
        /// <summary>
        /// End Date
        /// </summary>
        public DateTime ValidUntil
        {
            get; 
            set;
        }

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public ValidatorIKGroupReference() { }
    }
}
