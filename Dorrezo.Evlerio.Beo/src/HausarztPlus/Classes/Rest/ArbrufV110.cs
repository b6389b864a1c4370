namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// Asks whether a doctor's letter exists for an insured person; answered by
    /// ArztbriefVerfuegbarkeitResult.
    /// </summary>
    public class ArztbriefVerfuegbarkeitRequest : AbstractRequest
    {
        public ArztbriefVerfuegbarkeitRequest()
        {
        }

        /// <summary>
        /// LANR des Arztes. 
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// Krankenversicherungsnummer des Patienten
        /// </summary>
        public string versichertennummer { get; set; }

        /// <summary>
        /// Zertifikatsdatei der Betriebsstätte
        /// </summary>
        public string zertifikatBetriebsstaette { get; set; }

        /// <summary>
        /// Flag, zeigt an, ob die Übermittlung ein Test von VLG-Seite ist (wichtig für die Produktion
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// BSNR der Betriebsstätte. 
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Fetches a doctor's letter; its fields match the availability request.
    /// </summary>
    public class ArztbriefAbrufRequest : AbstractRequest
    {
        public ArztbriefAbrufRequest()
        {
        }

        /// <summary>
        /// LANR des Arztes. 
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// Krankenversicherungsnummer des Patienten
        /// </summary>
        public string versichertennummer { get; set; }

        /// <summary>
        /// Zertifikatsdatei der Betriebsstätte
        /// </summary>
        public string zertifikatBetriebsstaette { get; set; }

        /// <summary>
        /// Flag, zeigt an, ob die Übermittlung ein Test von VLG-Seite ist (wichtig für die Produktion
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// BSNR der Betriebsstätte. 
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Confirms a download. Each document needs its id and access token.
    /// </summary>
    public class AbrufBestaetigungRequest : AbstractRequest
    {
        public AbrufBestaetigungRequest()
        {
        }

        /// <summary>
        /// LANR des Arztes. 
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// One entry per downloaded document; the token comes with the download.
        /// </summary>
        public Dokumentidentifikationen[] dokumentIdentifikationen { get; set; }

        /// <summary>
        /// Flag, zeigt an, ob die Übermittlung ein Test von VLG-Seite ist (wichtig für die Produktion
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// Siehe Dokumenttypen im Schnittstellendokument:
        /// • EntlassBrief
        /// • Operationsbericht
        /// • Radiologiebericht
        /// • Endoskopiebericht
        /// • Patienteninformation
        /// </summary>
        public string dokumentTyp { get; set; }

        /// <summary>
        /// BSNR der Betriebsstätte. 
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Pairs a document id with its access token for confirming the download.
    /// </summary>
    public class Dokumentidentifikationen
    {
        /// <summary>
        /// Identifikator des abgeholten Dokuments
        /// </summary>
        public string dokumentIdentifikator { get; set; }


        /// <summary>
        /// Zugriffstoken zum Bestätigen des Downloads
        /// </summary>
        public string dokumentZugriffstoken { get; set; }
    }
}
