/*
 * Converts between the category code of a FHIR document reference and the SystemEntryType enum,
 * and declares the ePAMetaEntry class codes used for the reverse direction. ToSystemEntryType
 * reads the first category coding of a document and turns its code text into an enum member.
 * FromSystemEntryType folds the enum back into one of seven static entries. The two directions
 * agree on six codes (BEF, PLA, VER, BRI, LAB and BIL); every other enum member comes back as a
 * different member after a round trip.
 */
namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData
{
    /// <summary>
    /// Sixteen entries are declared here; fifteen share one coding system and use three-letter
    /// codes, while the privacy-policy entry does not. Only Befundbericht, Planungsdokument,
    /// Verordnung, Brief, Laborergebnisse, Bilddaten and Anforderung are returned by
    /// FromSystemEntryType; the other entries are reached only through their field names.
    /// </summary>
    public class ClassCode
    {
        #region ToSystemEntryType

        /// <summary>
        /// Only the first element of category.coding is read, so later codings never affect the
        /// result. A null category, a null or empty coding array, a null first element or a missing
        /// code value all give Enumerated_Invalid_CodeIsMissing. The entryRes argument itself is
        /// not checked, so passing null throws a NullReferenceException.
        /// </summary>
        public static Dorrezo.Evlerio.Beo.Phr.SystemEntryType ToSystemEntryType(
            Dorrezo.Common.FHIRSerializable.eErsatzbescheinigung.EPAMHDDocumentReference entryRes)
        {
            // The conditions are evaluated left to right and stop at the first false one, so
            // coding.Length is read only after coding is known to be non-null.
            if (entryRes.category != null &&
                entryRes.category.coding != null &&
                entryRes.category.coding.Length != 0 &&
                entryRes.category.coding[0]?.code?.value != null)
            {
                string value = entryRes.category.coding[0].code.value;
                // An empty string passes these checks and reaches the string overload, where it
                // matches no case and yields Befund.
                return ToSystemEntryType(value);
            }
            return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Enumerated_Invalid_CodeIsMissing;
        }

        /// <summary>
        /// C# string switches match exactly and are case-sensitive: "BEF" gives Befund, but "bef"
        /// or "BEF " falls to the default. Codes produced by FromSystemEntryType but not listed
        /// here, such as "ANF", also come back as Befund.
        /// </summary>
        public static Dorrezo.Evlerio.Beo.Phr.SystemEntryType ToSystemEntryType(string entry)
        {
            // A null code yields Befund here. The document overload instead reports a missing code
            // as Enumerated_Invalid_CodeIsMissing and never passes null to this method.
            if (entry == null)
            {
                return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Befund;
            }
            switch (entry)
            {
                case "BEF":
                    return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Befund;
                case "PLA":
                    return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Plan;
                case "VER":
                    return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Verlauf;
                case "BRI":
                    return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Brief;
                case "LAB":
                    return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Laborergebnisse;
                case "BIL":
                    return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Bilder;
                // This method never returns either Enumerated_Invalid member; any unrecognised
                // text gets Befund.
                default:
                    return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Befund;
            }
        }

        #endregion ToSystemEntryType

        #region FromSystemEntryType

        /// <summary>
        /// The enum overload always returns one of the static fields, but this overload can return
        /// null, so its result needs a null check before use.
        /// </summary>
        public static ePAMetaEntry FromSystemEntryType(ePAEntry entry)
        {
            if (entry == null)
            {
                return null; //should not default to anything
            }

            return FromSystemEntryType(entry.EntryType);
        }

        /// <summary>
        /// Several members share one result. For example, Auftrag, Befund and both
        /// Enumerated_Invalid markers all give Befundbericht with code BEF, so applying
        /// ToSystemEntryType to the result restores only Befund.
        /// </summary>
        public static ePAMetaEntry FromSystemEntryType(Dorrezo.Evlerio.Beo.Phr.SystemEntryType systemEntryType)
        {
            switch (systemEntryType)
            {
                case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Auftrag:
                case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Befund:
                case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Enumerated_Invalid_CodeIsMissing:
                case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Enumerated_Invalid_CodeIsInvalid:
                    return ClassCode.Befundbericht;
                case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.PhysicianStatement:
                case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Plan:
                    return ClassCode.Planungsdokument;
                // Verlauf becomes Verordnung. Its code, VER, is exactly what ToSystemEntryType
                // maps back to Verlauf, so this pair round-trips even though the names differ.
                case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Verlauf:
                    return ClassCode.Verordnung;
                case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Untersuchung:
                case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Überweisungsbrief:
                case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Brief:
                    return ClassCode.Brief;
                case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.MedizinischeDaten:
                case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Laborergebnisse:
                    return ClassCode.Laborergebnisse;
                case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Bilder:
                    return ClassCode.Bilddaten;
                // Anamnese gives Anforderung with code ANF. The string overload does not recognise
                // ANF, so reading it back yields Befund.
                case Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Anamnese:
                    return ClassCode.Anforderung;
                // Any member not named in a case above also gets Befundbericht rather than an
                // error.
                default:
                    return ClassCode.Befundbericht;
            }
        }

        #endregion FromSystemEntryType

        /// <summary>
        /// Unlike the rest of the class, this entry uses a different coding system and a numeric,
        /// hyphenated code instead of three letters.
        /// </summary>
        public static ePAMetaEntry PrivacypolicyacknowledgmentDocument = new ePAMetaEntry(code: "57016-8", codingSystem: "urn:oid:2.16.840.1.113883.6.1", displayName: "Privacy policy acknowledgment Document");

        /// <summary>
        /// Administratives Dokument
        /// </summary>
        public static ePAMetaEntry AdministrativesDokument = new ePAMetaEntry(code: "ADM",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Administratives Dokument");

        /// <summary>
        /// Anforderung
        /// </summary>
        public static ePAMetaEntry Anforderung = new ePAMetaEntry(code: "ANF",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Anforderung");

        /// <summary>
        /// Assessment
        /// </summary>
        public static ePAMetaEntry Assessment = new ePAMetaEntry(code: "ASM",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Assessment");

        /// <summary>
        /// Medizinischer Ausweis
        /// </summary>
        public static ePAMetaEntry MedizinischerAusweis = new ePAMetaEntry(code: "AUS",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Medizinischer Ausweis");

        /// <summary>
        /// Befundbericht
        /// </summary>
        public static ePAMetaEntry Befundbericht = new ePAMetaEntry(code: "BEF",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Befundbericht");

        /// <summary>
        /// Bilddaten
        /// </summary>
        public static ePAMetaEntry Bilddaten = new ePAMetaEntry(code: "BIL",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Bilddaten");

        /// <summary>
        /// Brief
        /// </summary>
        public static ePAMetaEntry Brief = new ePAMetaEntry(code: "BRI",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Brief");

        /// <summary>
        /// Dokumente ohne besondere Form (Notizen)
        /// </summary>
        public static ePAMetaEntry DokumenteohnebesondereForm_Notizen = new ePAMetaEntry(code: "DOK",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Dokumente ohne besondere Form (Notizen)");

        /// <summary>
        /// Durchführungsprotokoll
        /// </summary>
        public static ePAMetaEntry Durchführungsprotokoll = new ePAMetaEntry(code: "DUR",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Durchführungsprotokoll");

        /// <summary>
        /// Forschung
        /// </summary>
        public static ePAMetaEntry Forschung = new ePAMetaEntry(code: "FOR",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Forschung");

        /// <summary>
        /// Gutachten und Qualitätsmanagement
        /// </summary>
        public static ePAMetaEntry GutachtenundQualitätsmanagement = new ePAMetaEntry(code: "GUT",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Gutachten und Qualitätsmanagement");

        /// <summary>
        /// Laborergebnisse
        /// </summary>
        public static ePAMetaEntry Laborergebnisse = new ePAMetaEntry(code: "LAB",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Laborergebnisse");

        /// <summary>
        /// Planungsdokument
        /// </summary>
        public static ePAMetaEntry Planungsdokument = new ePAMetaEntry(code: "PLA",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Planungsdokument");

        /// <summary>
        /// Verordnung
        /// </summary>
        public static ePAMetaEntry Verordnung = new ePAMetaEntry(code: "VER",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Verordnung");

        /// <summary>
        /// Videodaten
        /// </summary>
        public static ePAMetaEntry Videodaten = new ePAMetaEntry(code: "VID",
            codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.8",
            displayName: "Videodaten");
    }
}
