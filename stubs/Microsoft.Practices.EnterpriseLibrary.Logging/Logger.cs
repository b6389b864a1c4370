// Stand-in for Enterprise Library Logging: the static Logger front and its LogWriter. Entries go
// to the System.Diagnostics trace listeners (configured in the application's config file).
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogWriter
    {
        public void Write(LogEntry entry)
        {
            Trace.WriteLine(entry.ToString());
            Trace.Flush();
        }
    }

    public static class Logger
    {
        private static readonly LogWriter _Writer = new LogWriter();

        public static LogWriter Writer
        {
            get { return _Writer; }
        }

        public static void Write(LogEntry entry)
        {
            _Writer.Write(entry);
        }
    }
}
