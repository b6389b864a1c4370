/*
 * Wraps the IMAPI2 COM disc-mastering API so that callers can list optical recorders, inspect
 * inserted media, erase rewritable discs and write a list of files to disc. The constructor
 * collects one recorder object for each drive ID, and callers pick one by ID through GetRecorder.
 * BurnDisc and EraseDisc each start a BackgroundWorker that receives only the drive ID and creates
 * its own recorder. While the worker runs, the calling thread pumps window messages until a
 * completion handler clears the shared _WorkerRunning flag. Progress and results reach the caller
 * through BurningEvent and ErasingEvent, which ShowBurnDialog hooks up to drive a modal
 * ProgressDialog.
 */
using Dorrezo.Evlerio.Module.General.Burner.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Threading;

//Burner ist ein Wrapper zum Brennen und löschen von Medien

namespace Dorrezo.Evlerio.Module.General.Burner
{
    public class Burner
    {

        #region private Properties
        /// <summary>
        /// Progress snapshot that is filled in by the IMAPI update callbacks and passed as
        /// UserState to ReportProgress; _bgwBurnDisc_DoWork replaces it at the start of every burn.
        /// </summary>
        private BurnData _burnData = new BurnData();
        private DataToBurn _DataToBurn = new DataToBurn();

        /// <summary>
        /// Recorders found by the constructor; the list is created even when enumeration fails, so
        /// it is never null after construction.
        /// </summary>
        private List<MsftDiscRecorder2> _Recorders;
        private BackgroundWorker _bgwEraseDisc;
        private BackgroundWorker _bgwBurnDisc;
        /// <summary>
        /// Polled by the wait loops in BurnDisc and EraseDisc and cleared only by the two
        /// RunWorkerCompleted handlers, which ends the blocking wait.
        /// </summary>
        private bool _WorkerRunning;
        /// <summary>
        /// Progress window for the current operation; the Burner_*Event handlers close and null it
        /// when a final result arrives.
        /// </summary>
        private ProgressDialog _ProgressDialog;
        /// <summary>
        /// Owner for the progress dialog; it stays null until ShowBurnDialog stores the window
        /// passed to it.
        /// </summary>
        private IWin32Window _Owner;

        #endregion private Properties

        #region public Properties
        /// <summary>
        /// Raised both for progress (StateUpdated with Percentage 0–100) and once at the end with
        /// Successful and Error.
        /// </summary>
        public event GenericEventHandler<ErasingEventArgs> ErasingEvent;
        /// <summary>
        /// Raised for status text during image building and writing (StateUpdated with State) and
        /// once at the end with Successful and Error.
        /// </summary>
        public event GenericEventHandler<BurningEventArgs> BurningEvent;

        public List<MsftDiscRecorder2> Recorders
        {
            get
            {
                return _Recorders;
            }
        }

        /// <summary>
        /// False when no drive was enumerated, including when the environment is unsupported or the
        /// constructor caught a COM error before the first drive was added.
        /// </summary>
        public bool HasRecorders
        {
            get
            {
                if (_Recorders != null && _Recorders.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Read by the workers after the operation finishes; when true, the tray is ejected even if
        /// the erase or write failed.
        /// </summary>
        public bool EjectMedia { get; set; }
        /// <summary>
        /// Decides FullErase in the erase worker; BurnDisc resets it to false because writing never
        /// erases.
        /// </summary>
        public bool QuickFormat { get; set; }
        public bool EraseCompleted { get; set; }
        public string Error { get; set; }
        public string StatusMessage { get; set; }
        public bool BurnCompleted { get; set; }
        /// <summary>
        /// Returns the backing field as it is; a null value makes BurnDisc and MediaHasFreespace
        /// return early.
        /// </summary>
        public DataToBurn DataToBurn
        {
            get
            {
                if (_DataToBurn != null)
                {
                    return _DataToBurn; ;
                }
                return null;
            }
            set { _DataToBurn = value; }
        }
        #endregion public Properties


        /// <summary>
        ///    Constructor
        /// </summary>
        public Burner()
        {
            // Enumerates the drive IDs exposed by the disc master and initializes one recorder
            // object per ID. If the environment is unsupported, the list stays empty. On a COM
            // error, a message box is shown and any recorders already added are kept. The disc
            // master is only needed for enumeration, so it is released in the finally block.
            MsftDiscMaster2 discMaster = null;

            _Recorders = new List<MsftDiscRecorder2>();

            try
            {
                discMaster = new MsftDiscMaster2Class();

                if (!discMaster.IsSupportedEnvironment)
                    return;

                foreach (string uniqueId in discMaster)
                {
                    MsftDiscRecorder2 discRecorder = new MsftDiscRecorder2Class();

                    discRecorder.InitializeDiscRecorder(uniqueId);
                    _Recorders.Add(discRecorder);
                }
            }
            catch (COMException ex)
            {
                MessageBox.Show(ex.Message, string.Format("Error:{0} - Please install IMAPI2", ex.ErrorCode),
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (discMaster != null)
                {
                    Marshal.ReleaseComObject(discMaster);
                }
            }
        }

        /// <summary>
        /// Writes DataToBurn.Files to the disc in rec and blocks until the worker finishes. When a
        /// precondition fails, it returns silently with BurnCompleted false and without setting
        /// Error, so callers must check BurnCompleted rather than assume success.
        /// </summary>
        public void BurnDisc(MsftDiscRecorder2 rec, bool ejectMedia)
        {
            BurnCompleted = false;
            if (rec == null)
                return;
            if (DataToBurn == null)
                return;

            if (DataToBurn.Files.Count <= 0)
                return;

            // MediaHasFreespace also rejects media that is neither blank nor already holding data,
            // as well as multisession media, so those cases end here without writing.
            if (!MediaHasFreespace(rec))
                return;

            QuickFormat = false;
            EjectMedia = ejectMedia;

            _bgwBurnDisc = new BackgroundWorker();
            _bgwBurnDisc.WorkerReportsProgress = true;
            _bgwBurnDisc.WorkerSupportsCancellation = true;

            _bgwBurnDisc.DoWork += new DoWorkEventHandler(_bgwBurnDisc_DoWork);
            _bgwBurnDisc.ProgressChanged += new ProgressChangedEventHandler(_bgwBurnDisc_ProgressChanged);
            _bgwBurnDisc.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgwBurnDisc_RunWorkerCompleted);

            _ProgressDialog = new ProgressDialog();
            _ProgressDialog.Text = "Medium brennen";
            _ProgressDialog.pgProgress.Minimum = 0;
            // The bar range is the number of files, not a percentage as in EraseDisc.
            _ProgressDialog.pgProgress.Maximum = this.DataToBurn.Files.Count;
            _ProgressDialog.pgProgress.Value = 0;
            _ProgressDialog.Show(_Owner, _bgwBurnDisc);

            _WorkerRunning = true;
            // Only the drive ID string is handed to the worker; _bgwBurnDisc_DoWork creates and
            // initializes its own recorder object from it.
            _bgwBurnDisc.RunWorkerAsync(rec.ActiveDiscRecorder);

            Cursor.Current = Cursors.WaitCursor;

            // Keeps the caller blocked while still processing messages, so that ProgressChanged
            // and RunWorkerCompleted can run when this method is called on the UI thread.
            // RunWorkerCompleted clears _WorkerRunning and ends the loop; without DoEvents those
            // handlers would never get to run there.
            while (_WorkerRunning == true)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Decides whether the selected files fit on the current media. It returns false for a null
        /// recorder, missing or empty DataToBurn, media that is neither blank nor carrying data,
        /// and multisession media.
        /// </summary>
        public bool MediaHasFreespace(MsftDiscRecorder2 rec)
        {
            if (rec == null)
                return false;

            bool ok = false;

            // The media is queried before the file-list checks, so a drive query happens even when
            // the method later returns false for an empty list.
            MediaInformation mediaInfo = DetectMediaInformation(rec);

            if (_DataToBurn == null)
                return false;

            if (_DataToBurn.Files == null)
                return false;

            if (_DataToBurn.Files.Count <= 0)
                return false;


            // Media must be flagged Blank or DataOnDisk; unsupported media or a failed query that
            // set neither flag ends here.
            if ((mediaInfo.State & MediaStates.Blank) != MediaStates.Blank && (mediaInfo.State & MediaStates.DataOnDisk) != MediaStates.DataOnDisk)
                return false;

            if ((mediaInfo.State & MediaStates.MultiSession) == MediaStates.MultiSession)
                return false; //Multisessions dürfen nicht brennbar sein!

            // Only files that exist are counted, matching CreateMediaFileSystem, which also skips
            // missing paths.
            long calcuatedSize = 0;
            foreach (string file in _DataToBurn.Files)
            {
                if (File.Exists(file))
                {
                    FileInfo info = new FileInfo(file);
                    calcuatedSize += info.Length;
                }
            }

            // Keeps a reserve of 1,000,000 bytes. For example, with Size 700,000,000 and UsedSize
            // 0, the files must total less than 699,000,000 bytes. When Size was left at 0 by
            // DetectMediaInformation, the right side is negative and the result is false.
            if (calcuatedSize < (mediaInfo.Size - mediaInfo.UsedSize - 1000000))
                ok = true;

            return ok;
        }

        /// <summary>
        ///    Gets the current state of the inserted media.
        /// </summary>
        public MediaInformation DetectMediaInformation(MsftDiscRecorder2 rec)
        {
            // Builds a MediaStates bit set by OR-ing one flag for each condition the format object
            // reports, so several flags can be set at once.
            MediaInformation mediaInfo = new MediaInformation();
            // Size stays 0 for a null recorder, unsupported media or a COM error, which makes
            // MediaHasFreespace fail.
            mediaInfo.Size = 0;

            MsftDiscFormat2Data discFormatData = null;
            MsftFileSystemImage fileSystemImage = null;


            if (rec == null)
                return mediaInfo;

            try
            {
                discFormatData = new MsftDiscFormat2DataClass();
                discFormatData.Recorder = rec;

                IMAPI_MEDIA_PHYSICAL_TYPE mediaType = discFormatData.CurrentPhysicalMediaType;
                mediaInfo.MediaTypeText = GetMediaTypeString(mediaType);

                // Blank can be set twice, from this heuristic and again from the media status bit
                // below; OR-ing makes that harmless.
                if (discFormatData.MediaHeuristicallyBlank)
                {
                    mediaInfo.State |= MediaStates.Blank;
                }

                if (!discFormatData.IsCurrentMediaSupported(rec))
                {
                    mediaInfo.State |= MediaStates.NotSupported;
                }

                if ((discFormatData.CurrentMediaStatus & IMAPI_FORMAT2_DATA_MEDIA_STATE.IMAPI_FORMAT2_DATA_MEDIA_STATE_WRITE_PROTECTED) == IMAPI_FORMAT2_DATA_MEDIA_STATE.IMAPI_FORMAT2_DATA_MEDIA_STATE_WRITE_PROTECTED)
                {
                    mediaInfo.State |= MediaStates.WriteProtected;
                }

                if ((discFormatData.CurrentMediaStatus & IMAPI_FORMAT2_DATA_MEDIA_STATE.IMAPI_FORMAT2_DATA_MEDIA_STATE_BLANK) == IMAPI_FORMAT2_DATA_MEDIA_STATE.IMAPI_FORMAT2_DATA_MEDIA_STATE_BLANK)
                {
                    mediaInfo.State |= MediaStates.Blank;
                }

                if ((discFormatData.CurrentMediaStatus & IMAPI_FORMAT2_DATA_MEDIA_STATE.IMAPI_FORMAT2_DATA_MEDIA_STATE_ERASE_REQUIRED) == IMAPI_FORMAT2_DATA_MEDIA_STATE.IMAPI_FORMAT2_DATA_MEDIA_STATE_ERASE_REQUIRED)
                {
                    mediaInfo.State |= MediaStates.EraseRequired;
                }

                if ((discFormatData.CurrentMediaStatus & IMAPI_FORMAT2_DATA_MEDIA_STATE.IMAPI_FORMAT2_DATA_MEDIA_STATE_FINALIZED) == IMAPI_FORMAT2_DATA_MEDIA_STATE.IMAPI_FORMAT2_DATA_MEDIA_STATE_FINALIZED)
                {
                    mediaInfo.State |= MediaStates.Finalized;
                }

                if ((discFormatData.CurrentMediaStatus & IMAPI_FORMAT2_DATA_MEDIA_STATE.IMAPI_FORMAT2_DATA_MEDIA_STATE_DAMAGED) == IMAPI_FORMAT2_DATA_MEDIA_STATE.IMAPI_FORMAT2_DATA_MEDIA_STATE_DAMAGED)
                {
                    mediaInfo.State |= MediaStates.Damaged;
                }

                // Existing sessions are only queried on media that is not heuristically blank; any
                // non-empty session list marks the media MultiSession.
                if (!discFormatData.MediaHeuristicallyBlank)
                {
                    object[] sessions = null;
                    sessions = discFormatData.MultisessionInterfaces;
                    if (sessions != null && sessions.Length > 0)
                    {
                        mediaInfo.State |= MediaStates.MultiSession;
                    }
                }

                // For unsupported media, the state flags and type text gathered so far are
                // returned, but sizes and counts stay unset.
                if (!discFormatData.IsCurrentMediaSupported(rec))
                {
                    return mediaInfo;
                }

                // A fresh image initialized with defaults for this media type supplies the file,
                // directory and block counts reported below.
                fileSystemImage = new MsftFileSystemImageClass();
                fileSystemImage.ChooseImageDefaultsForMediaType(mediaType);

                mediaInfo.NumberOfFiles = fileSystemImage.FileCount;
                mediaInfo.NumberOfDirectories = fileSystemImage.DirectoryCount;
                // Block counts are converted at 2048 bytes per block; for example, 1000 used
                // blocks give 2,048,000 bytes.
                mediaInfo.UsedSize = 2048L * fileSystemImage.UsedBlocks;
                mediaInfo.Size = 2048L * fileSystemImage.FreeMediaBlocks;

                // Any used space is treated as existing data, which MediaHasFreespace accepts as
                // writable.
                if (mediaInfo.UsedSize > 0)
                {
                    mediaInfo.State |= MediaStates.DataOnDisk;
                }
                return mediaInfo;
            }
            catch (COMException ex)
            {
                // After a COM error, the message is stored and the flags gathered before the
                // failure are still returned.
                mediaInfo.Error = ex.Message;
            }
            finally
            {
                // Both COM objects are released on every path, including the early return for
                // unsupported media.
                if (discFormatData != null)
                {
                    Marshal.ReleaseComObject(discFormatData);
                }
                if (fileSystemImage != null)
                {
                    Marshal.ReleaseComObject(fileSystemImage);
                }
            }

            return mediaInfo;
        }

        /// <summary>
        /// Returns the recorder's supported profiles as one comma-separated string, for example
        /// "CD-R, CD-RW, DVD+R". Profiles that GetProfileTypeString does not map are skipped. It
        /// returns an empty string for a null or unsupported recorder, and fixed error text when a
        /// COM call fails.
        /// </summary>
        public string DetectProfile(MsftDiscRecorder2 rec)
        {
            string profileString = string.Empty;
            IDiscFormat2Data discFormatData = null;

            if (rec == null)
                return string.Empty;

            try
            {
                discFormatData = new MsftDiscFormat2DataClass();

                if (!discFormatData.IsRecorderSupported(rec))
                {
                    MessageBox.Show("Recorder not supported", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return string.Empty;
                }

                StringBuilder sb = new StringBuilder();
                foreach (object profile in rec.SupportedProfiles)
                {
                    string profileTypeString = GetProfileTypeString((IMAPI_PROFILE_TYPE)profile);
                    if (string.IsNullOrEmpty(profileTypeString) == false)
                    {
                        // The separator goes before every entry except the first, so the result
                        // has no leading or trailing comma.
                        if (sb.Length > 0)
                        {
                            sb.Append(", ");
                        }

                        sb.Append(profileTypeString);
                    }
                }
                profileString = sb.ToString();
                return profileString;
            }
            catch (COMException)
            {
                profileString = "Error getting supported types";
            }
            finally
            {
                if (discFormatData != null)
                {
                    Marshal.ReleaseComObject(discFormatData);
                }
            }

            return profileString;
        }

        /// <summary>
        /// Erases the media in rec and blocks until the worker finishes, in the same way as
        /// BurnDisc. Only a null recorder is rejected up front; media problems surface as COM
        /// errors inside the worker.
        /// </summary>
        public void EraseDisc(MsftDiscRecorder2 rec, bool quickFormat, bool ejectMedia)
        {
            EraseCompleted = false;
            if (rec == null)
                return;

            QuickFormat = quickFormat;
            EjectMedia = ejectMedia;

            _bgwEraseDisc = new BackgroundWorker();
            _bgwEraseDisc.WorkerReportsProgress = true;
            _bgwEraseDisc.WorkerSupportsCancellation = true;

            _bgwEraseDisc.DoWork += new DoWorkEventHandler(_bgwEraseDisc_DoWork);
            _bgwEraseDisc.ProgressChanged += new ProgressChangedEventHandler(_bgwEraseDisc_ProgressChanged);
            _bgwEraseDisc.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bgwEraseDisc_RunWorkerCompleted);

            _ProgressDialog = new ProgressDialog();
            _ProgressDialog.Text = "Medium formatieren";
            _ProgressDialog.pgProgress.Minimum = 0;
            // The range 0–100 matches the percentages computed in discFormatErase_Update.
            _ProgressDialog.pgProgress.Maximum = 100;
            _ProgressDialog.pgProgress.Value = 0;
            _ProgressDialog.Show(_Owner, _bgwEraseDisc);

            // Set before the worker starts, so the wait loop below runs until
            // _bgwEraseDisc_RunWorkerCompleted clears it.
            _WorkerRunning = true;


            Cursor.Current = Cursors.WaitCursor;

            _bgwEraseDisc.RunWorkerAsync(rec.ActiveDiscRecorder);

            while (_WorkerRunning == true)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }

            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Looks up a recorder by comparing its ActiveDiscRecorder ID with key. It returns null for
        /// an empty key, for no recorders, or when nothing matches. If several recorders match, the
        /// loop keeps the last one.
        /// </summary>
        public MsftDiscRecorder2 GetRecorder(string key)
        {
            MsftDiscRecorder2 result = null;
            if (string.IsNullOrEmpty(key) == false && this.HasRecorders == true)
            {
                foreach (var item in this.Recorders)
                {
                    if (item.ActiveDiscRecorder.Equals(key))
                    {
                        result = item;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Shows BurningDialog repeatedly until the user burns or cancels. A format action shows
        /// the dialog again unless retryAfterFormatting is false. An OK result with neither action
        /// chosen simply reopens it. The returned state records which action was taken, not whether
        /// it succeeded; BurnCompleted, EraseCompleted and Error hold the outcome.
        /// </summary>
        public BurnDialogState ShowBurnDialog(IWin32Window owner, string title, string volumnName, List<string> files, bool retryAfterFormatting = true)
        {
            BurnDialogState state = BurnDialogState.Undefined;
            // Stored so that BurnDisc and EraseDisc can parent their progress dialogs to the same
            // window.
            _Owner = owner;
            bool retry = true;

            while (retry == true)
            {
                BurningDialog dialog = new BurningDialog();
                if (dialog.ShowDialog(owner, this, title, volumnName, files) == DialogResult.OK)
                {
                    if (dialog.BurnDisc)
                    {
                        // The handler is added before each action and removed again once the action
                        // returns, so repeated actions do not stack subscriptions.
                        this.BurningEvent += Burner_BurningEvent;
                        // The recorder ID comes from the dialog. If it matches no drive,
                        // GetRecorder returns null and BurnDisc returns immediately, yet the state
                        // is still DataBurned.
                        BurnDisc(GetRecorder(dialog.Recorder), this.EjectMedia);
                        this.BurningEvent -= Burner_BurningEvent;
                        state = BurnDialogState.DataBurned;
                        retry = false;
                    }
                    else if (dialog.FormatDisc)
                    {
                        this.ErasingEvent += Burner_ErasingEvent;
                        this.EraseDisc(GetRecorder(dialog.Recorder), this.QuickFormat, this.EjectMedia);
                        this.ErasingEvent -= Burner_ErasingEvent;
                        state = BurnDialogState.MediaFormatted;
                        // With retryAfterFormatting true, the loop opens a new dialog so the user
                        // can burn onto the freshly erased media.
                        if (retryAfterFormatting == false)
                        {
                            retry = false;
                        }
                    }
                    dialog.Dispose();
                    dialog = null;
                }
                else
                {
                    // Any dialog result other than OK ends the loop and reports Cancelled.
                    retry = false;
                    state = BurnDialogState.Cancelled;
                    dialog.Dispose();
                }
            }
            return state;
        }
        #region Background-Worker events
        /// <summary>
        /// Runs after _bgwEraseDisc_DoWork. A Result of 0 means success; any other value is a COM
        /// error code. Clearing _WorkerRunning last releases the wait loop in EraseDisc after
        /// subscribers have seen the final event.
        /// </summary>
        private void _bgwEraseDisc_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                this.EraseCompleted = false;
                this.Error = "Formatieren durch Anwender abgebrochen";
            }
            else
            {
                if ((int)e.Result == 0)
                {
                    this.EraseCompleted = true;
                }
                else
                {
                    this.EraseCompleted = false;
                    this.Error = "Fehler beim Formatieren der CD/DVD";
                }
            }

            if (this.ErasingEvent != null)
            {
                this.ErasingEvent(new ErasingEventArgs() { Successful = this.EraseCompleted, Error = this.Error });
            }

            _bgwEraseDisc = null;
            _WorkerRunning = false;
        }

        /// <summary>
        /// Turns the worker's percentage into StatusMessage and forwards both to ErasingEvent
        /// subscribers.
        /// </summary>
        private void _bgwEraseDisc_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            StatusMessage = string.Format("Formatieren {0}%...", e.ProgressPercentage);
            if (this.ErasingEvent != null)
            {
                this.ErasingEvent(new ErasingEventArgs() { StateUpdated = true, State = this.StatusMessage, Percentage = e.ProgressPercentage });
            }
        }

        /// <summary>
        /// Runs on the worker thread with the drive ID as its argument. Failures of EraseMedia
        /// itself are caught in the inner try, so the handler is still detached and the media can
        /// still be ejected. The outer catch covers setup and eject errors. Both COM objects are
        /// released on every path.
        /// </summary>
        private void _bgwEraseDisc_DoWork(object sender, DoWorkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            MsftDiscFormat2Erase discFormatErase = null;
            MsftDiscRecorder2 discRecorder = null;

            try
            {
                //Create disc recorder with unique ID
                discRecorder = new MsftDiscRecorder2Class();
                discRecorder.InitializeDiscRecorder((string)e.Argument);

                //Create and initialize DiscFormat2Erase
                discFormatErase = new MsftDiscFormat2EraseClass();
                discFormatErase.Recorder = discRecorder;
                discFormatErase.ClientName = "ElvodorOneRecorder";
                discFormatErase.FullErase = !this.QuickFormat; //Wahr =  Vollständig formatieren, dauert sehr lange
                // The Update callback drives the percentage through discFormatErase_Update while
                // EraseMedia runs.
                discFormatErase.Update += new DiscFormat2Erase_EventHandler(discFormatErase_Update);

                try
                {
                    //Erase the media
                    discFormatErase.EraseMedia();
                    // A Result of 0 is what _bgwEraseDisc_RunWorkerCompleted treats as success; on
                    // failure, the COM error code is stored instead.
                    e.Result = 0;
                }
                catch (COMException ex)
                {
                    e.Result = ex.ErrorCode;
                    MessageBox.Show(ex.Message, "Beim Formatieren des Mediums ist ein Fehler aufgetreten",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                discFormatErase.Update -= new DiscFormat2Erase_EventHandler(discFormatErase_Update);

                // Ejection happens after both successful and failed erases, as long as no
                // exception escaped the inner block.
                if (this.EjectMedia)
                {
                    discRecorder.EjectMedia();
                }


            }
            catch (COMException ex)
            {
                MessageBox.Show(ex.Message);
                e.Result = ex.ErrorCode;
            }
            finally
            {
                if (discRecorder != null)
                {
                    Marshal.ReleaseComObject(discRecorder);
                }
                if (discFormatErase != null)
                {
                    Marshal.ReleaseComObject(discFormatErase);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Converts elapsed and estimated seconds into a capped percentage. For example, 30 of 60
        /// seconds gives 50, and 90 of 60 gives 150, which is capped to 100. A zero estimate
        /// reports 0 instead of dividing by zero.
        /// </summary>
        private void discFormatErase_Update([In, MarshalAs(UnmanagedType.IDispatch)] object sender, int elapsedSeconds, int estimatedTotalSeconds)
        {
            int progress = 0;
            if (estimatedTotalSeconds > 0)
            {
                progress = Math.Min(100, elapsedSeconds * 100 / estimatedTotalSeconds);
            }
            _bgwEraseDisc.ReportProgress(progress);

        }

        /// <summary>
        /// Mirrors the erase completion handler: a Result of 0 means success, while -1 (image not
        /// created) or a COM error code means failure. _WorkerRunning is cleared last to release
        /// the wait loop in BurnDisc.
        /// </summary>
        private void _bgwBurnDisc_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                this.BurnCompleted = false;
                this.Error = "Schreiben durch Anwender abgebrochen";
            }
            else
            {
                if ((int)e.Result == 0)
                {
                    this.BurnCompleted = true;
                }
                else
                {
                    this.BurnCompleted = false;
                    this.Error = "Fehler beim Schreiben der CD/DVD";
                }
            }

            if (this.BurningEvent != null)
            {
                this.BurningEvent(new BurningEventArgs() { Successful = this.BurnCompleted, Error = this.Error });
            }

            _bgwBurnDisc = null;
            _WorkerRunning = false;
        }

        /// <summary>
        /// Converts the BurnData snapshot into a status text and raises BurningEvent with it; no
        /// percentage is included in these events.
        /// </summary>
        private void _bgwBurnDisc_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BurnData burnData = (BurnData)e.UserState;
            string statusMessage = string.Empty;

            // During image building, the message prepared by fileSystemImage_Update is passed
            // through unchanged.
            if (burnData.task == BURN_MEDIA_TASK.BURN_MEDIA_TASK_FILE_SYSTEM)
            {
                statusMessage = burnData.statusMessage;
            }
            else if (burnData.task == BURN_MEDIA_TASK.BURN_MEDIA_TASK_WRITING)
            {
                switch (burnData.currentAction)
                {
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VALIDATING_MEDIA:
                        {
                            statusMessage = "Validating current media...";
                        }
                        break;
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_FORMATTING_MEDIA:
                        {
                            statusMessage = "Formatting media...";
                        }
                        break;
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_INITIALIZING_HARDWARE:
                        {
                            statusMessage = "Initializing hardware...";
                        }
                        break;
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_CALIBRATING_POWER:
                        {
                            statusMessage = "Optimizing laser intensity...";
                        }
                        break;
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_WRITING_DATA:
                        {

                            // The percentage comes from LBAs. For example, with startLba 0,
                            // lastWrittenLba 150,000 and sectorCount 300,000, the result is 100 ×
                            // 150,000 / 300,000 = 50%. The multiplication is done in long, so
                            // large sector numbers do not overflow before the division.
                            long sectorsWritten = burnData.lastWrittenLba - burnData.startLba;
                            if (sectorsWritten > 0 && burnData.sectorCount > 0)
                            {
                                int progress = (int)(100 * sectorsWritten / burnData.sectorCount);
                                statusMessage = string.Format("Progress: {0}%", progress);
                            }
                            else
                            {
                                statusMessage = "Progress 0%";
                            }
                        }
                        break;
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_FINALIZATION:
                        {
                            statusMessage = "Finalizing writing...";
                        }
                        break;
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_COMPLETED:
                        {
                            statusMessage = "Completed!";
                        }
                        break;
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VERIFYING:
                        {
                            statusMessage = "Verifying";
                        }
                        break;
                }
            }

            if (this.BurningEvent != null)
            {
                this.BurningEvent(new BurningEventArgs() { StateUpdated = true, State = statusMessage });
            }
        }

        /// <summary>
        /// Runs on the worker thread with the drive ID. It creates a recorder and a data-format
        /// writer, builds the ISO image, writes it and optionally ejects. Result is 0 on success,
        /// -1 if the image could not be created or creation was cancelled, and the COM error code
        /// otherwise.
        /// </summary>
        private void _bgwBurnDisc_DoWork(object sender, DoWorkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            MsftDiscFormat2Data discFormatData = null;
            MsftDiscRecorder2 discRecorder = null;

            try
            {
                discRecorder = new MsftDiscRecorder2Class();
                discRecorder.InitializeDiscRecorder((string)e.Argument);

                // Each burn starts from an empty snapshot that the update callbacks then fill.
                _burnData = new BurnData();
                _burnData.uniqueRecorderId = discRecorder.ActiveDiscRecorder;

                discFormatData = new MsftDiscFormat2DataClass();
                discFormatData.Recorder = discRecorder;
                discFormatData.ClientName = "ElvodorOneRecorder";
                // The media is closed after this write, so no further sessions can be appended;
                // burn verification is switched off below.
                discFormatData.ForceMediaToBeClosed = true;
                ((IBurnVerification)discFormatData).BurnVerificationLevel = IMAPI_BURN_VERIFICATION_LEVEL.IMAPI_BURN_VERIFICATION_NONE;

                object[] multisessionInterfaces = null;
                // For blank media, the list stays null, and CreateMediaFileSystem then builds an
                // image without importing earlier content.
                if (!discFormatData.MediaHeuristicallyBlank)//Prüfen, ob Multisession
                {
                    multisessionInterfaces = discFormatData.MultisessionInterfaces;
                }

                System.Runtime.InteropServices.ComTypes.IStream fileSystem;
                // The early return skips the Update subscription, but the finally blocks below
                // still release the recorder and writer.
                if (!CreateMediaFileSystem(discRecorder, multisessionInterfaces, out fileSystem))
                {
                    e.Result = -1;
                    return;
                }

                discFormatData.Update += new DiscFormat2Data_EventHandler(discFormatData_Update);

                try
                {
                    // The image stream is owned here and released in the inner finally, whether
                    // Write succeeds or throws.
                    discFormatData.Write(fileSystem);
                    e.Result = 0;
                }
                catch (COMException ex)
                {
                    e.Result = ex.ErrorCode;
                    MessageBox.Show(ex.Message, "Beim Schreiben der Daten ist ein Fehler aufgetreten",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (fileSystem != null)
                    {
                        Marshal.FinalReleaseComObject(fileSystem);
                    }
                }

                discFormatData.Update -= new DiscFormat2Data_EventHandler(discFormatData_Update);

                // Ejection follows both successful and failed writes whenever no exception escaped
                // this block.
                if (this.EjectMedia)
                {
                    discRecorder.EjectMedia();
                }
            }
            catch (COMException ex)
            {
                MessageBox.Show(ex.Message);
                e.Result = ex.ErrorCode;
            }
            finally
            {
                if (discRecorder != null)
                {
                    Marshal.ReleaseComObject(discRecorder);
                }
                if (discFormatData != null)
                {
                    Marshal.ReleaseComObject(discFormatData);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Called by the writer during Write. It either cancels the write when cancellation is
        /// pending, or copies the progress fields into _burnData and reports them. Percentage is
        /// passed as 0 because _bgwBurnDisc_ProgressChanged derives the real value from the LBAs.
        /// </summary>
        private void discFormatData_Update([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In, MarshalAs(UnmanagedType.IDispatch)] object progress)
        {
            if (_bgwBurnDisc.CancellationPending == true)
            {
                ((IDiscFormat2Data)sender).CancelWrite();
                return;
            }

            IDiscFormat2DataEventArgs eventArgs = (IDiscFormat2DataEventArgs)progress;
            _burnData.task = BURN_MEDIA_TASK.BURN_MEDIA_TASK_WRITING;
            _burnData.elapsedTime = eventArgs.ElapsedTime;
            _burnData.remainingTime = eventArgs.RemainingTime;
            _burnData.totalTime = eventArgs.TotalTime;
            _burnData.currentAction = eventArgs.CurrentAction;
            _burnData.startLba = eventArgs.StartLba;
            _burnData.sectorCount = eventArgs.SectorCount;
            _burnData.lastReadLba = eventArgs.LastReadLba;
            _burnData.lastWrittenLba = eventArgs.LastWrittenLba;
            _burnData.totalSystemBuffer = eventArgs.TotalSystemBuffer;
            _burnData.usedSystemBuffer = eventArgs.UsedSystemBuffer;
            _burnData.freeSystemBuffer = eventArgs.FreeSystemBuffer;
            _bgwBurnDisc.ReportProgress(0, _burnData);
        }

        /// <summary>
        /// Builds an ISO9660 plus Joliet image named after DataToBurn.VolumName from every existing
        /// file in DataToBurn.Files. It imports earlier sessions when multisessionInterfaces is
        /// given. It returns false with a null stream on cancellation or a COM error; on success,
        /// the caller owns the returned stream.
        /// </summary>
        private bool CreateMediaFileSystem(IDiscRecorder2 discRecorder, object[] multisessionInterfaces, out System.Runtime.InteropServices.ComTypes.IStream dataStream)
        {
            MsftFileSystemImage fileSystemImage = null;

            try
            {
                fileSystemImage = new MsftFileSystemImageClass();
                fileSystemImage.ChooseImageDefaults(discRecorder);
                fileSystemImage.FileSystemsToCreate = FsiFileSystems.FsiFileSystemISO9660 | FsiFileSystems.FsiFileSystemJoliet;
                fileSystemImage.VolumeName = this.DataToBurn.VolumName;
                fileSystemImage.Update += new DFileSystemImage_EventHandler(fileSystemImage_Update);

                if (multisessionInterfaces != null)
                {
                    fileSystemImage.MultisessionInterfaces = multisessionInterfaces;
                    // Importing the existing file system makes the new image contain the earlier
                    // files alongside the added ones.
                    fileSystemImage.ImportFileSystem();
                }

                IFsiDirectoryItem rootItem = fileSystemImage.Root;

                foreach (string item in this.DataToBurn.Files)
                {
                    if (File.Exists(item) == true)
                    {
                        FileItem file = new FileItem(item);
                        // Cancellation is checked before each file is added; pending files are
                        // then skipped, and the check below returns false.
                        if (_bgwBurnDisc.CancellationPending == true)
                        {
                            break;
                        }
                        file.AddToFileSystem(rootItem);
                    }
                }
                fileSystemImage.Update -= new DFileSystemImage_EventHandler(fileSystemImage_Update);

                if (_bgwBurnDisc.CancellationPending == true)
                {
                    dataStream = null;
                    return false;
                }

                // The image object is released in finally, while the stream handed out here is
                // released by the caller after Write.
                dataStream = fileSystemImage.CreateResultImage().ImageStream;
                return true;
            }
            catch (COMException ex)
            {
                MessageBox.Show(ex.Message, "Create File System Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dataStream = null;
                return false;
            }
            finally
            {
                if (fileSystemImage != null)
                {
                    Marshal.ReleaseComObject(fileSystemImage);
                }
            }
        }

        /// <summary>
        /// Reports progress for each file added to the image. For example, 500 of 2000 copied
        /// sectors gives 25. Calls without a file name produce no report. The message uses only the
        /// file name, without its directory.
        /// </summary>
        private void fileSystemImage_Update([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In, MarshalAs(UnmanagedType.BStr)] string currentFile, [In] int copiedSectors, [In] int totalSectors)
        {
            int progress = 0;
            if (copiedSectors > 0 && totalSectors > 0)
            {
                progress = copiedSectors * 100 / totalSectors;
            }

            if (!string.IsNullOrEmpty(currentFile))
            {
                FileInfo file = new FileInfo(currentFile);

                _burnData.statusMessage = "Adding \"" + file.Name + "\" to image...";
                _burnData.task = BURN_MEDIA_TASK.BURN_MEDIA_TASK_FILE_SYSTEM;
                _bgwBurnDisc.ReportProgress(progress, _burnData);
            }
        }
        #endregion
        #region event handlers

        /// <summary>
        /// Closes and disposes the progress dialog on a final event, meaning success or a non-empty
        /// Error; otherwise it moves the bar to the reported percentage. It also unsubscribes
        /// itself on a final event, which makes the later removal in ShowBurnDialog a no-op.
        /// </summary>
        private void Burner_ErasingEvent(ErasingEventArgs e)
        {
            if (e.Successful == true || string.IsNullOrEmpty(e.Error) == false)
            {
                if (_ProgressDialog != null)
                {
                    _ProgressDialog.Close();
                    _ProgressDialog.Dispose();
                    _ProgressDialog = null;
                }
            }
            else if (e.StateUpdated == true)
            {
                if (_ProgressDialog != null)
                {
                    _ProgressDialog.pgProgress.Value = e.Percentage;
                }
            }

            if (e.Successful == true || string.IsNullOrEmpty(e.Error) == false)
            {
                this.ErasingEvent -= Burner_ErasingEvent;
            }
        }

        /// <summary>
        /// Same close-or-update logic as the erase handler, applied to burn events; the handler
        /// unsubscribes itself once a final event arrives.
        /// </summary>
        private void Burner_BurningEvent(BurningEventArgs e)
        {
            if (e.Successful == true || string.IsNullOrEmpty(e.Error) == false)
            {
                if (_ProgressDialog != null)
                {
                    _ProgressDialog.Close();
                    _ProgressDialog.Dispose();
                    _ProgressDialog = null;
                }
            }
            else if (e.StateUpdated == true)
            {
                if (_ProgressDialog != null)
                {
                    _ProgressDialog.pgProgress.Value = e.Percentage;
                }
            }

            if (e.Successful == true || string.IsNullOrEmpty(e.Error) == false)
            {
                this.BurningEvent -= Burner_BurningEvent;
            }

        }
        #endregion event handlers

        #region "Helper Methodes"

        /// <summary>
        /// Maps the physical media type to display text for MediaInformation.MediaTypeText;
        /// unmapped types yield "Unknown Media Type".
        /// </summary>
        private static string GetMediaTypeString(IMAPI_MEDIA_PHYSICAL_TYPE mediaType)
        {
            switch (mediaType)
            {
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_CDROM:
                    return "CD-ROM";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_CDR:
                    return "CD-R";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_CDRW:
                    return "CD-RW";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDROM:
                    return "DVD ROM";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDRAM:
                    return "DVD-RAM";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDPLUSR:
                    return "DVD+R";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDPLUSRW:
                    return "DVD+RW";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDPLUSR_DUALLAYER:
                    return "DVD+R Dual Layer";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDDASHR:
                    return "DVD-R";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDDASHRW:
                    return "DVD-RW";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDDASHR_DUALLAYER:
                    return "DVD-R Dual Layer";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DISK:
                    return "random-access writes";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDPLUSRW_DUALLAYER:
                    return "DVD+RW DL";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_HDDVDROM:
                    return "HD DVD-ROM";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_HDDVDR:
                    return "HD DVD-R";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_HDDVDRAM:
                    return "HD DVD-RAM";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_BDROM:
                    return "Blu-ray DVD (BD-ROM)";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_BDR:
                    return "Blu-ray media";
                case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_BDRE:
                    return "Blu-ray Rewritable media";
                default:
                    return "Unknown Media Type";
            }
        }

        /// <summary>
        /// Maps a recorder profile to display text; unmapped profiles return an empty string, which
        /// DetectProfile uses to leave them out of its list.
        /// </summary>
        private static string GetProfileTypeString(IMAPI_PROFILE_TYPE profileType)
        {
            switch (profileType)
            {
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_CD_RECORDABLE:
                    return "CD-R";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_CD_REWRITABLE:
                    return "CD-RW";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVDROM:
                    return "DVD ROM";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_DASH_RECORDABLE:
                    return "DVD-R";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_RAM:
                    return "DVD-RAM";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_PLUS_R:
                    return "DVD+R";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_PLUS_RW:
                    return "DVD+RW";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_PLUS_R_DUAL:
                    return "DVD+R Dual Layer";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_DASH_REWRITABLE:
                    return "DVD-RW";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_DASH_RW_SEQUENTIAL:
                    return "DVD-RW Sequential";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_DASH_R_DUAL_SEQUENTIAL:
                    return "DVD-R DL Sequential";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_DASH_R_DUAL_LAYER_JUMP:
                    return "DVD-R Dual Layer";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_DVD_PLUS_RW_DUAL:
                    return "DVD+RW DL";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_HD_DVD_ROM:
                    return "HD DVD-ROM";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_HD_DVD_RECORDABLE:
                    return "HD DVD-R";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_HD_DVD_RAM:
                    return "HD DVD-RAM";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_BD_ROM:
                    return "Blu-ray DVD (BD-ROM)";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_BD_R_SEQUENTIAL:
                    return "Blu-ray media Sequential";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_BD_R_RANDOM_RECORDING:
                    return "Blu-ray media";
                case IMAPI_PROFILE_TYPE.IMAPI_PROFILE_TYPE_BD_REWRITABLE:
                    return "Blu-ray Rewritable media";
                default:
                    return string.Empty;
            }
        }
        #endregion
    }

}
