/*
 * Builds the ErrorMessage objects returned by the validators: each one has type
 * LeistungCheckErrorMessage, Error severity, the ValidatingErrors value cast to int as its code,
 * and the given localized text.
 */
using Dorrezo.Evlerio.Beo.Constant;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model.ValidateLeistung
{
    internal class ErrorMessageFactory
    {
        /// <summary>
        /// Creates a ErrorMessage object
        /// </summary>
        /// <param name="error">Error type</param>
        /// <param name="message">Localized message</param>
        /// <returns>ErrorMessage</returns>
        public static ErrorMessage CreateErrorMsg(ValidatingErrors error, string message)
        {
            return new ErrorMessage(
                ErrorMessageTypes.LeistungCheckErrorMessage,
                ErrorSeverity.Error,
                (int)error,
                message);
        }
    }
}
