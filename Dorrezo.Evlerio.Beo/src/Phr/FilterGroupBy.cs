using System;

namespace Dorrezo.Evlerio.Beo.Phr
{
    /// <summary>
    /// How the entries of a health record filter are grouped.
    /// </summary>
    [Serializable]
    public enum FilterGroupBy
    {
        None = 0,
        CareProvider = 1,
        CareProviderDate = 2,
        CaseEntry = 3,
        Date = 4,
        Day = 5,
        EntryType = 6,
        ErstelltAm = 7,
        Month = 8,
        NoEntry = 9,
        NONE = 10,
        Quarter = 11,
        ReferenceScheinDate = 12,
        ServicePerson = 13,
        User = 14,
        Week = 15,
    }
}
