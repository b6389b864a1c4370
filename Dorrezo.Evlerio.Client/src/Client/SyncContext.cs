/*
 * Hands out one shared Windows Forms synchronization context, created on first need and installed
 * on any calling thread that lacks one.
 */
using System.Threading;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client
{
    public class SyncContext
    {

        private static SynchronizationContext _Sync = null;

        /// <summary>
        /// Captures the main thread UI context.
        /// </summary>
        public static void Capture()
        {
            _Sync = new WindowsFormsSynchronizationContext();
        }

        /// <summary>
        /// Current running synchronized thread.
        /// </summary>
        public static SynchronizationContext Current
        {
            get
            {
                // A thread that already has a context keeps it, and the stored one is returned,
                // which is null if Capture has never run.
                if (SynchronizationContext.Current == null)
                {
                    if (_Sync == null)
                    {
                        SyncContext.Capture();
                    }
                    SynchronizationContext.SetSynchronizationContext(_Sync);
                }
                return _Sync;
            }
        }
    }
}
