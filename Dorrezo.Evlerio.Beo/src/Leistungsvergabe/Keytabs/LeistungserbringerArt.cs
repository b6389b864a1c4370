namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs
{
    /// <summary>
    /// Gemäß Fachgruppenschlüsselverzeichnis:
    /// 
    /// Typ des Leistungserbringers der Leistung
    ///     ambulant =1; 
    ///     stationaer=2; 
    ///     integrierteVersorgung=3; 
    ///     sonstige=4
    /// </summary>
    public enum LeistungserbringerArt
    {
        /// <summary>
        /// nicht definiert
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// ambulant
        /// </summary>
        ambulant = 1,

        /// <summary>
        /// Stationär
        /// </summary>
        stationaer = 2,

        /// <summary>
        /// integriert
        /// </summary>
        integrierteVersorgung = 3,

        /// <summary>
        /// Sonstige
        /// </summary>
        sonstige = 4
    }
}
