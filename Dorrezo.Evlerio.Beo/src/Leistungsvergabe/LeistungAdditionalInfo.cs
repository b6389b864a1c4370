namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// Erlaubte Felder als Zusatzinfo
    /// </summary>
    public enum LeistungAdditionalInfo
    {
        /// <summary>
        /// Das Informationsfeld ist undefiniert
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// BSNR und LANR des Leistungserbringers
        /// </summary>
        BsnrLanr = 1,

        /// <summary>
        /// Values are fixed explicitly, so members can be added between them without renumbering
        /// the others.
        /// </summary>
        NursingHomeAddress = 2,

        UnplannedUrgentVisit = 3,

        /// <summary>
        /// Zusatzinfo
        /// </summary>
        AdditionalInformation = 4,
        ZusatzArzt = 5,
        DownloadVerordnung = 6,
        // Information 100's cypher check enters.
        HealthInsuranceNumber = 7,
        HealthPlanGroup = 8
    }
}
