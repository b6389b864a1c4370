using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Phr
{
    [Serializable]
    public enum GdtOutputType
    {
        OnEachActivate,
        OnlyOnceOnCommand,
        OnlyOnceOnOpen,
        OPEN,
    }
}
