using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs
{
    /// <summary>
    /// Who bills a lab fee number: Lab and Doctor are the LDT values "1" and "2".
    /// </summary>
    [Serializable]
    public enum AccountingAt
    {
        Undefined = 0,
        Lab = 1,
        Doctor = 2,
        am = 3,
    }
}
