using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public enum KVKMatchQuality
    {
        Exact,
        KVNumberMatched,
        NamesAndBirthdateMatched,
        Poor,
    }
}
