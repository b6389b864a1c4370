using System;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Common.Services
{
    /// <summary>
    /// The service the static Log facade writes to.
    /// </summary>
    public interface ILoggingService
    {
        void LogMessage(string message, LogEventType type, string category);

        void LogMessageEncrypted(string message, LogEventType type, string category);

        void LogException(string message, LogEventType type, string category, Exception exception);

        void LogExceptionEncrypted(string message, LogEventType type, string category, Exception exception);
    }
}
