using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ContractManagement
{
    [Serializable]
    public enum HaScheinState
    {
        Accounted,
        CanOpen,
        CanOpenClosed,
        IsOpen,
        MultipleOpenAvailable,
        NoSchein,
        NotOnline,
        NotParticipating,
        OpenAvailable,
    }
}
