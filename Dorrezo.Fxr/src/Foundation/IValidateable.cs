using Dorrezo.Common.Validation;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Exposes a minimum of required methods for a component to be able to participate in the validation logic.
    /// </summary>
    public interface IValidateable
    {
        /// <summary>
        /// Gets a value indicating if a verifier is available.
        /// </summary>
        bool HasVerifier { get; }

        /// <summary>
        /// Gets the verifier.
        /// </summary>
        /// <value>The verifier.</value>
        IFDVerifier Verifier { get; }

        /// <summary>
        /// Determines whether a verifier can be applied (original implementations example: only 1st level children elements can apply verifierss).
        /// </summary>
        /// <param name="verifier">The verifier.</param>
        /// <returns>
        /// 	<c>true</c> if this instance [can apply verifier] the specified verifier; otherwise, <c>false</c>.
        /// </returns>
        bool CanApplyVerifier(IFDVerifier verifier);

        /// <summary>
        /// Sets a verifier that can be used for determining the success of a posting attempt.
        /// </summary>
        /// <param name="verifier">The verifier.</param>
        void ApplyVerifier(IFDVerifier verifier);

        /// <summary>
        /// Releases the verifier (FAT).
        /// </summary>
        void ReleaseVerifier();
        /// <summary>
        /// Activation toggles whether an applied verifier takes part in validation, while
        /// ReleaseVerifier removes it altogether. HasVerifier should be checked before reading
        /// Verifier. CanApplyVerifier lets an element refuse a verifier before ApplyVerifier is
        /// called.
        /// </summary>
        void ActivateVerifier();
        void DeactivateVerifier();

        /// <summary>
        /// Validates the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>A notification collection of any problems</returns>
        NotificationCollection Validate(ValidationContext context);
    }
}
