namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData
{
    /// <summary>
    /// die Einrichtungsart des Autors - Anlage-9 bzw. HL7-ePA Nutzungsvorgaben CPedPrevCare version 2 3.276.55
    /// </summary>
    public class HealthcareFacilityType
    {
        /// <summary>
        /// Konstruktor ohne Aufgabe
        /// </summary>
        public HealthcareFacilityType() 
        {
        }

        /// <summary>
        /// Kodierung für den Surgery -Krankenhaus - Értékkészlet definíciója
        /// </summary>
        public static ePAMetaEntry Hospital = new ePAMetaEntry("KHS", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.2","Krankenhaus");
        /// <summary>
        /// Kodierung für den Surgery -Arztpraxis - Értékkészlet definíciója
        /// </summary>
        public static ePAMetaEntry ResidentPhysician = new ePAMetaEntry("PRA", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.2", "Arztpraxis");
        /// <summary>
        /// Kodierung für den Surgery -Apotheke - Értékkészlet definíciója
        /// </summary>
        public static ePAMetaEntry Pharmacy = new ePAMetaEntry("APO", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.2", "Apotheke");
        /// <summary>
        /// Kodierung für den Surgery -Versicherungsträger - Értékkészlet definíciója
        /// </summary>
        public static ePAMetaEntry Other = new ePAMetaEntry("VER", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.2", "Versicherungsträger");
    }
}
