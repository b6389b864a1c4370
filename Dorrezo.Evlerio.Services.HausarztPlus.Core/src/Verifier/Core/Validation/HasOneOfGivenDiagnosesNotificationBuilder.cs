/*
 * Appends the required diagnoses to the message as one "; "-separated line. The joined text is cut
 * at 500 characters and marked with " ... und weitere", so the cut can fall inside a code.
 */
using System;
using static System.Environment;
using System.Linq;
using System.Text;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    public class HasOneOfGivenDiagnosesNotificationBuilder : NotificationBuilderBase
    {
        protected override string ReplacePlaceholderForRequiredDiagnoses(
            string errorString, string[] requiredDiagnoses)
        {
            var stringBuilder = new StringBuilder();
            // Every entry but the last gets the separator, and the last is appended bare. The
            // array therefore needs at least one entry, since index Length - 1 is read
            // unconditionally.
            for (int i = 0; i < requiredDiagnoses.Length - 1; i++)
            {
                stringBuilder.Append(requiredDiagnoses[i] + "; ");
            }
            stringBuilder.Append(requiredDiagnoses[requiredDiagnoses.Length - 1]);
            var req = stringBuilder.ToString();

            if (req.Length > 500)
                req = req.Substring(0, 500) + " ... und weitere";

            return errorString + NewLine + "Zugehörige Diagnosen: " + req;
        }
    }
}
