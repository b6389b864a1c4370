using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs
{
    /// <summary>
    /// Typ des Gebührenkatalogs bzw. der Gebührenordnung
    /// </summary>
    public enum GOTyp
    {
        /// <summary>
        /// GOAE
        /// </summary>
        [DisplayText("GOÄ", false)]
        GOAE = 0,
        /// <summary>
        /// BG
        /// </summary>
        [DisplayText("BG", false)]
        BG = 1
    }
}
