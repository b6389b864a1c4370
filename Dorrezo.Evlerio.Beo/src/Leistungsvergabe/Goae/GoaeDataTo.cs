namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae
{
    /// <summary>
    /// Mittels der GOÄ bestimmte Daten, die der "autorisierte UserControl" Vergabeprozess weiterverarbeitet
    /// </summary>
    public enum GoaeDataTo
    {
        /// <summary>
        /// Keine / undefiniert
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// CypherData: ermittelte Analogziffer, AB-Z
        /// </summary>
        CypherData = 1,
        /// <summary>
        /// Steigerungsfaktor (z.B. im ConditionsControl)
        /// </summary>
        Factors = 2,
        /// <summary>
        /// Bewertung
        /// </summary>
        Valuation = 4,
        /// <summary>
        /// BedingungenControl
        /// </summary>
        Conditions = 8,
        /// <summary>
        /// AnalogzifferControl
        /// </summary>
        Analogs = 16,
        /// <summary>
        /// AusschlussControl
        /// </summary>
        Exclusions = 32,
        /// <summary>
        /// ErsetzungsControl
        /// </summary>
        Replacements = 64,
        /// <summary>
        /// Kostenuebernahme (für die Anlage von Fremdkassen)
        /// </summary>
        Benefits = 128,
        /// <summary>
        /// Kostenübernahme und Regel für Fremdkassen
        /// </summary>
        Accountings = 256,
        /// <summary>
        /// Alles
        /// </summary>
        Complete = 511
    }
}
