using System;
using System.IO;

namespace Dorrezo.Evlerio.Client
{
    /// <summary>
    /// Every member writes through one shared writer with no lock, so concurrent calls from several
    /// threads can interleave lines.
    /// </summary>
    public static class Stopwatch
    {
        static DateTime _Start = DateTime.Now;
        /// <summary>
        /// The file name is a relative path, so the log lands in the process's current directory
        /// and is appended to, not overwritten. The date prefix is fixed when the class first
        /// loads, so a session that runs past midnight keeps writing to the earlier day's file.
        /// </summary>
        static StreamWriter _Writer = new StreamWriter(string.Format("{0}_{1}",
            DateTime.Now.ToString("yy-MM-dd"), "StopwatchLog.txt"), true);
        /// <summary>
        /// Resets the base time.
        /// </summary>
        public static void Start()
        {
            // Later Log calls measure elapsed time from this moment; without a call to Start they
            // measure from first use of the class.
            _Start = DateTime.Now;
            _Writer.WriteLine(string.Format
                ("***************** Started: {0} ******************",
                        _Start.ToLongTimeString()));
            // Flushing after each write keeps the file current if the process ends without closing
            // the writer.
            _Writer.Flush();
        }
        /// <summary>
        /// Writes a given text to a file.
        /// </summary>
        /// <param name="text"></param>
        public static void Log(string text)
        {
            // The span prints in TimeSpan's default form, for example 00:00:01.2500000 for 1.25
            // seconds.
            TimeSpan span = DateTime.Now.Subtract(_Start);
            _Writer.WriteLine(string.Format("{0}: {1}", span, text));
            _Writer.Flush();
        }

        /// <summary>
        /// Writes a message framed by separator lines to the log file.
        /// </summary>
        /// <param name="message"></param>
        public static void WriteMessage(string message)
        {
            // The separator lines frame the timestamped message, which uses the wall-clock time
            // rather than the span since Start.
            _Writer.WriteLine("######################################################");
            _Writer.WriteLine(string.Format("{0}: {1}", DateTime.Now, message));
            _Writer.WriteLine("######################################################");
            _Writer.Flush();
        }
    }
}
