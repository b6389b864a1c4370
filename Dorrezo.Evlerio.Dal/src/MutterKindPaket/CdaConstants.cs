/*
 * Holds the fixed strings used to read and write a CDA XML document: date and time format
 * patterns, CDA element and attribute names, HL7 data-type and code values, HTML table tags for
 * narrative text, German fallback texts, and text keys for author, organization and observation
 * codes. Everything is an internal compile-time constant apart from the en-US culture object, so
 * the class holds no state to set up and needs no call order. Several names share one value: TYPE
 * and XSITYPE are both "type", FIRSTNAME and GIVEN are both "given", and three observation keys
 * all hold "ObservationCodeMP". Code comparing against one of these also matches the others.
 */
namespace Dorrezo.Evlerio.Dal.MutterKindPaket
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Definition of constants used in CDA xml document
    /// </summary>
    internal static class CDAConstants
    {
        #region 3. Formats Specification

        /// <summary>
        /// Here "yyyy" is the four-digit year, "MM" the month and "dd" the day, so every value is
        /// eight digits with no separators. Capital MM is the month, while lowercase mm would be
        /// minutes.
        /// </summary>
        internal const string DATE_FORMAT = "yyyyMMdd";
        /// <summary>
        /// Year only, in the same compact four-digit form as DATE_FORMAT.
        /// </summary>
        internal const string YEAR_FORMAT = "yyyy";
        /// <summary>
        /// Extends DATE_FORMAT with 24-hour "HH" and minutes "mm" to twelve digits. It has no
        /// seconds part, so a text that carries seconds does not match this pattern exactly.
        /// </summary>
        internal const string DATE_TIME_FORMAT = "yyyyMMddHHmm";
        /// <summary>
        /// The dots are literal separators, giving ten characters in day, month, year order, unlike
        /// the compact formats above.
        /// </summary>
        internal const string DATE_DISPLAY_FORMAT = "dd.MM.yyyy";

        /// <summary>
        /// Fixed culture setting for element value conversion
        /// </summary>
        internal static CultureInfo FIXED_CULTURE = new CultureInfo("en-US");

        #endregion 3. Formats Specification

        #region 4. CDA Markup Elements

        // Element Tags
        internal const string SECTION = "section";
        /// <summary>
        /// These are XML local names without prefix. XML names are case sensitive, so camel-case
        /// forms such as entryRelationship and structuredBody must keep their exact spelling.
        /// </summary>
        internal const string ORGANIZER = "organizer";
        internal const string OBSERVATION = "observation";
        internal const string ENCOUNTER = "encounter";
        /// <summary>
        /// In CDA the body nests as structuredBody, then component, then section, then entry, and
        /// an entry holds an observation, organizer, encounter, procedure or act.
        /// </summary>
        internal const string ENTRY = "entry";
        internal const string COMPONENT = "component";
        internal const string ENTRYRELATION = "entryRelationship";
        internal const string STRUCTUREDBODY = "structuredBody";
        internal const string VALUE = "value";
        internal const string TYPE = "type";
        /// <summary>
        /// Same text as TYPE. The constant carries only the local name, so telling the xsi:type
        /// attribute apart from a plain type attribute depends on the namespace supplied where it
        /// is used.
        /// </summary>
        internal const string XSITYPE = "type";
        internal const string CODE = "code";
        internal const string CODESYSTEM = "codeSystem";
        internal const string CODESYSTEMNAME = "codeSystemName";
        internal const string DISPLAYNAME = "displayName";
        internal const string STATUSCODE = "statusCode";
        /// <summary>
        /// classCode and moodCode take the values defined further down, such as ENC, BATTERY and
        /// EVN.
        /// </summary>
        internal const string CLASSCODE = "classCode";
        internal const string MOODCODE = "moodCode";
        internal const string TYPECODE = "typeCode";
        internal const string CONFCODE = "confidentialityCode";
        internal const string LANGCODE = "languageCode";
        /// <summary>
        /// nullFlavor is the HL7 attribute that marks a value as absent; FLAVOR_VALUE below
        /// supplies OTH for it.
        /// </summary>
        internal const string NULLFLAVOR = "nullFlavor";
        internal const string UNIT = "unit";
        internal const string TEXT = "text";
        internal const string TIME = "time";
        internal const string TRANSLATION = "translation";
        /// <summary>
        /// Child element of a ratio value, matching the RTO data type listed under the values.
        /// </summary>
        internal const string DENOMINATOR = "denominator";
        internal const string EFFECTIVETIME = "effectiveTime";
        internal const string GENDER = "administrativeGenderCode";
        internal const string PROCEDURE = "procedure";
        /// <summary>
        /// observationMedia holds a media object, and renderMultiMedia points to it from narrative
        /// text through its referencedObject attribute.
        /// </summary>
        internal const string OBSMEDIA = "observationMedia";
        internal const string RENDER_MULTIMEDIA = "renderMultiMedia";
        internal const string REF_MULTIMEDIA_OBJ = "referencedObject";

        // Values for the element value with attribute type='CD'
        internal const string TITER = "TITER";
        /// <summary>
        /// Lowercase while TITER is uppercase, so an ordinal comparison treats each spelling as
        /// distinct.
        /// </summary>
        internal const string IMMUYN = "immuyn";

        // Values for effectiveTime
        internal const string STARTDATE = "low";
        /// <summary>
        /// low and high are the child elements of an HL7 interval such as effectiveTime, holding
        /// its start and its end.
        /// </summary>
        internal const string ENDDATE = "high";

        // Different elements
        internal const string TITLE = "title";
        internal const string CHILD = "child";
        internal const string PERFORMER = "performer";
        internal const string ASSIGNEDENTITY = "assignedEntity";
        internal const string QUALIFIER = "qualifier";
        internal const string SUBJECT = "subject";
        internal const string RELSUBJECT = "relatedSubject";
        internal const string REPRESENTEDORGANIZATION = "representedOrganization";
        internal const string PROVIDERORGANIZATION = "providerOrganization";
        internal const string NAME = "name";
        internal const string ADDRESS = "addr";
        internal const string CITY = "city";
        internal const string FIRSTNAME = "given";
        internal const string LASTNAME = "family";
        internal const string PREFIX = "prefix";
        internal const string ASSIGNEDAUTHOR = "assignedAuthor";
        internal const string ASSIGNEDPERSON = "assignedPerson";
        internal const string BIRTHTIME = "birthTime";
        internal const string BIRTHPLACE = "birthplace";
        internal const string PLACE = "place";
        internal const string TYPE_ID = "typeId";
        internal const string SET_ID = "setId";
        internal const string VERSION = "versionNumber";
        internal const string PATIENT = "patient";
        internal const string PATIENTROLE = "patientRole";
        internal const string RECORD = "recordTarget";
        internal const string AUTHOR = "author";
        /// <summary>
        /// Same values as FIRSTNAME and LASTNAME; either pair names the given and family parts of a
        /// person name.
        /// </summary>
        internal const string GIVEN = "given";
        internal const string FAMILY = "family";
        internal const string ACT = "act";
        internal const string ACT_CODE = "ActCode";

        #endregion 4. CDA Markup Elements

        #region 4.3. 	CDA Object Identifiers

        /// <summary>
        /// Object identifiers for media objects
        /// </summary>
        internal const string OBS_MEDIA_ID_CTG = "Ctg";
        /// <summary>
        /// Short text identifiers rather than dotted OIDs like CONST_SERVICE_AREA_OID at the end of
        /// the class.
        /// </summary>
        internal const string OBS_MEDIA_ID_GRAVIDO = "Gravidogramm";
        internal const string OBS_MEDIA_ID_SONO = "Ultraschall";
        internal const string OBS_MEDIA_ID_NORM = "Norm1";

        /// <summary>
        /// Norm media file name
        /// </summary>
        internal const string OBS_MEDIA_FILE_NORM = "Normkurven.jpg";

        #endregion 4.3. 	CDA Object Identifiers

        #region 4.4. Values

        // Values for the element value with attribute type
        internal const string ST = "ST";
        /// <summary>
        /// HL7 data type codes for the xsi:type of a value element: ST string, BL boolean, PQ
        /// quantity with a unit, CD coded value, TS timestamp, INT and REAL numbers, RTO ratio.
        /// </summary>
        internal const string BL = "BL";
        internal const string PQ = "PQ";
        internal const string CD = "CD";
        internal const string TS = "TS";
        internal const string INT = "INT";
        internal const string REAL = "REAL";
        internal const string RTO = "RTO";

        // Values for left right condition
        internal const string LEFT = "L";
        /// <summary>
        /// One-letter side markers; L and R are the only two defined here.
        /// </summary>
        internal const string RIGHT = "R";

        // Values for ultraschall results
        internal const string VERDACHT = "V";
        /// <summary>
        /// One-letter markers for ultrasound results, paired with VERDACHT above.
        /// </summary>
        internal const string GESICHERT = "G";

        // Values for entries

        /// <summary>
        /// classCode for all encounters: ENC
        /// </summary>
        internal const string ENC_CLASSCODE_VALUE = "ENC";

        /// <summary>
        /// moodCode for all encounters: EVN
        /// </summary>
        internal const string ENC_MOODCODE_VALUE = "EVN";

        /// <summary>
        /// classCode for all recordorganizer: BATTERY
        /// </summary>
        internal const string ORG_CLASSCODE_VALUE = "BATTERY";

        /// <summary>
        /// moodCode for all recordorganizer: EVN
        /// </summary>
        internal const string ORG_MOODCODE_VALUE = "EVN";

        /// <summary>
        /// nullFlavor value OTH
        /// </summary>
        internal const string FLAVOR_VALUE = "OTH";

        #region 4.6. XML Attributes description

        // Different id attributes
        internal const string ID = "id";
        /// <summary>
        /// In an HL7 id element, root holds the OID of the issuing scheme and extension the
        /// identifier within it, while ID names the element itself.
        /// </summary>
        internal const string ID_EXTENSION = "extension";
        internal const string ID_ROOT = "root";

        #endregion 4.6. XML Attributes description

        #endregion 4.4. Values

        #region 6 Html Tags

        // Html tags in xml
        internal const string TABLE_BODY = "tbody";
        /// <summary>
        /// HTML-style table tags inside CDA narrative text: th cells normally sit in thead rows and
        /// td cells in tbody rows.
        /// </summary>
        internal const string TABLE_HEADER = "th";
        internal const string TABLE_DATA = "td";
        internal const string TABLE_ROW = "tr";
        internal const string TABLE_HEAD = "thead";

        #endregion 6 Html Tags

        #region 8. Mapping MP Content

        #region Texts

        // Texts
        internal const string UNKNOWN_RESULT = "unbekannt";
        /// <summary>
        /// Despite its name, the text means no rather than unknown. UNKNOWN_RESULT above holds the
        /// German word for unknown, so the two are not interchangeable.
        /// </summary>
        internal const string UNKNOWN_VALUE = "Nein";

        #endregion Texts

        #region Person Information

        // Person declarations
        internal const string AUTHOR_ID_ROOT = "author id root";
        /// <summary>
        /// These keys contain spaces, so they cannot be XML element or attribute names; they are
        /// plain text labels for the author's identifier, name, address and phone.
        /// </summary>
        internal const string AUTHOR_ID_EXT = "author id ext";
        internal const string AUTHOR_TITLE = "author title";
        internal const string AUTHOR_FIRSTNAME = "author first name";
        internal const string AUTHOR_LASTNAME = "author last name";
        internal const string AUTHOR_ADDRESS = "author address";
        internal const string AUTHOR_POSTCODE = "author postal code";
        internal const string AUTHOR_CITY = "author city";
        internal const string AUTHOR_PHONE = "author phone";

        #endregion Person Information

        #region Organization Information

        // Organization declarations
        internal const string ORG_ID_ROOT = "org id root";
        /// <summary>
        /// Same space-separated label style as the author entries, here for the organization's
        /// identifier, name, address and phone.
        /// </summary>
        internal const string ORG_ID_EXT = "org id ext";
        internal const string ORG_NAME = "org name";
        internal const string ORG_ADDRESS = "org address";
        internal const string ORG_POSTCODE = "org postal code";
        internal const string ORG_CITY = "org city";
        internal const string ORG_PHONE = "org phone";

        #endregion Organization Information

        #region 10. Section and Entries

        /// <summary>
        /// Examination date for different areas.
        /// </summary>
        internal const string EXAMINATION_DATE = "date";

        #endregion 10. Section and Entries

        #region 8.1. General

        // Section code identifiers
        internal const string DOCUMENT_SECTION = "DocumentSection";
        internal const string ORGANIZER_CODE = "OrganizerCodeMP";

        // Template entries
        internal const string OBSERVATION_CODE_MP = "ObservationCodeMP";
        /// <summary>
        /// The only key here written in upper case with hyphens; the others are camel-case names.
        /// </summary>
        internal const string DOCUMENT_TYPE_MP = "DORREZO-GEN-DOCUMENT-TYPE-DE";

        #endregion 8.1. General

        #region 8.1.1. Obstestische History

        // Obstetric history code identifiers
        internal const string OBS_BIRTH_HIST = "ObservationCodeMP";
        /// <summary>
        /// OBS_BIRTH_HIST just above reuses the ObservationCodeMP value, so only the birth mode and
        /// blood group keys here are specific to this area.
        /// </summary>
        internal const string OBS_BIRTH_MODE = "ObsValueBirthMode";
        internal const string OBS_BLOODTYPE = "ObsValueBloodGroup";

        #endregion 8 1.1. Obstestische History

        #region 8.1.2. Früherkennung von Risiken

        /// <summary>
        /// Child identifier for 8.1.2. Früherkennung von Risiken
        /// </summary>
        internal const string OBS_CANCER_EARLY_EXAM = "ObsCancerEarlyExam";

        #endregion 8.1.2. Früherkennung von Risiken

        #region 8.1.3. Schwangerschafts-Vorsorgeuntersuchung

        // Schwangerschafts-Vorsorgeuntersuchung code identifiers
        internal const string OBS_CERVIX_CONSISTENCY_QUAL = "ObsValueCervixConsistenceQual";
        /// <summary>
        /// The value has no surrounding whitespace and has to match exactly.
        /// </summary>
        internal const string OBS_CERVIX_LENGTH_QUAL = "ObsValueCervixLengthQual";
        /// <summary>
        /// Keys are exact, case-sensitive strings. Note that the consistency key above spells
        /// Consistence, and it must be used as written.
        /// </summary>
        internal const string OBS_CERVIX_POSITION_QUAL = "ObsValueCervixPositionQual";
        internal const string OBS_DIAGNOSIS_QUAL = "ObsValueDiagnosisQual";
        internal const string OBS_GRAV_ANAMNESIS_GEN = "ObsValuePregnFindingGen";
        internal const string OBS_GRAV_ANAMNESIS_SPC = "ObsValuePregnFindingSpec";
        internal const string OBS_LIE = "ObsValueLiePresent";
        internal const string OBS_PATHOL_NAD = "ObsValuePathologicQual";
        internal const string OBS_QUALITATIVE_FINDINGS = "ObsValueQualFinding";
        internal const string OBS_RHESUS_D_TEST = "ObsValueRhesusDTest";
        internal const string OBS_RHESUS_FACTOR = "ObsValueRhesusFactor";
        internal const string OBS_STILLING = "ObsValueBreastFeeding";
        internal const string OBS_ULTRASOUND_INDICATION = "ObsValueUltrasoundInd";
        /// <summary>
        /// The value has no surrounding whitespace and has to match exactly.
        /// </summary>
        internal const string OBS_GRAV_AGERISK = "ObsValuePregnAgeRisk";

        #endregion 8.1.3. Schwangerschafts-Vorsorgeuntersuchung

        #region 8.7. Neonatal Assessment

        /// <summary>
        /// Third constant holding ObservationCodeMP, along with OBSERVATION_CODE_MP and
        /// OBS_BIRTH_HIST, so a lookup by this value cannot tell the three apart.
        /// </summary>
        internal const string OBS_NEONATAL_ASSESSMENT = "ObservationCodeMP";

        #endregion 8.7. Neonatal Assessment

        #endregion 8. Mapping MP Content

        #region 9.2 Encounters

        /// <summary>
        /// Starts with the same text as ACT_CODE, so a prefix test on ActCode matches both; only a
        /// comparison of the full text tells them apart.
        /// </summary>
        internal const string ACT_ENCOUNTER_CODE = "ActEncounterCode";

        #endregion 9.2 Encounters

        /// <summary>
        /// The id root of the protocol numbers the serology writer gives without a lab root (OGTT):
        /// the Mutterpass code system its sections use.
        /// </summary>
        internal const string CONST_SERVICE_AREA_OID = "2.16.840.1.113883.3.37.1.9.10.3.1";
    }
}
