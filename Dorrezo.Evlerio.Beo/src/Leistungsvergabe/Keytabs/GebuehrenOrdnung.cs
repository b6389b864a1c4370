using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs
{
    /// <summary>
    /// Typ der Gebührenordnung bzw. des Gebührenkatalogs; 
    /// </summary>
    /// <remarks>
    /// Werden bei Verwendung Parameter als Daten mit typisiert, müssen
    /// auch die bereits verwendeten Codes erhalten bleiben
    /// </remarks>
    public enum GebuehrenOrdnung
    {
        /// <summary>
        /// NONE is −1, so the default value 0 of an unset field means EBM, not "none".
        /// </summary>
        [DisplayText("-", false)]
        NONE = -1,
        /// <summary>
        /// EBM
        /// </summary>
        [DisplayText("EBM", false)]
        EBM = 0,
        /// <summary>
        /// BMAE
        /// </summary>
        [DisplayText("BMÄ", false)]
        BMAE = 1,
        /// <summary>
        /// EGO
        /// </summary>
        [DisplayText("EGO", false)]
        EGO = 2,
        /// <summary>
        /// GOAE
        /// </summary>
        [DisplayText("GOÄ", false)]
        GOAE = 3,
        /// <summary>
        /// The values are stored as data and must keep their codes. Values 6 to 8 and 10 to 98 are
        /// not used, and WELDELOR is 99.
        /// </summary>
        [DisplayText("GOÄ mit DKGNT und UVGOÄ mit BGT", false)]
        GoaeDkgnt = 4,
        /// <summary>
        /// Nur für Mecklenburg-Vorpommern, ist vorgesehen, dass UV-Kosten
        /// nach UVGOÄ mit Punktwerten abgerechnet werden dürfen.
        /// </summary>
        [DisplayText("Nur UVGOÄ mit BGT", false)]
        UvGoae = 5,
        /// <summary>
        /// EBMOST
        /// </summary>
        [DisplayText("EBMOst", false)]
        EBMOst = 9,
        /// <summary>
        /// Hausarztvertrag
        /// </summary>
        [DisplayText("HzV", false)]
        WELDELOR = 99,
        [DisplayText("SwissDRG", false)]
        SwissDRG = 100,
        // GOÄ services billed after the GOÄ recommendations (049's record checks their private accounting).
        [DisplayText("GOÄ-Empfehlung", false)]
        GOAE_RECOMENDATION = 6
    }
}
