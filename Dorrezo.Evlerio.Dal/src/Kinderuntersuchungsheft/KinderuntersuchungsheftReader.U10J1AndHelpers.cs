/*
 * Fills the U10/J1 examination object of a child health booklet from a CDA XML document. Most
 * values are found by handing section, organizer and observation codes, each followed by its code
 * system, to CDAReaderHelper lookups. The raw results are then turned into booleans, shorts,
 * translated codes or plain strings. Author and organization data and the exam date come from
 * GetAuthorNodeValue, and ReadDocumentVersion copies the document id's extension into CDAVersion.
 * The remaining helpers convert values without throwing: unparsable input gives null.
 * GetPatientDiagnosis looks up a diagnosis text in the database by its ICD key.
 */
namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    internal partial class KinderuntersuchungsheftReader
    {
        /// <summary>
        /// Writes into the U10J1 object that pKUH already holds rather than creating one, so
        /// pKUH.U10J1BOInstanz must be non-null or the first assignment throws.
        /// </summary>
        internal static void ReadDataForU10J1(Dorrezo.Evlerio.Beo.MutterKindPaket.KinderuntersuchungsheftBO pKUH, System.Xml.XmlDocument pCDA)
        {
            Dorrezo.Evlerio.Beo.MutterKindPaket.U10J1BO instance = pKUH.U10J1BOInstanz;
            // U10J1BO is passed where an UntersuchungBO is expected, so the version read here
            // lands in a member every examination type shares.
            ReadDocumentVersion(instance, pCDA);
            // Each yes/no finding uses the same call shape: section "11329-0", then an organizer
            // code, then the finding's own observation code. Convert.ToBoolean gives false for a
            // null result, so an observation that is absent reads as "no". A string other than a
            // boolean literal would throw FormatException and stop the whole read.
            instance.U10J1ChronischeErkrankung = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "KNODYP", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHRILL", "AAA-FIXME", pCDA));
            instance.U10J1KoerperlicheBehinderung = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "KNODYP", "2.16.840.1.113883.3.37.1.9.13.1.1", "BDYHND", "AAA-FIXME", pCDA));
            instance.U10J1SeelischeStoerung = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "KNODYP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PSYDST", "AAA-FIXME", pCDA));
            instance.U10J1ImpfschutzUnvollstaendig = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "IMMZTN", "2.16.840.1.113883.3.37.1.9.13.1.1", "IMMCPL", "AAA-FIXME", pCDA));
            instance.U10J1JodprophylaxeWirdDurchgefuehrt = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "IMMZTN", "2.16.840.1.113883.3.37.1.9.13.1.1", "JOIDACC", "AAA-FIXME", pCDA));
            instance.U10J1BesondereFamiliensituation = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "FAMILL", "2.16.840.1.113883.3.37.1.9.13.1.1", "SPCFAM", "AAA-FIXME", pCDA));
            instance.U10J1HinweisHypercholesterinanaemie = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "FAMILL", "2.16.840.1.113883.3.37.1.9.13.1.1", "FAMCHO", "AAA-FIXME", pCDA));
            instance.U10J1Schulleistungsprobleme = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "SCHOOL", "2.16.840.1.113883.3.37.1.9.13.1.1", "PROSCP", "AAA-FIXME", pCDA));
            instance.U10J1BesuchWeiterfuehrendeSchule = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "SCHOOL", "2.16.840.1.113883.3.37.1.9.13.1.1", "CNTATT", "AAA-FIXME", pCDA));
            instance.U10J1RegelmaessigeMedikamenteneinnahme = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "SANBEH", "2.16.840.1.113883.3.37.1.9.13.1.1", "MEDCSM", "AAA-FIXME", pCDA));
            instance.U10J1Rauchen = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "SANBEH", "2.16.840.1.113883.3.37.1.9.13.1.1", "CIGCSM", "AAA-FIXME", pCDA));
            instance.U10J1VisuoMotorischeAuffaelligkeiten = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "MOTVIS", "2.16.840.1.113883.3.37.1.9.13.1.1", "MOTCNP", "AAA-FIXME", pCDA));
            instance.U10J1DissozialesVerhalten = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "PSYBEH", "2.16.840.1.113883.3.37.1.9.13.1.1", "DISBEH", "AAA-FIXME", pCDA));
            instance.U10J1Essstoerung = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "PSYBEH", "2.16.840.1.113883.3.37.1.9.13.1.1", "EATDIS", "AAA-FIXME", pCDA));
            instance.U10J1AffektiveStoerung = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "PSYBEH", "2.16.840.1.113883.3.37.1.9.13.1.1", "AFFDIS", "AAA-FIXME", pCDA));
            instance.U10J1Stimmbruchm = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "PUBDEV", "2.16.840.1.113883.3.37.1.9.13.1.1", "BOYVOC", "AAA-FIXME", pCDA));
            instance.U10J1Thelarchef = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "PUBDEV", "2.16.840.1.113883.3.37.1.9.13.1.1", "GIRTHE", "AAA-FIXME", pCDA));
            instance.U10J1Menarchef = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "PUBDEV", "2.16.840.1.113883.3.37.1.9.13.1.1", "GIRMEN", "AAA-FIXME", pCDA));
            instance.U10J1Sexualkontakte = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "PUBDEV", "2.16.840.1.113883.3.37.1.9.13.1.1", "SEXCTC", "AAA-FIXME", pCDA));
            // The three skeleton and neck findings sit one level deeper, in an organizer inside
            // the MEDFND organizer of section "10210-3". Struma is the only one whose observation
            // code carries a different code-system OID.
            instance.U10J1Struma = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("10210-3", "2.16.840.1.113883.6.1", "MEDFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.STRUMA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            instance.U10J1Skoliose = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("10210-3", "2.16.840.1.113883.6.1", "MEDFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "SCOLEA", "AAA-FIXME", pCDA));
            instance.U10J1BewegungseinschraenkungDerHuefte = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("10210-3", "2.16.840.1.113883.6.1", "MEDFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "MVMHPP", "AAA-FIXME", pCDA));
            // This observation is read straight from section "29554-3" with no organizer in
            // between.
            instance.U10J1ImpfungVeranlasst = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("29554-3", "2.16.840.1.113883.6.1", "IMMARR", "AAA-FIXME", pCDA));
            // The raw drug-usage code is cast to string before translation, so a non-string result
            // would throw InvalidCastException while null passes through.
            instance.U10J1AlkoholMenge = Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateDrugUsage((string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "SANBEH", "2.16.840.1.113883.3.37.1.9.13.1.1", "ALCCSM", "AAA-FIXME", pCDA));
            // U10J1Alkoholkonsum is derived rather than read: it becomes true only when the
            // translated alcohol amount is non-empty. In every other case it keeps whatever value
            // it already had and is never set to false here.
            if (instance.U10J1AlkoholMenge != null && !string.Empty.Equals(instance.U10J1AlkoholMenge))
            {
                instance.U10J1Alkoholkonsum = true;
            }
            // Drug usage is translated the same way as alcohol, but no matching consumption flag
            // is derived from it.
            instance.U10J1DrogenMenge = Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateDrugUsage((string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("11329-0", "2.16.840.1.113883.6.1", "SANBEH", "2.16.840.1.113883.3.37.1.9.13.1.1", "DRUCSM", "AAA-FIXME", pCDA));
            // GetInt16 returns null instead of throwing when the value is missing or not a whole
            // number in range. Body length and weight use the same code system for both section
            // and observation, so their observation codes come from that system too.
            instance.U10J1Koerperlaenge = GetInt16(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "3141-9", "2.16.840.1.113883.6.1", pCDA));
            instance.U10J1Koerpergewicht = GetInt16(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "3137-7", "2.16.840.1.113883.6.1", pCDA));
            instance.U10J1ZahlArztkontakte = GetInt16(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "DOCCTC", "AAA-FIXME", pCDA));
            // The blood-pressure finding is kept as the translated form of a coded result, not as
            // a measured number.
            instance.U10J1RrWerteNormal = Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateBloodPressure((string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "RRFNDQ", "AAA-FIXME", pCDA));
            // Cholesterol is stored as a whole number, so it follows the same null-on-failure rule
            // as length and weight.
            instance.U10J1Gesamtcholesterin = GetInt16(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "COMCHO", "AAA-FIXME", pCDA));
            // The TANNER observation value chooses which breast-stage field is filled: "TANGRL"
            // fills the W field and "TANBOY" fills the M field. Any other value, including null,
            // leaves both unchanged. The lookup runs again in the else-branch rather than being
            // stored.
            if ((string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "TANNER", "AAA-FIXME", pCDA) == "TANGRL")
            {
                // The breast stage is a nested observation (TANNBG) inside the TANNER observation,
                // so Obs1Obs2 is used.
                instance.U10J1TannerstadienBgW = Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTannerstadienBg((string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1Obs2("10210-3", "2.16.840.1.113883.6.1", "TANNER", "AAA-FIXME", "TANNBG", "AAA-FIXME", pCDA));
            }
            else if ((string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "TANNER", "AAA-FIXME", pCDA) == "TANBOY")
            {
                instance.U10J1TannerstadienBgM = Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTannerstadienBg((string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1Obs2("10210-3", "2.16.840.1.113883.6.1", "TANNER", "AAA-FIXME", "TANNBG", "AAA-FIXME", pCDA));
            }
            // The pubic-hair stage is read no matter which sex branch ran above.
            instance.U10J1TannerstadienPh = Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTannerstadienPH((string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1Obs2("10210-3", "2.16.840.1.113883.6.1", "TANNER", "AAA-FIXME", "TANNPH", "AAA-FIXME", pCDA));
            // The posture finding lives in the SKELET organizer like Skoliose, but it is
            // translated from a code instead of being read as a boolean.
            instance.U10J1FehlhaltungMatthiass = Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateMalpositionMatthiass((string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("10210-3", "2.16.840.1.113883.6.1", "MEDFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "MALMAT", "AAA-FIXME", pCDA));
            // The advice, diagnostics, referral and other-findings texts are stored as the raw
            // strings; a missing observation leaves the field null.
            instance.U10J1WeitereBeratung = (string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("29554-3", "2.16.840.1.113883.6.1", "MORCON", "AAA-FIXME", pCDA);
            instance.U10J1WeitereDiagnostik = (string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("29554-3", "2.16.840.1.113883.6.1", "MORDIA", "AAA-FIXME", pCDA);
            instance.U10J1Ueberweisung = (string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("29554-3", "2.16.840.1.113883.6.1", "TRANSF", "AAA-FIXME", pCDA);
            instance.U10J1SonstigeBefunde = (string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("10210-3", "2.16.840.1.113883.6.1", "MEDFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "OTHFDO", "2.16.840.1.113883.3.37.1.9.13.1.1", "OTHFND", "AAA-FIXME", pCDA);
            // Author and organization fields are fetched by a descriptive key string per field,
            // with no code or OID involved.
            instance.AuthorID_Root = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author id root", pCDA);
            instance.AuthorID_Ext = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author id ext", pCDA);
            instance.AuthorTitle = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author title", pCDA);
            instance.AuthorFirstName = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author first name", pCDA);
            instance.AuthorLastName = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author last name", pCDA);
            instance.AuthorAddress = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author address", pCDA);
            instance.AuthorPostalCode = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author postal code", pCDA);
            instance.AuthorCity = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author city", pCDA);
            instance.AuthorPhone = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author phone", pCDA);
            instance.OrgID_Root = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("org id root", pCDA);
            instance.OrgID_Ext = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("org id ext", pCDA);
            instance.OrgName = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("org name", pCDA);
            instance.OrgAddress = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("org address", pCDA);
            instance.OrgPostalCode = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("org postal code", pCDA);
            instance.OrgCity = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("org city", pCDA);
            instance.OrgPhone = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("org phone", pCDA);
            // The exam date is taken from the same author data as text and converted by
            // CDAReaderHelper.ToDateTime.
            instance.Date = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.ToDateTime(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("date", pCDA));
        }

        /// <summary>
        /// Leaves pExam.CDAVersion untouched when the ClinicalDocument element, its id child or the
        /// extension attribute is missing.
        /// </summary>
        private static void ReadDocumentVersion(Dorrezo.Evlerio.Beo.MutterKindPaket.UntersuchungBO pExam, System.Xml.XmlDocument pCDA)
        {
            // XmlNodeList's indexer returns null when nothing matched, which the check below
            // relies on. The first ClinicalDocument anywhere in the tree is used.
            System.Xml.XmlNode xmlClinicalDocumentNode = pCDA.GetElementsByTagName("ClinicalDocument")[0];
            if (xmlClinicalDocumentNode != null)
            {
                // The XmlNode string indexer returns the first child element named "id", so only a
                // direct child is considered.
                System.Xml.XmlNode idNode = xmlClinicalDocumentNode["id"];
                if (idNode != null)
                {
                    System.Xml.XmlAttribute extentionAttribute = idNode.Attributes["extension"];
                    if (extentionAttribute != null)
                    {
                        pExam.CDAVersion = extentionAttribute.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the FK6100 value of the diagnosis whose FK6001 equals pICD. It returns null when
        /// pICD is null or nothing matches. The using block disposes the context on every return
        /// path.
        /// </summary>
        private static string GetPatientDiagnosis(string pICD)
        {
            using (Dorrezo.Common.Data.DbContext dbContext = new Dorrezo.Common.Data.DbContext())
            {
                if (pICD != null)
                {
                    Diagnoses.DiagnosisData diagnosisData = new Dorrezo.Evlerio.Dal.Diagnoses.DiagnosisData(dbContext);
                    Beo.Diagnoses.Diagnosis diag = diagnosisData.GetDiagnosisByFK6001(pICD);
                    if (diag != null)
                    {
                        return diag.FK6100;
                    }
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Converts via the shared fixed culture so the result does not depend on the machine's
        /// locale. For example, the string "172" gives 172, while "35.5", "40000" or "abc" throw
        /// inside Convert and are mapped to null by the catch.
        /// </summary>
        private static short? GetInt16(object pValue)
        {
            if (pValue != null)
            {
                try
                {
                    return System.Convert.ToInt16(pValue, Dorrezo.Evlerio.Dal.MutterKindPaket.CDAConstants.FIXED_CULTURE);
                }
                catch
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Works the same way as GetInt16 but for doubles. With the fixed culture, a string like
        /// "35.5" parses to 35.5 whatever the machine's locale, and null or unparsable input yields
        /// null.
        /// </summary>
        private static double? GetDouble(object pValue)
        {
            if (pValue != null)
            {
                try
                {
                    return System.Convert.ToDouble(pValue, Dorrezo.Evlerio.Dal.MutterKindPaket.CDAConstants.FIXED_CULTURE);
                }
                catch
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Empty or null input gives null before any parsing is tried.
        /// </summary>
        private static short? ConvertRiskNumber(string pRiskNumber)
        {
            if (pRiskNumber == null || string.Empty.Equals(pRiskNumber))
            {
                return null;
            }
            else
            {
                try
                {
                    // Only the last two characters are parsed, so "R07" yields 7. A one-character
                    // string makes Substring get a negative start, and the resulting
                    // ArgumentOutOfRangeException is caught and turned into null, as is a
                    // non-numeric tail.
                    return System.Convert.ToInt16(pRiskNumber.Substring(pRiskNumber.Length - 2));
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
