using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public enum KvkCopyStatus
    {
        CompleteCopyFromOlderKVK,
        Copied,
        IncompleteCopy_OlderKVKMissing,
        NoCopy,
    }
}
