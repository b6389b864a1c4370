using System;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    /// <summary>
    /// Ward class of a private inpatient stay (stored as int in the column Klasse).
    /// </summary>
    [Serializable]
    public enum PrivatKlasse
    {
        Keine = 0
    }
}
