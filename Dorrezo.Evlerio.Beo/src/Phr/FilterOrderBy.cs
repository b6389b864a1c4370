using System;

namespace Dorrezo.Evlerio.Beo.Phr
{
    /// <summary>
    /// How the entries of a health record filter are ordered.
    /// </summary>
    [Serializable]
    public enum FilterOrderBy
    {
        None = 0,
        CaseEntry = 1,
        Chronological = 2,
        Date = 3,
        DateDescending = 4,
        EntryDateTimeDescending = 5,
        EntryType = 6,
        ErstelltAm = 7,
        InsertedDate = 8,
        LastModifiedDate = 9,
        NonChronological = 10,
        NONE = 11,
    }
}
