/*
 * Lists the entry types of GOÄ key tables with German display labels, numbered from 0 to 10. Alle
 * is 0. The comment above each other member gives the one-character type code it stands for.
 */
namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae
{
    public enum KeytabEntryGoaeType
    {
        /// <summary>
        /// Type codes and enum values differ. Code 0 maps to Bewertung = 1, code 1 to Gender = 5,
        /// and letter codes such as E map to Leistungserbringerart = 2. A code read from a key
        /// table therefore cannot be cast directly and has to be matched through this table.
        /// </summary>
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Alle", false)]
        Alle = 0,
        //Typ	    Beschreibung
        //0	        Bewertung
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Bewertung", false)]
        Bewertung = 1,
        //E	        Leistungserbringerart
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Leistungserbringerart", false)]
        Leistungserbringerart = 2,
        //L	        Leistungstyp
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Leistungtyp", false)]
        LeistungTyp = 3,
        //Z	        Zusatzangabe
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Zusatzangabe", false)]
        Zusatzangabe = 4,
        //1	        Gender
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Gender", false)]
        Gender = 5,
        //2	        Alter
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Alter", false)]
        Alter = 6,
        //3	        RangeTyp
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("RangeTyp", false)]
        RangeTyp = 7,
        //U	        Unzeit
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Unzeit", false)]
        Unzeit = 8,
        //B	        Bezugsraum
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Bezugsraum", false)]
        Bezugsraum = 9,
        //F	        Anzahl
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Anzahl", false)]
        Anzahl = 10
    }
}
