/*
 * Converts a ValidatorNotification into a VerifierError. The error's detailed code is taken from
 * the notification's identity, and the message, error type, Leistung ID and key follow in that
 * order.
 */
using System.Diagnostics.CodeAnalysis;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Maps ValidatorNotification to VerifierError
    /// </summary>
    public class ValidatorNotificationMapper
    {

        /// <summary>
        /// Maps ValidatorNotification to VerifierError
        /// </summary>
        /// <param name="notification">ValidatorNotification</param>
        /// <returns>VerifierError</returns>
        public VerifierError Map(ValidatorNotification notification)
        {
            string detailedErrorcode = string.Empty;

            switch (notification.Identity)
            {
                case VerifierErrorIdentity.Leistung:
                    detailedErrorcode = "Leistung:Leistungsfehler";
                    break;

                case VerifierErrorIdentity.Diagnosis:
                    detailedErrorcode = "Diagnose:Diagnosefehler";
                    break;

                case VerifierErrorIdentity.PracticeFee:
                    detailedErrorcode = "Praxisgebuehr:Praxisgebuehrfehler";
                    break;

                // Any identity other than Diagnosis or PracticeFee gets the same code as the
                // Leistung case.
                default:
                    detailedErrorcode = "Leistung:Leistungsfehler";
                    break;
            }

            // The notification key goes last; the message builders in this namespace set it from
            // the error properties' code.
            return new VerifierError(
                    detailedErrorcode
                    , notification.Message
                    , notification.ErrorType
                    , notification.LeistungsId
                    , notification.Key);                         
        }
    }
}
