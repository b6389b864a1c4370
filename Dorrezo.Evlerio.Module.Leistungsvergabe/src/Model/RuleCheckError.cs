using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// representiert einen ErrorMessage
    /// </summary>
    public sealed class RuleCheckError
    {
        private long _LeistungId;
        private bool _SaveAnyWay;
        private bool _AskForReason;
        private string _Fk5001;
        private DateTime _Date;
        private List<IRuleCheckErrorMessage> _Messages = new List<IRuleCheckErrorMessage>();

        /// <summary>
        /// Initializes a new instance of the <see cref="RuleCheckError"/> class.
        /// </summary>
        public RuleCheckError(long leistungId, string fk5001, DateTime date)
        {
            _LeistungId = leistungId;
            _Fk5001 = fk5001;
            _Date = date;
        }

        /// <summary>
        /// Gets the accumulated severity.
        /// </summary>
        public ErrorSeverity GetAccumulatedSeverity()
        {
            // ErrorSeverity.None is ignored; among the rest the smallest enum value wins, e.g.
            // messages with values 3 and 2 give 2.
            ErrorSeverity result = ErrorSeverity.None;
            foreach (IRuleCheckErrorMessage message in _Messages)
            {
                if (message.Severity != ErrorSeverity.None)
                {
                    if (result == ErrorSeverity.None)
                    {
                        result = message.Severity;
                    } 
                    else if (message.Severity < result)
                    {
                        result = message.Severity;
                    } 
                }
                // Stops scanning at the first Hard message, so later messages cannot lower the
                // result below its value at that point.
                if (message.Severity == ErrorSeverity.Hard)
                    break;
            }
            return result;
        }

        /// <summary>
        /// Adds the rule check error message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void AddRuleCheckErrorMessage(IRuleCheckErrorMessage message)
        {
            _Messages.Add(message);
        }

        /// <summary>
        /// Gets the leistung id.
        /// </summary>
        /// <value>The leistung id.</value>
        public long LeistungId
        {
            get { return _LeistungId; }
        }

        /// <summary>
        /// Gets the FK5001.
        /// </summary>
        /// <value>The FK5001.</value>
        public string FK5001
        {
            get { return _Fk5001; }
        }

        /// <summary>
        /// Gets the date.
        /// </summary>
        /// <value>The date.</value>
        public DateTime Date
        {
            get { return _Date; }
        }

        /// <summary>
        /// Gets the rule check error messages.
        /// </summary>
        public IList<IRuleCheckErrorMessage> GetRuleCheckErrorMessages()
        {
            // Returns a copy, so callers cannot add messages except through
            // AddRuleCheckErrorMessage.
            return _Messages.ToArray();
        }

        // Property der gesetzt wird, wenn Leistungen gepeichert werden sollen obwohl die Prüfung die Hardvalidation nicht bestanden hat

        /// <summary>
        /// Gets or sets a value indicating whether [save anyway].
        /// </summary>
        /// <value><c>true</c> if [save anyway]; otherwise, <c>false</c>.</value>
        public bool SaveAnyway
        {
            get { return _SaveAnyWay; }
            set { _SaveAnyWay = value; }
        }


        /// <summary>
        /// Gets or sets a value indicating whether [ask for reason].
        /// </summary>
        /// <value><c>true</c> if [ask for reason]; otherwise, <c>false</c>.</value>
        public bool AskForReason
        {
            get { return _AskForReason; }
            set { _AskForReason = value; }
        }
    }
}
