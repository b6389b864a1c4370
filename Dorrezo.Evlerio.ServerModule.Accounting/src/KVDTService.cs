/*
 * Runs KVDT accounting for one surgery cost center and quarter on a background thread, and lets
 * clients poll for the outcome by a process id. DoAccounting registers an AccountingProcessWrapper
 * in the shared static _AccountingProcesses map under a "quarter_BSNR" id. It then starts a worker
 * that loads Scheine, filters them and builds an AccountingResult; for a non-test run without
 * errors, the worker writes a backup folder and marks the Scheine accounted in one transaction.
 * Clients poll AccountingFinished or GetAccountingStatus, then call GetResult, which removes the
 * entry. SetScheinAccounted, CancelAccounting and UndoAccounting later confirm, cancel or reverse
 * a run, using either the registered wrapper or the backup folder, and every access to the map
 * happens under a lock on the map itself.
 */
using System;
using Microsoft.Web.Services3;
using System.Data;
using System.Diagnostics;
using System.Web;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Collections.Generic;
using System.Configuration;
using System.Security.Principal;
using System.Threading;
using System.Xml;
using Dorrezo.Evlerio.Security;
using System.Security.Permissions;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
    /// <summary>
    /// KVDTService-Klasse
    /// </summary>
    [PolicyAttribute("ServerPolicy")]
    [WebService(Namespace = "http://vendor.example/p4m", Name = "KVDTService")]
    internal class KVDTService : IKVDTService, IDisposable
    {
        /// <summary>
        /// Shared by every service instance and every thread, and keyed by the id from
        /// CheckAccountingInProgress. An entry lives from DoAccounting until GetResult,
        /// SetScheinAccounted(true) or CancelOrUndoAccounting removes it. While it exists, a new
        /// run for the same quarter and BSNR is refused.
        /// </summary>
        private static Dictionary<string, AccountingProcessWrapper> _AccountingProcesses = new Dictionary<string, AccountingProcessWrapper>();

        #region IKVDTService Members

        /// <summary>
        /// Startet den Abrechnungsprozess fuer die angeforderten KVkartenDaten
        /// </summary>
        /// <param name="config">AccountingConfiguration</param>
        [DorrezoPermission(SecurityAction.Demand, Name = "Accounting.Kvdt")]
        public string DoAccounting(AccountingConfig config)
        {
            // Captured by the worker delegate and set there through FilterScheine's out parameter;
            // the outer method never reads it.
            bool accountable = false;
            // Loads the cost center into the instance field _CostCenter. The worker later reads
            // that field through this instance when it runs, not from a copy taken here.
            InitCostCenter(config.SurgeryId);

            {
                // Holding the lock across the in-progress check and the Add makes the two atomic,
                // so two concurrent calls for the same quarter and BSNR cannot both register. The
                // worker is started inside the lock but never takes the lock itself.
                lock (_AccountingProcesses)
                {
                    try
                    {
                        // Throws a SoapException when an entry for this quarter and BSNR already
                        // exists; the catch below rewraps it.
                        string processid = CheckAccountingInProgress(config);

                        AccountingProcessWrapper wrapper = new AccountingProcessWrapper();
                        _AccountingProcesses.Add(processid, wrapper);

                        // Runs on the new thread, so its returns and exceptions reach the client
                        // only through the wrapper. Its finally block marks the run Finished in
                        // every case, so pollers see completion whether the run succeeded, found
                        // nothing or failed.
                        ThreadStart ts = new ThreadStart(delegate
                        {
                            DbContext context = null;
                            try
                            {
                                // The worker opens its own DbContext because it outlives this
                                // request; the finally block disposes it.
                                context = new DbContext();
                                wrapper.AccountingStatus = AccountingStatus.Processing;

                                List<KVKScheinContainer> scheine = KVDTTools.GetPatientScheinMap(config, _CostCenter, context);
                                // Runs before FilterScheine and GetCon, so config.LANRs reflects
                                // the Leistungen of every loaded Schein, including ones later
                                // filtered out.
                                SetLanrsToConfig(config, scheine);

                                Dictionary<ScheinUntergruppe, int> accountedScheine = new Dictionary<ScheinUntergruppe, int>();
                                Dictionary<ScheinUntergruppe, int> notAccountedScheine = new Dictionary<ScheinUntergruppe, int>();
                                Dictionary<ScheinUntergruppe, int> oldAccountedScheine = new Dictionary<ScheinUntergruppe, int>();
                                Dictionary<ScheinUntergruppe, int> oldNotAccountedScheine = new Dictionary<ScheinUntergruppe, int>();

                                // Fills the four count dictionaries per ScheinUntergruppe and sets
                                // accountable. The returned map holds each Schein's messages,
                                // which may include ones below Error severity.
                                Dictionary<Schein, List<ErrorMessage>> errors = KVDTTools.FilterScheine(config, scheine, out accountable, accountedScheine, notAccountedScheine, oldAccountedScheine, oldNotAccountedScheine, context);

                                // With OnlyValidSchein, any Schein carrying a Critical or Error
                                // message is dropped together with its messages, while kept
                                // Scheine retain their lesser messages. For example, three Scheine
                                // where one has an Error and one only a Warning leave two Scheine
                                // and one entry in the error map.
                                if (config.OnlyValidSchein && scheine.Count > 0)
                                {
                                    List<KVKScheinContainer> validScheine = new List<KVKScheinContainer>();
                                    bool isOk = false;
                                    Dictionary<Schein, List<ErrorMessage>> validErrors = new Dictionary<Schein, List<ErrorMessage>>();
                                    foreach (KVKScheinContainer container in scheine)
                                    {
                                        isOk = true;
                                        if (errors.ContainsKey(container.Schein))
                                        {
                                            // Copied first and removed again below if a blocking
                                            // message is found, so validErrors ends up holding
                                            // only messages of kept Scheine.
                                            validErrors.Add(container.Schein, errors[container.Schein]);
                                            foreach (ErrorMessage msg in errors[container.Schein])
                                            {
                                                if (msg.Serverity == ErrorSeverity.Critical || msg.Serverity == ErrorSeverity.Error)
                                                {
                                                    isOk = false;
                                                    break;
                                                }
                                            }
                                        }
                                        if (isOk)
                                        {
                                            validScheine.Add(container);
                                        }
                                        else
                                        {
                                            validErrors.Remove(container.Schein);
                                        }
                                    }
                                    scheine = validScheine;
                                    errors = validErrors;
                                }

                                // OnlyValidSchein forces generation even when FilterScheine did
                                // not mark the set accountable, since the remaining Scheine have
                                // already passed the severity check above.
                                if (accountable || config.OnlyValidSchein)
                                {
                                    if (scheine.Count > 0)
                                    {
                                        AccountingResult con = KVDTTools.GetCon(wrapper, scheine, config, _CostCenter);
                                        con = KVDTTools.ExtractAccountingResultErrors(con, errors);

                                        // A test run, or a result carrying Critical or Error
                                        // severity, is not persisted, but it is still handed back
                                        // to the client. Otherwise the counts are copied into the
                                        // result, a result folder is created under the BSNR, the
                                        // backup is written, and only then are the Scheine marked
                                        // accounted.
                                        if (con.ErrorSeverity != ErrorSeverity.Critical && con.ErrorSeverity != ErrorSeverity.Error && !con.Config.TestRun)
                                        {
                                            SetAccountedCountInformation(con, accountedScheine, notAccountedScheine, oldAccountedScheine, oldNotAccountedScheine);
                                            System.IO.DirectoryInfo fiDir = KVDTTools.CreateResultFolder(con, _CostCenter.BSNR);
                                            KVDTTools.WriteResultBackup(con, fiDir);
                                            // The transaction covers only the marking of Scheine.
                                            // An exception here skips Commit and goes to the
                                            // catch, which stores it in the wrapper.
                                            context.BeginTransaction();
                                            KVDTTools.SetScheineAccounted(con, scheine, true, _CostCenter.BSNR, context);
                                            context.Commit();
                                        }

                                        // Set before the finally block runs, so GetResult returns
                                        // this result rather than an exception.
                                        wrapper.Result = con;
                                        return;
                                    }
                                }
                                if (scheine.Count == 0)
                                {
                                    // An empty set with no messages, or any empty set under
                                    // OnlyValidSchein, counts as a failure: the exception is
                                    // caught below and later surfaced by GetResult. An empty set
                                    // that does carry messages falls through to an errors-only
                                    // result.
                                    if (errors.Count == 0 || config.OnlyValidSchein)
                                    {
                                        string msg = SR.NoScheineFound;
                                        Log.Error(String.Format("KVDTService: DoAccounting. {0}", msg));
                                        throw new Exception(msg);
                                    }
                                }

                                // Reached when the set was not accountable, or was empty but
                                // carried messages. The result then holds only the extracted
                                // errors plus the config stamped with the current user and time.
                                // The finally block overwrites this status with Finished.
                                wrapper.AccountingStatus = AccountingStatus.NoScheineForAccounting;
                                config.CreatedBy = World.Instance.CurrentUser.Name;
                                config.CreationDate = DateTime.Now;
                                wrapper.Result = KVDTTools.ExtractAccountingResultErrors(new AccountingResult(), errors);
                                wrapper.Result.Config = config;
                                return;
                            }
                            catch (Exception ex)
                            {
                                Log.Error(ex.Message, ex);
                                // The inner exception is kept so that GetResult can later rethrow
                                // this SoapException to the client.
                                wrapper.ExceptionOccured = new SoapException(ex.Message, XmlQualifiedName.Empty, ex.InnerException);
                            }
                            finally
                            {
                                wrapper.AccountingStatus = AccountingStatus.Finished;
                                if (context != null)
                                    context.Dispose();
                            }
                        });

                        // Status is set to Started before Start. The worker later moves it to
                        // Processing, and its finally block moves it to Finished.
                        Thread accounting = new Thread(ts);
                        wrapper.Process = accounting;
                        wrapper.AccountingStatus = AccountingStatus.Started;
                        accounting.Start();
                        // The caller polls with this id, which is the same quarter-and-BSNR key
                        // checked above.
                        return processid;
                    }
                    catch (Exception ex)
                    {
                        Log.Error("KVDTService: DoAccounting.", ex);
                        // Any failure before the thread starts, including the in-progress
                        // SoapException, reaches the client as a plain Exception carrying only the
                        // message and the inner exception.
                        throw new Exception(ex.Message, ex.InnerException);
                    }
                }
            }
        }

        /// <summary>
        /// Copies each ScheinUntergruppe count from the four filter dictionaries into the matching
        /// dictionaries of the result; only a persisted run calls it.
        /// </summary>
        private static void SetAccountedCountInformation(AccountingResult result, Dictionary<ScheinUntergruppe, int> accountedScheine, Dictionary<ScheinUntergruppe, int> notAccountedScheine, Dictionary<ScheinUntergruppe, int> oldAccountedScheine, Dictionary<ScheinUntergruppe, int> oldNotAccountedScheine)
        {
            foreach (KeyValuePair<ScheinUntergruppe, int> pair in accountedScheine)
                result.AccountedScheineCount.Add(pair.Key, pair.Value);
            foreach (KeyValuePair<ScheinUntergruppe, int> pair in notAccountedScheine)
                result.NotAccountedScheineCount.Add(pair.Key, pair.Value);
            foreach (KeyValuePair<ScheinUntergruppe, int> pair in oldAccountedScheine)
                result.OldAccountedScheineCount.Add(pair.Key, pair.Value);
            foreach (KeyValuePair<ScheinUntergruppe, int> pair in oldNotAccountedScheine)
                result.OldNotAccountedScheineCount.Add(pair.Key, pair.Value);
        }

        /// <summary>
        /// Builds the process id and refuses a second concurrent run. It has no lock of its own and
        /// relies on DoAccounting holding the map lock.
        /// </summary>
        private string CheckAccountingInProgress(AccountingConfig config)
        {
            try
            {
                // For example, quarter value Q and BSNR B give "Q_B", so runs for different cost
                // centers in the same quarter can proceed in parallel.
                string processid = config.Quartal + "_" + _CostCenter.BSNR;
                if (_AccountingProcesses.ContainsKey(processid))
                    throw new SoapException(SR.AccountingInProgress, XmlQualifiedName.Empty);
                return processid;
            }
            catch (Exception ex)
            {
                Log.Error("KVDTService: CheckAccountingInProgress.", ex);
                // Also catches the in-progress SoapException thrown above and wraps it in a new
                // SoapException with the same message.
                throw new SoapException(ex.Message, XmlQualifiedName.Empty, ex);
            }
        }


        /// <summary>
        /// Get the accountable quarter informations (quarters, years),
        /// </summary>
        /// <returns>QuartalsInformationsListe</returns>
        [DorrezoPermission(SecurityAction.Demand, Name = "Accounting.Kvdt")]
        public AccountingQuarterInformation GetAccountableQuarters()
        {
            return KVDTTools.GetAccountableQuartersXpmModule();
        }

        /// <summary>
        /// Setzt den Schein auf abgerechnet bzw. löscht den Abrechnungsstatus wenn der Tarif nicht zur KVDT-Abrechnung berechtigt.
        /// Wenn accounted true ist, werden die Zustände der noch nicht abgerechneten Scheine gespeichert und auf abgerechnet gesetzt.
        /// Das ist der Fall wenn man die Generierung abgeschlossen hat.
        /// Ansonsten werden die gemerkten Daten wiederhergestellt, z.B. nach dem man auf ZURÜCK geht.
        /// </summary>
        /// <param name="accounted">true = abgerechnet</param>
        /// <param name="processId">ProcessId</param>
        [DorrezoPermission(SecurityAction.Demand, Name = "Accounting.Kvdt")]
        public void SetScheinAccounted(bool accounted, string processId)
        {
            // One transaction spans both branches and is committed at the end; the failure paths
            // roll it back first.
            using (DbContext context = new DbContext())
            {
                context.BeginTransaction();
                if (accounted)
                {
                    try
                    {
                        // The process id serves as the backup id, so the Scheine to confirm are
                        // read from the backup folder the worker wrote, not from the in-memory
                        // wrapper. GetResultFromBackup opens its own DbContext for that read.
                        AccountingResult backupResult = GetResultFromBackup(processId);
                        KVDTTools.SetScheinAccounted(true, backupResult.AccountedScheinIds, context);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("KVDTService: SetScheinAccounted.", ex);
                        context.Rollback();
                        // Rethrowing leaves the using block, so the entry stays registered and the
                        // context is disposed without Commit.
                        throw;
                    }
                }
                // When accounted is false and the id is no longer registered, the Scheine listed
                // in the backup are reset to not accounted. When accounted is true the entry is
                // only removed.
                if (accounted)
                    lock (_AccountingProcesses)
                        _AccountingProcesses.Remove(processId);
                else if (!CancelOrUndoAccounting(processId, context))
                {
                    try
                    {
                        AccountingResult backupResult = GetResultFromBackup(processId);
                        // Reached only when no entry is registered, for example after GetResult
                        // removed it. The backup is then the only record of which Scheine to
                        // reset.
                        KVDTTools.SetScheinAccounted(false, backupResult.AccountedScheinIds, context);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("KVDTService: SetScheinAccounted.", ex);
                        // Failures here are logged but not rethrown, and the Commit below still
                        // runs.
                        context.Rollback();
                    }
                }
                context.Commit();

            }
        }

        /// <summary>
        /// überprüft ob die Abrechnung beendet ist
        /// </summary>
        /// <returns>true:  erledigt</returns>
        [DorrezoPermission(SecurityAction.Demand, Name = "Accounting.Kvdt")]
        public bool AccountingFinished(string processId)
        {
            // The lock is reentrant, so GetResult can call this while already holding it. Returns
            // false both for an unknown id and for a run still in progress.
            lock (_AccountingProcesses)
                return _AccountingProcesses.ContainsKey(processId) && _AccountingProcesses[processId].IsFinished;
        }

        /// <summary>
        /// Holt den aktuellen Status der laufenden Abrechnung
        /// </summary>
        /// <returns>Ergebnis</returns>
        [DorrezoPermission(SecurityAction.Demand, Name = "Accounting.Kvdt")]
        public AccountingStatus GetAccountingStatus(string processId)
        {
            // Undefined means the id is unknown, which includes a run whose result was already
            // fetched or that was cancelled.
            lock (_AccountingProcesses)
                return _AccountingProcesses.ContainsKey(processId) ? _AccountingProcesses[processId].AccountingStatus : AccountingStatus.Undefined;
        }

        /// <summary>
        /// Holt das Ergebnis der Abrechnung
        /// </summary>
        /// <returns>Ergebnis</returns>
        [DorrezoPermission(SecurityAction.Demand, Name = "Accounting.Kvdt")]
        public AccountingResult GetResult(string processid)
        {
            // The lock covers the whole if statement. Before the run finishes, and for unknown
            // ids, null is returned, so callers poll AccountingFinished first or retry.
            lock (_AccountingProcesses)
            if (AccountingFinished(processid))
            {
                AccountingProcessWrapper wrapper = _AccountingProcesses[processid];
                // Removed before the result is inspected, so each result or stored exception is
                // delivered once; a second call returns null.
                _AccountingProcesses.Remove(processid);
                if (wrapper.Result != null) return wrapper.Result;
                if (wrapper.ExceptionOccured != null)
                {
                    Log.Error(wrapper.ExceptionOccured.Message, wrapper.ExceptionOccured);
                    // The stored SoapException carries the worker's message and inner exception.
                    throw wrapper.ExceptionOccured;
                }
                Log.Error(SR.UnknownError);
                // Reached when the worker finished without setting either a result or an
                // exception.
                throw new SoapException(SR.UnknownError, XmlQualifiedName.Empty);
            }
            return null;
        }

        [DorrezoPermission(SecurityAction.Demand, Name = "Accounting.Kvdt")]
        public void CancelAccounting(string processId)
        {
            using (DbContext context = new DbContext())
            {
                context.BeginTransaction();
                try
                {
                    // The return value is ignored, so cancelling an unknown id commits an empty
                    // transaction.
                    CancelOrUndoAccounting(processId, context);
                    lock (_AccountingProcesses)
                        if (_AccountingProcesses.ContainsKey(processId))
                            _AccountingProcesses[processId].AccountingStatus = AccountingStatus.Finished;
                }
                catch (Exception ex)
                {
                    Log.Error("KVDTService: CancelAccounting.", ex);
                    context.Rollback();
                    throw;
                }
                context.Commit();
            }
        }

        /// <summary>
        /// For a registered id, a finished run with a result has its accounted Scheine reset to not
        /// accounted in the caller's context. A run still in progress has its child processes
        /// killed and its thread aborted. Either way the entry is removed and true is returned; an
        /// unknown id changes nothing and returns false.
        /// </summary>
        private static bool CancelOrUndoAccounting( string processId, DbContext context )
        {
            lock (_AccountingProcesses)
            if (_AccountingProcesses.ContainsKey(processId))
            {
                AccountingProcessWrapper wrapper = _AccountingProcesses[processId];
                if (wrapper.IsFinished)
                {
                    if (wrapper.Result != null)
                    {
                        KVDTTools.SetScheinAccounted(false, wrapper.Result.AccountedScheinIds, context);
                    }
                }
                else
                {
                    try
                    {
                        // Locking SubProcesses keeps the list from changing while it is walked.
                        // Each Process is locked before HasExited is checked, and only running
                        // ones are killed.
                        lock (wrapper.SubProcesses)
                            foreach (Process subProcess in wrapper.SubProcesses)
                            {
                                lock (subProcess)
                                {
                                    if (!subProcess.HasExited)
                                    {
                                        subProcess.Kill();
                                    }
                                }
                            }
                        // Thread.Abort raises ThreadAbortException in the worker, whose catch and
                        // finally blocks then run. Errors in this block, such as Kill on a process
                        // that has just exited, are logged and swallowed.
                        wrapper.Process.Abort();
                    }
                    catch (Exception ex)
                    {
                        Log.Error("KVDTService: CancelOrUndoAccounting.", ex);
                    }
                }
                // Removed in every registered case, including when the thread could not be
                // aborted.
                _AccountingProcesses.Remove(processId);
  
                return true;
            }
            return false;
        }

        /// <summary>
        ///  gibt eine Liste an auf eine Querstal und Cost Center alle abgerechnete Quartale
        /// </summary>
        /// <param name="costCenterID">CC-ID</param>
        [DorrezoPermission(SecurityAction.Demand, Name = "Accounting.Kvdt")]
        public string[] GetAccountedQuartalsInformation(long costCenterID)
        {
            try
            {
                // Failures reach the client as a SoapException, with the original exception as its
                // inner exception.
                return KVDTTools.GetAccountedQuartalsInformation(costCenterID).ToArray();
            }
            catch (Exception ex)
            {
                Log.Error("KVDTService: GetAccountedQuartalsInformation.", ex);
                throw new SoapException(ex.Message, XmlQualifiedName.Empty, ex);
            }
        }

        /// <summary>
        /// gibt eine Liste an auf eine Querstal und Cost Center alle abgerechnete Quartale
        /// </summary>
        /// <param name="costCenterID">CC-ID</param>
        /// <param name="quarter">Quarter</param>
        /// <returns>Ergebnis</returns>
        [DorrezoPermission(SecurityAction.Demand, Name = "Accounting.Kvdt")]
        public string[] GetAccountedQuartalsInformation4Quarter(long costCenterID, int quarter)
        {
            try
            {
                return KVDTTools.GetAccountedQuartalsInformation4Quarter(costCenterID, quarter).ToArray();
            }
            catch (Exception ex)
            {
                Log.Error("KVDTService: GetAccountedQuartalsInformation4Quarter.", ex);
                throw new SoapException(ex.Message, XmlQualifiedName.Empty, ex);
            }
        }

        /// <summary>
        /// holt aus der gesicherten Ergebnisdatei das Ergebnis
        /// </summary>
        /// <param name="backupId">BackupId</param>
        /// <returns>Ergebnis</returns>
        [DorrezoPermission(SecurityAction.Demand, Name = "Accounting.Kvdt")]
        public AccountingResult GetResultFromBackup(string backupId)
        {
            using (DbContext context = new DbContext())
            {
                try
                {
                    // Resolves the folder for the backup id, then reads the stored result with a
                    // context that is disposed as soon as the read returns.
                    return KVDTTools.ReadAccountingBackup(KVDTTools.FindResultFolder(backupId), context);
                }
                catch (Exception ex)
                {
                    Log.Error("KVDTService: GetResultFromBackup.", ex);
                    throw new SoapException(ex.Message, XmlQualifiedName.Empty, ex);
                }
            }
        }

        /// <summary>
        /// Macht die Abrechung zum Backup rückgängig
        /// </summary>
        /// <param name="accountingId">AccountingId</param>
        [DorrezoPermission(SecurityAction.Demand, Name = "Accounting.Kvdt.Admin")]
        public void UndoAccounting(string accountingId)
        {
            using (DbContext context = new DbContext())
            {
                context.BeginTransaction();
                try
                {
                    // Reverses the accounting recorded in the backup folder inside one
                    // transaction, which is rolled back and rethrown as a SoapException on
                    // failure. The in-memory map is not touched.
                    KVDTTools.UndoAccounting(KVDTTools.FindResultFolder(accountingId), context);
                }
                catch (Exception ex)
                {
                    Log.Error("KVDTService: UndoAccounting.", ex);
                    context.Rollback();
                    throw new SoapException(ex.Message, XmlQualifiedName.Empty, ex);
                }
                context.Commit();
            }
        }

        /// <summary>
        /// Cached per service instance and replaced only when a different ID is requested; the
        /// worker thread reads it through the instance.
        /// </summary>
        private CostCenter _CostCenter;

        /// <summary>
        /// Initialisiert das erste CostCenter
        /// </summary>
        /// <param name="costCenterID">CostCenterID</param>
        private CostCenter InitCostCenter(long costCenterID)
        {
            // Reloads only on first use or for a different ID, so repeated calls for the same cost
            // center reuse the loaded object.
            if (_CostCenter == null || _CostCenter.ID != costCenterID)
            {
                _CostCenter = CostCenter.FindByID(costCenterID);
            }
            return _CostCenter;
        }

        /// <summary>
        /// Collects the distinct Lanr values of every Leistung across all visits of all containers,
        /// in first-seen order, and replaces config.LANRs with them. For example, Leistungen with
        /// Lanr A, B, A give [A, B], and an empty Schein list gives an empty array.
        /// </summary>
        private void SetLanrsToConfig(AccountingConfig config, List<KVKScheinContainer> scheine)
        {
            List<string> lanrs = new List<string>();
            foreach (KVKScheinContainer container in scheine)
            {
                foreach (PatientVisit encounter in container.Leistung.Keys)
                {
                    foreach (Leistung leistung in container.Leistung[encounter])
                    {
                        if (!lanrs.Contains(leistung.Lanr))
                            lanrs.Add(leistung.Lanr);
                    }
                }
            }
            config.LANRs = lanrs.ToArray();
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Nothing held per instance needs releasing; running accounting threads and the static map
        /// are unaffected.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region TriptyklassenUebergabe

        /// <summary>
        /// Builds the full path of a run's result folder from the server path, the kvdtResultFolder
        /// app setting and the folder found for the backup id.
        /// </summary>
        public string FindKVDTResultFolderFromBackupId(string backupId)
        {
            try
            {
                // AppSettingsReader.GetValue throws if the kvdtResultFolder key is missing, and
                // that exception lands in the catch below.
                AppSettingsReader appReader = new AppSettingsReader();

                string relativeKvdtFolder = (appReader).GetValue("kvdtResultFolder", typeof(string)) as String;
                string serverPath = KVDTTools.GetServerPath();
                string filePath = KVDTTools.FindResultFolder(backupId);

                // For example, server path S, setting R and folder F give S\R\F; if F were rooted,
                // Path.Combine would return F alone.
                return System.IO.Path.Combine(System.IO.Path.Combine(serverPath, relativeKvdtFolder), filePath);
            }
            catch (Exception ex)
            {
                Log.Error("KVDTService: GetResultFromBackup.", ex);
                throw new SoapException(ex.Message, XmlQualifiedName.Empty, ex);
            }

        }
        #endregion
    }

    /// <summary>
    /// Bundles one Schein with its card, its patient, its visits with their Leistungen, and its
    /// diagnoses. The constructor checks that card, patient and Schein belong together; the
    /// Leistung map and both diagnosis lists are stored as given, without checks.
    /// </summary>
    internal class KVKScheinContainer
    {
        private KVK _KVK;
        private Patient _Patient;
        private Schein _Schein;
        /// <summary>
        /// Keyed by visit, so iteration follows the SortedList order of PatientVisit.
        /// </summary>
        private SortedList<PatientVisit, List<Leistung>> _Leistung;
        private List<ScheinDiagnosis> _Diagnoses;
        private List<PermanentScheinDiagnosis> _PermanentDiagnoses;

        public KVKScheinContainer(KVK kvk, Patient patient, Schein schein, SortedList<PatientVisit, List<Leistung>> leistung, List<ScheinDiagnosis> diagnoses, List<PermanentScheinDiagnosis> permDiagnoses)
        {
            if (kvk == null)
                throw new ArgumentNullException("kvk");
            // A null patient and a patient whose PatientID differs from the card's both raise
            // ArgumentException, not ArgumentNullException.
            if (patient == null || kvk.PatientID != patient.PatientID)
                throw new ArgumentException("patient");
            // The Schein must reference this card through KvkId, so a container never mixes
            // Scheine of different cards.
            if (schein == null || schein.KvkId != kvk.KVKID)
                throw new ArgumentException("schein");

            _KVK = kvk;
            _Patient = patient;
            _Schein = schein;
            _Leistung = leistung;
            _Diagnoses = diagnoses;
            _PermanentDiagnoses = permDiagnoses;
        }

        public KVK KVK
        {
            get { return _KVK; }
        }

        public Schein Schein
        {
            get { return _Schein; }
        }

        public Patient Patient
        {
            get { return _Patient; }
        }

        public SortedList<PatientVisit, List<Leistung>> Leistung
        {
            get { return _Leistung; }
        }

        public List<ScheinDiagnosis> Diagnoses
        {
            get { return _Diagnoses; }
        }

        public List<PermanentScheinDiagnosis> PermanentDiagnoses
        {
            get { return _PermanentDiagnoses; }
        }
    }
}
