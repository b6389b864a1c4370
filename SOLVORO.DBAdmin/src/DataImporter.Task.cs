/*
 * Runs one import step on a background thread; the step is a grid row, and each of its child rows
 * is a sub-task. Run builds a DataImporterSingleTask per child row and may skip the whole step
 * when a catalog check query finds data. For form and XML steps it opens the step's zip archive,
 * then sorts the sub-tasks by Order. It runs delete queries from highest to lowest Order, then
 * handles each sub-task in ascending Order: database backup, SQL script batches, form import, XML
 * bulk copy, version cleanup or online update. Progress goes to the shared BackgroundWorker as one
 * encoded number, and most errors are caught, logged and stored on the row while work continues.
 */
using Dorrezo.Evlerio.OnlineUpdate;
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.ComponentModel;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Win.UltraWinDataSource;
using System.Text.RegularExpressions;
using SOLVORO.DBAdmin.Tools;


namespace SOLVORO.DBAdmin
{
    /// <summary>
    /// Holds the state of one import step: its grid row, the thread that runs it, its sub-tasks and
    /// the flags read by the caller. Each call to Run appends the step's child rows to the sub-task
    /// list.
    /// </summary>
    class DataImporterTask
    { 
        /// <summary>
        /// The step's grid row. Run reads its "Schritt" value as the step name and zip base name,
        /// and uses its Index for progress. AddLogError writes into its "Error" cell.
        /// </summary>
        public UltraDataRow row;

        /// <summary>
        /// Set by Start; Dispose only drops this reference.
        /// </summary>
        public Thread thread;
        public bool StartNext;

        /// <summary>
        /// When non-empty, script sub-tasks get a dbo.mygetdate function that returns this date at
        /// 12:00, and their getdate() calls are rewritten to use it. The text goes into CONVERT
        /// with style 104, so it has to be written day.month.year.
        /// </summary>
        public string SetFixedDate = "";
        /// <summary>
        /// Set to true by every AddLogError call and never reset in this class. After the thread
        /// ends, a caller can check it to learn whether any error was recorded.
        /// </summary>
        public bool hasError;

        /// <summary>
        /// Shared with the caller; every progress report from Run goes through it from this task's
        /// own thread. ReportProgress throws unless the worker has progress reporting enabled.
        /// </summary>
        BackgroundWorker _bgWorker;
        /// <summary>
        /// One entry per child row of the step; Run fills it and sorts it by Order.
        /// </summary>
        private List<DataImporterSingleTask> SingleTasks = new List<DataImporterSingleTask>();

        
        private DBUtils dbUtil;
        private ResourceTools resTool;

        /// <summary>
        /// Only stores the row and the worker and creates the DBUtils and ResourceTools helpers; no
        /// database or file work happens until Run.
        /// </summary>
        public DataImporterTask(UltraDataRow row, BackgroundWorker bgWorker)
        {
            this.row = row;
            _bgWorker = bgWorker;
            dbUtil = new DBUtils();
            resTool = new ResourceTools();
        }


        /// <summary>
        /// Ascending comparison on Order, used by List.Sort. That sort is not stable, so sub-tasks
        /// with the same Order value may run in either relative order.
        /// </summary>
        static int CompareOrder(DataImporterSingleTask x, DataImporterSingleTask y)
        {
            if (x.Order < y.Order) return -1;
            if (x.Order > y.Order) return 1;
            return 0;
        }


        /// <summary>
        /// Runs Run on a new thread, which is a foreground thread by default. It returns that
        /// thread so the caller can join or watch it, and also keeps it in the thread field.
        /// </summary>
        public Thread Start()
        {
            thread = new Thread(Run);
            thread.Start();
            return thread;
        }

        /// <summary>
        /// Only clears the thread and row references; it neither stops nor joins a running thread.
        /// The zip archive is closed by Run itself.
        /// </summary>
        public void Dispose()
        {
            thread = null;
            row = null;
        }

        /// <summary>
        /// Turns a value read from the form XML into text. If ToString throws, for example on a
        /// null value, it returns an empty string instead; a DBNull value also gives an empty
        /// string through its own ToString.
        /// </summary>
        private string GetXMLStringValue(object entry) // bricht nicht ab
        {
            string retStr = "";
            try
            {               
                retStr = entry.ToString();
            }
            catch (Exception) { }
            
            return retStr;
        }

        /// <summary>
        /// Works like GetXMLStringValue but falls back to "False" when ToString throws and when it
        /// returns an empty string. So a missing or DBNull flag column is passed on as "False", not
        /// "".
        /// </summary>
        private string GetXMLBoolValue(object entry) // return false when exception
        {
            string retStr = "False";
            try
            {
                retStr = entry.ToString();                
            }
            catch (Exception) { }

            if (retStr.Length == 0) retStr = "False";
            return retStr;
        }

        /// <summary>
        /// Whole import step, run on the task's own thread. Child rows become sub-tasks, and the
        /// first one, in child-row order since sorting comes later, decides the catalog check and
        /// zip opening. Deletes then run in descending Order and the main switch in ascending
        /// Order. The zip opened here is shared by every form and XML sub-task and closed at the
        /// end.
        /// </summary>
        public void Run()
        {
            // Cleared only when the catalog check query returns a value. When false, no delete and
            // no sub-task of the main loop runs.
            bool Execute = true;
            string resourcePath;
            // Stays null unless the step is a form or XML step and the archive opens. Sub-tasks of
            // those types read their XSD and XML entries from it.
            ZipFile zip = null;
            


            // Sub-tasks come from the row's first child band, in the grid's child-row order.
            foreach (UltraDataRow childRow in row.GetChildRows(row.Band.ChildBands[0]))
            {
                SingleTasks.Add(new DataImporterSingleTask(childRow));
            }

            // A backup step only logs a start line here; the backup itself runs in the main loop.
            if (SingleTasks[0].Type == TaskType.Sicherung)
            {
                AddLog($"Start Sicherung {(string)row["Schritt"]}");
                
            }
            else // Prüfe ob Katalog gefüllt ist.
                if (SingleTasks[0].Type == TaskType.XMLDatenMitCheck)
            {
                // Only for a checked XML step: the first sub-task's Query is run, and any returned
                // value means the catalog is already filled.
                AddLog($"      Prüfe Katalog (Build Connection) {(string)row["Schritt"]}");
                // Allows up to 30 open attempts with 4000 ms pauses between them, so the loop
                // waits at most 29 × 4 s = 116 s. It ends as soon as the connection is open.
                int RepeatCon = 30;

                using (SqlConnection conn = dbUtil.GetConnection())
                {
                    // Connection und Query öffnen
                    while ((conn.State == ConnectionState.Closed) && (RepeatCon > 0))
                    {
                        try
                        {
                            conn.Open();
                        }
                        catch (SqlException ex)
                        {
                            // SQL errors go through AddLogError on every failed attempt, which
                            // sets hasError even when a later attempt succeeds.
                            string LogText = "      Prüfe Katalog (Build Connection) " + (string)row["Schritt"] + " Open SQLException : " + ex.Message;

                            AddLogError(LogText, "");
                            AddLog(LogText);
                            RepeatCon--;
                            if (RepeatCon > 0) Thread.Sleep(4000);


                        }
                        catch (Exception ex)
                        {
                            // Other exceptions are only written to the process log until the 30th
                            // failure, which is then recorded as an error.
                            string LogText = "      Prüfe Katalog (Build Connection) " + (string)row["Schritt"] + " Open Exception : " + ex.Message;
                            AddLog(LogText);

                            RepeatCon--;
                            if (RepeatCon == 0)
                            {                                
                                AddLogError(LogText, "");
                            }
                            else
                            {
                                Thread.Sleep(4000);
                            }
                        }
                    }
                    // If every open attempt failed, ExecuteScalar throws on the closed connection
                    // and the general catch below logs it. Execute then stays true.
                    SqlCommand commandCheckCatalog = new SqlCommand((string)SingleTasks[0].row["Query"], conn);
                    // A timeout of 0 lets the query run without a time limit; every command in
                    // this class is set up the same way.
                    commandCheckCatalog.CommandTimeout = 0;

                    try
                    {
                        AddLog("      Prüfe Katalog (Execute command) " + (string)row["Schritt"]);
                        // ExecuteScalar returns null only when the query yields no rows. A first
                        // cell holding SQL NULL comes back as DBNull, which is not null here and
                        // also counts as data present.
                        if (commandCheckCatalog.ExecuteScalar() != null) // Abbruchkriterium gefunden
                        {                            
                            AddLog("      Ende prüfe Katalog (Execute command) " + (string)row["Schritt"] + " Daten sind bereits vorhanden.");
                            Execute = false;

                            // Reports every sub-task at 100 % so the progress display completes
                            // although nothing runs. For step row 1 with child indices 0 to 2, it
                            // sends 102100, 101100 and 100100 in that order.
                            for (int i = SingleTasks.Count; i > 0; i--)
                            {
                                _bgWorker.ReportProgress(GetProgressValue(row, SingleTasks[i - 1].row, 100));
                            }
                        }
                        else
                        {
                            AddLog("      Ende prüfe Katalog (Execute command) " + (string)row["Schritt"] + " Daten sind nicht vorhanden.");
                        }
                    }
                    catch (SqlException ex)
                    {
                        string LogText = "      Prüfe Katalog (Execute command) " + (string)row["Schritt"] + " SQLException : " + ex.Message;
                        // The command text is logged with the error. Execute stays true, so a
                        // failed check leads to a full import.
                        AddLogError(LogText, commandCheckCatalog.CommandText);
                        AddLog(LogText);                        
                    }
                    catch (Exception ex)
                    {
                        string LogText = "      Prüfe Katalog (Execute command) " + (string)row["Schritt"] + " Exception: " + ex.Message;
                        AddLogError(LogText, commandCheckCatalog.CommandText);
                        AddLog(LogText);
                    }
                    finally
                    {
                        // Connection schließen
                        conn.Close();
                    }


                    AddLog("      Ende Prüfe Katalog " + (string)row["Schritt"]);
                }
            }

            // Only form-import and XML steps need the archive, whose file name is the step name
            // plus ".zip".
            if (SingleTasks[0].Type == TaskType.DynFormImport || SingleTasks[0].Type == TaskType.XMLDatenMitCheck || SingleTasks[0].Type == TaskType.XMLDaten)
            {
                if (row["Schritt"] != System.DBNull.Value)
                {

                    //prüfe ob Datei im Online-Unterverzeichnis ist 
                    resourcePath = Path.Combine(Path.Combine(PathUtil.GetDefinitionFileDir().FullName, "Online"), row["Schritt"].ToString() + ".zip");
                    // A copy in the "Online" subfolder of the definition folder comes first. For
                    // step "Kat1", the code looks for Online\Kat1.zip and falls back to Kat1.zip
                    // in the definition folder itself.
                    if (!File.Exists(resourcePath))
                    {
                        resourcePath = Path.Combine(PathUtil.GetDefinitionFileDir().FullName, row["Schritt"].ToString() + ".zip");
                    }
                    else
                    {
                        AddLog($"{row["Schritt"]} Aktualisierte Datendatei gefunden");
                    }

                    // When neither file exists, the error is recorded and zip stays null.
                    if (!File.Exists(resourcePath))
                    {
                        string LogText = $"{row["Schritt"]} nicht gefunden";

                        AddLogError(LogText, "");
                        AddLog(LogText);
                    }
                    else
                    {
                        try
                        {
                            // Open the zip file using the SharpZipLib:
                            zip = new ZipFile(resourcePath);
                            // With IsStreamOwner set, closing the ZipFile at the end of Run also
                            // closes the underlying file stream.
                            zip.IsStreamOwner = true;
                        }
                        catch (Exception ex)
                        {
                            string LogText = $"  Fehler beim Öffnen der Zip-Datei {resourcePath}: {ex.Message}";
                            
                            AddLogError(LogText, "");
                            AddLog(LogText);
                        }
                    }
                }
            }


            // SingleTask entsprechend der Order sortieren
            SingleTasks.Sort(CompareOrder);


            // execute tasks in reverse order
            if (Execute)
            {
                // Walks the sorted list backwards, so delete queries run from the highest Order to
                // the lowest before any import starts. With Orders 1, 2 and 3, deletes run as 3,
                // 2, 1 and the imports later as 1, 2, 3.
                for (int t = SingleTasks.Count; t > 0; t--)
                {
                    DataImporterSingleTask SingleTask = SingleTasks[t-1];

                    if (SingleTask.Type == TaskType.XMLDaten || SingleTask.Type == TaskType.XMLDatenMitCheck)
                    {
                        // Deleting needs a non-empty DelQuery and a step name. The DelQuery cell
                        // is cast to string, so it has to hold a string, not DBNull.
                        if ((string)SingleTask.row["DelQuery"] != "" && row["Schritt"] != System.DBNull.Value)
                        {
                            AddLog("  Start Löschen Katalog (Build Connection) " + (string)row["Schritt"] + " Tabelle " + SingleTask.Tabelle);
                            // Uses the same retry scheme as the catalog check: 30 open attempts, 4
                            // s apart.
                            int RepeatCon = 30;
                            using (SqlConnection conn = dbUtil.GetConnection())
                            {
                                // 25 % marks the start of this sub-task's delete phase.
                                _bgWorker.ReportProgress(GetProgressValue(row, SingleTask.row, 25));
                                // Connection und Query öffnen
                                while ((conn.State == ConnectionState.Closed) && (RepeatCon > 0))
                                {
                                    try
                                    {
                                        conn.Open();
                                    }
                                    catch (SqlException ex)
                                    {
                                        string LogText = "  Löschen Katalog (Build Connection) " + (string)row["Schritt"] + " Tabelle " + SingleTask.row["Tabelle"] + " Open SQLException : " + ex.Message;
                                        AddLogError(LogText, (string)SingleTask.row["DelQuery"]);
                                        AddLog(LogText);
                                        RepeatCon--;
                                        if (RepeatCon > 0) Thread.Sleep(4000);


                                    }
                                    catch (Exception ex)
                                    {
                                        string LogText = "  Löschen Katalog (Build Connection) " + (string)row["Schritt"] + " Tabelle " + SingleTask.row["Tabelle"] + " Open Exception : " + ex.Message;
                                        AddLog(LogText);

                                        RepeatCon--;
                                        if (RepeatCon == 0)
                                        {
                                            AddLogError(LogText, (string)SingleTask.row["DelQuery"]);
                                        }
                                        else
                                        {
                                            Thread.Sleep(4000);
                                        }
                                    }
                                }
                                SqlCommand commandDelete = new SqlCommand((string)SingleTask.row["DelQuery"], conn);
                                commandDelete.CommandTimeout = 0;

                                AddLog("  Start löschen Katalog (Execute Query) " + (string)row["Schritt"] + " Tabelle " + SingleTask.row["Tabelle"]);
                                try
                                {                                    
                                    // A failed delete is recorded with the query text but does not
                                    // stop the later import into the same table.
                                    commandDelete.ExecuteNonQuery();
                                    AddLog("  Ende löschen Katalog (Execute Query) " + (string)row["Schritt"] + " Tabelle " + SingleTask.row["Tabelle"]);
                                }
                                catch (SqlException ex)
                                {                                   
                                    AddLogError("  Löschen Katalog (Execute Query) " + (string)row["Schritt"] + " Tabelle " + SingleTask.row["Tabelle"] + " SQLException : " + ex.Message, (string)SingleTask.row["DelQuery"]);
                                }
                                catch (Exception ex)
                                {                                    
                                    AddLogError("  Löschen Katalog (Execute Query) " + (string)row["Schritt"] + " Tabelle " + SingleTask.row["Tabelle"] + " Exception: " + ex.Message, (string)SingleTask.row["DelQuery"]);
                                }                                
                                finally
                                {
                                    // Connection schließen
                                    conn.Close();
                                }
                            }
                        }
                    }

                    // 50 % marks the end of the delete phase; checked XML sub-tasks get no 50 %
                    // report here.
                    if (SingleTask.Type == TaskType.XMLDaten || SingleTask.Type == TaskType.DynFormImport)
                    {
                        _bgWorker.ReportProgress(GetProgressValue(row, SingleTask.row, 50));
                    }
                }

                // Second pass, in ascending Order. Each sub-task runs the case for its type and
                // then reports 100 %.
                foreach (DataImporterSingleTask SingleTask in SingleTasks)
                {
                    // Reset for each sub-task. It turns false when the archive data cannot be
                    // read, which skips the database part of that sub-task.
                    bool ResDataOk = true;

                    switch (SingleTask.Type)
                    {
                        case TaskType.Sicherung:
                            AddLog("Start Sicherung (Build Connection) " + (string)row["Schritt"]);

                            // The backup Query is a format string whose {0} receives the target
                            // file. First the full path in the backup folder is tried. If the
                            // server rejects that path, the file is written by name only and then
                            // moved.
                            using (SqlConnection conn = dbUtil.GetConnection())
                            {
                                _bgWorker.ReportProgress(GetProgressValue(row, SingleTask.row, 10));

                                // Only one open attempt here, unlike the XML paths. A failure is
                                // recorded, and the backup command below then fails on the closed
                                // connection.
                                if (conn.State == ConnectionState.Closed)
                                {
                                    try
                                    {
                                        conn.Open();
                                    }
                                    catch (SqlException ex)
                                    {
                                        AddLogError("Datensicherung (Build Connection) " + (string)row["Schritt"] + " Tabelle " + SingleTask.row["Tabelle"] + " Open SQLException : " + ex.Message, "");
                                    }
                                    catch (Exception ex)
                                    {
                                        AddLogError("Datensicherung (Build Connection) " + (string)row["Schritt"] + " Tabelle " + SingleTask.row["Tabelle"] + " Open Exception : " + ex.Message, "");
                                    }
                                }

                                string sql = (string)SingleTask.row["Query"];
                                string outBackup = PathUtil.GetDatabaseBackupDir().FullName;
                                // A failure to create the folder is swallowed, and the backup
                                // command below is tried anyway.
                                if (!Directory.Exists(outBackup))
                                {
                                    try
                                    {
                                        Directory.CreateDirectory(outBackup);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                // For a Query such as BACKUP DATABASE x TO DISK='{0}', the {0}
                                // becomes the backup folder joined with the name from
                                // GetBackupFilenameOnly.
                                SqlCommand commandBackup = new SqlCommand(String.Format(sql, System.IO.Path.Combine(outBackup, PathUtil.GetBackupFilenameOnly())), conn);
                                commandBackup.CommandTimeout = 0;

                                // DBPathNotFound selects the retry with a bare file name. doBackup
                                // selects a second move attempt into a fallback folder.
                                bool DBPathNotFound = false;
                                bool doBackup = false;
                                
                                try
                                {
                                    AddLog("Datensicherung (Execute Command) " + (string)row["Schritt"]);
                                    _bgWorker.ReportProgress(GetProgressValue(row, SingleTask.row, 20));
                                    commandBackup.ExecuteNonQuery();
                                }
                                catch (SqlException ex)
                                {
                                    // Number 3201 is the only SQL error that leads to the retry
                                    // below; the code's own comment there calls it the backup path
                                    // not being found. Any other error is recorded and no retry
                                    // happens.
                                    if (ex.Number == 3201)
                                    {
                                        DBPathNotFound = true;
                                    }
                                    else
                                    {
                                        AddLogError("Datensicherung (Execute Command) " + (string)row["Schritt"] + " SQLException: " + ex.Message, sql);
                                    }

                                }
                                catch (Exception ex)
                                {
                                    AddLogError("Datensicherung (Execute Command) " + (string)row["Schritt"] + " Exception: " + ex.Message, sql);
                                }

                                string latestFile = "";
                                // The retry substitutes only the file name, leaving the location
                                // to the server. The newest backup file reported by
                                // GetLatestBackupFile is then moved into the backup folder.
                                if (DBPathNotFound)
                                {
                                    // Pfad für Datensicherung nicht gefunden mit Stanard-Command wiederholen, 
                                    commandBackup = new SqlCommand(String.Format(sql, PathUtil.GetBackupFilenameOnly()), conn);
                                    commandBackup.CommandTimeout = 0;

                                    DBPathNotFound = false;

                                    try
                                    {
                                        AddLog("Datensicherung Pfad:" + outBackup  + " (Execute Command) " + (string)row["Schritt"]);
                                        _bgWorker.ReportProgress(GetProgressValue(row, SingleTask.row, 20));
                                        commandBackup.ExecuteNonQuery();
                                        // Sicherung von Standardpfad nach spez. Pfad verschieben
                                        latestFile = DBManagementTools.GetLatestBackupFile();                                        
                                    }
                                    catch (SqlException ex)
                                    {
                                        // A second 3201 clears latestFile, so no move is
                                        // attempted.
                                        if (ex.Number == 3201)
                                        {
                                            AddLogError("Datensicherung im standard Pfad fehlgeschlagen " + (string)row["Schritt"] + " SQLException: " + ex.Message, sql);
                                            latestFile = "";
                                        }
                                        else
                                        {
                                            AddLogError("Datensicherung (Execute Command) " + (string)row["Schritt"] + " SQLException: " + ex.Message, sql);                                            
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        AddLogError("Datensicherung (Execute Command) " + (string)row["Schritt"] + " Exception: " + ex.Message, sql);
                                    }

                                    // latestFile is non-empty only when the retry ran and
                                    // GetLatestBackupFile returned a path.
                                    if (latestFile.Length > 0)
                                    {
                                        try
                                        {
                                            // If this move throws, the target switches to a
                                            // "backup1" folder under the database folder, and
                                            // doBackup asks for a second move there.
                                            File.Move(latestFile, Path.Combine(outBackup, PathUtil.GetBackupFilenameOnly()));
                                        }
                                        catch (Exception)
                                        {
                                            //catch für Zugriffsfehler Datensicherungsverzeichnis nicht vorhanden
                                            doBackup = true;

                                            outBackup = Path.Combine(PathUtil.GetDatabaseDir().FullName, "backup1");
                                        }
                                    }
                                }
                                // Second move attempt into the fallback folder, creating it first
                                // if needed. doBackup is set only by a failed first move, so a
                                // successful first move, or a retry that never moved anything,
                                // skips this block.
                                if (doBackup)
                                {
                                    // versuche wiederholt das Ausgabeverzeichnis anzulegen
                                    if (!Directory.Exists(outBackup))
                                    {
                                        try
                                        {
                                            Directory.CreateDirectory(outBackup);
                                        }
                                        catch (Exception)
                                        { }
                                    }
                                    try
                                    {
                                        File.Move(latestFile, Path.Combine(outBackup, PathUtil.GetBackupFilenameOnly()));
                                    }
                                    catch (Exception ex)
                                    {
                                        doBackup = true;
                                        outBackup = Path.Combine(PathUtil.GetDatabaseDir().FullName, "backup1");
                                        // A second failed move is logged as an error and the
                                        // remaining sub-tasks continue.
                                        AddLogError("Datensicherung verschieben " + (string)row["Schritt"] + " Exception: " + ex.Message, latestFile);
                                    }
                                }
                                // 90 % after the backup phase; the main loop then adds the final
                                // 100 %.
                                _bgWorker.ReportProgress(GetProgressValue(row, SingleTask.row, 90));

                                AddLog("Ende Sicherung " + (string)row["Schritt"]);
                            }
                            break;

                    // Bearbeitung der Schema-Update-Skripte (Stored Procedurs, post database actions aus Spezialskripten)
                    case TaskType.ProcedureUpdates:
                    case TaskType.SchemaInitialization:
                    case TaskType.PostDBAction:

                        // Script sub-tasks load their SQL text through ResourceTools by file name
                        // and task type. Empty or missing text is recorded with "FileNotFound",
                        // and nothing runs.
                        string resourceString = resTool.GetResourceFileContent(SingleTask.Datei, SingleTask.Type);

                        if (!string.IsNullOrEmpty(resourceString))
                        {

                            AddLog("      Start Schema-Update " + (string)row["Schritt"] + " Tabelle " + (string)SingleTask.row["Tabelle"] + " Ausführen " + SingleTask.Datei);

                            // All batches of one script share this connection. It is opened before
                            // a batch whenever its state is Closed.
                            using (SqlConnection conn = dbUtil.GetConnection())
                            {
                                // aktualisiere angelieferte Daten
                                resourceString = resourceString.Replace("go\r\n", "GO\r\n");
                                // These replacements reduce the many spellings of the batch
                                // separator (mixed case, trailing tabs or spaces, a comment on the
                                // same line) to a bare "GO" line, so the split below can find
                                // them. For example, "\r\ngo \r\n" first becomes "\r\nGO \r\n"
                                // here and then "\r\nGO\r\n" further down. The order matters,
                                // since later entries see text the earlier ones changed.
                                resourceString = resourceString.Replace("\r\ngo", "\r\nGO");
                                resourceString = resourceString.Replace("go \r\n", "GO\r\n");
                                resourceString = resourceString.Replace("\t\t\tGO\r\n", "GO\r\n");
                                resourceString = resourceString.Replace("go\t\t\r\n", "GO\r\n");
                                resourceString = resourceString.Replace("go\t\r\n", "GO\r\n");
                                resourceString = resourceString.Replace("GO\t\r\n", "GO\r\n");
                                resourceString = resourceString.Replace("GO\t   \r\n", "GO\r\n");
                                resourceString = resourceString.Replace("GO\t \r\n", "GO\r\n");
                                resourceString = resourceString.Replace("GO\t\t\r\n", "GO\r\n");
                                resourceString = resourceString.Replace("GO\t \t \r\n", "GO\r\n");
                                resourceString = resourceString.Replace("GO\t\t\t\r\n", "GO\r\n");
                                resourceString = resourceString.Replace("GO\t\t\t\t\r\n", "GO\r\n");
                                resourceString = resourceString.Replace("\tGO\r\n", "GO\r\n");
                                // A trailing comment after the separator is moved onto its own
                                // line, so the separator still stands alone.
                                resourceString = resourceString.Replace("\tGO --", "GO\r\n--");
                                resourceString = resourceString.Replace("go --", "GO\r\n--");
                                resourceString = resourceString.Replace("Go\r\n", "GO\r\n");
                                resourceString = resourceString.Replace("GO     \r\n", "GO\r\n");
                                resourceString = resourceString.Replace("GO    \r\n", "GO\r\n");
                                resourceString = resourceString.Replace("GO   \r\n", "GO\r\n");
                                resourceString = resourceString.Replace("GO  \r\n", "GO\r\n");
                                resourceString = resourceString.Replace("GO \r\n", "GO\r\n");
                                resourceString = resourceString.Replace("Go   \r\n", "GO\r\n");
                                resourceString = resourceString.Replace("Go  \r\n", "GO\r\n");
                                resourceString = resourceString.Replace("Go \r\n", "GO\r\n");
                                // The character ý is removed from the whole script before
                                // splitting.
                                resourceString = resourceString.Replace("ý", "");
                                // A separator splits the script only when surrounded by CRLF line
                                // breaks. A script with bare LF line ends is not split and runs as
                                // a single command.
                                string[] sSeparator = new string[] { "\r\nGO\r\n" };
                                
                                // Prepends two batches: switching to the evlerio database and
                                // recreating dbo.mygetdate so it returns the fixed date at 12:00.
                                // Single quotes in SetFixedDate are doubled, so the value stays
                                // one SQL literal.
                                if (SetFixedDate.Length > 0)
                                {
                                    resourceString = "use evlerio\r\nGO\r\nIF object_id(N'dbo.mygetdate', N'FN') IS NOT NULL DROP FUNCTION mygetdate\r\nGO\r\nCREATE FUNCTION mygetdate ()  RETURNS datetime AS  BEGIN" + "   RETURN (CONVERT(DATETIME, '" + SetFixedDate.Replace("'", "''") + " 12:00', 104))  END" + "\r\nGO\r\n" + resourceString;
                                }

                                // Empty pieces, such as those between two separators in a row, are
                                // dropped.
                                string[] singleCommands = resourceString.Split(sSeparator, StringSplitOptions.RemoveEmptyEntries);

                                // iProg is each batch's share of 1,000,000, and iProg × i / 10000
                                // turns it into a percent. With 3 batches, iProg is 333333 and the
                                // reports are 33, 66 and 99 %; the final 100 % comes after the
                                // switch.
                                int iProg = (1000000 / singleCommands.GetLength(0));
                                int i = 0;
                                foreach (var singleCommand in singleCommands)
                                {

                                    if (conn.State == ConnectionState.Closed)
                                    {
                                        try
                                        {
                                            conn.Open();
                                        }
                                        catch (SqlException ex)
                                        {
                                            string LogText = "      Schema-Update (Build Connection) " + (string)row["Schritt"] + " Tabelle " + SingleTask.row["Tabelle"] + " Open SQLException : " + ex.Message;
                                            AddLogError(LogText, singleCommand);
                                            AddLog(LogText);

                                        }
                                        catch (Exception ex)
                                        {
                                            string LogText = "      Schema-Update (Build Connection) " + (string)row["Schritt"] + " Tabelle " + SingleTask.row["Tabelle"] + " Open Exception : " + ex.Message;
                                            AddLogError(LogText, singleCommand);
                                            AddLog(LogText);
                                        }
                                    }

                                    // Removes a "\r\nGO" left at the end of a piece when only
                                    // spaces or tabs follow it before a line end or the end of
                                    // text. A script ending "SELECT 1\r\nGO" thus yields "SELECT
                                    // 1", because the split only catches separators followed by a
                                    // line break.
                                    string cmdtext = Regex.Replace(singleCommand, @"\r\nGO(?=[ \t]*(\r?\n|$))", "");
                                    // Batches that mention mygetdate, including the function's own
                                    // CREATE batch, are left alone; otherwise its "mygetdate ()"
                                    // would match the second pattern and become
                                    // "mydbo.mygetdate()". Elsewhere "getdate()" and "getdate ()"
                                    // are rewritten in any letter case.
                                    if (SetFixedDate.Length > 0 & !cmdtext.Contains("mygetdate"))
                                    {
                                        cmdtext = Regex.Replace(cmdtext, @"getdate\(\)", "dbo.mygetdate()", RegexOptions.IgnoreCase);
                                        cmdtext = Regex.Replace(cmdtext, @"getdate \(\)", "dbo.mygetdate()", RegexOptions.IgnoreCase);                                        
                                    }

                                    SqlCommand command = new SqlCommand(cmdtext, conn);
                                    command.CommandTimeout = 0;

                                    try
                                    {                                            
                                        // A failing batch is recorded with its text, and the loop
                                        // goes on with the next batch, so one error does not stop
                                        // the rest of the script.
                                        command.ExecuteNonQuery();                                    
                                    }
                                    catch (SqlException ex)
                                    {
                                        string LogText = "      Schema-Update (Execute Command) " + (string)row["Schritt"] + " Tabelle " + (string)SingleTask.row["Tabelle"] + " SQLException: " + ex.Message;
                                        AddLogError(LogText, cmdtext);
                                        AddLog(LogText);                                       
                                    }
                                    catch (Exception ex)
                                    {
                                        string LogText = "      Schema-Update (Execute Command) " + (string)row["Schritt"] + " Tabelle " + (string)SingleTask.row["Tabelle"] + " SQLException: " + ex.Message;
                                        AddLogError(LogText, cmdtext);
                                        AddLog(LogText);                                       
                                    }

                                    i++;
                                    _bgWorker.ReportProgress(GetProgressValue(row, SingleTask.row, (iProg * i) / 10000));
                                }
                                // Connection schließen
                                conn.Close();

                              
                            }
                            // Logged after all batches, whether or not some of them failed.
                            AddLog("      Ende Schema-Update " + (string)row["Schritt"] + " Tabelle " + (string)SingleTask.row["Tabelle"] + " Ausführen " + SingleTask.Datei);
                        }
                        else
                        {
                            string LogText = "      Schema-Update " + (string)row["Schritt"] + " Tabelle " + (string)SingleTask.row["Tabelle"] + " Ausführen Exception: " + SingleTask.Datei + " nicht vorhanden";
                            AddLogError(LogText, "FileNotFound");
                            AddLog(LogText);
                        }
                        break;

                    case TaskType.DynFormImport:
                        _bgWorker.ReportProgress((GetProgressValue(row, SingleTask.row, 60)));
                        AddLog("        Start Import DynForms (" + (string)row["Schritt"] + ") per DynForm_StoreForm");

                        // Only sub-tasks whose Tabelle equals "DynForm_Form" import forms. Any
                        // other table name just reports 100 %.
                        if (((string)SingleTask.row["Tabelle"]).CompareTo("DynForm_Form") == 0) // Import von DynForm_Form nach DynFormServices
                        {
                            // The archive entry name is Datei minus the step name and one
                            // separator character. Step "Kat1" with Datei "Kat1_Forms" gives id
                            // "Forms" and the entries Forms.xsd and Forms.xml.
                            string id = SingleTask.Datei.Substring(row["Schritt"].ToString().Length + 1);

                            // Read XSD & XML from archive
                            var set = new DataSet();
                            DataTable datatable = null;
                            ResDataOk = true;
                            try
                            {
                                ZipEntry entry = zip.GetEntry(id + ".xsd");
                                if (entry == null)
                                    throw new ArgumentException(id + ".xsd not found in Zip");
                                // Reading the schema first defines the table and its column types.
                                // ReadXml then fills set.Tables[0] with typed values, which the
                                // DateTime casts below rely on.
                                set.ReadXmlSchema(zip.GetInputStream(entry));
                                datatable = set.Tables[0];
                                entry = zip.GetEntry(id + ".xml");
                                if (entry == null)
                                    throw new ArgumentException(id + ".xml not found in Zip");

                                set.ReadXml(zip.GetInputStream(entry));

                            }
                            catch (Exception ex)
                            {
                                // A missing entry or read failure is recorded and skips the
                                // database part of this sub-task.
                                ResDataOk = false;
                                string LogText = "        Lesen der Daten DynForms (" + (string)row["Schritt"] + ") per DynForm_StoreForm Exception: " + ex.Message;
                                AddLogError(LogText, "Einlesen der Daten aus " + id);
                                AddLog(LogText);


                            }
                            _bgWorker.ReportProgress((GetProgressValue(row, SingleTask.row, 50)));

                            // DynForms einfügen
                            if (ResDataOk && datatable.Rows.Count > 0)
                            {
                                using (SqlConnection conn = dbUtil.GetConnection())
                                {

                                    // Inside this loop, row is the XML data row, hiding the task's
                                    // row field. One stored-procedure call is made per form row.
                                    foreach (DataRow row in datatable.Rows)
                                    {
                                        if (conn.State == ConnectionState.Closed)
                                        {
                                            try
                                            {
                                                conn.Open();
                                            }
                                            catch (SqlException ex)
                                            {
                                                string LogText = "        Import Dynforms (Build Connection) Tabelle " + SingleTask.row["Tabelle"] + " Open SQLException : " + ex.Message;
                                                AddLogError(LogText, "");
                                                AddLog(LogText);

                                            }
                                            catch (Exception ex)
                                            {
                                                string LogText = "        Import Dynforms (Build Connection) Tabelle " + SingleTask.row["Tabelle"] + " Open Exception : " + ex.Message;
                                                AddLogError(LogText, "");
                                                AddLog(LogText);
                                            }
                                        }
                                        // ValidFrom and ValidTo have to hold DateTime values and
                                        // are passed on as yyyyMMdd strings.
                                        string validFrom = String.Format("{0:yyyyMMdd}", (DateTime)row["ValidFrom"]);
                                        string validTo = String.Format("{0:yyyyMMdd}", (DateTime)row["ValidTo"]);
                                        // Passes 32 values by position as @p0 to @p31, so their
                                        // order has to match the parameter order of
                                        // DynForm_StoreForm. Columns that may be empty go through
                                        // GetXMLStringValue or GetXMLBoolValue; the directly cast
                                        // columns have to hold strings.
                                        object[] storeFormArgs = new object[] {
                                            (string)row["FormName"],
                                            validFrom,
                                            (string)row["FormDef"],
                                            row["ReadOnly"].ToString(),
                                            (string)row["DisplayName"],
                                            (string)row["Description"],
                                            (string)row["Locator"],
                                            row["PublishInUi"].ToString(),
                                            row["LocatorOrder"].ToString(),
                                            (string)row["Locale"],
                                            (string)row["Author"],
                                            (string)row["Version"],
                                            validTo,
                                            (string)row["PublicationState"],
                                            (string)row["CompletionState"],
                                            (string)row["Shortcut"],
                                            (string)row["AlternativeDisplayName"],
                                            GetXMLStringValue(row["ProfileDisplay"]),
                                            GetXMLStringValue(row["FormGroup"]),
                                            GetXMLBoolValue(row["HideInProfiles"]),
                                            GetXMLStringValue(row["ClientVersion"]),
                                            GetXMLStringValue(row["KVRegion"]),
                                            GetXMLStringValue(row["IdentifyingNames"]),
                                            GetXMLBoolValue(row["IsIntendedToPatients"]),
                                            GetXMLBoolValue(row["IsIntendedToCareproviders"]),
                                            GetXMLBoolValue(row["EditAfterPrintAllowed"]),
                                            GetXMLBoolValue(row["IsBlancForm"]),
                                            GetXMLBoolValue(row["IsFullPrint"]),
                                            GetXMLBoolValue(row["IsCarbon"]),
                                            row["PageSize"].ToString(),
                                            GetXMLBoolValue(row["Portrait"]),
                                            GetXMLStringValue(row["SortIndex"])
                                        };
                                        SqlCommand sqlDynForm_StoreForm = new SqlCommand();
                                        sqlDynForm_StoreForm.Connection = conn;
                                        String strDynForm_StoreForm = "exec [dbo].[DynForm_StoreForm]";
                                        // Builds "exec [dbo].[DynForm_StoreForm] @p0, @p1, …,
                                        // @p31" and adds each value as the parameter of that name.
                                        // AddWithValue infers the type from the value.
                                        for (int argIndex = 0; argIndex < storeFormArgs.Length; argIndex++)
                                        {
                                            string paramName = "@p" + argIndex;
                                            strDynForm_StoreForm += (argIndex == 0 ? " " : ", ") + paramName;
                                            sqlDynForm_StoreForm.Parameters.AddWithValue(paramName, storeFormArgs[argIndex]);
                                        }
                                        sqlDynForm_StoreForm.CommandText = strDynForm_StoreForm;
                                        sqlDynForm_StoreForm.CommandTimeout = 0;
                                        try
                                        {
                                            // A failing form is recorded with the exec text, and
                                            // the next form row is still sent.
                                            sqlDynForm_StoreForm.ExecuteNonQuery();  
                                        }
                                        catch (SqlException ex)
                                        {
                                            string LogText = "        Import Dynforms (Execute Command) per DynForm_StoreForm SQLException: " + ex.Message;
                                            AddLogError(LogText, strDynForm_StoreForm);
                                            AddLog(LogText);
                                        }
                                        catch (Exception ex)
                                        {
                                            string LogText = "        Import Dynforms (Execute Command) per DynForm_StoreForm Exception: " + ex.Message;
                                            AddLogError(LogText, strDynForm_StoreForm);
                                            AddLog(LogText);
                                        }
                                    }

                                    conn.Close();
                                }
                            }
                        }
                        else
                        {
                            // Non-form table names do nothing but mark this sub-task complete.
                            _bgWorker.ReportProgress((GetProgressValue(row, SingleTask.row, 100)));
                        }
                        AddLog("        Ende Import DynForms (" + (string)row["Schritt"] + ") per DynForm_StoreForm");
                        break;

                    case TaskType.XMLDaten:
                    case TaskType.XMLDatenMitCheck:
                        _bgWorker.ReportProgress(GetProgressValue(row, SingleTask.row, 60));

                        // XML sub-tasks load one table from the archive and bulk-copy it; a step
                        // name is required.
                        if (row["Schritt"] != System.DBNull.Value)
                        {
                            // Uses the same id rule as the form import.
                            string id = SingleTask.Datei.Substring(row["Schritt"].ToString().Length + 1);
                            AddLog("          Start Import Katalog " + (string)row["Schritt"] + " Tabelle " + (string)SingleTask.row["Tabelle"] + " XML Import " + id);


                            // Read XSD & XML from archive
                            var set = new DataSet();
                            DataTable datatable = null;
                            ResDataOk = true;
                            try
                            {
                                ZipEntry entry = zip.GetEntry(id + ".xsd");
                                // A missing .xsd marks the data unusable without any log entry,
                                // while a missing .xml is recorded as an error.
                                if (entry == null)
                                {
                                    ResDataOk = false;
                                }
                                else
                                {
                                    set.ReadXmlSchema(zip.GetInputStream(entry));
                                    datatable = set.Tables[0];
                                    entry = zip.GetEntry(id + ".xml");
                                    if (entry == null)
                                        throw new ArgumentException(id + ".xml not found in Zip");

                                    set.ReadXml(zip.GetInputStream(entry));
                                }
                            }
                            catch (Exception ex)
                            {
                                string LogText = "          Lesen der Daten Import Katalog " + (string)row["Schritt"] + " Tabelle " + (string)SingleTask.row["Tabelle"] + " Exception: " + ex.Message;
                                AddLogError(LogText, "Einlesen der Daten aus " + id);
                                AddLog(LogText);
                                ResDataOk = false;
                            }
                            // 75 % once the archive data has been read.
                            _bgWorker.ReportProgress(GetProgressValue(row, SingleTask.row, 75));


                            if (ResDataOk && datatable.Rows.Count > 0)
                            {
                                // Uses the same 30-attempt retry with 4 s pauses as the other XML
                                // paths.
                                int RepeatCon = 30;
                                using (SqlConnection conn = dbUtil.GetConnection())
                                {
                                    // Connection und Query öffnen
                                    while ((conn.State == ConnectionState.Closed) && (RepeatCon > 0))
                                    {
                                        try
                                        {
                                            conn.Open();
                                        }
                                        catch (SqlException ex)
                                        {
                                            string LogText = "          Import Katalog (Build Connection) " + (string)row["Schritt"] + " Tabelle " + SingleTask.row["Tabelle"] + " Open SQLException : " + ex.Message;
                                            AddLogError(LogText, "");
                                            AddLog(LogText);
                                            RepeatCon--;
                                            if (RepeatCon > 0) Thread.Sleep(4000);

                                        }
                                        catch (Exception ex)
                                        {
                                            string LogText = "          Import Katalog (Build Connection) " + (string)row["Schritt"] + " Tabelle " + SingleTask.row["Tabelle"] + " Open Exception : " + ex.Message;

                                            AddLog(LogText);

                                            RepeatCon--;
                                            if (RepeatCon == 0)
                                            {
                                                AddLogError(LogText, "");
                                            }
                                            else
                                            {
                                                Thread.Sleep(4000);
                                            }
                                        }
                                    }

                                    // KeepIdentity writes the identity values from the XML instead
                                    // of new ones, TableLock takes a bulk table lock, and
                                    // KeepNulls keeps NULLs instead of column defaults. A null
                                    // transaction argument means no explicit transaction is used.
                                    using (SqlBulkCopy bulkUpdate = new SqlBulkCopy(conn, SqlBulkCopyOptions.KeepIdentity | SqlBulkCopyOptions.TableLock | SqlBulkCopyOptions.KeepNulls, null))
                                    {
                                        // Each column maps to the destination column of the same
                                        // name, so the table named in Tabelle needs every column
                                        // the XSD defines.
                                        foreach (DataColumn c in datatable.Columns)
                                            bulkUpdate.ColumnMappings.Add(c.ColumnName, c.ColumnName);

                                        bulkUpdate.DestinationTableName = SingleTask.Tabelle;
                                        // Records which step was running, so the error log names
                                        // either the bulk copy or the PostQuery text.
                                        string cmdString = "";
                                        try
                                        {
                                            cmdString = "BulkCopy WriteToServer";
                                            bulkUpdate.BulkCopyTimeout = 0;
                                            bulkUpdate.WriteToServer(datatable);

                                            // PostQuery runs only after a successful bulk copy, on
                                            // the same connection; its cell has to hold a string.
                                            if(((string)SingleTask.row["PostQuery"]).Length > 0)
                                            {
                                                cmdString = "Execute " + (string)SingleTask.row["PostQuery"];
                                                SqlCommand commandPostQuery = new SqlCommand((string)SingleTask.row["PostQuery"], conn);
                                                commandPostQuery.CommandTimeout = 0;
                                                commandPostQuery.ExecuteNonQuery();
                                            }

                                            AddLog("          Ende Import Katalog (Bulkcopy) " + (string)row["Schritt"] + " Tabelle " + (string)SingleTask.row["Tabelle"] + " XML Import " + id);
                                        }
                                        catch (SqlException ex)
                                        {
                                            String errLogText = "          Import Katalog (Bulkcopy) " + (string)row["Schritt"] + " Tabelle " + (string)SingleTask.row["Tabelle"] + " SQLException: " + ex.Message;
                                            AddLogError(errLogText, cmdString);
                                            AddLog(errLogText);
                                        }
                                        catch (Exception ex)
                                        {
                                            String errLogText = "          Import Katalog (Bulkcopy) " + (string)row["Schritt"] + " Tabelle " + (string)SingleTask.row["Tabelle"] + " Exception: " + ex.Message;
                                            AddLogError(errLogText, cmdString);
                                            AddLog(errLogText);
                                        }
                                        
                                        bulkUpdate.Close();
                                       
                                    }
                                    conn.Close();
                                }
                            }
                        }
                        break;
                    case TaskType.DeleteOldSU:
                        AddLog("      Start DeleteOldSU");
                        // Calls COMM_DeleteVersionOfDatabase with the product version from
                        // DBManagementTools, placed inside the SQL text as a quoted literal. There
                        // is no try block around this call.
                        SOLVORO.DBAdmin.Tools.DBManagementTools.ExecSQLfromString("EXEC COMM_DeleteVersionOfDatabase '" + DBManagementTools.GetProduktVersion() + "'");
                        AddLog("      Ende DeleteOldSU");
                        break;
                    case TaskType.GetSU:

                        AddLog("      Start GetSU");
                        try
                        {
                            // Runs the online update process. A false result and an exception are
                            // both only written to the process log, so neither sets hasError or
                            // the row's Error cell.
                            UpdateProcess updateprocess = new UpdateProcess();
                            bool bRes = updateprocess.Execute();
                            if (!bRes)
                            {
                                string LogText = "          PostDBAction Install Online Updates failed";
                                AddLog(LogText);
                            }
                            else
                                AddLog("      Ende GetSU");


                        }
                        catch (Exception ex)
                        {
                            string LogText = "          PostDBAction Install Online Updates failed Exception: " + ex.Message;
                            AddLog(LogText);;
                        }

                        break;

                    default:
                            break;
                    }
                    // Sent after every sub-task, whatever its outcome.
                    _bgWorker.ReportProgress(GetProgressValue(row, SingleTask.row, 100));
                }


            }
            // Closes the archive once all sub-tasks are done; this is also reached when Execute is
            // false.
            if (zip != null)
            {
                zip.Close();
                zip = null;
            }
        }

        /// <summary>
        /// Packs three values into one progress number: step row index × 100000 + sub-task row
        /// index × 1000 + percent. Step 2, sub-task 3 at 50 % gives 203050. The parts stay apart
        /// only while percent is below 1000 and the sub-task index below 100.
        /// </summary>
        private int GetProgressValue(UltraDataRow row1, UltraDataRow row2, int percent)
        {
            return ((row1.Index * 100000) + (row2.Index *1000) + percent);
        }

        /// <summary>
        /// Writes the message and the command to the error log, marks the task as failed and stores
        /// the text on the step's row. Each call overwrites the earlier Error text, so the row
        /// keeps only the last error.
        /// </summary>
        private void AddLogError(String LogText, String Cmd)
        {
            LoggingTool.LogError(LogText);
            LoggingTool.LogError(String.Format("Cmd: {0}", Cmd));
            hasError = true;
            row["Error"] = LogText + " " + Cmd;

        }

        /// <summary>
        /// For progress messages only; it changes neither hasError nor the row.
        /// </summary>
        private void AddLog(String LogText)
        {
            LoggingTool.LogProcess(LogText);
        }
    }
}
