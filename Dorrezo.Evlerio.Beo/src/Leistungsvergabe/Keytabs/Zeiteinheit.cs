/*
 * Time units with short German labels, numbered 1 to 8 from second to year; Undefined is 0 with an
 * empty label.
 */
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs
{
    /// <summary>
    /// Zeiteinheit
    /// </summary>
    public enum Zeiteinheit
    {
        [DisplayText("", false)]
        Undefined = 0,
        [DisplayText("Sek.", false)]
        Sekunde = 1,
        [DisplayText("Min.", false)]
        Minute = 2,
        [DisplayText("Std.", false)]
        Stunde = 3,
        [DisplayText("Tag", false)]
        Tag = 4,
        [DisplayText("Woche", false)]
        Woche = 5,
        [DisplayText("Monat", false)]
        Monat = 6,
        /// <summary>
        /// Quartal (7) lies between Monat and Jahr, so the numeric order follows the growing unit
        /// length.
        /// </summary>
        [DisplayText("Quartal", false)]
        Quartal = 7,
        [DisplayText("Jahr", false)]
        Jahr = 8
    }
}
