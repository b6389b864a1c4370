/*
 * Manages the application's local SQL Server database: attaching and detaching its files, running
 * SQL scripts and strings, granting the SYSTEM account the sysadmin role, taking and zipping
 * backups, and rotating old backup zips. Connections come from DBUtils.GetConnection, with true
 * (master catalog) for server-level work and without it (application catalog) for property and
 * size queries. Settings and status messages are COMM_Property rows with PartyID 0 under
 * /System/Settings/ and /System/Messages/, read and written through GetSysProperty and
 * SetSysProperty; these swallow errors and return "" or false. For auto-backups,
 * SaveDefaultDBBackupTask seeds the settings once, BackupFilesCleanup shifts DB.zip to DB1.zip and
 * so on to make room, BackupDatabase writes and zips a new file, and SetBackupMessage records the
 * outcome and LastRun.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Dorrezo.Evlerio.Client;

namespace SOLVORO.DBAdmin.Tools
{
    /// <summary>
    /// Static helpers for the local Evlerio database. Most methods open their own connection, close
    /// it in a finally block, log failures and report them through a return value instead of
    /// throwing.
    /// </summary>
    public class DBManagementTools
    {
        /// <summary>
        /// Same as the ref overload, but the error text is discarded; callers only get the 0 or 1
        /// code.
        /// </summary>
        internal static int AttachEvlerioDatabase()
        {
            String errorMessage = "";
            return AttachEvlerioDatabase(ref errorMessage);
        }

        /// <summary>
        /// Returns 0 when the database exists after the batch runs, or 1 with ErrorMessage set and
        /// logged when any step throws.
        /// </summary>
        internal static int AttachEvlerioDatabase(ref String ErrorMessage)
        {
            String dbName = "Evlerio";

            String activeWindowsUser = Environment.UserDomainName;
            String winUserName = Environment.UserName;

            // Yields the directory of the data file already registered under this name, or the
            // default database directory when none is registered or the lookup fails.
            String directoryName = GetDatabaseDirFromMaster(dbName);

            // Attach expects the fixed file names AL_DB.mdf and AL_DB_log.ldf in that directory;
            // other names are not looked for.
            String pathToDataFile = System.IO.Path.Combine(directoryName, "AL_DB.mdf");
            String pathToLogFile = System.IO.Path.Combine(directoryName, "AL_DB_log.ldf");

            // Single quotes in the paths and the login are doubled so each value stays inside its
            // N'...' literal; dbName is a constant and is inserted as is.
            StringBuilder sSQL = new StringBuilder("if not exists (select name from master.sys.databases sd where name = N'" + dbName + "') " + Environment.NewLine);
            sSQL.AppendLine("begin");
            sSQL.Append("CREATE DATABASE [" + dbName + "] ON ");
            sSQL.AppendLine("( FILENAME = N'" + pathToDataFile.Replace("'", "''") + "' ),");
            sSQL.AppendLine("( FILENAME = N'" + pathToLogFile.Replace("'", "''") + "' )");
            sSQL.AppendLine(" FOR ATTACH; ");

            // This owner check sits inside the begin block, so the owner is only changed right
            // after a fresh attach and only when the current login is not already the owner.
            sSQL.Append("if not exists (select name from master.sys.databases sd where name = N'" + dbName + "' and ");
            sSQL.AppendLine("SUSER_SNAME(sd.owner_sid) = SUSER_SNAME() )");

            sSQL.AppendLine(" EXEC [" + dbName + "].dbo.sp_changedbowner @loginame=N'" + (activeWindowsUser + "\\" + winUserName).Replace("'", "''") + "', @map=false;");
            sSQL.AppendLine("end;");

            // The final existence check raises severity 16, which SqlClient turns into a
            // SqlException, so an attach that left no database ends in the catch and returns 1.
            sSQL.AppendLine("if not exists (select name from master.sys.databases sd where name = N'" + dbName + "') ");
            sSQL.AppendLine("begin ");
            sSQL.AppendLine("RAISERROR('Database " + dbName + " is not available.', 16, 1);");
            sSQL.AppendLine("end;");

            // Runs before the attach on its own connection; its result is not checked because it
            // always returns 0.
            DBManagementTools.SetSrvRoleSysadmin();

            DBUtils dbu = new DBUtils();
            // Uses the master catalog because the application database may not exist yet.
            SqlConnection connection = dbu.GetConnection(true);
            try
            {
                connection.Open();
                SqlCommand command = new SqlCommand(sSQL.ToString(), connection);
                // Allows up to 300 seconds for attaching large files.
                command.CommandTimeout = 300;
                command.ExecuteNonQuery();
                LoggingTool.LogProcess("Datenbank angehängt.");
                return 0;
            }
            catch (Exception ex)
            {
                ErrorMessage = "Fehler beim Anhängen der Datenbank (AttachEvlerioDatabase): " + ex.Message;
                LoggingTool.LogError(ErrorMessage);
                return 1;
            }
            finally
            {
                if (connection != null && connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Reads the whole file, adds a USE prefix when needed, runs it as one batch or as
        /// GO-separated batches, and returns 0 on success or 1 on any failure, including a missing
        /// file.
        /// </summary>
        internal static int ExecSQL(String sqlFile)
        {

            int result = 0;
            DBUtils dbu = new DBUtils();
            SqlConnection connection = dbu.GetConnection(true);
            try
            {
                connection.Open();
                string sql = System.IO.File.ReadAllText(sqlFile);

                // The check is case-sensitive and matches anywhere in the text. "USE Evlerio" or a
                // comment containing "use evlerio" therefore changes whether the prefix is added.
                if (!sql.Contains("use evlerio"))
                {
                    // The connection starts in master, so without this prefix the script would run
                    // there.
                    sql = "use evlerio\r\n" + sql;
                }
                // GO-Trenner (SSMS) prüfen und ggf. als einzelne Batches ausführen
                System.Text.RegularExpressions.Regex batchSplitter = new System.Text.RegularExpressions.Regex(@"\r\n\s*GO\s*\r\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // The pattern only matches GO alone on a line between CRLF pairs, so
                // "a\r\nGO\r\nb" splits into "a" and "b"; a GO on the first or last line, or in a
                // file with LF-only line ends, is not split and is sent to the server as text. USE
                // lasts for the session, so batches after the first also run in the application
                // database.
                if (batchSplitter.IsMatch(sql))
                {
                    string[] batches = batchSplitter.Split(sql);
                    int cnt = 0;
                    foreach (var batch in batches)
                    {
                        // Whitespace-only pieces, such as those left by a trailing GO, are
                        // skipped. A failing batch stops the loop; batches already run stay
                        // applied because there is no transaction.
                        if (!string.IsNullOrEmpty(batch) && !string.IsNullOrEmpty(batch.Trim()))
                        {
                            SqlCommand command = new SqlCommand(batch, connection);
                            command.ExecuteNonQuery();
                            cnt++;
                            LoggingTool.LogProcess("ExecSQL für Batchteil #" + cnt.ToString() + " ausgeführt.");
                        }
                    }
                }
                else
                {
                    // Gesamtes SQL einmalig ausführen
                    SqlCommand command = new SqlCommand(sql, connection);
                    // No GO separators were found, so the file is sent as a single batch.
                    command.ExecuteNonQuery();
                }
                LoggingTool.LogProcess("ExecSQL ausgeführt. Datei " + sqlFile);

            }
            catch (Exception ex)
            {
                // Any exception from reading or executing is logged with the file name and
                // reported as 1.
                LoggingTool.LogError("Fehler bei ExecSQL. Datei " + sqlFile + " Fehler: " + ex.Message);
                result = 1;
            }
            finally
            {
                if (connection != null && connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// The "use evlerio" prefix is skipped for text that starts with create or alter. Statements
        /// such as CREATE PROCEDURE must be the first in their batch and would fail after a USE.
        /// Returns 0 or 1.
        /// </summary>
        internal static int ExecSQLfromString(String sql)
        {

            // 0 means the text ran without an exception; 1 means it failed and was logged.
            int result = 0;
            DBUtils dbu = new DBUtils();
            SqlConnection connection = dbu.GetConnection(true);
            try
            {
                connection.Open();

                string addeSql = sql;

                // StartsWith checks the raw text, so "  create ..." with leading spaces still gets
                // the prefix. Text starting with create or alter is sent unprefixed and runs in
                // the master catalog of this connection unless it names its database itself.
                if (!addeSql.Contains("use evlerio") && !addeSql.StartsWith("create", StringComparison.InvariantCultureIgnoreCase) && !addeSql.StartsWith("alter", StringComparison.InvariantCultureIgnoreCase))
                {
                    addeSql = "use evlerio\r\n" + addeSql;
                }

                SqlCommand command = new SqlCommand(addeSql, connection);
                command.ExecuteNonQuery();

                // The full original SQL text, without the prefix, goes into the log.
                LoggingTool.LogProcess("ExecSQLfromString ausgeführt. " + sql);

            }
            catch (Exception ex)
            {
                LoggingTool.LogError("Fehler bei ExecSQLfromString. " + sql + " Fehler: " + ex.Message);
                result = 1;
            }
            finally
            {
                if (connection != null && connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Tries to add the local SYSTEM account to the sysadmin server role, first under its
        /// German-localized name and then under its English name, logging each failure as
        /// non-critical.
        /// </summary>
        internal static int SetSrvRoleSysadmin()
        {

            Boolean done = false;

            // The German-localized account name is tried first; on an English server this throws
            // and the English name is tried next.
            String command = "exec sp_addsrvrolemember 'NT-AUTORITÄT\\SYSTEM', 'sysadmin'";

            DBUtils dbu = new DBUtils();
            SqlConnection connection = dbu.GetConnection(true);
            try
            {
                connection.Open();
                SqlCommand cmd = new SqlCommand(command, connection);
                cmd.ExecuteNonQuery();

                LoggingTool.LogProcess("exec sp_addsrvrolemember 'NT-AUTORITÄT\\SYSTEM' ausgeführt");
                done = true;
            }
            catch (Exception e)
            {
                LoggingTool.LogError("Warnung (kein Fehler! => zweiter Versuch mit englischem Bezeichner folgt) beim exec sp_addsrvrolemember 'NT-AUTORITÄT\\SYSTEM': " + e.Message);
            }

            // The second attempt reuses the connection opened for the first one.
            if (!done)
            {
                try
                {
                    command = "exec sp_addsrvrolemember 'NT AUTHORITY\\SYSTEM', 'sysadmin'";
                    SqlCommand cmd = new SqlCommand(command, connection);
                    cmd.ExecuteNonQuery();

                    LoggingTool.LogProcess("exec sp_addsrvrolemember 'NT AUTHORITY\\SYSTEM' ausgeführt");
                }
                catch (Exception e2)
                {
                    LoggingTool.LogError("(Unkritischer) Fehler bei exec sp_addsrvrolemember 'NT AUTHORITY\\SYSTEM': " + e2.Message);
                }
                finally
                {
                    if (connection != null && connection.State == System.Data.ConnectionState.Open)
                    {
                        connection.Close();
                    }
                }
            }
            else
            {
                if (connection != null && connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }

            }
            // Always returns 0; failures only appear in the log.
            return 0;
        }

        /// <summary>
        /// Holt den Pfad der Datenbankdateien aus dem SQL mit der Abfrage sys.databases
        /// </summary>
        private static String GetDatabaseDirFromMaster(String dbName)
        {
            // Selects the physical path of the rows data file (type 0) for the named database;
            // ExecuteScalar uses the first row returned.
            StringBuilder sSQL = new StringBuilder("SELECT smf.physical_name FROM master.sys.databases msd");
            sSQL.Append(" JOIN sys.master_files smf ON msd.database_id=smf.database_id");
            sSQL.Append(" WHERE msd.name=@dbName AND smf.type=0");

            DBUtils dbu = new DBUtils();
            SqlConnection connection = dbu.GetConnection(true);
            String result = String.Empty;

            try
            {
                connection.Open();
                SqlCommand selectSql = new SqlCommand(sSQL.ToString(), connection);
                // The name is passed as a parameter rather than inserted into the SQL text.
                selectSql.Parameters.AddWithValue("@dbName", dbName);
                selectSql.CommandTimeout = 300;
                String dbFileName = null;

                object returnObj = selectSql.ExecuteScalar();
                if (returnObj != null)
                {  // Wenn die Datenbank noch nicht besteht wird NULL zurückgeliefert!!!
                    dbFileName = returnObj.ToString();
                }
                if (!String.IsNullOrEmpty(dbFileName))
                {
                    // Keeps only the directory, e.g. "D:\Data\AL_DB.mdf" becomes "D:\Data".
                    result = System.IO.Path.GetDirectoryName(dbFileName);
                    LoggingTool.LogProcess(String.Format("Datenbankpfad ermittelt: {0}", result));
                }
                else
                {
                    LoggingTool.LogError("Fehler beim Ermitteln des Datenbankpfades, Fallback auf Standardpfad.");
                    // Reached when the database is not registered yet, which is the normal case
                    // before a first attach.
                    result = PathUtil.GetDatabaseDir().FullName;
                }
            }
            catch (Exception ex)
            {
                LoggingTool.LogError("Fehler beim Ermitteln des Datenbankpfades, Fallback auf Standardpfad. Fehler: " + ex.Message);
                result = PathUtil.GetDatabaseDir().FullName;
            }
            finally
            {
                if (connection != null && connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return result;
        }




        /// <summary>
        /// Same as the ref overload, with the error text discarded.
        /// </summary>
        internal static int DetachEvlerioDatabase()
        {
            String errorMessage = "";
            return DetachEvlerioDatabase(ref errorMessage);
        }

        /// <summary>
        /// Detaches the database only when it is registered; returns 0 when the batch runs and 1
        /// when it throws, logging the message.
        /// </summary>
        internal static int DetachEvlerioDatabase(ref String ErrorMessage)
        {
            String dbName = "Evlerio";
            StringBuilder sSQL = new StringBuilder("if exists (select name from master.sys.databases sd where name = N'" + dbName + "') " + Environment.NewLine);
            sSQL.AppendLine("begin");
            sSQL.AppendLine("exec sp_detach_db '" + dbName + "'");
            sSQL.AppendLine("end;");

            DBUtils dbu = new DBUtils();
            SqlConnection connection = dbu.GetConnection(true);

            try
            {
                connection.Open();
                SqlCommand command = new SqlCommand(sSQL.ToString(), connection);
                command.ExecuteNonQuery();
                
                LoggingTool.LogProcess("Datenbank abgehängt.");
                return 0;
            }
            catch (Exception ex)
            {
                LoggingTool.LogError("Fehler beim Abhängen der Datenbank (DetachEvlerioDatabase): " + ex.Message);
                return 1;
            }
            finally
            {
                if (connection != null && connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }

        internal static String GetProduktVersion()
        {
            // Expects a version of the form Q<digit>-<four digits>..., e.g. "Q2-1234.5" gives year
            // "1234" and quarter "2".
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^Q(?<quarter>\d)-(?<year>\d{4}).*$");
            System.Text.RegularExpressions.Match match = regex.Match(AppRuntime.ApplicationVersion);
            // Year then quarter, so "Q2-1234.5" returns "12342"; a version that does not match
            // yields empty groups and an empty string.
            return String.Format("{0}{1}", match.Groups["year"].Value, match.Groups["quarter"].Value);
        }

        /// <summary>
        /// Returns the device path of the most recent Evlerio backup recorded in msdb, or "" when
        /// there is none or the query fails.
        /// </summary>
        internal static String GetLatestBackupFile()
        {
            String returnFileName = "";
            // Reads the msdb backup history for the database, newest finish first; only the first
            // row is used.
            String sqlLastBackup = "SELECT physical_device_name, backup_start_date,  " +
                                   "backup_finish_date,  backup_size/1024.0 AS BackupSizeKB FROM " +
                                   "msdb.dbo.backupset b JOIN msdb.dbo.backupmediafamily m ON b.media_set_id =" +
                                   " m.media_set_id WHERE database_name = 'evlerio' ORDER BY backup_finish_date DESC";

            DBUtils dbu = new DBUtils();
            SqlConnection connection = dbu.GetConnection(true);

            try
            {
                // Ermittlung letzter Sicherungspfad
                connection.Open();
                SqlCommand cmd = new SqlCommand(sqlLastBackup, connection);
                SqlDataReader rdr = cmd.ExecuteReader();

                if (rdr != null && rdr.Read())
                {
                    // Only the newest row's device path is kept; with no rows the result stays "".
                    returnFileName = (String)rdr["physical_device_name"];
                }
            }
            catch (Exception ex)
            {
                LoggingTool.LogError("Fehler bei der Ermittlung des letzten Backup: " + ex.Message);
            }
            finally
            {
                if (connection != null && connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return returnFileName;
        }

        /// <summary>
        /// Returns the Path from DB in COMM_Property  => PropertyPath="/System/Settings/" PropertyName="BackupPath"
        /// if there is no path the PathUtil is consulted for the default path
        /// </summary>
        /// <returns>String - Backup path</returns>
        internal static String GetBackupPath(Boolean ForAutoBackup)
        {
            // The default backup directory is the result unless a stored path exists.
            String returnPath = PathUtil.GetDatabaseBackupDir().FullName;

            // ForAutoBackup selects the AutoBackupPath setting instead of BackupPath.
            String dbPath = GetSysProperty("/System/Settings/", ForAutoBackup ? "AutoBackupPath" : "BackupPath");
            if (dbPath.Length == 0)
            {
                // An empty setting is filled with the default, so later calls read the stored
                // value.
                SetBackupPath(returnPath, ForAutoBackup);

            }
            else
            {
                returnPath = dbPath;
            }

            return returnPath;
        }

        /// <summary>
        /// Stores a status message under /System/Messages/ and then removes per-computer copies;
        /// returns true only when both steps succeed.
        /// </summary>
        internal static Boolean SetMessage(enumMessageType MessageType, String Message)
        {
            Boolean returnBool = false;

            String messageName = "";

            // Backup maps to DBBackup and Update to Update; these are the only values of the enum.
            switch (MessageType)
            {
                case enumMessageType.Backup:
                    messageName = "DBBackup";
                    break;
                case enumMessageType.Update:
                    messageName = "Update";
                    break;
            }

            // MULTIUSER-Support:
            // Prüfen, ob schon ein COMM_Property-Eintrag in /System/Messages/ gesetzt ist
            returnBool = SetSysProperty("/System/Messages/", messageName, Message);
            // Wenn wir schon gesetzt sind, dürfen wir keine /<computername>/-Variante anlegen
            // Das Darstellen der Meldung übernehmen zentral die Update-Meldungs-Tools (SP COMM_MessageGet)
            // Anlegen des Nachrichten-Monitoring-Eintrags trotzdem mit SetSYSProperty
            // Zur Sicherheit danach (Neue COMM_Property von einer anderen Maschine, z.B. DB-Tool auf Terminalserver)
            // alle COMM_Property-Einträge von Statusmeldungen auf /System/Messages/ComputerName/Meldungstyp löschen
            if (returnBool)
            {
                // Reset so that a failing delete below makes the whole call return false.
                returnBool = false;

                DBUtils dbu = new DBUtils();
                SqlConnection connection = dbu.GetConnection();

                try
                {
                    // Statusmeldung pro DB-Tool-Aufruf immer wieder neu setzen, ansonsten ist die COMM_Nachrichten-Statusmeldung bei jedem neuen Aufruf fehlerhaft
                    connection.Open();
                    // The delete matches PropertyName against the enum name (Backup or Update),
                    // not against messageName from the switch above.
                    using (SqlCommand cmd = new SqlCommand("DELETE FROM COMM_Property WHERE PartyID=0 AND PropertyPath like '/System/Messages/ComputerName/%' AND PropertyName='" + MessageType.ToString() + "'", connection))
                    {
                        cmd.ExecuteNonQuery();
                        returnBool = true;
                    }
                    connection.Close();
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (connection != null && connection.State == System.Data.ConnectionState.Open)
                    {
                        connection.Close();
                    }
                }
            }

            return returnBool;
        }

        /// <summary>
        /// Writes BackupPath, or AutoBackupPath when ForAutoBackup is true, as a PartyID 0 setting.
        /// </summary>
        internal static Boolean SetBackupPath(String Path, Boolean ForAutoBackup)
        {
            return SetSysProperty("/System/Settings/", ForAutoBackup ? "AutoBackupPath" : "BackupPath", Path);
        }

        /// <summary>
        /// Reads a system-wide setting, i.e. one stored with PartyID 0.
        /// </summary>
        internal static String GetSysProperty(String PropertyPath, String PropertyName)
        {
            return GetProperty(0, PropertyPath, PropertyName);
        }

        /// <summary>
        /// Calls COMM_PropertyGetRows and returns Propertyvalue from the first row; no row or any
        /// exception gives "".
        /// </summary>
        internal static String GetProperty(Int32 PartyID, String PropertyPath, String PropertyName)
        {
            String returnValue = ""; // Default value

            DBUtils dbu = new DBUtils();
            SqlConnection connection = dbu.GetConnection();

            try
            {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand("COMM_PropertyGetRows", connection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@partyID", PartyID);
                    cmd.Parameters.AddWithValue("@PropertyPath", PropertyPath);
                    // An empty name is passed as null rather than as an empty string.
                    if (PropertyName == "")
                        PropertyName = null;
                    cmd.Parameters.AddWithValue("@PropertyName", PropertyName);
                    SqlDataReader dt = cmd.ExecuteReader();
                    if (dt != null)
                    {
                        while (dt.Read())
                        {
                            // Only the first row is read; the loop ends after one value.
                            returnValue = (String)dt["Propertyvalue"];
                            break;
                        }
                    }
                }
                connection.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (connection != null && connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Writes a system-wide setting with PartyID 0; returns false on any error.
        /// </summary>
        internal static Boolean SetSysProperty(String PropertyPath, String PropertyName, String PropertyValue)
        {
            return SetProperty(0, PropertyPath, PropertyName, PropertyValue);
        }

        /// <summary>
        /// Calls COMM_PropertySet and returns true only when it ran without an exception; errors
        /// are swallowed.
        /// </summary>
        internal static Boolean SetProperty(Int32 PartyID, String PropertyPath, String PropertyName, String PropertyValue)
        {
            Boolean returnValue = false; // Default value

            DBUtils dbu = new DBUtils();
            SqlConnection connection = dbu.GetConnection();

            try
            {
                connection.Open();
                using (SqlCommand cmd = new SqlCommand("COMM_PropertySet", connection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@partyID", PartyID);
                    cmd.Parameters.AddWithValue("@PropertyPath", PropertyPath);
                    cmd.Parameters.AddWithValue("@PropertyName", PropertyName);
                    cmd.Parameters.AddWithValue("@PropertyValue", PropertyValue);
                    cmd.ExecuteNonQuery();
                    returnValue = true;
                }
                connection.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (connection != null && connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return returnValue;
        }


        /// <summary>
        /// Returns the used size of the application database in bytes, i.e. sp_spaceused's database
        /// size minus unallocated space, or 0 on any failure.
        /// </summary>
        internal static Decimal GetDatabaseSize()
        {
            Decimal size = 0;

            DBUtils dbu = new DBUtils();
            SqlConnection connection = dbu.GetConnection();

            try
            {
                connection.Open();
                // Runs in the application catalog because GetConnection() without an argument
                // selects it.
                using (SqlCommand cmd = new SqlCommand("sp_spaceused", connection))
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // @updateusage makes the procedure recalculate its counts before reporting.
                    cmd.Parameters.AddWithValue("@updateusage", "true");
                    SqlDataReader dt = cmd.ExecuteReader();
                    if (dt != null)
                    {
                        while (dt.Read())
                        {
                            //incoming m.etc. => "167984 KB" => Wert in di MB
                            if (Decimal.TryParse((((String)dt["database_size"]).Split('.')[0]).Split(' ')[0], out size))
                            {   // von der Datenbankgröße wird der freie Inhalt subtrahiert
                                // Both texts are cut at the first '.' and then at the first space,
                                // so "250.75 MB" gives 250 and "40.10 MB" gives 40, leaving size
                                // at 210.
                                Decimal freeSpace = 0;
                                Decimal.TryParse((((String)dt["unallocated space"]).Split('.')[0]).Split(' ')[0], out freeSpace);
                                size -= freeSpace;
                                break;
                            }
                            else
                            {
                                // An unparsable size leaves size at 0, which TryParse sets on
                                // failure.
                                break;
                            }
                        }
                    }
                }
                connection.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                if (connection != null && connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }

            // Treats the value as MB and converts it to bytes, e.g. 210 becomes 220200960.
            return size * 1024 * 1024;

        }

        /// <summary>
        /// Writes default auto-backup settings only while BackupActive is empty, i.e. not yet set
        /// or unreadable.
        /// </summary>
        internal static void SaveDefaultDBBackupTask()
        {
            // Pfad auf Datenbankpfad oder vorhandenen Pfad
            if (String.IsNullOrEmpty(GetSysProperty("/System/Settings/Autobackup/", "BackupActive")))
            {
                // GetBackupPath(true) already stores the default when the setting is empty; the
                // result is written again here.
                SetBackupPath(GetBackupPath(true), true);
                // MinFreeMB is later multiplied by 1024 twice in BackupFilesCleanup, so 10000
                // means about 9.8 GB.
                SetSysProperty("/System/Settings/Autobackup/", "MinFreeMB", "10000");
                SetSysProperty("/System/Settings/Autobackup/", "MaxBackups", "5");
                SetSysProperty("/System/Settings/Autobackup/", "Start", "18:00:00");
                // Uses the same yyyy-MM-dd HH:mm:ss format that SetBackupMessage writes for
                // LastRun.
                SetSysProperty("/System/Settings/Autobackup/", "LastRun", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"));
                // BackupActive is the flag tested above, so once it is written this setup is
                // skipped on later calls.
                SetSysProperty("/System/Settings/Autobackup/", "BackupActive", "true");

                // Information an den Admin morgen früh, dass das Backup beim ersten Mal nicht durchlief
                SetMessage(enumMessageType.Update, String.Format(SR.FirstTimeBackupSetup, "", ""));
            }
        }

        /// <summary>
        /// Picks one of three backup messages from BackupOK and Error, then stamps LastRun with the
        /// current time; Error must not be null because its Length is read.
        /// </summary>
        internal static void SetBackupMessage(Boolean BackupOK, String Error, String FileName)
        {
            // Statusmeldung hinterlegen
            if (BackupOK && Error.Length == 0)
            {
                // Success without remarks reports the file name.
                SetMessage(enumMessageType.Backup, String.Format(SR.BackupOK, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), FileName));
            }
            else if (BackupOK && Error.Length > 0)
            {
                // Success with remarks reports the Error text instead of the file name.
                SetMessage(enumMessageType.Backup, String.Format(SR.BackupOKWithMessage, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), Error));
            }
            else
            {
                // doch noch Fehlermeldung hinterlegen
                SetMessage(enumMessageType.Backup, String.Format(SR.BackupFailed, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), Error));
            }

            // Sicherungsversuch melden
            SetSysProperty("/System/Settings/Autobackup/", "LastRun", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }


        /// <summary>
        /// Runs without progress events or a status label and always zips the result.
        /// </summary>
        internal static Boolean BackupDatabase(String databaseName, String backupName, String backupDescription, String backupFilename)
        {
            return BackupDatabase(databaseName, backupName, backupDescription, backupFilename, null, null, true);
        }

        /// <summary>
        /// Runs BACKUP DATABASE to the given file, optionally forwards server messages to the
        /// caller, zips the file when asked and returns true, or returns false after logging and
        /// showing the error.
        /// </summary>
        internal static Boolean BackupDatabase(String databaseName, String backupName, String backupDescription, String backupFilename,
                                                SqlInfoMessageEventHandler InfoMessage, System.Windows.Forms.Label lannetorLabel, Boolean ZipFile)
        {
            DBUtils dbu = new DBUtils();
            SqlConnection connection = dbu.GetConnection(true);

            try
            {
                String backupError = null;
                if (InfoMessage != null)
                {
                    // With this flag, server errors arrive as InfoMessage events instead of
                    // exceptions, so the lambda below keeps the last one above severity 10 and it
                    // is rethrown after the command.
                    connection.FireInfoMessageEventOnUserErrors = true;
                    connection.InfoMessage += InfoMessage;
                    // stats = 1 makes the server report progress at every percent, which reaches
                    // the caller's handler through this event.
                    connection.InfoMessage += (sender, e) =>
                    {
                        foreach (SqlError err in e.Errors)
                        {
                            if (err.Class > 10)
                            {
                                backupError = err.Message;
                            }
                        }
                    };
                }
                else
                {
                    connection.FireInfoMessageEventOnUserErrors = false;
                }
                connection.Open();
                // Names and texts go through QuoteIdentifier and QuoteString before being placed
                // in the command text.
                using (SqlCommand command = new SqlCommand(String.Format(
                    "backup database {0} " +
                        "to disk = {1} " +
                    "with description = {2}, " +
                    "name = {3}, " +
                    "stats = 1",
                    QuoteIdentifier(databaseName),
                    QuoteString(backupFilename),
                    QuoteString(backupDescription),
                    QuoteString(backupName)),
                    connection))
                {
                    // 0 removes the command timeout so long backups are not cut off.
                    command.CommandTimeout = 0;
                    command.ExecuteNonQuery();
                    if (backupError != null)
                    {
                        // Turns the captured server error into an exception so the method reports
                        // false.
                        throw new Exception(backupError);
                    }
                }
                connection.Close();

                if (InfoMessage != null)
                {
                    // Only the caller's handler is detached; the lambda stays on this connection
                    // object, which is not reused.
                    connection.InfoMessage -= InfoMessage;
                }
                connection.FireInfoMessageEventOnUserErrors = false;
                // Zips only if the backup file exists, e.g. "C:\B\DB.bak" becomes "C:\B\DB.zip" in
                // the same directory.
                if (ZipFile && System.IO.File.Exists(backupFilename))
                {
                    // Zippen
                    ZipTools.ZipSingleFile(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(backupFilename), System.IO.Path.GetFileNameWithoutExtension(backupFilename)) + ".zip", backupFilename, true);
                }
                return true;
            }
            catch (Exception ex)
            {
                // The label, when given, shows the same text that is logged.
                if (lannetorLabel != null)
                {
                    lannetorLabel.Text = "Fehler beim sichern der Datenbank : " + ex.Message;
                }
                LoggingTool.LogError("Fehler beim sichern der Datenbank : " + ex.Message);
                return false;
            }
            finally
            {
                if (connection != null && connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Delete unnecessary backup files
        /// </summary>
        internal static Boolean BackupFilesCleanup(out String Error)
        {
            // Stays true unless the free-space pass below cannot reach the required free space.
            Boolean returnValue = true;
            Error = "";

            // Backup-Ziel
            String targetPath = GetBackupPath(true);

            // Größe Datenbankdateien in Byte
            Decimal dbSize = DBManagementTools.GetDatabaseSize();
            Decimal freeSpace = 0;
            Decimal minRequiredFreeSpace = 0;

            // Einstellungen des letzten Backups extrahieren
            String maxBackups = GetSysProperty("/System/Settings/Autobackup/", "MaxBackups");
            // Without a MaxBackups setting nothing is rotated and Error stays "".
            if (maxBackups.Length == 0)
            {
                return false; // keine Auto-Backups einstellungen > Abbruch!
            }

            // A non-numeric MaxBackups, or an empty or non-numeric MinFreeMB, throws out of this
            // method because these conversions are not guarded.
            Int16 maxItems = Convert.ToInt16(maxBackups);
            // Converts MB to bytes, e.g. 10000 becomes 10485760000.
            minRequiredFreeSpace = Convert.ToDecimal(GetSysProperty("/System/Settings/Autobackup/", "MinFreeMB")) * 1024 * 1024;

            // Platzangabe des Volumens ermitteln
            freeSpace = PathUtil.GetFreeDiskSpace(targetPath);

            // DB-Dateien verschieben; letzte evtl. löschen
            String ext = ".zip";
            // Works from 10 down to 1 so each file moves into a slot already emptied. With
            // MaxBackups 5, steps 10 to 5 only delete DB10 to DB5 (and their MasterDB twins), and
            // steps 4 to 1 move DB3 to DB4 down to DB.zip to DB1.zip, freeing DB.zip.
            for (Int16 i = 10; i > 0; i--)
            {
                // Zielpfad
                String targetFile = System.IO.Path.Combine(targetPath, "DB" + i.ToString() + ext);
                // Quellpfad
                String sourceFile = System.IO.Path.Combine(targetPath, "DB" + (i - 1 == 0 ? "" : ((Int16)(i - 1)).ToString()) + ext);
                // Zielpfad
                String targetMasterFile = System.IO.Path.Combine(targetPath, "MasterDB" + i.ToString() + ext);
                // Quellpfad
                String sourceMasterFile = System.IO.Path.Combine(targetPath, "MasterDB" + (i - 1 == 0 ? "" : ((Int16)(i - 1)).ToString()) + ext);

                // Zieldatei existiert > löschen
                if (System.IO.File.Exists(targetFile))
                {
                    try
                    {
                        System.IO.File.Delete(targetFile);
                    }
                    catch (Exception)
                    {
                    }
                    // Free space is read again after each delete so the space check below sees the
                    // freed bytes.
                    freeSpace = PathUtil.GetFreeDiskSpace(targetPath);
                }
                if (System.IO.File.Exists(targetMasterFile))
                {
                    try
                    {
                        System.IO.File.Delete(targetMasterFile);
                    }
                    catch (Exception)
                    {
                    }
                    freeSpace = PathUtil.GetFreeDiskSpace(targetPath);
                }

                // Generationenanzahl überschritten?
                if (i < maxItems)
                {
                    // Ausreichend Platz vorhanden?
                    if ((freeSpace - dbSize) > minRequiredFreeSpace)
                    {
                        // Moves only run while free space minus database size exceeds the minimum;
                        // otherwise the source stays and Error is set, but higher slots are still
                        // deleted.
                        if (System.IO.File.Exists(sourceFile))
                        {
                            try
                            {
                                System.IO.File.Move(sourceFile, targetFile);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        if (System.IO.File.Exists(sourceMasterFile))
                        {
                            try
                            {
                                System.IO.File.Move(sourceMasterFile, targetMasterFile);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        // Notes that fewer generations were kept; the method can still return
                        // true.
                        Error = SR.BackupNotEnoughGenerations;
                    }
                }
            }

            // Platz reicht nicht > alte Generationen entfernen
            if ((freeSpace - dbSize) < minRequiredFreeSpace)
            {
                // Second pass, entered only when the rotation left too little room after
                // subtracting the database size.
                returnValue = false;
                Error = SR.BackupNotEnoughFreeSpace;
                // Deletes only DB zips, highest number first; MasterDB files are left in place.
                for (Int16 i = 10; i > 0; i--)
                {
                    // Zieldatei
                    String targetFile = System.IO.Path.Combine(targetPath, "DB" + i.ToString() + ext);
                    if (System.IO.File.Exists(targetFile))
                    {
                        try
                        {
                            System.IO.File.Delete(targetFile);
                        }
                        catch (Exception)
                        {
                        }
                        freeSpace = PathUtil.GetFreeDiskSpace(targetPath);
                        // Stops at the first delete that frees enough room; then the result is
                        // true with the generations message.
                        if ((freeSpace - dbSize) >= minRequiredFreeSpace)
                        {
                            returnValue = true;
                            Error = SR.BackupNotEnoughGenerations;
                            break;
                        }
                    }
                }
            }

            // False means even deleting every DB1 to DB10 zip did not free enough space.
            return returnValue;
        }

        /// <summary>
        /// Returns the parameter with brackets around
        /// e.g. dbo => [dbo]
        /// </summary>
        internal static String QuoteIdentifier(String name)
        {
            // Closing brackets are doubled, e.g. "a]b" becomes "[a]]b]".
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns the parameter as SQL string
        /// ' -> ''
        /// </summary>
        internal static String QuoteString(String text)
        {
            // Single quotes are doubled, e.g. "it's" becomes "'it''s'".
            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Picks the message slot in SetMessage; its name is also matched against PropertyName in
        /// the per-computer cleanup.
        /// </summary>
        internal enum enumMessageType
        {
            Backup,
            Update
        }


       
    }
}
