/*
 * Formats an exception and its chain of inner exceptions as one text: the messages come first,
 * each inner one on its own line after an arrow, then the full ToString detail.
 */
using Dorrezo.Common;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace Dorrezo.Fxr.Common.Extensions
{
    public static class ExceptionExtensions
    {
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Only want the message.")]
        public static string ToFormatedString(this Exception theException)
        {
            Guard.ArgumentNotNull(theException, "theException");
            try
            {
                // Catch all the errormessages.
                StringBuilder messageBuilder = new StringBuilder();
                StringBuilder detailedMessageBuilder = new StringBuilder();

                // Start with the first exceptionMessage
                messageBuilder.Append(theException.Message);
                // ToString already includes the inner exceptions and stack traces, so it is
                // appended only once, after the message chain.
                detailedMessageBuilder.Append(theException.ToString());
                // Append all exceptionmessages in an hierachical order.
                for (Exception exception = theException; exception.InnerException != null; exception = exception.InnerException)
                {

                    // Example: an outer exception "A" that wraps "B" gives "A", a blank line, "->
                    // B", then the separator and the detail.
                    messageBuilder.Append("\r\n\r\n-> ");
                    messageBuilder.Append(exception.InnerException.Message);

                }
                messageBuilder.Append("\n\r\n\r");
                messageBuilder.Append(detailedMessageBuilder.ToString());

                return messageBuilder.ToString();
            }
            catch (Exception)
            {
                // If building the text throws, only the top-level message is returned.
                return theException.Message;
            }
        }
    }
}
