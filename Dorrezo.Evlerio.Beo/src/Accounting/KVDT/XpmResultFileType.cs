using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.KVDT
{
    [Serializable]
    public enum XpmResultFileType
    {
        Datensatzabgabe,
        DokuAbgabeListe,
        Fallstatistik,
        FallStatistik,
        Fehlerliste,
        Fehlerprotokoll,
        Fehlerstatistik,
        GNRListe,
        Gnrstatistik,
        KDT_FallStatistik,
        KDT_GNRListe,
        KDT_Sortiert,
        Klammerliste,
        KlammerListe,
        Komusatz,
        Listen,
        PDTListe,
        Scheinabgabe,
        ScheinAbgabeListe,
        Sortiert,
        Sortierung,
        UeScheinAbgabeListe,
        UeScheinPlusAbgabeListe,
        Unknown,
    }
}
