using System;
using System.IO;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Beo.Gdt
{
    /// <summary>
    /// Watches the device-to-Evlerio folder for a single GDT file named FileNameIn plus ExtensionIn;
    /// subdirectories are never watched.
    /// </summary>
    public class GdtFileWatcher : CommonFileWatcher, IDisposable
    {
        #region Variables

        private GdtDevice _GdtDevice;
        private bool _IsDisposed;

        #endregion

        public GdtDevice GdtDevice
        {
            get { return _GdtDevice; }
        }

        public GdtFileWatcher(GdtDevice device, FileSystemEventHandler created, FileSystemEventHandler changed, RenamedEventHandler renamed)
            : base(device.IdGdtDevice, device.DeviceName, device.Device2Evlerio, device.FileNameIn + "." + device.ExtensionIn, false, created, changed, renamed)
        {
            // Assign when watcher is initialized.
            _GdtDevice = device;
        }

        #region Destructor

        /// <summary>
        /// The finalizer runs the same cleanup as Dispose, which is guarded so it runs only once.
        /// </summary>
        ~GdtFileWatcher()
        {
            Dispose();
        }

        #endregion

        #region Disposable method

        /// <summary>
        /// Cleans up the FileSystemWatcher class
        /// </summary>
        public new void Dispose()
        {
            if (!_IsDisposed)
            {
                base.Dispose();
                if (_GdtDevice != null)
                    _GdtDevice = null;

                // The finalizer is suppressed only after cleanup, so a throwing base Dispose
                // leaves it registered.
                GC.SuppressFinalize(this);
                _IsDisposed = true;
            }
        }
        #endregion
    }

}
