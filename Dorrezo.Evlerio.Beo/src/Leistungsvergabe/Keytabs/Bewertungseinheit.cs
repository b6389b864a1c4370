using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs
{
    /// <summary>
    /// Bewertungseinheit einer Leistungsposition
    /// </summary>
    public enum Bewertungseinheit
    {
        // Wenn Leistungen ausgewählt werden, wird die Bewertungseinheit in der
        // DB mit abgelegt. Insofern dürfen diese Einheiten nicht geändert werden
        // gegebenenfalls neue Werte eintragen!

        /// <summary>
        /// Undefiniert
        /// </summary>
        [DisplayText("", false)]
        Undefined = 0,
        /// <summary>
        /// Punkte
        /// </summary>
        [DisplayText("Pkt.", false)]
        Punkte = 1,
        /// <summary>
        /// Euro
        /// </summary>
        [DisplayText("EUR", false)]
        Euro = 2,        
        /// <summary>
        /// Nicht bewertet
        /// </summary>
        [DisplayText("", false)]
        Unbewertert = 5, // Hier auf 5 setzen, weil noch die Werte 3 und 4 im EBM 2005 verwendet werden.
        /// <summary>
        /// 100 Goae
        /// </summary>
        [DisplayText("100% der Grundleistung", false)]
        Goae100Grundleistung = 7,
        /// <summary>
        /// HBAHB ..
        /// </summary>
        [DisplayText("hb_ahb gibt Minimalwert, hb_bhb gibt Maximalwert an", false)]
        GoaeHbAhbMinHbBhbMax = 8,
        /// <summary>
        /// Wahre Kosten in EUR
        /// </summary>
        [DisplayText("Wahre (Selbst-)kosten in Euro", false)]
        GoaeSelbstkostenInEuro = 9,
        [DisplayText("PHR-Abrechnungszeile", false)]
        PhrAbrechnungszeile = 10
    }
}
