using System;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Base Class for Notification Builders. Notification Builder takes actual error message and will substitute placeholders with "found" leistungset and the like.
    /// </summary>
    public abstract class NotificationBuilderBase : IValidatorNotificationBuilder
    {
        /// <summary>
        /// Creates error message containing leistung placeholders.
        /// </summary>
        /// <param name="validatedLeistung">Leistung that has been validated. It will be added to the error message in case of not being empty.</param>
        /// <param name="foundLeistung">Leistung that has been found and should have been found, given the context</param>
        /// <param name="errorProperties">Error Configuration</param>
        public Notification CreateNotification(VerifierLeistung validatedLeistung, VerifierLeistung foundLeistung, VerifierErrorProperties errorProperties)
        {
            // validatedLeistung and errorProperties must not be null; a null Message throws in
            // AddLeistungToMessage.
            string errorMessage = errorProperties.Message;
            errorMessage = this.AddLeistungToMessage(errorMessage, validatedLeistung);
            // The base placeholder methods return an empty string, so unless a subclass overrides
            // the one used here, the whole message, appended Leistung included, is replaced by an
            // empty string.
            errorMessage = this.ReplacePlaceholderForFoundLeistungsZiffer(errorMessage, foundLeistung);

            // A null Code is replaced with a fixed text so the notification always carries a key.
            return new ValidatorNotification(errorProperties.Code ?? "<Empty ErrorCode>",
                                            errorMessage, errorProperties.Type, errorProperties.Identity,
                                            errorProperties.CanBeAssigned, validatedLeistung.P4mLeistungID);
        }


        /// <summary>
        /// The same flow as above, except that the found Leistung and the required diagnoses are
        /// filled in together.
        /// </summary>
        public Notification CreateNotification(VerifierLeistung validatedLeistung, VerifierLeistung foundLeistung,
                                                     string[] requiredDiagnoses, VerifierErrorProperties errorProperties)
        {
            string errorMessage = errorProperties.Message;
            errorMessage = this.AddLeistungToMessage(errorMessage, validatedLeistung);
            errorMessage = this.ReplacePlaceholderForFoundLeistungsZifferAndRequiredDiagnoses(errorMessage, foundLeistung, requiredDiagnoses);

            return new ValidatorNotification(errorProperties.Code ?? "<Empty ErrorCode>", errorMessage,
                                            errorProperties.Type, errorProperties.Identity, errorProperties.CanBeAssigned,
                                            validatedLeistung.P4mLeistungID);
        }


        /// <summary>
        /// Fills in the quarter; the message still comes out empty unless
        /// ReplacePlaceholderForQuarter is overridden.
        /// </summary>
        public Notification CreateNotification(VerifierLeistung validatedLeistung, int quarter, VerifierErrorProperties errorProperties)
        {
            string errorMessage = errorProperties.Message;
            errorMessage = this.AddLeistungToMessage(errorMessage, validatedLeistung);
            errorMessage = this.ReplacePlaceholderForQuarter(errorMessage, quarter);

            return new ValidatorNotification(errorProperties.Code ?? "<Empty ErrorCode>", errorMessage,
                                            errorProperties.Type, errorProperties.Identity, errorProperties.CanBeAssigned,
                                            validatedLeistung.P4mLeistungID);
        }


        /// <summary>
        /// Fills in the list of required diagnoses through ReplacePlaceholderForRequiredDiagnoses.
        /// </summary>
        public Notification CreateNotification(VerifierLeistung validatedLeistung, string[] requiredDiagnoses, VerifierErrorProperties errorProperties)
        {
            string errorMessage = errorProperties.Message;
            errorMessage = this.AddLeistungToMessage(errorMessage, validatedLeistung);
            errorMessage = this.ReplacePlaceholderForRequiredDiagnoses(errorMessage, requiredDiagnoses);

            return new ValidatorNotification(errorProperties.Code ?? "<Empty ErrorCode>", errorMessage,
                                            errorProperties.Type, errorProperties.Identity, errorProperties.CanBeAssigned,
                                            validatedLeistung.P4mLeistungID);
        }


        /// <summary>
        /// Fills in the required IK number through ReplacePlaceholderForRequiredIkNr.
        /// </summary>
        public Notification CreateNotification(VerifierLeistung validatedLeistung, string requiredIkNr, VerifierErrorProperties errorProperties)
        {
            string errorMessage = errorProperties.Message;
            errorMessage = this.AddLeistungToMessage(errorMessage, validatedLeistung);
            errorMessage = this.ReplacePlaceholderForRequiredIkNr(errorMessage, requiredIkNr);

            return new ValidatorNotification(errorProperties.Code ?? "<Empty ErrorCode>", errorMessage,
                                            errorProperties.Type, errorProperties.Identity, errorProperties.CanBeAssigned,
                                            validatedLeistung.P4mLeistungID);
        }


        /* Append the validated Leistung to the message, unless the message already contains its Leistungsziffer
         */
        private string AddLeistungToMessage(string message, VerifierLeistung vl)
        {
            // The Ziffer is checked as a plain substring, so a message that contains it as part of
            // a longer number will skip the appended line as well.
            return message + (!message.Contains(vl.Leistungsziffer) ? Environment.NewLine + "Geprüfte Leistung: " + vl.Leistungsziffer + " - " + vl.Beschreibung : string.Empty);
        }


        /// <summary>
        /// The Notification Builder has to implement this method if notification should contain the leistung, that has been found in it's check.
        /// </summary>
        /// <param name="errorMessage">this errormessage should contain a placeholder, that later is substituted with leistung</param>
        /// <param name="foundLeistung">the leistung that has been found and will be substituted for the notifications placeholder</param>
        /// <returns></returns>
        protected virtual string ReplacePlaceholderForFoundLeistungsZiffer(string errorMessage, VerifierLeistung foundLeistung)
        {
            // An override is expected to return the whole message with the placeholder replaced,
            // not only the replacement text.
            return string.Empty;
        }


        protected virtual string ReplacePlaceholderForFoundLeistungsZifferAndRequiredDiagnoses(string errorMessage, VerifierLeistung foundLeistung, string[] requiredDiagnoses)
        {
            return string.Empty;
        }


        protected virtual string ReplacePlaceholderForRequiredIkNr(string errorMessage, string ikNr)
        {
            return string.Empty;
        }


        protected virtual string ReplacePlaceholderForRequiredDiagnoses(string errorMessage, string[] requiredDiagnoses)
        {
            return string.Empty;
        }


        protected virtual string ReplacePlaceholderForQuarter(string errorMessage, int quarter)
        {
            return string.Empty;
        }
    }
}
