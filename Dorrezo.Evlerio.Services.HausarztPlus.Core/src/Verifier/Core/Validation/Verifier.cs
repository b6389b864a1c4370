using System.Diagnostics;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Used for verifying an item.
    /// </summary>
    /// <typeparam name="T">The type that is being verified.</typeparam>
    [DebuggerDisplay("Verifier -> Ziffer: {_Identity.LeistungsZiffer}, ContractIdentifier: {_Identity.ContractIdentifier}, FeeAnnexIdentifier: {_Identity.FeeAnnexIdentifier}, ValidFrom: {_Identity.ValidFrom}, ValidUntil: {_Identity.ValidUntil}")]
    public class Verifier<T> : VerifierBase<T>
    {
        /// <summary>
        /// Stored by reference. Identity returns the same object, so changes made through it show
        /// in this verifier and in its debugger display.
        /// </summary>
        private readonly ValidatorIdentity _Identity;

        /// <summary>
        /// Initializes a new instance of the <see cref="Verifier{T}"/> class.
        /// </summary>
        /// <param name="identity">The <see cref="ValidatorIdentity"/> that the verifier will use.</param>
        public Verifier(ValidatorIdentity identity)
        {
            _Identity = identity;
        }

        #region Properties

        /// <summary>
        /// Gets the <see cref="ValidatorIdentity"/> of the validator.
        /// </summary>
        public ValidatorIdentity Identity
        {
            get { return _Identity; }
        }

        #endregion
    }
}
