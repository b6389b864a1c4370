/*
 * Logs an exception through an Enterprise Library log writer as one text entry. HandleException
 * builds the text from the caller's message, the handling instance ID and the base class's
 * formatted exception, then writes it with the exception's Data dictionary and returns the
 * exception unchanged.
 */
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Dorrezo.Evlerio.Services.Common.Logging.Core
{
    /// <summary>
    /// IExcepionHandler-Implementierung der Enterprise-Library
    /// </summary>
    public class EnterpriseExceptionHandler : LoggingExceptionHandler
    {
        private string _Message;

        /// <summary>
        /// Event ID and priority are passed as 0 and the title as empty; only category, severity,
        /// formatter type and writer come from the caller.
        /// </summary>
        public EnterpriseExceptionHandler(string logCategory, TraceEventType severity, Type formatterType, LogWriter writer, string message)
            : base(logCategory, 0, severity, string.Empty, 0, formatterType, writer)
        {
            _Message = message;
        }

        public Exception HandleException(Exception exception, Guid handlingInstanceId)
        {
            WriteToLog(CreateTheMessage(exception, handlingInstanceId), exception.Data);
            return exception;
        }

        private string CreateTheMessage(Exception exception, Guid handlingInstanceId)
        {
            StringWriter writer = null;
            StringBuilder stringBuilder = null;

            try
            {
                writer = CreateStringWriter();
                // For the message "Save failed", the first line reads "Save failed
                // HandlingInstanceID: " followed by the GUID.
                writer.WriteLine("{0} HandlingInstanceID: {1}", _Message, handlingInstanceId.ToString());

                CreateFormatter(writer, exception).Format();
                // The builder is taken before the writer is closed in the finally block, which
                // runs even if Format throws.
                stringBuilder = writer.GetStringBuilder();
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }

            return stringBuilder.ToString();
        }

    }
}
