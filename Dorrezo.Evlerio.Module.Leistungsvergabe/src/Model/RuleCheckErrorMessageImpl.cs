/*
 * Wraps one rule-check ErrorMessage and exposes it through the IRuleCheckErrorMessage properties.
 * The constructor rejects every other message type. Each property reads from the stored message on
 * every access. The derived values (violated rule, Leistung id, code and date) are pulled out
 * through RuleCheckErrorHelper.
 */
using System;
using Dorrezo.Evlerio.Beo.Constant;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Impleentiert alle Methoden des Interfaces IRuleCheckErrorMessage
    /// </summary>
    internal class RuleCheckErrorMessageImpl : IRuleCheckErrorMessage
    {
        private ErrorMessage _ErrorMessage;


        public RuleCheckErrorMessageImpl(ErrorMessage error)
        {
            // Only GnrRuleCheckMessages are accepted, so the helper extractions used by the
            // properties always run on a message of that type; anything else throws
            // ArgumentException here.
            if (error.MessageType != ErrorMessageTypes.GnrRuleCheckMessages)
            {
                throw new ArgumentException("only gnr rule messages please ");
            }
            this._ErrorMessage = error;
        }

        /// <summary>
        /// Ermittelt die verletzte RuleCheck Regel.
        /// </summary>
        /// <returns></returns>
        private RuleChecks GetFaultyRule()
        {
            // Recomputed on each call rather than cached, so ViolatedRule always follows the
            // stored message's current content.
            return RuleCheckErrorHelper.GetRuleCheckCategory(_ErrorMessage);
        }

        #region IRuleCheckError Members

        /// <summary>
        /// <see cref="IRuleCheckError.ViolatedRule"/>
        /// </summary>
        public RuleChecks ViolatedRule
        {
            get { return this.GetFaultyRule(); }
        }

        /// <summary>
        /// <see cref="IRuleCheckError.ErrorMessage"/>
        /// </summary>
        public string ErrorMessage
        {
            get { return _ErrorMessage.Message; }
        }

        /// <summary>
        /// <see cref="IRuleCheckError.Severity"/>
        /// </summary>
        public ErrorSeverity Severity
        {
            // Read at access time, so a severity changed on the wrapped message after construction
            // is returned here.
            get { return _ErrorMessage.Serverity; }
        }

        /// <summary>
        /// <see cref="IRuleCheckError.LeistungId"/>
        /// </summary>
        public long LeistungId
        {
            get { return RuleCheckErrorHelper.GetLeistungId(_ErrorMessage); }
        }

        /// <summary>
        /// <see cref="IRuleCheckError.FK5001"/>
        /// </summary>
        public string FK5001
        {
            get { return RuleCheckErrorHelper.GetFk5001(_ErrorMessage); }
        }

        /// <summary>
        /// <see cref="IRuleCheckError.Date"/>
        /// </summary>
        public DateTime Date
        {
            get { return RuleCheckErrorHelper.GetDate(_ErrorMessage); }
        }


        #endregion
    }
}
