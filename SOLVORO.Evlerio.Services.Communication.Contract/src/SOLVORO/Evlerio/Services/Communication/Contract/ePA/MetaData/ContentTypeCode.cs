/*
 * Declares eleven static ePAMetaEntry values that all share one coding system and carry the
 * numeric strings "1" to "11" as codes, with German display names. There are no methods or
 * lookups: callers pick an entry by field name, and static initializers build the entries before
 * any field is first read.
 */
namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData
{
    /// <summary>
    /// The codes are strings, not numbers, so they compare as text. An ordinal sort places "10" and
    /// "11" between "1" and "2", and a match on "4" fails for input such as "04". A summary can say
    /// more than the entry holds: Verlegung's summary mentions Normal-/Intensivverlegung, but its
    /// displayName argument is only "Verlegung".
    /// </summary>
    public class ContentTypeCode
    {
        /// <summary>
        /// Patientenkontakt
        /// </summary>
        public static ePAMetaEntry Patientenkontakt = new ePAMetaEntry(code: "1",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.12",
            displayName: "Patientenkontakt");

        /// <summary>
        /// Verlegung (Normal-/Intensivverlegung) 
        /// </summary>
        public static ePAMetaEntry Verlegung = new ePAMetaEntry(code: "2",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.12",
            displayName: "Verlegung");

        /// <summary>
        /// Entlassung
        /// </summary>
        public static ePAMetaEntry Entlassung = new ePAMetaEntry(code: "3",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.12",
            displayName: "Entlassung");

        /// <summary>
        /// Überweisung/Einweisung
        /// </summary>
        public static ePAMetaEntry ÜberweisungEinweisung = new ePAMetaEntry(code: "4",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.12",
            displayName: "Überweisung/Einweisung");

        /// <summary>
        /// Aufnahme
        /// </summary>
        public static ePAMetaEntry Aufnahme = new ePAMetaEntry(code: "5",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.12",
            displayName: "Aufnahme");

        /// <summary>
        /// Anforderung
        /// </summary>
        public static ePAMetaEntry Anforderung = new ePAMetaEntry(code: "6",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.12",
            displayName: "Anforderung");

        /// <summary>
        /// Auf Anfrage 
        /// </summary>
        public static ePAMetaEntry AufAnfrage = new ePAMetaEntry(code: "7",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.12",
            displayName: "Auf Anfrage");

        /// <summary>
        /// Veranlassung durch Patient
        /// </summary>
        public static ePAMetaEntry VeranlassungDurchPatient = new ePAMetaEntry(code: "8",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.12",
            displayName: "Veranlassung durch Patient");

        /// <summary>
        /// Konsil/Zweitmeinung
        /// </summary>
        public static ePAMetaEntry KonsilZweitmeinung = new ePAMetaEntry(code: "9",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.12",
            displayName: "Konsil/Zweitmeinung");

        /// <summary>
        /// Systemwechsel/Archivierung
        /// </summary>
        public static ePAMetaEntry SystemwechselArchivierung = new ePAMetaEntry(code: "10",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.12",
            displayName: "Systemwechsel/Archivierung");

        /// <summary>
        /// Monitoring 
        /// </summary>
        public static ePAMetaEntry Monitoring = new ePAMetaEntry(code: "11",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.12",
            displayName: "Monitoring");
    }
}
