/*
 * Callback event arguments carrying one long id, fixed at construction and exposed read-only; no
 * range check is made.
 */
using System;

namespace Dorrezo.Evlerio.Client.Services
{
    public class MutterKindDocCallbackArgs : System.EventArgs
    {
        private long _Id;

        public MutterKindDocCallbackArgs(long id)
        {
            _Id = id;
        }

        public long Id
        {
            get { return _Id; }
        }
    }
}
