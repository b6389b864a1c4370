/*
 * Starts the client runtime and, when the first argument begins with "-trace" (any case), sends
 * Trace output to a log file first; Shutdown runs even if Run throws, and nothing runs when
 * Initialize returns false.
 */
namespace Dorrezo.Evlerio.EvlerioLight
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows;

    using Dorrezo.Evlerio.Client;

    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            if (AppRuntime.Initialize())
            {
                if (args.Length >= 1 && args[0].Trim().ToLower().StartsWith("-trace"))
                {
                    string fPath = Path.Combine(Path.GetTempPath(), "EvlerioLight_Trace.log");
                    // "-trace" is six characters, so Substring(7) skips one separator:
                    // "-trace:C:\logs\t.log" gives "C:\logs\t.log"; a rejected path keeps the temp
                    // default.
                    if (args[0].Trim().Length > 7)
                    {
                        string pfad = args[0].Trim().Substring(7);
                        if (VerifyFilePath(pfad))
                            fPath = pfad;
                    }

                    AttachTraceListener(fPath);
                }

                try
                {
                    AppRuntime.Run();
                }
                finally
                {
                    AppRuntime.Shutdown();
                }
            }
        }

        private static void AttachTraceListener(string fPath)
        {
            try
            {
                TextWriterTraceListener listener = new TextWriterTraceListener(fPath);
                if (!Trace.Listeners.Contains(listener))
                {
                    // Each trace line reaches the file without waiting for Flush or Close.
                    Trace.AutoFlush = true;
                    Trace.IndentSize = 4;
                    Trace.Listeners.Add(listener);
                }
            }
            catch (Exception ex)
            {
                // A file that cannot be opened is reported to existing listeners and does not stop
                // startup.
                Trace.WriteLine("Fehler beim Anhängen des eigenen Tracelisteners: " + ex.Message);
            }
        }

        private static bool VerifyFilePath(string Pfad)
        {
            // The path must be rooted and its directory must exist; the file itself need not.
            if (string.IsNullOrEmpty(Pfad) || Pfad.Length < 4)
                return false;

            if (!Path.IsPathRooted(Pfad))
                return false;

            if (!Directory.Exists(Path.GetDirectoryName(Pfad)))
                return false;

            return true;
        }
    }
}
