using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.Diagnostics;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Services.Common.Logging.Core
{
    /// <summary>
    /// Realisierung einen Logging-Services, als Common Service
    /// Kann in der Desktop-Anwendung genutzt werden um die Logging-Services zu ersetzen
    /// </summary>
    class LoggingService : ILoggingService, ICommonService
    {
        /// <summary>
        /// Name, description and id are fixed so the service is identified the same way on every
        /// run.
        /// </summary>
        private const string _ServiceName = "LoggingService";
        private const string _ServiceDescription = "Service for logging and tracing";

        private Guid _ServiceId = new Guid("A9E7ABCD-5167-4f27-B288-09EF148F11FF");

        /// <summary>
        /// Initialisiert den Service
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Beendet den Service
        /// </summary>
        public void Shutdown()
        {
        }

        /// <summary>
        /// ID des Common Services.
        /// </summary>
        public Guid ServiceID
        {
            get { return _ServiceId; }
        }

        /// <summary>
        /// Name des Common Services
        /// </summary>
        public string Name
        {
            get { return _ServiceName; }
        }

        /// <summary>
        /// Beschreibung des Common Services
        /// </summary>
        public string Description
        {
            get { return _ServiceDescription; }
        }

        /// <summary>
        /// Any failure while writing is swallowed, so logging never throws into the caller.
        /// </summary>
        private void LogInternal(string msg, TraceEventType severity, string category)
        {
            try
            {
                var logentry = new LogEntry { Categories = new[] { category }, Message = msg, Severity = severity };
                Logger.Write(logentry);
            }
            catch (Exception)
            {
                // keine Nachbehandlung bei Logging-Error
            }
        }

        /// <summary>
        /// Key in Exception.Data marking an exception as already logged; it also holds the id
        /// written in that log entry.
        /// </summary>
        internal static readonly string ExceptionKeyForID = "EnterpriseLogger.ExceptionId";

        private void LogExceptionInternal(string msg, TraceEventType severity, Exception exception, string category)
        {
            try
            {
                // ExceptionId ist für diese Exception bereits geloggt worden?
                if (!exception.Data.Contains(ExceptionKeyForID))
                {
                    // A new handler is built per call because the message and severity are
                    // constructor arguments.
                    var exceptionHandler = new EnterpriseExceptionHandler(
                        category,
                        severity,
                        typeof(TextExceptionFormatter),
                        Logger.Writer,
                        msg);

                    Guid exceptionId = Guid.NewGuid();
                    // The id is stored only after writing succeeds; if writing throws, the
                    // exception stays unmarked and will be logged in full next time.
                    exceptionHandler.HandleException(exception, exceptionId);

                    // ExceptionId in der Exception ablegen, damit ist nachher nach dem Log suchen kann.
                    exception.Data[ExceptionKeyForID] = exceptionId;
                }
                else
                {
                    // Exception ist bereits geloggt worden, also eine Referenz auf die orginale Exception-ID geben
                    var message = string.Format("{0}(Der Fehler wurde schon gelogged, siehe {1})", msg, exception.Data[ExceptionKeyForID]);
                    // A repeat only references the earlier id instead of writing the stack trace
                    // again.
                    LogInternal(message, severity, category);
                }
            }
            catch (Exception)
            {
                // keine Nachbehandlung bei Logging-Error
            }
        }

        /// <summary>
        /// Exception maps to Critical, one level above Error; an unmapped value throws
        /// NotSupportedException.
        /// </summary>
        private TraceEventType GetTraceEventType(LogEventType type)
        {
            switch (type)
            {
                case LogEventType.Exception:
                    return TraceEventType.Critical;
                case LogEventType.Error:
                    return TraceEventType.Error;
                case LogEventType.Warning:
                    return TraceEventType.Warning;
                case LogEventType.Info:
                    return TraceEventType.Information;
                case LogEventType.Debug:
                    return TraceEventType.Verbose;
                default:
                    throw new NotSupportedException();
            }
        }

        #region ILoggingService Member

        /// <summary>
        /// Logs the message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="type">The type.</param>
        /// <param name="category">The category.</param>
        public void LogMessage(string message, LogEventType type, string category)
        {
            // The severity lookup runs outside the swallowing try block, so an unknown type
            // reaches the caller.
            LogInternal(message, GetTraceEventType(type), category);
        }


        /// <summary>
        /// Logs the message encrypted.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="type">The type.</param>
        /// <param name="category">The category.</param>
        public void LogMessageEncrypted(string message, LogEventType type, string category)
        {
            // Encryption is outside the swallowing try block, so its failures reach the caller.
            string encryptedMessage = LoggingEncrypter.EncryptMessage(message);
            LogInternal(encryptedMessage, GetTraceEventType(type), category);
        }


        /// <summary>
        /// Loges the exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="type">The type.</param>
        /// <param name="category">The category.</param>
        /// <param name="exception">The exception.</param>
        public void LogException(string message, LogEventType type, string category, Exception exception)
        {
            LogExceptionInternal(message, GetTraceEventType(type), exception, category);
        }


        /// <summary>
        /// Loges the exception encrypted.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="type">The type.</param>
        /// <param name="category">The category.</param>
        /// <param name="exception">The exception.</param>
        public void LogExceptionEncrypted(string message, LogEventType type, string category, Exception exception)
        {
            string encryptedMessage = LoggingEncrypter.EncryptMessage(message);
            // Only the message text is encrypted; the exception details are formatted and written
            // in plain text.
            LogExceptionInternal(encryptedMessage, GetTraceEventType(type), exception, category);
        }

        #endregion ILoggingService Member
    }
}
