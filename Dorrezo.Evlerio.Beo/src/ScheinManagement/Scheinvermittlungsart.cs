using System;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    /// <summary>
    /// How a patient was referred to the practice (KVDT field 4103), stored as its number; a
    /// schein without it has none (null).
    /// </summary>
    [Serializable]
    public enum Scheinvermittlungsart
    {
        Akutfall = 1,
        VermittlungDurchServicestelle = 2,
        AktuelleUeberweisungZurArztsuche = 3,
        VermittlungPkgVersorgung = 4,
    }
}
