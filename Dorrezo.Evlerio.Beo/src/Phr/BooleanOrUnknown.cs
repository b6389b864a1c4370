using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Phr
{
    [Serializable]
    public enum BooleanOrUnknown
    {
        False,
        NoSet,
        True,
        Unbekannt,
        Unknown,
        Yes,
    }
}
