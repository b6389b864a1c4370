using System;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    /// <summary>
    /// Who bills a private, IGeL or BG schein (stored as int in the column Abrechnung): the
    /// practice sends its own invoice, or a billing office (PVS) does.
    /// </summary>
    [Serializable]
    public enum RechnungsStellung
    {
        Rechnung = 0,
        PVS = 1,
        Arzt = 2,
        Patient = 3,
        Abdruck_und_DTA = 4
    }
}
