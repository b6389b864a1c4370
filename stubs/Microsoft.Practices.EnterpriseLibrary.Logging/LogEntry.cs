// Stand-in for Enterprise Library Logging: a log entry with the members the project sets.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public LogEntry()
        {
            Categories = new List<string>();
            Severity = TraceEventType.Information;
            Title = string.Empty;
            TimeStamp = DateTime.Now;
            ExtendedProperties = new Dictionary<string, object>();
        }

        public ICollection<string> Categories { get; set; }
        public string Message { get; set; }
        public TraceEventType Severity { get; set; }
        public int EventId { get; set; }
        public int Priority { get; set; }
        public string Title { get; set; }
        public DateTime TimeStamp { get; set; }
        public IDictionary<string, object> ExtendedProperties { get; set; }

        public override string ToString()
        {
            return string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}: {3}", TimeStamp, Severity,
                string.Join(",", new List<string>(Categories ?? new string[0]).ToArray()), Message);
        }
    }
}
