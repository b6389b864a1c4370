using System;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    /// <summary>
    /// Abrechnungsgebiet of a Schein (FK 4122), stored as its code 00-15; 00 is the regular area.
    /// Undefiniert marks a Schein without one.
    /// </summary>
    [Serializable]
    public enum AbrechnungsGebiet
    {
        Undefiniert = -1,
        Allgemeinmedizin = 0,
        Regelgebiet = Allgemeinmedizin,
        KassenaertzlicheVereinigung = Allgemeinmedizin,
        HausUndFachaerztlich = Allgemeinmedizin,
        AnaesthesiologiePainTherapie = 1,
        Augenheilkunde = 2,
        Chirurgie = 3,
        ChirurgieDerHand = 4,
        Gynaekologie = 5,
        HNO = 6,
        Haut = 7,
        Innere = 8,
        InternistischeAngiologieInnere = 9,
        KinderundJugendpsychiatrie = 10,
        Kinderheilkunde = 11,
        Neurochirurgie = 12,
        Neurologie = 13,
        Orhopaedie = 14,
        Orthopaedie_UnfallchirurgieOrthopaediePlus = 15
    }
}
