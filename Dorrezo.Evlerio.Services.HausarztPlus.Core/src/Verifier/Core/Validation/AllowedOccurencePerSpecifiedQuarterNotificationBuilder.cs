/*
 * Builds a quarter notification by appending a line break and the number passed in to the message.
 * For example, message "X" with 3 gives "X", then Environment.NewLine, then "Anzahl Quartale: 3".
 */
using System;
using System.Text;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    public class AllowedOccurencePerSpecifiedQuarterNotificationBuilder : NotificationBuilderBase
    {
        protected override string ReplacePlaceholderForQuarter(string errorMessage, int quarter)
        {
            var sb = new StringBuilder();
            sb.Append(errorMessage);
            sb.Append(Environment.NewLine);
            sb.Append("Anzahl Quartale: ").Append(quarter);
            return sb.ToString();
        }
    }
}
