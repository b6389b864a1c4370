/*
 * Watches a directory tree for XML documents, loads each one into a SimpleCdaDocument and hands it
 * to the configured destination, then optionally deletes or archives the source. Start checks
 * Destination and Directory and can first process the root's existing top-level files. It then
 * either enables a FileSystemWatcher (Polling zero or less) or arms a timer that rescans for *.xml
 * files every Polling milliseconds. Every path ends in ProcessFile, which filters by extension,
 * honours a per-folder dorrezo.sem marker, waits on optional delay and semaphore-file conditions,
 * delivers the document, and finally moves the folder's files into a Delivered or Failure archive.
 * The polling flags and the timer are shared between the timer callback, its worker threads and
 * Stop.
 */
using System;
using System.IO;
using System.Threading;
using System.Security.Permissions;
using Dorrezo.Common.Cda;
using Dorrezo.Common.Diagnostics;
using System.Globalization;

namespace Dorrezo.Communication.Exchange
{
    /// <summary>
    /// Both attributes require full trust, from callers that link to this class and from any
    /// subclass; a subclass can reach the protected handlers and Dispose(bool).
    /// </summary>
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    [PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class CdaFileForwarding : IDisposable
    {
        // Fields
        private bool _PollingWithThread = true;
        /// <summary>
        /// Defaults to 100 ms. ProcessFile sleeps this long before each XML file when SyncDelayUse
        /// is true, and the semaphore waits reuse it as their poll interval.
        /// </summary>
        private int _SyncDelayTime = 100;
        /// <summary>
        /// True by default, so every XML file is delayed by SyncDelayTime unless this is turned
        /// off.
        /// </summary>
        private bool _SyncDelayUse = true;

        // Methods
        public CdaFileForwarding() { }


        // Properties
        public bool ProcessContentsOnStart { get { return _ProcessContentsOnStart; } set { _ProcessContentsOnStart = value; } }
        /// <summary>
        /// When true and the destination returns a non-null result, the source file is deleted
        /// after delivery; nothing is deleted on a null result or an exception.
        /// </summary>
        public bool DeleteForwardedContents { get { return _DeleteForwardedContents; } set { _DeleteForwardedContents = value; } }
        /// <summary>
        /// Consulted only after DeleteForwardedContents has deleted the file; it then removes the
        /// file's whole folder recursively unless that folder is the watched root.
        /// </summary>
        public bool DeleteForwardedContentsPaths { get { return _DeleteForwardedContentsPaths; } set { _DeleteForwardedContentsPaths = value; } }
        /// <summary>
        /// Applies to files whose name does not end in .xml; such files are deleted instead of only
        /// being logged.
        /// </summary>
        public bool DeleteSkippedContents { get { return _DeleteSkippedContents; } set { _DeleteSkippedContents = value; } }
        /// <summary>
        /// Besides choosing one worker thread per file when polling, this flag turns on the
        /// dorrezo.sem check and marker creation in ProcessFile for every caller, including watcher
        /// events and the start-up scan.
        /// </summary>
        public bool PollingWithThread { get { return _PollingWithThread; } set { _PollingWithThread = value; } }
        public ICdaForwardDestination Destination { get { return _Destination; } set { _Destination = value; } }
        /// <summary>
        /// Root that is watched or scanned recursively; Start throws on null or empty, and that
        /// exception is caught and logged.
        /// </summary>
        public string Directory { get { return _Directory; } set { _Directory = value; } }
        /// <summary>
        /// Archive root; when it is set, ProcessFile moves the processed file's folder contents
        /// into Delivered or Failure beneath it.
        /// </summary>
        public string DirectoryCleanup { get { return _DirectoryCleanup; } set { _DirectoryCleanup = value; } }
        /// <summary>
        /// Reads only the watcher's EnableRaisingEvents, which Start sets only when Polling is zero
        /// or less, so an instance that polls reports false here.
        /// </summary>
        public bool Running { get { return (this._FileSystemWatcher != null) && this._FileSystemWatcher.EnableRaisingEvents; } }
        public int SyncDelayTime { get { return _SyncDelayTime; } set { _SyncDelayTime = value; } }
        /// <summary>
        /// Interval in milliseconds for both the first and every later timer tick; zero or less
        /// selects the FileSystemWatcher instead.
        /// </summary>
        public int Polling { get { return _Polling; } set { _Polling = value; } }
        public bool SyncDelayUse { get { return _SyncDelayUse; } set { _SyncDelayUse = value; } }

        #region Synchronization
        /// <summary>
        /// ProcessFile only logs a debug line when this is set; nothing else depends on it.
        /// </summary>
        public bool SyncEnsureUse { get { return _SyncEnsureUse; } set { _SyncEnsureUse = value; } }
        /// <summary>
        /// Name of a file looked up in the same folder as the incoming document; an empty name
        /// disables the semaphore wait even when SyncSemaphoreFileUse is true.
        /// </summary>
        public string SyncSemaphoreFilename { get { return _SyncSemaphoreFilename; } set { _SyncSemaphoreFilename = value; } }
        public bool SyncSemaphoreFileUse { get { return _SyncSemaphoreFileUse; } set { _SyncSemaphoreFileUse = value; } }
        /// <summary>
        /// Chooses which condition ProcessFile waits for; a value that matches none of the three
        /// handled modes skips waiting.
        /// </summary>
        public SemaphoreMode SyncSemaphoreMode { get { return _SyncSemaphoreMode; } set { _SyncSemaphoreMode = value; } }
        #endregion

        #region Start/Stop
        /// <summary>
        /// Validation failures and any other exception are logged as warnings and not rethrown, so
        /// the call itself does not tell the caller whether watching or polling started.
        /// </summary>
        public void Start()
        {
            try
            {
                if (_Destination == null)
                    throw new ArgumentNullException("Destination");

                if (string.IsNullOrEmpty(_Directory))
                    throw new ArgumentNullException("Directory");

                // The start-up scan runs synchronously before the watcher exists, so the watcher
                // does not report files that arrive during the scan; in polling mode the first
                // tick picks them up.
                if (_ProcessContentsOnStart)
                {
                    log.Info("FileSystemWatcher process contents on start in directory [" + Directory + "]");
                    ProcessDirectory();
                }
                // The watcher is built and its handlers attached even in polling mode, but it
                // raises events only once EnableRaisingEvents is set below.
                this._FileSystemWatcher = new FileSystemWatcher(this.Directory);
                this._FileSystemWatcher.NotifyFilter = (((NotifyFilters.FileName | NotifyFilters.DirectoryName) | NotifyFilters.LastWrite) | NotifyFilters.CreationTime);
                this._FileSystemWatcher.Filter = "*.*";
                this._FileSystemWatcher.IncludeSubdirectories = true;
                // Only Created leads to processing; Changed and Deleted are just logged.
                this._FileSystemWatcher.Created += new FileSystemEventHandler(this.fsw_Created);
                this._FileSystemWatcher.Changed += new FileSystemEventHandler(this.fsw_Changed);
                this._FileSystemWatcher.Deleted += new FileSystemEventHandler(this.fsw_Deleted);

                if (Polling > 0)
                {
                    log.Debug("FileSystemPolling started on directory [" + Directory + "] with interval (" + _Polling + ")");
                    // Due time and period are both Polling, so the first scan happens one interval
                    // after Start, not at once.
                    _PollingTimer = new System.Threading.Timer(this.fsw_PollingEvent, null, _Polling, _Polling);
                }
                else
                {
                    log.Info("FileSystemWatcher started on directory [" + Directory + "]");
                    _FileSystemWatcher.EnableRaisingEvents = true;
                }
            }
            catch (Exception exc)
            {
                log.Warn("Exception caught", exc);
            }
        }
        #endregion

        #region FileSystemEvents
        private void fsw_Deleted(object sender, FileSystemEventArgs e)
        {
            log.Debug("fsw_Deleted called");
        }
        private void fsw_Changed(object sender, FileSystemEventArgs e)
        {
            log.Debug("fsw_Changed called");
        }
        /// <summary>
        /// With IncludeSubdirectories, e.Name is the path relative to the root, such as job1\a.xml.
        /// ProcessFile runs synchronously on the thread that raised the event, and its extension
        /// test uses this relative name.
        /// </summary>
        protected void fsw_Created(object sender, FileSystemEventArgs e)
        {
            if (e == null)
                throw new ArgumentNullException("e");

            ProcessFile(e.Name, e.FullPath);
        }
        /// <summary>
        /// The callback stops the timer first so a long scan cannot overlap the next tick. The
        /// running flag and its start time serve only to log a warning if a tick still arrives
        /// while a scan is in progress.
        /// </summary>
        protected void fsw_PollingEvent(object obj)
        {
            try
            {
                // Disable Polling
                _PollingTimer.Change(-1, -1);
                if (_PollingBrowseRunning)
                {
                    log.Warn("_PollingTimer has been disabled, but PollingEvent has been launched since (" + (_PollingBrowseRunningSince != null ? _PollingBrowseRunningSince.ToString() : "<null>") + ")");
                }
                _PollingBrowseRunning = true;
                _PollingBrowseRunningSince = DateTime.Now;

                // Browse all Files
                DirectoryInfo di = new DirectoryInfo(this.Directory);
                // The pattern limits the recursive scan to .xml names, yet ProcessFile repeats its
                // own extension check on each name.
                FileInfo[] fis = di.GetFiles("*.xml", SearchOption.AllDirectories);

                if (fis != null && fis.Length > 0)
                {
                    System.Collections.Generic.List<Thread> threads = new System.Collections.Generic.List<Thread>();
                    foreach (FileInfo fi in fis)
                    {
                        // Sequential mode processes each file on the timer's callback thread, one
                        // after another.
                        if (!_PollingWithThread)
                        {
                            // Processing an earlier file in the same scan may already have moved
                            // or removed this one along with its folder, so the existence check
                            // avoids working on a file that is gone.
                            if (File.Exists(fi.FullName))
                                ProcessFile(fi.Name, fi.FullName);
                            else
                                log.Debug("Polling: File [" + fi.FullName + "] has been previously removed. Maybe uppercase version or codes.");
                        }
                        else
                        {
                            // One thread per file, with no upper limit. Files that share a folder
                            // rely on the dorrezo.sem marker written in ProcessFile, so later
                            // scans skip that folder.
                            Thread th = new Thread(new ParameterizedThreadStart(ProcessFileWithThread));
                            th.Start(new object[] { fi.Name, fi.FullName });
                            threads.Add(th);
                        }
                    }
                    // Joining makes the tick wait for every worker, which keeps the timer disabled
                    // until the whole batch has finished.
                    foreach (Thread thread in threads)
                        thread.Join();
                }
            }
            catch (Exception exc)
            {
                log.Warn("Exception caught during PollingEvent", exc);
            }
            finally
            {
                // The timer is re-armed even if the scan threw. In threaded mode this happens
                // only after the started threads have finished.
                System.Threading.Timer pollingTimer = _PollingTimer;
                // The field is copied first because Stop can set it to null between the check and
                // the call; if Stop has already disposed the timer, Change throws
                // ObjectDisposedException, which is ignored.
                if (pollingTimer != null)
                {
                    try { pollingTimer.Change(_Polling, _Polling); }
                    catch (ObjectDisposedException) { }
                }
                // Clears the overlap marker so the next tick does not log a warning.
                _PollingBrowseRunning = false;
                _PollingBrowseRunningSince = null;
            }
        }

        /// <summary>
        /// Turns off watcher events, drops the watcher reference, then disables and disposes the
        /// timer. A scan that is already running is not interrupted, and its worker threads keep
        /// going.
        /// </summary>
        public void Stop()
        {
            if (_FileSystemWatcher != null && _FileSystemWatcher.EnableRaisingEvents)
            {
                log.Info("FileSystemWatcher stopped on directory [" + Directory + "]");
                _FileSystemWatcher.EnableRaisingEvents = false;
                // Once the field is null, Dispose(bool) has no watcher left to dispose.
                _FileSystemWatcher = null;
            }
            if (_PollingTimer != null)
            {
                try
                {
                    // Disabling before Dispose stops further ticks; the flags and the field are
                    // reset in finally even if either call throws.
                    _PollingTimer.Change(-1, -1);
                    _PollingTimer.Dispose();
                }
                catch (Exception exc)
                {
                    log.Warn("Exception caught while trying to disable polling", exc);
                }
                finally
                {
                    _PollingBrowseRunning = false;
                    _PollingBrowseRunningSince = null;
                    _PollingTimer = null;
                }
            }
        }
        #endregion

        #region FileIOProcess
        /// <summary>
        /// Reads only the root's top-level files, not subfolders, and passes every file whatever
        /// its extension, so non-XML files take ProcessFile's skip path and are deleted when
        /// DeleteSkippedContents is set.
        /// </summary>
        private void ProcessDirectory()
        {
            // Browse all Files
            DirectoryInfo di = new DirectoryInfo(this.Directory);
            FileInfo[] fis = di.GetFiles();

            foreach (FileInfo fi in fis)
            {
                ProcessFile(fi.Name, fi.FullName);
            }
        }
        /// <summary>
        /// Thread entry point that expects an object[] holding the name and then the full path, as
        /// the polling scan builds it; exceptions are logged here because an unhandled exception on
        /// a plain Thread ends the process.
        /// </summary>
        protected void ProcessFileWithThread(object obj)
        {
            try
            {
                if (obj != null && obj is object[])
                {
                    log.Debug("Processing File");
                    object[] objs = (object[])obj;
                    ProcessFile((string)objs[0], (string)objs[1]);
                }
                else if(obj == null)
                {
                    log.Debug("Cannot process file - Object is null");
                }
                else
                {
                    log.Debug("Cannot process file - Object has wrong type (" + obj.GetType().ToString() + ")");
                }
            }
            catch (Exception exc)
            {
                log.Warn("Exception caught", exc);
            }
        }
        /// <summary>
        /// Handles one file from start to end. It returns early, without archiving, for non-XML
        /// names and for folders that already hold dorrezo.sem; otherwise it always reaches the
        /// archive step in finally, whatever the delivery did.
        /// </summary>
        private void ProcessFile(string file, string fullName)
        {
            bool deliverSucceeded = false;

            // Skip other filetypes
            if (!file.ToLowerInvariant().EndsWith(".xml"))
            {
                log.Info("Skipping file: " + file);
                // The existence check matters because the watcher can report a file that has
                // already been moved away.
                if (_DeleteSkippedContents && File.Exists(fullName))
                {
                    File.Delete(fullName);
                }
                return;
            }

            // Skip files whose directory already holds "dorrezo.sem" (threaded polling only)
            string filenameHasSemaphorToDispensePollingLoops = null;
            // In threaded mode, a "dorrezo.sem" in the file's folder means another thread has
            // already loaded a document there. Every XML file in that folder is then skipped.
            if (_PollingWithThread)
            {
                // For example, C:\in\job1\a.xml gives the marker path C:\in\job1\dorrezo.sem; a
                // backslash is appended only when the folder name lacks one.
                filenameHasSemaphorToDispensePollingLoops = Path.GetDirectoryName(fullName);
                if (!filenameHasSemaphorToDispensePollingLoops.EndsWith("\\"))
                    filenameHasSemaphorToDispensePollingLoops += "\\";
                filenameHasSemaphorToDispensePollingLoops += "dorrezo.sem";
                // The check here and the later marker creation are separate steps, so two threads
                // in one folder that both pass the check before either writes the marker both
                // process their files.
                if (File.Exists(filenameHasSemaphorToDispensePollingLoops))
                {
                    log.Debug(filenameHasSemaphorToDispensePollingLoops + " exists.");
                    return;
                }
            }

            // Fixed pause before the file is read, 100 ms by default, applied to every XML file
            // that reaches this point.
            if (SyncDelayUse && SyncDelayTime > 0)
            {
                Thread.Sleep(SyncDelayTime);
            }

            if (SyncSemaphoreFileUse && !string.IsNullOrEmpty(SyncSemaphoreFilename))
            {
                try
                {
                    // Poll interval for the loops below; a SyncDelayTime of 0 or less becomes 100
                    // ms.
                    int sleep = SyncDelayTime;
                    if (sleep < 1)
                        sleep = 100;
                    string semaphorePath = Path.GetDirectoryName(fullName);
                    if (!semaphorePath.EndsWith("\\"))
                        semaphorePath += "\\";
                    semaphorePath += this.SyncSemaphoreFilename;
                    // Each wait gives up after about two minutes, logs a warning and then goes on
                    // to deliver the file rather than dropping it.
                    DateTime timeout = DateTime.Now.AddMinutes(2);

                    log.Debug("SemaphoreFilename=" + semaphorePath + ";" + "Mode=" + SyncSemaphoreMode.ToString() + " (" + (int)SyncSemaphoreMode + ");" + "Delay=" + sleep + ";Timeout=" + timeout.ToString());
                    // Polls until the semaphore file appears in the document's folder.
                    if (this.SyncSemaphoreMode == SemaphoreMode.UntilSemaphoreFileExists)
                    {
                        log.Debug("Wait until semaphore file exists");
                        while (!File.Exists(semaphorePath))
                        {

                            Thread.Sleep(sleep);
                            log.Debug("Wait until semaphore file exists (sleep " + sleep + "ms)");
                            if (DateTime.Compare(DateTime.Now, timeout) > 0)
                            {
                                log.Warn("Timeout occurred (" + DateTime.Now.ToString() + " > " + timeout.ToString() + ")");
                                break;
                            }
                        }
                    }
                    else if (SyncSemaphoreMode == SemaphoreMode.UntilSemaphoreFileCreationDateNewer)
                    {
                        // When the semaphore is missing, this mode only waits for it to appear,
                        // like the first mode, and compares no dates afterwards.
                        if (!File.Exists(semaphorePath))
                        {
                            log.Debug("Wait until semaphore file exists (creation date could not be evaluated!)");
                            while (!File.Exists(semaphorePath))
                            {

                                Thread.Sleep(sleep);
                                log.Debug("Wait until semaphore file exists (sleep " + sleep + "ms)");
                                if (DateTime.Compare(DateTime.Now, timeout) > 0)
                                {
                                    log.Warn("Timeout occurred (" + DateTime.Now.ToString() + " > " + timeout.ToString() + ")");
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // The loop compares last write times, not creation times, and keeps
                            // waiting while the semaphore was written at or before the incoming
                            // file. For example, a file written at 10:00:05 and a semaphore at
                            // 10:00:03 wait until the semaphore is rewritten after 10:00:05.
                            DateTime fileDate = File.GetLastWriteTime(fullName);
                            DateTime semaphoreDate = File.GetLastWriteTime(semaphorePath);
                            log.Debug("Wait until semaphore file's last write-time is newer than incoming file (?:" + semaphoreDate.ToString() + " > " + fileDate.ToString() + ")");
                            while (semaphoreDate.CompareTo(fileDate) <= 0)
                            {
                                Thread.Sleep(sleep);
                                // Only the semaphore's time is read again; the incoming file's
                                // time stays the value taken before the loop.
                                semaphoreDate = File.GetLastWriteTime(semaphorePath);
                                log.Debug("Wait until semaphore file will be rewritten (?:" + semaphoreDate.ToString() + " > " + fileDate.ToString() + ") - (sleep " + sleep + "ms)");
                                if (DateTime.Compare(DateTime.Now, timeout) > 0)
                                {
                                    log.Warn("Timeout occurred (" + DateTime.Now.ToString() + " > " + timeout.ToString() + ")");
                                    break;
                                }
                            }
                        }
                    }
                    else if (this.SyncSemaphoreMode == SemaphoreMode.UntilSemaphoreFileDoesNotExists)
                    {
                        log.Debug("Wait until semaphore file has been deleted");
                        // Polls until the semaphore file has been removed.
                        while (File.Exists(semaphorePath))
                        {

                            Thread.Sleep(sleep);
                            log.Debug("Wait until semaphore file has been deleted (sleep " + sleep + "ms)");
                            if (DateTime.Compare(DateTime.Now, timeout) > 0)
                            {
                                log.Warn("Timeout occurred (" + DateTime.Now.ToString() + " > " + timeout.ToString() + ")");
                                break;
                            }
                        }
                    }

                    log.Debug("Semaphore requirements has been fullfilled");
                }
                catch (Exception exc)
                {
                    // Any IO error during the wait is logged, and processing continues as if the
                    // condition had been met.
                    log.Warn("Exception caught while trying to fullfill semaphore requirements", exc);
                }
            }

            if (SyncEnsureUse)
            {
                log.Debug("SyncEnsureUse is not implemented.");
            }

            // Created before the try so the error handler can still report which file failed.
            SimpleCdaDocument destinationDocument = new SimpleCdaDocument();
            destinationDocument.Filename = fullName;

            try
            {
                // OnProcess is raised before loading, so handlers see only the filename; an
                // exception thrown by a handler is handled like a load failure.
                if (OnProcess != null)
                    OnProcess(this, new CdaLifeSensorForwardEvent(destinationDocument, null));

                // A load failure jumps to the catch, so no marker is written, the destination is
                // not called and deliverSucceeded stays false.
                destinationDocument.Load(fullName);

                #region Create dorrezo.sem
                // The marker is written only after a successful load; the archive step later moves
                // it together with the other files in the folder.
                if (_PollingWithThread)
                {
                    if (filenameHasSemaphorToDispensePollingLoops != null && filenameHasSemaphorToDispensePollingLoops.Length > 0)
                    {
                        try
                        {
                            File.WriteAllText(filenameHasSemaphorToDispensePollingLoops, "");
                        }
                        catch (Exception exc)
                        {
                            log.Warn("Could not create dorrezo_semaphore file [" + filenameHasSemaphorToDispensePollingLoops + "]", exc);
                        }
                    }
                }
                #endregion

                log.Info("Successfully parsed CDA-Document [Title =" + (destinationDocument.Title == null ? "null" : destinationDocument.Title) + ", EffectiveTime=" + destinationDocument.EffectiveTime.ToString() + "]");

                // A non-null result counts as success; a null result or an exception counts as
                // failure for logging, for deletion and for the choice of archive subfolder.
                object destinationObject = _Destination.Process(destinationDocument);

                #region Log Result
                if (destinationObject != null)
                {
                    log.Info("Successfully created CDA-Document in LifeSensor");
                    deliverSucceeded = true;
                }
                else
                {
                    log.Info("Error creating CDA-Document in LifeSensor");
                }
                #endregion

                // On Sucess Cleanup
                if (destinationObject != null && _DeleteForwardedContents)
                {
                    try
                    {
                        // Deletion comes before the archive step, so a deleted file is not
                        // archived; if its folder is removed too, the archive step finds no folder
                        // and only logs that.
                        File.Delete(fullName);

                        // Also Delete Path
                        if (_DeleteForwardedContentsPaths)
                        {
                            // This removes the file's entire folder recursively, but never the
                            // watched root itself, where the file may sit directly.
                            string folder = Path.GetDirectoryName(fullName);
                            // For example, C:\in\a.xml gives the folder C:\in, which is the
                            // watched root, so only the file itself is deleted.
                            if (!IsWatchedDirectory(folder))
                                System.IO.Directory.Delete(folder, true);
                        }
                    }
                    catch (Exception exc)
                    {
                        log.Warn("Exception caught while trying to delete file", exc);
                    }
                }
            }
            catch (Exception exc)
            {
                // When an OnError handler is attached, the exception travels in the event's
                // InnerException and is not logged here; an exception thrown by that handler
                // leaves ProcessFile after finally has run.
                if (OnError != null)
                {
                    CdaLifeSensorForwardEvent forwardEvent = new CdaLifeSensorForwardEvent(destinationDocument, null);
                    forwardEvent.InnerException = exc;
                    OnError(this, forwardEvent);
                }
                else
                    log.Warn("Exception caught", exc);
            }
            finally
            {
                try
                {
                    // Archiving moves the files of the containing folder, marker and siblings included,
                    // whether delivery succeeded or failed. For example, C:\in\job1\a.xml with
                    // DirectoryCleanup C:\arch goes to C:\arch\Delivered\job1.
                    if (!string.IsNullOrEmpty(_DirectoryCleanup))
                    {
                        // This is the folder of the processed file; for a file placed directly in
                        // the watched root it is the root itself, whose top-level files are then
                        // moved while the root stays.
                        string path = Path.GetDirectoryName(fullName);
                        if (System.IO.Directory.Exists(path))
                        {
                            log.Debug("Path " + path + " exists.");

                            string cleanupDirectory = _DirectoryCleanup;
                            if (!System.IO.Directory.Exists(cleanupDirectory))
                            {
                                System.IO.Directory.CreateDirectory(cleanupDirectory);
                            }
                            cleanupDirectory += Path.DirectorySeparatorChar;
                            // The subfolder follows deliverSucceeded, so a failed load, a null
                            // destination result or an exception all lead to Failure.
                            cleanupDirectory += (deliverSucceeded ? "Delivered" : "Failure");

                            if (!System.IO.Directory.Exists(cleanupDirectory))
                            {
                                System.IO.Directory.CreateDirectory(cleanupDirectory);
                            }
                            cleanupDirectory += Path.DirectorySeparatorChar;
                            // The last path segment names the archive folder, so C:\in\job1 gives
                            // job1; sources whose last segments match share one archive folder,
                            // and files with the same name overwrite each other there.
                            string[] pathSplit = path.Split(Path.DirectorySeparatorChar);
                            if (pathSplit != null && pathSplit.Length > 0)
                                cleanupDirectory += pathSplit[pathSplit.Length - 1];
                            else
                                cleanupDirectory += DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture);

                            log.Debug("Trying to move to " + cleanupDirectory);
                            // Moves only the folder's top-level files, so subfolders and their
                            // contents stay behind.
                            MoveDirectory(path, cleanupDirectory);
                        }
                        else
                        {
                            log.Debug("Path " + path + " does not exist anymore.");
                        }
                    }
                }
                catch (Exception exc)
                {
                    log.Warn("Exception caught while trying to rename file", exc);
                }
            }
        }
        /// <summary>
        /// Copies each top-level file, overwriting any file of the same name in "to", then deletes
        /// the source file. A file that fails is logged and left in place; "from" is removed only
        /// when it is empty and is not the watched directory.
        /// </summary>
        private void MoveDirectory(string from, string to)
        {
            // CreateDirectory does nothing when the target already exists, so repeated archiving
            // into one folder merges the files.
            System.IO.Directory.CreateDirectory(to);

            //Wandert alle Dateien in das neue Verzeichnis
            DirectoryInfo di = new DirectoryInfo(from);
            foreach (FileInfo fi in di.GetFiles())
            {
                string f = fi.FullName;
                string t = to + Path.DirectorySeparatorChar + fi.Name;

                log.Debug("Copying [" + f + "] to [" + t + "]");
                try
                {
                    File.Copy(f, t, true);
                    // The source is deleted only after a successful copy; a failed copy leaves it
                    // where it is.
                    File.Delete(f);
                }
                catch (Exception exc) { log.Warn("Could not copy or delete file", exc); }
            }

            // Subfolders count as entries too, so a folder that still holds subfolders or files
            // that could not be moved is kept.
            if (di.GetFileSystemInfos().Length == 0 && !IsWatchedDirectory(from))
            {
                log.Debug("Deleting Directory [" + from + "]");
                // Non-recursive delete, which succeeds only on an empty folder.
                System.IO.Directory.Delete(from, false);
            }
        }

        /// <summary>
        /// Whether the path names the watched root itself, which is never deleted.
        /// </summary>
        private bool IsWatchedDirectory(string path)
        {
            // Compares absolute paths without a trailing separator and ignoring case, so C:\In\
            // and c:\in match; a relative path is resolved against the current directory.
            return string.Equals(Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar), Path.GetFullPath(this.Directory).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region EventWrapper
        /// <summary>
        /// Raised with a CdaLifeSensorForwardEvent before each load. Handlers run on whichever
        /// thread processes the file, so with threaded polling they can run at the same time.
        /// </summary>
        public event EventHandler OnProcess;
        /// <summary>
        /// Raised from ProcessFile's catch with the caught exception in InnerException; when no
        /// handler is attached, the exception is logged instead.
        /// </summary>
        public event EventHandler OnError;
        #endregion
        #region DisposePattern
        // Protected implementation of Dispose pattern.
        protected virtual void Dispose(bool disposing)
        {
            // Disposes the watcher and the timer without stopping or clearing the fields; a timer
            // callback already running finishes, and its re-arm attempt hits
            // ObjectDisposedException, which is ignored.
            if (disposing)
            {
                if (this._FileSystemWatcher != null)
                    this._FileSystemWatcher.Dispose();
                if (_PollingTimer != null)
                    _PollingTimer.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Fields
        private string _Directory;
        private string _DirectoryCleanup;
        /// <summary>
        /// Null until Start runs, and null again after Stop.
        /// </summary>
        private FileSystemWatcher _FileSystemWatcher;
        private ICdaForwardDestination _Destination;
        private bool _ProcessContentsOnStart;
        private bool _DeleteForwardedContents;
        private bool _DeleteForwardedContentsPaths;
        private bool _DeleteSkippedContents;

        #region Synchronization
        private bool _SyncEnsureUse;
        private string _SyncSemaphoreFilename;
        private bool _SyncSemaphoreFileUse;
        private SemaphoreMode _SyncSemaphoreMode;
        #endregion

        /// <summary>
        /// One static logger shared by all instances.
        /// </summary>
        private static Dorrezo.Common.Diagnostics.ILog log = Dorrezo.Common.Diagnostics.LogManager.GetLogger("Dorrezo.Communication.Exchange.CdaFileForwarding");

        #region Polling
        /// <summary>
        /// True while a polling scan runs; it is read only to log a warning when a tick arrives
        /// during a scan.
        /// </summary>
        private bool _PollingBrowseRunning;
        /// <summary>
        /// Start time of the running scan, or null when no scan is running.
        /// </summary>
        private DateTime? _PollingBrowseRunningSince;
        private int _Polling;
        /// <summary>
        /// Null until Start runs with Polling above zero, and null again after Stop.
        /// </summary>
        private System.Threading.Timer _PollingTimer;
        #endregion
        #endregion
    }
}
