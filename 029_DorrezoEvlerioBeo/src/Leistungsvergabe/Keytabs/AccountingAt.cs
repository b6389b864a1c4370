using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs
{
    [Serializable]
    public enum AccountingAt
    {
        am,
        Undefined,
    }
}
