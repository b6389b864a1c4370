using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Interface for Validator Notifications
    /// </summary>
    public interface IValidatorNotificationBuilder
    {
        /// <summary>
        /// Creates the notification.
        /// </summary>
        /// <param name="validatedLeistung">The validated leistung.</param>
        /// <param name="foundLeistung">The found leistung.</param>
        /// <param name="errorProperties">The error properties.</param>
        /// <returns>A <see cref="Notification"/> about a byEbm failure</returns>
        Notification CreateNotification(VerifierLeistung validatedLeistung, VerifierLeistung foundLeistung, VerifierErrorProperties errorProperties);

        /// <summary>
        /// Creates the notification.
        /// </summary>
        /// <param name="validatedLeistung">The validated leistung.</param>
        /// <param name="foundLeistung">The found leistung.</param>
        /// <param name="requiredDiagnoses">The required diagnoses.</param>
        /// <param name="errorProperties">The error properties.</param>
        /// <returns>A <see cref="Notification"/> about a byDiagnose failure</returns>
        Notification CreateNotification(VerifierLeistung validatedLeistung, VerifierLeistung foundLeistung, string[] requiredDiagnoses, VerifierErrorProperties errorProperties);

        /// <summary>
        /// Creates the notification.
        /// </summary>
        /// <param name="validatedLeistung">The validated leistung.</param>
        /// <param name="requiredDiagnoses">The required diagnoses.</param>
        /// <param name="errorProperties">The error properties.</param>
        /// <returns>A <see cref="Notification"/> about either a byDiagnose or byDiagnoseAndAge failure</returns>
        Notification CreateNotification(VerifierLeistung validatedLeistung, string[] requiredDiagnoses, VerifierErrorProperties errorProperties);

        /// <summary>
        /// Creates the notification.
        /// </summary>
        /// <param name="validatedLeistung">The validated leistung.</param>
        /// <param name="quarter">The quarter.</param>
        /// <param name="errorProperties">The error properties.</param>
        /// <returns>A <see cref="Notification"/> about a byQuarter failure</returns>
        Notification CreateNotification(VerifierLeistung validatedLeistung, int quarter, VerifierErrorProperties errorProperties);

        /// <summary>
        /// Creates the notification.
        /// </summary>
        /// <param name="validatedLeistung">The validated leistung.</param>
        /// <param name="requiredIkNr">The required ik nr.</param>
        /// <param name="errorProperties">The error properties.</param>
        /// <returns>A <see cref="Notification"/> about a missing ikNr for AusländerZiffern</returns>
        Notification CreateNotification(VerifierLeistung validatedLeistung, string requiredIkNr, VerifierErrorProperties errorProperties);
    }
}
