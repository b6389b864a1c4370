/*
 * Fills a KinderuntersuchungsheftBO from a CDA-style XmlDocument. ReadDocumentDate takes the
 * heft's date from the effectiveTime child of the first ClinicalDocument element, or uses the
 * current time if that date can't be read. ReadDataForU1 writes into the U1BO that the heft
 * already holds. Each field is fetched through a CDAReaderHelper lookup keyed by fixed code and
 * OID strings. The returned object is then converted by a cast, GetInt16, GetDouble,
 * Convert.ToBoolean or ConvertRiskNumber, and the author and organisation fields are read last by
 * text key.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    /// <summary>
    /// Provides methods for reading xml documents into <see cref="Dorrezo.Evlerio.Beo.MutterKindPaket"/> entities.
    /// </summary>
    internal partial class KinderuntersuchungsheftReader
    {
        /// <summary>												   
        /// Reads and sets the value of the document date.
        /// </summary> 
        /// <param name="pKUH">The <see cref="KinderuntersuchungsheftBO"/> to set the value on.</param>
        /// <param name="pCDA">Xml document</param>                   
        internal static void ReadDocumentDate(KinderuntersuchungsheftBO pKUH, XmlDocument pCDA)
        {
            // XmlNodeList's indexer returns null when the index is out of range, so a document
            // with no ClinicalDocument element reaches the null check below instead of throwing;
            // if several exist, only the first is used.
            XmlNode vDocument = pCDA.GetElementsByTagName("ClinicalDocument")[0];
            if (vDocument != null)
            {
                // The string indexer only finds a direct child element named effectiveTime; an
                // effectiveTime nested deeper in the document is not picked up here.
                XmlNode vDocumentDate = vDocument["effectiveTime"];
                if (vDocumentDate != null)
                {
                    XmlAttribute vDocumentDateValue = vDocumentDate.Attributes["value"];
                    if (vDocumentDateValue != null)
                    {
                        // ToDateTime yields a nullable value, so an attribute that can't be parsed
                        // still produces a date via DateTime.Now; the return keeps the fallback
                        // below from overwriting a parsed value.
                        pKUH.Date = vDocumentDateValue.Value.ToDateTime() ?? DateTime.Now;
                        return;
                    }
                }
            }
            // Reached when the element, the child or the attribute is missing, so Date is set on
            // every path through this method.
            pKUH.Date = DateTime.Now;
        }

        /// <summary>												   
        /// Reads and sets the value of the U1.
        /// </summary> 
        /// <param name="pKUH">The <see cref="KinderuntersuchungsheftBO"/> to set the value on.</param>
        /// <param name="pCDA">Xml document</param>                   
        internal static void ReadDataForU1(KinderuntersuchungsheftBO pKUH, XmlDocument pCDA)
        {
            // All writes go into the U1BO instance held by the heft, so pKUH.U1BOInstanz must
            // already be non-null before this method is called.
            U1BO vU1 = pKUH.U1BOInstanz;
            ReadDocumentVersion(vU1, pCDA);
            // The name parts and birth time share one lookup path and differ only in the last key;
            // the casts throw InvalidCastException if the helper returns an object of another
            // type, while null passes through both casts.
            vU1.U1BodyNachnameMutter = (string)CDAReaderHelper.GetSec1Org1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "family", pCDA);
            vU1.U1BodyVornameMutter = (string)CDAReaderHelper.GetSec1Org1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "given", pCDA);
            vU1.U1BodyGeburtsDatumMutter = (DateTime?)CDAReaderHelper.GetSec1Org1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "birthTime", pCDA);
            // The Obs1 variant adds an observation code and OID to the same section and organizer
            // keys; GetInt16 turns the returned object into the Int16 field.
            vU1.U1BodySchwangerschaften = GetInt16(CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "PRGCNT", "2.16.840.1.113883.3.37.1.9.11.5", pCDA));
            vU1.U1BodyGeburten =
                GetInt16(CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                    "2.16.840.1.113883.3.37.1.9.13.1.1", "BTHCNT", "2.16.840.1.113883.3.37.1.9.11.5", pCDA));
            vU1.U1BodyErstuntersuchungInSsw = GetInt16(CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "1STEXW", "2.16.840.1.113883.3.37.1.9.11.5", pCDA));
            vU1.U1BodyAnzahlVorsorgeuntersuchungen = GetInt16(CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "FSEXCN", "2.16.840.1.113883.3.37.1.9.11.5", pCDA));
            // Convert.ToBoolean(object) returns false for null, so an absent observation reads as
            // false rather than unknown; a string other than a boolean literal makes it throw
            // FormatException.
            vU1.U1BodyVorEntbindungInKlinikVorgestellt = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "HSDLYN", "2.16.840.1.113883.3.37.1.9.11.5", pCDA));
            vU1.U1BodyStationaererAufenthaltAntePartim = GetInt16(CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "AHSPWK", "2.16.840.1.113883.3.37.1.9.11.5", pCDA));
            // Risk numbers use an extra index from 1 to 6 under the same code; each slot is looked
            // up twice, once to test for null and once to read. When a slot is null, the matching
            // property keeps whatever value it already had, and a seventh occurrence is never
            // read.
            if (CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "RCNRAB", "2.16.840.1.113883.3.37.1.9.11.9.1", 1, pCDA) != null)
            {
                vU1.U1BodyErsteRisikonummer = ConvertRiskNumber((string)CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1",
                    "MTHPRG", "2.16.840.1.113883.3.37.1.9.13.1.1", "RCNRAB", "2.16.840.1.113883.3.37.1.9.11.9.1", 1, pCDA));
            }
            if (CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "RCNRAB", "2.16.840.1.113883.3.37.1.9.11.9.1", 2, pCDA) != null)
            {
                vU1.U1BodyZweiteRisikonummer = ConvertRiskNumber((string)CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1",
                    "MTHPRG", "2.16.840.1.113883.3.37.1.9.13.1.1", "RCNRAB", "2.16.840.1.113883.3.37.1.9.11.9.1", 2, pCDA));
            }
            if (CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "RCNRAB", "2.16.840.1.113883.3.37.1.9.11.9.1", 3, pCDA) != null)
            {
                vU1.U1BodyDritteRisikonummer = ConvertRiskNumber((string)CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1",
                    "MTHPRG", "2.16.840.1.113883.3.37.1.9.13.1.1", "RCNRAB", "2.16.840.1.113883.3.37.1.9.11.9.1", 3, pCDA));
            }
            if (CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "RCNRAB", "2.16.840.1.113883.3.37.1.9.11.9.1", 4, pCDA) != null)
            {
                vU1.U1BodyVierteRisikonummer = ConvertRiskNumber((string)CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1",
                    "MTHPRG", "2.16.840.1.113883.3.37.1.9.13.1.1", "RCNRAB", "2.16.840.1.113883.3.37.1.9.11.9.1", 4, pCDA));
            }
            if (CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "RCNRAB", "2.16.840.1.113883.3.37.1.9.11.9.1", 5, pCDA) != null)
            {
                vU1.U1BodyFuenfteRisikonummer = ConvertRiskNumber((string)CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1",
                    "MTHPRG", "2.16.840.1.113883.3.37.1.9.13.1.1", "RCNRAB", "2.16.840.1.113883.3.37.1.9.11.9.1", 5, pCDA));
            }
            if (CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "RCNRAB", "2.16.840.1.113883.3.37.1.9.11.9.1", 6, pCDA) != null)
            {
                vU1.U1BodySechsteRisikonummer = ConvertRiskNumber((string)CDAReaderHelper.GetSec1Org1Obs1("GRVSEC", "2.16.840.1.113883.3.37.1.9.10.3.1",
                    "MTHPRG", "2.16.840.1.113883.3.37.1.9.13.1.1", "RCNRAB", "2.16.840.1.113883.3.37.1.9.11.9.1", 6, pCDA));
            }
            // From here on the keys switch to the BTHSEC section, while the organizer keys and
            // observation OID stay the same as in the block above.
            vU1.U1BodyVollendeteSsw = GetInt16(CDAReaderHelper.GetSec1Org1Obs1("BTHSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MTHPRG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "CMPPRW", "2.16.840.1.113883.3.37.1.9.11.5", pCDA));
            vU1.U1BodyExternEntbunden = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("BTHSEC", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "MTHPRG", "2.16.840.1.113883.3.37.1.9.13.1.1", "OUPTDL", "2.16.840.1.113883.3.37.1.9.11.5", pCDA));
            // GetSec1Obs1 skips the organizer level and goes straight from the section to the
            // observation; a null result again becomes false.
            vU1.U1BodyMehrling = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("BTHSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "MLTCNT",
                "2.16.840.1.113883.3.37.1.9.11.8", pCDA));
            // Birth mode and child position are kept as the raw strings the helper returns, with
            // no conversion.
            vU1.U1BodyGeburtsmodus = (string)CDAReaderHelper.GetSec1Obs1("BTHSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "BTHMDE",
                "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            vU1.U1BodyKindslage = (string)CDAReaderHelper.GetSec1Obs1("BTHSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHDLIE",
                "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            // The length, weight and both Apgar values use a different code-system OID from the
            // observations above, with the same section keys.
            vU1.U1BodyKoerperlaengeCm = GetInt16(CDAReaderHelper.GetSec1Obs1("BTHSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "3141-9",
                "2.16.840.1.113883.6.1", pCDA));
            vU1.U1BodyKoerpergewichtG = GetInt16(CDAReaderHelper.GetSec1Obs1("BTHSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "3137-7",
                "2.16.840.1.113883.6.1", pCDA));
            vU1.U1BodyApgarzahl5 = GetInt16(CDAReaderHelper.GetSec1Obs1("BTHSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "9274-2",
                "2.16.840.1.113883.6.1", pCDA));
            vU1.U1BodyApgarzahl10 = GetInt16(CDAReaderHelper.GetSec1Obs1("BTHSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "9272-6",
                "2.16.840.1.113883.6.1", pCDA));
            // The pH value goes through GetDouble rather than GetInt16, so its fractional part can
            // be kept.
            vU1.U1BodyPhWertNabelarterie = GetDouble(CDAReaderHelper.GetSec1Obs1("BTHSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "NVPHAT",
                "2.16.840.1.113883.3.37.1.9.11.8", pCDA));
            vU1.U1BodyBesonderheiten = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("BTHSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "CSPDYP",
                "2.16.840.1.113883.3.37.1.9.11.8", pCDA));
            vU1.U1BodyVitaminKProphylaxe = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("BTHSEC", "2.16.840.1.113883.3.37.1.9.10.3.1", "VITKPR",
                "2.16.840.1.113883.3.37.1.9.11.8", pCDA));
            // Remarks come from their own OTHREM section, read with the same section OID and the
            // same single-observation lookup.
            vU1.U1BodyBemerkungen = (string)CDAReaderHelper.GetSec1Obs1("OTHREM", "2.16.840.1.113883.3.37.1.9.10.3.1", "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1",
               pCDA);
            #region Author

            // The author and organisation fields are read by plain text keys rather than code
            // pairs; each key fills one U1BO property directly.
            vU1.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", pCDA);
            vU1.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", pCDA);
            vU1.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", pCDA);
            vU1.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", pCDA);
            vU1.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", pCDA);
            vU1.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", pCDA);
            vU1.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", pCDA);
            vU1.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", pCDA);
            vU1.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", pCDA);
            vU1.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", pCDA);
            vU1.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", pCDA);
            vU1.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", pCDA);
            vU1.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", pCDA);
            vU1.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", pCDA);
            vU1.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", pCDA);
            vU1.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", pCDA);
            // This date goes onto the U1BO and is separate from the heft Date set by
            // ReadDocumentDate; no DateTime.Now fallback is applied here.
            vU1.Date = CDAReaderHelper.GetAuthorNodeValue("date", pCDA).ToDateTime();

            #endregion
        }
    }
}
