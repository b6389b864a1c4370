/*
 * Entry point of the admin tool. It reads the command-line switches and runs one mode, checked in
 * a fixed order: database maintenance (attach, detach, sysadmin role), the update dialog
 * frmUpdate, frmMain for -updatemmi, running a SQL file, a silent backup, and otherwise the main
 * window. Each mode hands its own exit code back to the calling process. Attaching or detaching
 * the database pauses the Evlerio service through EvlerioServiceTools. The service is restarted
 * afterwards only when it had been running. The parsed values katalogbasis, zipfiles and kv are
 * passed to the forms unchanged.
 */
namespace SOLVORO.DBAdmin
{
    using System;
    using SOLVORO.DBAdmin.Tools;
    internal static class Program
    {
        /// <summary>
        /// WinForms dialogs and the main window need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            LoggingTool.LogProcess($"Args: {string.Join(",", args)}");
            var arguments = new System.Collections.Generic.List<string>();
            arguments.AddRange(args);

            // Plain flags are matched with List.Contains, so they must match exactly, including
            // case. Only the prefixed options below are matched case-insensitively.
            var forceNoBackup = arguments.Contains("-nobackup");
            var isFenvavexLauncher = arguments.Contains("-edition:FENVAVEX_APP_PNP");
            var forceNoUnzip = arguments.Contains("-nounzip");
            var runInBackground = arguments.Contains("-silent");
            // Find returns only the first argument with the prefix, so a repeated option keeps its
            // first value. Substring(9) drops the nine-character prefix, e.g. -katalog:X gives X.
            // Without the option the value stays null.
            var katalogbasisArg = arguments.Find(arg => arg.StartsWith("-katalog:", StringComparison.InvariantCultureIgnoreCase));
            var katalogbasis = katalogbasisArg == null ? null : katalogbasisArg.Substring(9);
            var zipfileArg = arguments.Find(arg => arg.StartsWith("-zipfile:", StringComparison.InvariantCultureIgnoreCase));
            var zipfiles = zipfileArg == null ? null : zipfileArg.Substring(9);
            var kvArg = arguments.Find(arg => arg.StartsWith("-kv:", StringComparison.InvariantCultureIgnoreCase));
            // The -kv: prefix is four characters long, so -kv:abc yields abc.
            var kv = kvArg == null ? null : kvArg.Substring(4);
            // Both the long form -maintenance: and the short form -m: are collected. The branches
            // below compare whole arguments exactly, so an unknown action falls through to the
            // other modes.
            var maintenance = arguments.FindAll(arg => arg.StartsWith("-maintenance:", StringComparison.InvariantCultureIgnoreCase) || arg.StartsWith("-m:", StringComparison.InvariantCultureIgnoreCase));

            if (maintenance != null && maintenance.Count > 0)
            {
                EvlerioServiceTools service = new EvlerioServiceTools();
                // The state is read once, before any change. The service is restarted afterwards
                // only if it reported Running. A service that was starting is stopped and stays
                // stopped.
                bool serviceWasStarted = service.GetEvlerioServiceStatus() == EvlerioStatus.EvlerioIsStarted;
                if (maintenance.Contains("-maintenance:attachdb") || maintenance.Contains("-m:attachdb"))
                {
                    if (serviceWasStarted)
                    {
                        // StopEvlerioService waits up to three minutes. Its returned status is not
                        // checked, so the database call runs in any case.
                        service.StopEvlerioService();
                    }
                    // The value returned by DBManagementTools becomes the process exit code.
                    int errorLevel = DBManagementTools.AttachEvlerioDatabase();
                    if (serviceWasStarted)
                    {
                        service.StartEvlerioService();
                    }
                    return errorLevel;
                }
                else if (maintenance.Contains("-maintenance:detachdb") || maintenance.Contains("-m:detachdb"))
                {
                    if (serviceWasStarted)
                    {
                        service.StopEvlerioService();
                    }
                    int errorLevel = DBManagementTools.DetachEvlerioDatabase();
                    if (serviceWasStarted)
                    {
                        service.StartEvlerioService();
                    }
                    return errorLevel;
                }
                else if (arguments.Contains("-maintenance:sysadmin") || arguments.Contains("-m:sysadmin"))
                {
                    // Changing the server role runs without stopping the service.
                    return DBManagementTools.SetSrvRoleSysadmin();
                }
            }

            // -nobackup on its own also opens the update dialog.
            if (arguments.Contains("-update") | forceNoBackup || arguments.Contains("-structureupdate"))
            // Bei -update wird der Updatedialog aufgerufen
            // Bei -nobackup wird der Updatedialog ohne Backup aufgerufen
            // Bei -structureupdate wird der Updatedialog nur für die Struktur aufgerufen
            {
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                frmUpdate frm = null;
                // -structureupdate takes precedence over -update. It forces no backup, passes
                // empty strings in place of katalogbasis and zipfiles, and uses the
                // seven-parameter constructor.
                if (arguments.Contains("-structureupdate"))
                {
                    bool nobackup = true;
                    bool structureUpdate = true;
                    frm = new frmUpdate(string.Empty, forceNoUnzip, nobackup, isFenvavexLauncher, structureUpdate, string.Empty, kv);
                }
                else
                {
                    frm = new frmUpdate(katalogbasis, forceNoUnzip, forceNoBackup, isFenvavexLauncher, zipfiles, kv);
                }
                System.Windows.Forms.Application.Run(frm);
                // Exit code 42 reports a failed update to the calling process; 0 reports success.
                if (frm.HasError)
                    return 42;
                else return 0;
            }
            else if (arguments.Contains("-updatemmi"))
            {
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                frmMain f = new frmMain(true);
                System.Windows.Forms.Application.Run(f);
                // The exit code is whatever frmMain has left in GALRAVIOUpdateStatus when the
                // window closes.
                return f.GALRAVIOUpdateStatus;
            }
            else if (arguments.Contains("-exec"))
            {
                string file = "";
                int retval = 0;
                // Scans for the first argument containing -exec and takes the next argument as the
                // script file. If nothing follows it, the exit code is 2.
                for (int i = 0; i < arguments.Count; i++)
                {
                    if (arguments[i].Contains("-exec"))
                    {
                        if ((i + 1) < arguments.Count)
                        {
                            file = arguments[i + 1];
                            // A path containing C:, D: or E: is used as given. Any other path is
                            // resolved against the program's startup folder, e.g. script.sql
                            // becomes StartupPath\script.sql.
                            if (!file.Contains("C:") && !file.Contains("D:") && !file.Contains("E:"))
                            {
                                file = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, file);
                            }
                            // The exit code is the value returned by ExecSQL.
                            retval = DBManagementTools.ExecSQL(file);
                            break;
                        }
                        else
                        {
                            retval = 2;
                            break;
                        }
                    }
                }
                return retval;
            }

            if (arguments.Contains("-silentbackup"))
            {
                bool backupok = true;
                bool success = false;
                string message = "";
                string generationsFolder = "";
                string DirName = "";
                // An empty backup path means the backup settings are missing. No database is then
                // backed up, and only that message is reported.
                string bakpath = DBManagementTools.GetBackupPath(true);
                if (bakpath.Length == 0)
                {
                    backupok = false;
                    message = SR.BackupSettingsMissing;
                }
                else
                {
                    // Old backup files are cleaned up first. If that fails, its message is
                    // reported and no backup is made.
                    backupok = DBManagementTools.BackupFilesCleanup(out message);
                }

                if (backupok)
                {
                    generationsFolder = "";
                    string dbname = System.IO.Path.Combine(bakpath, "DB" + DirName + ".bak");

                    // An earlier file of the same name is deleted first, and any failure to delete
                    // it is ignored.
                    if (System.IO.File.Exists(dbname))
                    {
                        try
                        {
                            System.IO.File.Delete(dbname);
                        }
                        catch (Exception) { }

                    }
                    success = DBManagementTools.BackupDatabase("Evlerio", "Evlerio_DB_Backup", "Evlerio DB Backup" + DateTime.Now.ToString(), dbname);

                    // success reflects only the Evlerio backup. A failed master backup below only
                    // appends to the message.
                    if (!success)
                    {
                        message = string.Format(SR.MainBackupFailed, generationsFolder);
                    }

                    dbname = System.IO.Path.Combine(bakpath, "MasterDB" + DirName + ".bak");

                    if (System.IO.File.Exists(dbname))
                    {
                        try
                        {
                            System.IO.File.Delete(dbname);
                        }
                        catch (Exception) { }
                    }
                    if (!DBManagementTools.BackupDatabase("Master", "Master_DB_Backup", "Master DB Backup" + DateTime.Now.ToString(),
                                                     dbname))
                    {
                        message += string.Format(SR.MasterBackupFailed, generationsFolder);
                    }
                }
                // The outcome is recorded even when no backup ran, and this branch returns 0
                // whatever the result.
                DBManagementTools.SetBackupMessage(success, message, System.IO.Path.Combine(bakpath, "DB" + DirName + ".zip"));

                return 0;
            }


            //--------------------------------------------------------

            var openBackup = arguments.Contains("-dobackup");

            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // Without any mode switch the main window opens, with -dobackup passed on as
            // openBackup. The exit code is then 0.
            System.Windows.Forms.Application.Run(new frmMain(forceNoUnzip, katalogbasis, zipfiles, openBackup, kv));

            return 0;
        }
    }
}
