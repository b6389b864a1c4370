/*
 * Watches an import device's FilePath for files matching "*.*", with subdirectories included as
 * the device specifies. It passes the created, changed and renamed handlers to CommonFileWatcher
 * and keeps the device for callers to read. Disposal runs once, and it clears the device
 * reference.
 */
using System;
using System.IO;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Beo.MediaImport
{
    public class ImportFileWatcher : CommonFileWatcher, IDisposable
    {
        #region Properties

        public ImportDeviceSnapScan ImportDevice
        {
            get { return _ImportDevice; }
        }

        #endregion

        #region Variables

        private ImportDeviceSnapScan _ImportDevice;
        private bool _IsDisposed;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ImportFileWatcher class.
        /// </summary>
        public ImportFileWatcher(ImportDeviceSnapScan device, FileSystemEventHandler created, FileSystemEventHandler changed, RenamedEventHandler renamed)
            : base(device.IdImportDevice, device.DeviceName, device.FilePath, "*.*", device.IncludeSubdirectories, created, changed, renamed)
        {
            // Assign when watcher is initialized.
            _ImportDevice = device;
        }

        #endregion
        
        #region Destructor

        /// <summary>
        /// Makes the same single-run Dispose call used by explicit disposal; after that,
        /// GC.SuppressFinalize keeps this finalizer from running.
        /// </summary>
        ~ImportFileWatcher()
        {
            Dispose();
        }

        #endregion

        #region Disposable method

        /// <summary>
        /// Hides the base Dispose with new, so a call through a CommonFileWatcher reference reaches
        /// only the base version. Because the class lists IDisposable again, calls through
        /// IDisposable reach this method.
        /// </summary>
        public new void Dispose()
        {
            if (!_IsDisposed)
            {
                base.Dispose();
                if (_ImportDevice != null)
                    _ImportDevice = null;

                GC.SuppressFinalize(this);
                _IsDisposed = true;
            }
        }
        #endregion

    }

}
