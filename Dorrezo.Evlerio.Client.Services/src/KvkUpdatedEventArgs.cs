/*
 * Event arguments holding a KVK, set by the constructor without a null check and still settable.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Client.Services
{
    public class KvkUpdatedEventArgs : EventArgs
    {
        public KVK KVK { get; set; }

        public KvkUpdatedEventArgs(KVK kvk)
        {
            KVK = kvk;
        }
    }
}
