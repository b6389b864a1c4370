using System.Collections.Generic;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes
{
    /// <summary>
    /// Early benefit assessment of a drug: field of application, patient groups, resolution
    /// identifiers, approval flags and document links.
    /// </summary>
    public class BenefitAssessmentInfo
    {
        /// <summary>
        /// Gets or sets the Anwendungsgebiet
        /// </summary>
        public string Anwendungsgebiet { get; set; }

        /// <summary>
        /// Gets or sets the Patientengruppen
        /// </summary>
        public List<BenefitAssessmentPatientGroup> Patientengruppen { get; set; }

        /// <summary>
        /// Gets or sets the Identifikationsnummer des Beschlusses
        /// </summary>
        public string Identifikationsnummer_Beschluss { get; set; }

        /// <summary>
        /// Gets or sets the Identifikationsziffer des Beschlusses
        /// </summary>
        public string Identifikationsziffer_Beschluss { get; set; }

        /// <summary>
        /// Gets or sets the Nummer der Richtlinie nach 136 / 137 SGB V
        /// </summary>
        public string Richtlinie_QS_ATMP { get; set; }

        /// <summary>
        /// Gets or sets the Art des Beschlusses
        /// </summary>
        public string ArtDerNutzenbewertung { get; set; }


        /// <summary>
        /// Gets or sets the Zulassung fuer atmp
        /// </summary>
        public bool ZulassungATMP { get; set; }

        /// <summary>
        /// Gets or sets the ZulassungInAusnahmefaellen
        /// </summary>
        public bool ZulassungInAusnahmefaellen { get; set; }

        /// <summary>
        /// Gets or sets the ZulassungVorbehaltlichBesondererBedingungen
        /// </summary>
        public bool ZulassungVorbehaltlichBesondererBedingungen { get; set; }

        /// <summary>
        /// Gets or sets the ZulassungOrphan_Drug
        /// </summary>
        public bool ZulassungOrphan_Drug { get; set; }

        /// <summary>
        /// Gets or sets the Ueberschrift des Beschlusses
        /// </summary>
        public string UeberschriftBeschluss { get; set; }

        /// <summary>
        /// Gets or sets the URL zur Frühen Nutzenbewertung (PDF)
        /// </summary>
        public string UrlFrueheNutzenbewertung { get; set; }

        /// <summary>
        /// Gets or sets the Text für die URL zur Frühen Nutzenbewertung
        /// </summary>
        public string UrlFrueheNutzenbewertung_Text { get; set; }

        /// <summary>
        /// Gets or sets the URL zu QS-AMTP (PDF)
        /// </summary>
        public string UrlRichtlinieQS_ATMP { get; set; }

        /// <summary>
        /// Gets or sets the Text für die URL zu QS-AMTP
        /// </summary>
        public string UrlQS_ATMP_Text { get; set; }

    }
}
