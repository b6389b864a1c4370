// Stand-in for Enterprise Library Exception Handling Logging: a handler that formats an exception
// with the given formatter type and writes it as a log entry.
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Logging
{
    public class LoggingExceptionHandler
    {
        private readonly string _LogCategory;
        private readonly int _EventId;
        private readonly TraceEventType _Severity;
        private readonly string _Title;
        private readonly int _Priority;
        private readonly Type _FormatterType;
        private readonly LogWriter _Writer;

        public LoggingExceptionHandler(string logCategory, int eventId, TraceEventType severity, string title,
            int priority, Type formatterType, LogWriter writer)
        {
            _LogCategory = logCategory;
            _EventId = eventId;
            _Severity = severity;
            _Title = title;
            _Priority = priority;
            _FormatterType = formatterType;
            _Writer = writer;
        }

        protected virtual void WriteToLog(string logMessage, IDictionary exceptionData)
        {
            LogEntry entry = new LogEntry
            {
                Message = logMessage,
                Severity = _Severity,
                EventId = _EventId,
                Priority = _Priority,
                Title = _Title
            };
            entry.Categories.Add(_LogCategory);
            if (exceptionData != null)
            {
                foreach (DictionaryEntry item in exceptionData)
                {
                    entry.ExtendedProperties[Convert.ToString(item.Key, CultureInfo.InvariantCulture)] = item.Value;
                }
            }
            _Writer.Write(entry);
        }

        protected virtual StringWriter CreateStringWriter()
        {
            return new StringWriter(CultureInfo.InvariantCulture);
        }

        protected virtual ExceptionFormatter CreateFormatter(StringWriter writer, Exception exception)
        {
            return (ExceptionFormatter)Activator.CreateInstance(_FormatterType, writer, exception);
        }
    }
}
