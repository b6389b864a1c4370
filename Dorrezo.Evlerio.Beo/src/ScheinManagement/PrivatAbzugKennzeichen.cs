using System;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    /// <summary>
    /// Reduction mark of a private schein (stored as int in the column AbzugKennzeichen).
    /// </summary>
    [Serializable]
    public enum PrivatAbzugKennzeichen
    {
        Kein = 0
    }
}
