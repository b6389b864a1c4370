/*
 * Checks that an H2 database file under the install path exists and is at least 20,000,000 bytes,
 * and restores it from a zip in the setup folder if it is missing, too small or the -force switch
 * is given. Main parses the command-line switches and passes them to checkMMIv7DbInstallation.
 * That method finds the Windows service with GetGALRAVIOServiceController, stops it, extracts the
 * archive and restarts the service through StartGALRAVIOService. The service must be stopped
 * before extraction, and a restart is attempted after both successful and failed extraction. Every
 * step is written to the console and, through LogMessage, to a log file in the temp folder, and
 * the exit code is one of the codes listed in the header comment.
 */
using System;
using System.IO;
using System.ServiceProcess;
using System.IO.Compression;

/*
 * Error codes:
 * 0 -> normal exit, check db was OK
 * 1 -> incomplete entries, see logfile
 * 2 -> database not there or < 20MB, try to unzip from setup folder, see logfile
 * 3 -> GALRAVIO service not found, see logfile
 * 4 -> Wait for service failed, see logfile
 * 5 -> Could not check service, see logfile
 * 6 -> Extracting zip file failed - see logfile
 * 7 -> could not start GALRAVIO service, see logfile
 * 8 -> Unzipped file seems to exists, but could not delete: see logfile
 */

namespace MMIv7DbCheck
{
    class Program
    {
        /// <summary>
        /// Returns 1 when the setup path or the install path is missing, and otherwise passes on
        /// whatever code checkMMIv7DbInstallation returns.
        /// </summary>
        static int Main(string[] args)
        {
            string setupFilesPath = null;
            string installPath = null;
            string serviceName = "GALRAVIO-Pharmindex-Pro";
            // The log lives in the current user's temp folder and is reused across runs, because
            // LogMessage only appends to an existing file.
            string logfileName = Path.Combine(Path.GetTempPath(), "galravio7Check.log");
            bool force = false;

            // Each switch is matched by its prefix without regard to case, and arguments that
            // match nothing are ignored. If a switch is repeated, the later value replaces the
            // earlier one.
            foreach (string arg in args)
            {
                // "-setupfilespath:" is 16 characters long, so Length > 16 requires a value after
                // the colon, and Substring(16) takes exactly that value; for example
                // "-setupfilespath:C:\setup" yields "C:\setup".
                if (arg.StartsWith("-setupfilespath:", StringComparison.InvariantCultureIgnoreCase) && arg.Length > 16)
                {
                    setupFilesPath = arg.Substring(16);
                }

                // "-installpath:" is 13 characters long, so the same length check and
                // Substring(13) extract the value after the colon.
                if (arg.StartsWith("-installpath:", StringComparison.InvariantCultureIgnoreCase) && arg.Length > 13)
                {
                    installPath = arg.Substring(13);
                }
                // A bare "-servicename:" fails the length check, so the default service name stays
                // in place.
                if (arg.StartsWith("-servicename:", StringComparison.InvariantCultureIgnoreCase) && arg.Length > 13)
                {
                    serviceName = arg.Substring(13);
                }

                // Only the exact word "-force" counts, in any letter case; a prefix or a suffix
                // does not match.
                if (string.Compare(arg, "-force", true) == 0)
                {
                    force = true;
                }
            }

            Console.WriteLine("setupFilesPath: {0}", setupFilesPath);
            Console.WriteLine("installPath: {0}", installPath);
            Console.WriteLine("serviceName: {0}", serviceName);
            Program.LogMessage(logfileName, string.Format("setupFilesPath: {0}", setupFilesPath));
            Program.LogMessage(logfileName, string.Format("installPath: {0}", installPath));
            Program.LogMessage(logfileName, string.Format("serviceName: {0}", serviceName));

            // Code 1 stops the run before anything on disk or any service is touched.
            if (string.IsNullOrEmpty(setupFilesPath) || string.IsNullOrEmpty(installPath) || string.IsNullOrEmpty(serviceName))
            {
                Console.WriteLine("Unvollständige Angaben. Fehlercode 1");
                Program.LogMessage(logfileName, string.Format("Unvollständige Angaben. Fehlercode 1"));
                return 1;
            }

            return checkMMIv7DbInstallation(setupFilesPath, installPath, serviceName, logfileName, force);
        }

        /// <summary>
        /// Returns 0 when the database needs no change or when restore and restart both succeed.
        /// Otherwise it returns code 2, 3, 4, 5, 6, 7 or 8 from the first step that fails.
        /// </summary>
        static int checkMMIv7DbInstallation(string setupFilesPath, string installPath, string serviceName, string logfileName, bool force)
        {
            // The database is expected at installPath\db\mpi_main.h2.db, and extraction later
            // writes into that same db folder.
            string dbPath = Path.Combine(installPath, @"db\mpi_main.h2.db");
            Boolean unzip = false;

            FileInfo dbFile = new FileInfo(dbPath);

            if (!dbFile.Exists)
            {
                unzip = true;
                Console.WriteLine("Die GALRAVIO-Datenbank ist nicht vorhanden.");
                Program.LogMessage(logfileName, "Die GALRAVIO-Datenbank ist nicht vorhanden");
            }
            else
            {
                // The limit is 20,000,000 bytes in decimal: a file of 19,999,999 bytes triggers a
                // restore, while a file of exactly 20,000,000 bytes does not.
                if (dbFile.Length < 20000000)
                {
                    unzip = true;
                    Console.WriteLine("Die GALRAVIO-Datenbank ist vorhanden, aber <20MB.");
                    Program.LogMessage(logfileName, "Die GALRAVIO-Datenbank ist vorhanden, aber <20MB.");
                }
            }

            // With force, even an existing large file is replaced. The non-short-circuit |
            // evaluates both flags and gives the same result as ||.
            if (unzip | force)
            {
                if (force)
                {
                    Console.WriteLine("Parameter force. Versuche, die Datenbank zu entpacken.");
                    Program.LogMessage(logfileName, "Parameter force. Versuche, die Datenbank zu entpacken.");
                }
                else
                {
                    Console.WriteLine("Die GALRAVIO-Datenbank ist <20MB oder nicht vorhanden. Versuche, sie zu entpacken.");
                    Program.LogMessage(logfileName, "Die GALRAVIO-Datenbank ist <20MB oder nicht vorhanden. Versuche, sie zu entpacken.");
                }

                // The archive must sit directly in the setup folder under this fixed name; if it
                // is absent, code 2 is returned before the service is looked up.
                string zipFilePath = Path.Combine(setupFilesPath, "mpi_main.h2.db.zip");
                if (File.Exists(zipFilePath))
                {
                    // The service is looked up only after the archive has been found; a null
                    // result means no installed service has that exact name, which gives code 3.
                    ServiceController galravioSvc = GetGALRAVIOServiceController(serviceName);
                    if (galravioSvc != null)
                    {
                        try
                        {
                            // Only a service that is neither Stopped nor StopPending gets Stop();
                            // a StopPending service is waited for as well, so extraction begins
                            // only after it has stopped.
                            if (galravioSvc.Status != ServiceControllerStatus.Stopped)
                            {
                                Console.WriteLine("GALRAVIO-Pharmindex-Pro wird gestoppt....");
                                Program.LogMessage(logfileName, "GALRAVIO-Pharmindex-Pro wird gestoppt....");
                                if (galravioSvc.Status != ServiceControllerStatus.StopPending)
                                {
                                    galravioSvc.Stop();
                                }
                                // The wait lasts at most three minutes; a timeout gives code 4 and
                                // any other error from Status, Stop or the wait gives code 5. Both
                                // paths dispose the controller and return without restarting the
                                // service.
                                galravioSvc.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 3, 0));
                            }
                        }
                        catch (System.ServiceProcess.TimeoutException)
                        {
                            Console.WriteLine("GALRAVIO-Pharmindex-Pro hat nicht rechtzeitig auf die Stopanforderung reagiert. Fehlercode 4.");
                            Program.LogMessage(logfileName, "GALRAVIO-Pharmindex-Pro hat nicht rechtzeitig auf die Stopanforderung reagiert. Fehlercode 4.");
                            galravioSvc.Dispose();
                            return 4;
                        }
                        catch
                        {
                            Console.WriteLine("GALRAVIO-Pharmindex-Pro hat nicht auf die Stopanforderung reagiert. Unbekannter Status. Fehlercode 5.");            
                            Program.LogMessage(logfileName, "GALRAVIO-Pharmindex-Pro hat nicht auf die Stopanforderung reagiert. Unbekannter Status. Fehlercode 5.");
                            galravioSvc.Dispose();
                            return 5;
                        }

                        try
                        {
                            // Extraction targets the db folder below the install path, next to the
                            // database file that was checked.
                            string outputPath = Path.Combine(installPath, "db");
                            Console.WriteLine("Datenbank wird von {0} ins Zielverzeichnis {1} entpackt...", setupFilesPath, outputPath);
                            Program.LogMessage(logfileName, string.Format("Datenbank wird von {0} ins Zielverzeichnis {1} entpackt...", setupFilesPath, outputPath));
                            using (Stream fs = File.OpenRead(zipFilePath))
                            using (ZipArchive zip = new ZipArchive(fs))
                            {
                                // Every entry is written flat into outputPath under its bare file
                                // name, so folder structure inside the archive is dropped, and
                                // entries with the same name overwrite one another in archive
                                // order.
                                foreach (var entry in zip.Entries)
                                {
                                    string fileName = entry.Name;
                                    fileName = Path.GetFileName(fileName);

                                    string path = Path.Combine(outputPath, fileName);
                                    // An existing target file is deleted first. If deletion fails,
                                    // code 8 is returned after a restart attempt, and the
                                    // restart's own result does not reach the exit code.
                                    if (File.Exists(path))
                                    {
                                        try
                                        {
                                            File.Delete(path);
                                        }
                                        catch(Exception e)
                                        {
                                            Console.WriteLine("Zu entpackende Datei existiert; Löschversuch fehlgeschlagen: {0}. Fehlercode 8.", e.Message);
                                            Program.LogMessage(logfileName, string.Format("Zu entpackende Datei existiert; Löschversuch fehlgeschlagen: {0}. Fehlercode 8.", e.Message));
                                            StartGALRAVIOService(galravioSvc, logfileName);
                                            return 8;
                                        }
                                    }

                                    // The overwrite flag lets extraction replace a file that
                                    // appeared between the delete and this call.
                                    entry.ExtractToFile(path, true);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Any failure while opening the archive or extracting an entry leads
                            // to a restart attempt and code 6, whatever the restart returns.
                            Console.WriteLine("Entpacken fehlgeschlagen: {0}. Fehlercode 6.", e.Message);
                            Program.LogMessage(logfileName, string.Format("Entpacken fehlgeschlagen: {0}. Fehlercode 6.", e.Message));
                            StartGALRAVIOService(galravioSvc, logfileName);
                            return 6;
                        }

                        // A nonzero result here is 4 or 7 from StartGALRAVIOService; a clean start
                        // falls through to return 0.
                        int result = StartGALRAVIOService(galravioSvc, logfileName);
                        
                        // StartGALRAVIOService already disposes the controller on failure; disposing
                        // again here is harmless.
                        galravioSvc.Dispose();
                        // Only when the restart succeeds does control fall through to the final
                        // return 0.
                        if(result != 0) {
                            return result;
                        }
                    }
                    else
                    {
                        Console.WriteLine("GALRAVIO-Pharmindex-Pro nicht gefunden. Fehlercode 3.");
                        Program.LogMessage(logfileName, "GALRAVIO-Pharmindex-Pro nicht gefunden. Fehlercode 3.");
                        return 3;
                    }
                }
                else
                {
                    Console.WriteLine("Gezippte Datenbank nicht gefunden. Fehlercode 2.");
                    Program.LogMessage(logfileName, "Gezippte Datenbank nicht gefunden. Fehlercode 2.");
                    return 2;
                }
            }
            else
            {
                // This is the only path that returns 0 without stopping or starting the service.
                Console.WriteLine("Die GALRAVIO-Datenbank ist vorhanden und > 20MB, keine Änderung notwendig.");
                Program.LogMessage(logfileName, "Die GALRAVIO-Datenbank ist vorhanden und > 20MB, keine Änderung notwendig.");
            }
            return 0;
        }

        /// <summary>
        /// Calls Start and then waits up to three minutes for Running, returning 0 on success. A
        /// timeout gives 4, the same code as a stop timeout, so only the log message tells the two
        /// apart; any other error, such as starting a service that is not stopped, gives 7. On both
        /// failure paths the controller is disposed.
        /// </summary>
        private static int StartGALRAVIOService(ServiceController galravioSvc, string logfileName)
        {
            try
            {
                Console.WriteLine("GALRAVIO-Pharmindex-Pro wird gestartet....");
                Program.LogMessage(logfileName, "GALRAVIO-Pharmindex-Pro wird gestartet....");
                galravioSvc.Start();
                galravioSvc.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 3, 0));
                return 0;
            }
            catch (System.ServiceProcess.TimeoutException)
            {
                Console.WriteLine("GALRAVIO-Pharmindex-Pro hat nicht rechtzeitig auf die Startanforderung reagiert. Fehlercode 4.");
                Program.LogMessage(logfileName, "GALRAVIO-Pharmindex-Pro hat nicht rechtzeitig auf die Startanforderung reagiert. Fehlercode 4.");
                galravioSvc.Dispose();
                return 4;
            }
            catch
            {
                Console.WriteLine("GALRAVIO-Pharmindex-Pro hat nicht auf die Startanforderung reagiert. Unbekannter Status. Fehlercode 7.");
                Program.LogMessage(logfileName, "GALRAVIO-Pharmindex-Pro hat nicht auf die Startanforderung reagiert. Unbekannter Status. Fehlercode 7.");
                galravioSvc.Dispose();
                return 7;
            }
        }

        /// <summary>
        /// Scans every installed service and compares its ServiceName, the key name rather than the
        /// display name, with a case-sensitive culture comparison. Returns the first match, or null
        /// if there is none.
        /// </summary>
        private static ServiceController GetGALRAVIOServiceController(string serviceName)
        {
            ServiceController galravioSvc = null;

            foreach (ServiceController scTemp in ServiceController.GetServices())
            {
                if (scTemp.ServiceName.CompareTo(serviceName) == 0)
                {
                    galravioSvc = scTemp;
                    break;
                }
            }
            return galravioSvc;
        }

        /// <summary>
        /// Creates or truncates the log and writes a header stamped only with the time of day.
        /// LogMessage calls this only when the file does not yet exist.
        /// </summary>
        private static void ResetLogFile(string errorLogPath)
        {
            // The writer is created outside the try block, so an error while opening the file goes
            // to the caller; only errors during writing are caught and printed to the console.
            using (StreamWriter sw = new StreamWriter(errorLogPath, false, System.Text.Encoding.Default))
            {
                try
                {
                    sw.AutoFlush = true;
                    sw.Write("*******GALRAVIO v7 DBCheck: Logging started ");
                    sw.Write(DateTime.Now.ToShortTimeString());
                    sw.WriteLine("*******");
                    sw.Close();
                }
                catch (Exception e)
                {
                    Console.WriteLine("Fehler beim Reset des Logfiles: {0}", e.Message);
                }
            }
        }

        /// <summary>
        /// Appends one line in the form "time: message". A missing file first gets a header from
        /// ResetLogFile, so entries from later runs accumulate under that single header.
        /// </summary>
        private static void LogMessage(string logFilePath, string logMsg)
        {
            if(!File.Exists(logFilePath))
            {
                Program.ResetLogFile(logFilePath);
            }

            // Opening the writer also happens outside the try block, so only write errors are
            // caught here.
            using (StreamWriter sw = new StreamWriter(logFilePath, true, System.Text.Encoding.Default))
            {
                try
                {
                    sw.AutoFlush = true;
                    sw.Write(DateTime.Now.ToShortTimeString());
                    sw.Write(": ");
                    sw.WriteLine(logMsg);
                    sw.Close();
                }
                catch (Exception e)
                {
                    Console.WriteLine("Fehler beim Loggen der Nachricht {0}: {1}", logMsg, e.Message);
                }
            }
        }
    }
}
