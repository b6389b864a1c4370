/*
 * Builds one text from an exception and its chain of inner exceptions, outer message first, one
 * message per line. Empty messages are skipped, and a null exception gives an empty string.
 */
using System;
using System.Text;
namespace Dorrezo.Common.Util
{
    public static class ExceptionExtensions
    {
        public static string GetStackedExceptionMessage(this Exception exception)
        {
            StringBuilder exceptionMessage = new StringBuilder();
            if (exception != null)
            {
                if (!String.IsNullOrEmpty(exception.Message))
                {
                    exceptionMessage.AppendLine(exception.Message);
                }
                if (exception.InnerException != null)
                {
                    // The recursion ends at the innermost exception.
                    exceptionMessage.Append(exception.InnerException.GetStackedExceptionMessage()); //Appends the exception method recurcively
                }
            }
            return exceptionMessage.ToString();
        }
    }
}
