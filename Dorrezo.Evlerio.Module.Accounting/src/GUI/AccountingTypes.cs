/*
 * Flags combine by OR, so Gesetzlich|Privat gives 5.
 */
using System;

namespace Dorrezo.Evlerio.Module.Accounting.GUI
{
    [Flags]
    internal enum AccountingTypes
    {
        None = 0,
        Gesetzlich = 1,
        IV = 2,
        Privat = 4
    }
}
