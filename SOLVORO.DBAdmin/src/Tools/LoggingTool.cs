/*
 * Keeps two text logs in the user's temp folder, one for errors and one for process messages, each
 * held open by a static StreamWriter that the static constructor opens before the class is first
 * used. Both logs are opened the same way: Rollfiles decides whether to append or start over, then
 * a banner with date and time is written and flushed. LogError and LogProcess write timestamped
 * lines under a lock on the writer. GetErrorLog and GetProcessLog close the writer to read the
 * file and then reopen it through the same init path, as ResetLogFiles does for both logs.
 * Failures are written to the console instead of being thrown.
 */
using System;
using System.Text;
using System.IO;

namespace SOLVORO.DBAdmin.Tools
{
    public class LoggingTool
    {
        /// <summary>
        /// Fixed file names directly under the temp folder, so every start of the program reuses
        /// the same two files.
        /// </summary>
        static string errorLogPath;
        static string processLogPath;
        /// <summary>
        /// The open writers double as lock objects; each run of an init method replaces them with
        /// new instances, so the object being locked on changes too.
        /// </summary>
        static StreamWriter errlog;
        static StreamWriter proclog;

        /// <summary>
        /// Runs once before any member is used; the error log is opened first, then the process
        /// log.
        /// </summary>
        static LoggingTool()
        {
            errorLogPath = Path.Combine(Path.GetTempPath(), "DBAdmin_error.log");
            processLogPath = Path.Combine(Path.GetTempPath(), "DBAdmin_process.log");
            InitErrorLog();
            InitProcessLog();
        }

        private static void InitProcessLog()
        {
            // The initial value is always replaced through the out parameter of Rollfiles, which
            // decides between appending and truncating.
            bool append = true;
            Rollfiles(processLogPath, out append);
            // The same encoding is used when GetProcessLog reads the file back.
            proclog = new StreamWriter(processLogPath, append, Encoding.Default);
            // This banner marks every opening of the writer, so it appears again after each
            // GetProcessLog and ResetLogFiles call, not only at program start.
            lock (proclog)
            {
                proclog.WriteLine("###############################################################");
                proclog.WriteLine("################# New Processlog instance (DBAdmin (re)started)");
                // Date and time use the current culture's short formats, so the banner carries no
                // seconds.
                proclog.WriteLine(DateTime.Now.ToShortDateString() + ", " + DateTime.Now.ToShortTimeString());
                proclog.WriteLine("###############################################################");
                proclog.WriteLine("###############################################################");
                proclog.Flush();
            }
        }

        private static void InitErrorLog()
        {
            bool append = true;
            Rollfiles(errorLogPath, out append);
            // Opened exactly like the process log, with the same append rule and the same encoding
            // that GetErrorLog uses for reading.
            errlog = new StreamWriter(errorLogPath, append, Encoding.Default);
            lock (errlog)
            {
                errlog.WriteLine("#############################################################");
                errlog.WriteLine("################# New Errorlog instance (DBAdmin (re)started)");
                errlog.WriteLine(DateTime.Now.ToShortDateString() + ", " + DateTime.Now.ToShortTimeString());
                errlog.WriteLine("#############################################################");
                errlog.WriteLine("#############################################################");
                errlog.Flush();
            }
        }

        /// <summary>
        /// Sets appendToFile to false only when the file exists and its last write date is more
        /// than seven days before today. A missing file or an empty path leaves it true. Nothing is
        /// renamed or deleted; starting over simply means the next StreamWriter truncates the file.
        /// </summary>
        private static void Rollfiles(string LogFilePath, out bool appendToFile)
        {
            appendToFile = true;
            if (string.IsNullOrEmpty(LogFilePath))
            {
                return;
            }

            FileInfo f = new FileInfo(LogFilePath);
            if (f.Exists)
            {
                // Only dates are compared. A file last written eight days ago, at any hour, gives
                // false and is truncated. A file written exactly seven days ago is still appended
                // to.
                if (f.LastWriteTime.Date < DateTime.Today.AddDays(-7))
                {
                    appendToFile = false;
                }
            }
        }

        #region Logger

        /// <summary>
        /// Closes both writers and reopens them through the init methods. Each of the four steps
        /// has its own try, so a failure while closing one log does not stop the other log from
        /// being reset.
        /// </summary>
        internal static void ResetLogFiles()
        {
            try
            {
                errlog.Flush();
                errlog.Close();
            } 
            catch (Exception e)
            {
                Console.WriteLine("Fehler in ResetLogFiles (errLog): {0}", e.Message);
            }
            
                
            try
            {
                proclog.Flush();
                proclog.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("Fehler in ResetLogFiles (proclog): {0}", e.Message);
            }
            try
            {
                InitErrorLog();
            }
            catch (Exception e)
            {
                Console.WriteLine("Fehler in ResetLogFiles (errLog): {0}", e.Message);
            }
            try
            {
                InitProcessLog();
            }
            catch (Exception e)
            {
                Console.WriteLine("Fehler in ResetLogFiles (proclog): {0}", e.Message);
            }
        }

        /// <summary>
        /// Each entry is one line of the form time, colon, message, for example "14:05:09: Backup
        /// failed", using the culture's long time format. The lock keeps concurrent callers from
        /// interleaving parts of a line, and the flush puts the entry on disk at once.
        /// </summary>
        internal static void LogError(string errorMsg)
        {
            try
            {
                lock (errlog)
                {
                    errlog.Write(DateTime.Now.ToLongTimeString());
                    errlog.Write(": ");
                    errlog.WriteLine(errorMsg);
                    errlog.Flush();
                }
            }
            catch (Exception e)
            {
                // Any failure here, such as writing to a writer that was closed and not reopened,
                // is only reported on the console, and the message is lost.
                Console.WriteLine("Fehler in LogError: {0}", e.Message);
            }
        }

        /// <summary>
        /// Same line format, locking and flushing as LogError, applied to the process log.
        /// </summary>
        internal static void LogProcess(string processMsg)
        {
            try
            {
                lock (proclog)
                {
                    proclog.Write(DateTime.Now.ToLongTimeString());
                    proclog.Write(": ");
                    proclog.WriteLine(processMsg);
                    proclog.Flush();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Fehler in LogProcess: {0}", e.Message);
            }
        }
        #endregion

        /// <summary>
        /// Returns the whole error log as text, banners included. On any failure the result is the
        /// empty string.
        /// </summary>
        internal static string GetErrorLog()
        {
            //resultstring
            string returnlog = string.Empty;
            try
            {
                lock (errlog)
                {
                    //Stream schließen um Lesen frei zu bekommen
                    errlog.Flush();
                    errlog.Close();
                    //Lesen
                    StreamReader srLog = new StreamReader(errorLogPath, Encoding.Default);
                    returnlog = srLog.ReadToEnd();
                    srLog.Close();
                }
                //Stream erneut öffnen
                InitErrorLog();
            }
            catch (Exception e)
            {
                Console.WriteLine("Fehler in GetErrorLog: {0}", e.Message);
            }

            // The reopen writes a new banner into the file, so two calls in a row return texts
            // that differ by one banner.
            return returnlog;
        }

        /// <summary>
        /// Mirrors GetErrorLog for the process log: it closes the writer, reads the file with the
        /// same encoding, and then reopens the writer with a fresh banner.
        /// </summary>
        internal static string GetProcessLog()
        {
            //resultstring
            string returnlog = string.Empty;
            try
            {
                lock (proclog)
                {
                    //Stream schließen um Lesen frei zu bekommen
                    proclog.Flush();
                    proclog.Close();
                    //Lesen
                    StreamReader srLog = new StreamReader(processLogPath, Encoding.Default);
                    returnlog = srLog.ReadToEnd();
                    srLog.Close();
                }
                //Stream erneut öffnen
                InitProcessLog();
            }
            catch (Exception e)
            {
                // A failed read or reopen leaves the result empty and is only shown on the
                // console.
                Console.WriteLine("Fehler in GetProcessLog: {0}", e.Message);
            }

            return returnlog;
        }
    }
}
