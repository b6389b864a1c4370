/*
 * Fills the U3 hip sonography business object of a child examination record from a CDA XML
 * document. The one method takes the object already held by the record and reads the document
 * version into it first. It then queries the CDA through CDAReaderHelper, naming the section,
 * organizer and observation by code and code-system pairs. The results become flags, translated
 * hip values or whole-number angles in degrees. Author, organisation and date fields are read last
 * by text keys, and all results are written onto that shared object rather than returned.
 */
#region using directives

using System;
using System.Xml;
using System.Xml.XPath;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.FormDesigner.FormElements;
using Dorrezo.Evlerio.Dal.MutterKindPaket;


#endregion

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    internal partial class KinderuntersuchungsheftReader
    {
        #region U3HueftSonographie
        /// <summary>
        /// Reads the data for u3 hueft sonographie.
        /// </summary>
        /// <param name="pKUH">The P KUH.</param>
        /// <param name="pCDA">The P CDA.</param>
        internal static void ReadDataForU3HueftSonographie(KinderuntersuchungsheftBO pKUH, XmlDocument pCDA)
        {
            // The instance must already exist on pKUH, since every assignment below writes into it
            // and the caller sees the results only through pKUH.
            U3HueftsonographieBO u3HueftSono = pKUH.U3HueftsonographieBOInstanz;

            //Get DocumentVersion
            ReadDocumentVersion(u3HueftSono, pCDA);

            //Daten auslesen
            u3HueftSono.U3SonoGeburtAusBeckenendlage = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("11329-0", "2.16.840.1.113883.6.1", "BMPVYN", "2.16.840.1.113883.3.37.1.9.11.30.1", pCDA));
            // Convert.ToBoolean turns each helper result into a flag: a null result gives false,
            // while a string other than true or false throws a FormatException.
            u3HueftSono.U3SonoHueftluxationDysplasie = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("11329-0", "2.16.840.1.113883.6.1", "HLDPOF", "2.16.840.1.113883.3.37.1.9.11.30.1", pCDA));
            u3HueftSono.U3SonoStellungsanomaliefehlbildungen = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("11329-0", "2.16.840.1.113883.6.1", "ANPSDY", "2.16.840.1.113883.3.37.1.9.11.30.1", pCDA));
            // Unlike the three flags above, which query section 11329-0, this one is looked up
            // under section CLINFD in a different code system, so each flag's section pair must
            // match where the document stores it.
            u3HueftSono.U3SonoAbspreizhemmung = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("CLINFD", "2.16.840.1.113883.3.37.1.9.10.3.1", "AIHPAI", "2.16.840.1.113883.3.37.1.9.11.30.1", pCDA));

            // The L and R argument picks the side, and ToString is called on the helper's result
            // before translation, so that result must not be null.
            u3HueftSono.U3SonoHueftgelenksinstabilitaetLinks = CodeTranslator.TranslateHipValues(CDAReaderHelper.GetSec1Obs1LR("CLINFD", "2.16.840.1.113883.3.37.1.9.10.3.1", "HPABIS", "2.16.840.1.113883.3.37.1.9.11.30.1", "L", pCDA).ToString());
            // This is the same observation as the left side, with only the side argument changed.
            u3HueftSono.U3SonoHueftgelenksinstabilitaetRechts = CodeTranslator.TranslateHipValues(CDAReaderHelper.GetSec1Obs1LR("CLINFD", "2.16.840.1.113883.3.37.1.9.10.3.1", "HPABIS", "2.16.840.1.113883.3.37.1.9.11.30.1", "R", pCDA).ToString());

            // The hip type is found through a chain: section HIPSON, then organizer PHSOFD, then
            // observation HIPTYP on the given side.
            u3HueftSono.U3SonoHuefttypLinksBefund = CodeTranslator.TranslateHipTypeValues(CDAReaderHelper.GetSec1Org1Obs1LR("HIPSON", "2.16.840.1.113883.3.37.1.9.10.3.1", "PHSOFD", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPTYP", "2.16.840.1.113883.3.37.1.9.11.30.1", "L", pCDA).ToString());
            // The alpha angle sits in an ALPANG observation nested under HIPTYP, and its value is
            // converted from radians to degrees before GetInt16 narrows it. For example, 1.0
            // becomes 1.0 * 180 / π ≈ 57.3.
            u3HueftSono.U3SonoAlphaWinkelLinksBefund = GetInt16(GetDouble(CDAReaderHelper.GetSec1Org1Obs1Obs2LR("HIPSON", "2.16.840.1.113883.3.37.1.9.10.3.1", "PHSOFD", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPTYP", "2.16.840.1.113883.3.37.1.9.11.30.1", "ALPANG", "2.16.840.1.113883.3.37.1.9.11.30.1", "L", pCDA)) * 180 / System.Math.PI);

            // The right side repeats the left-side chain with R in place of L.
            u3HueftSono.U3SonoHuefttypRechtsBefund = CodeTranslator.TranslateHipTypeValues(CDAReaderHelper.GetSec1Org1Obs1LR("HIPSON", "2.16.840.1.113883.3.37.1.9.10.3.1", "PHSOFD", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPTYP", "2.16.840.1.113883.3.37.1.9.11.30.1", "R", pCDA).ToString());
            // The right angle uses the same radians-to-degrees conversion as the left.
            u3HueftSono.U3SonoAlphaWinkelRechtsBefund = GetInt16(GetDouble(CDAReaderHelper.GetSec1Org1Obs1Obs2LR("HIPSON", "2.16.840.1.113883.3.37.1.9.10.3.1", "PHSOFD", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPTYP", "2.16.840.1.113883.3.37.1.9.11.30.1", "ALPANG", "2.16.840.1.113883.3.37.1.9.11.30.1", "R", pCDA)) * 180 / System.Math.PI);

            // The prior findings use the same chain as the current ones, but with organizer AHSOFO
            // instead of PHSOFD.
            u3HueftSono.U3SonoHuefttypLinksVorbefund = CodeTranslator.TranslateHipTypeValues(CDAReaderHelper.GetSec1Org1Obs1LR("HIPSON", "2.16.840.1.113883.3.37.1.9.10.3.1", "AHSOFO", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPTYP", "2.16.840.1.113883.3.37.1.9.11.30.1", "L", pCDA).ToString());
            u3HueftSono.U3SonoAlphaWinkelLinksVorbefund = GetInt16(GetDouble(CDAReaderHelper.GetSec1Org1Obs1Obs2LR("HIPSON", "2.16.840.1.113883.3.37.1.9.10.3.1", "AHSOFO", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPTYP", "2.16.840.1.113883.3.37.1.9.11.30.1", "ALPANG", "2.16.840.1.113883.3.37.1.9.11.30.1", "L", pCDA)) * 180 / System.Math.PI);

            u3HueftSono.U3SonoHuefttypRechtsVorbefund = CodeTranslator.TranslateHipTypeValues(CDAReaderHelper.GetSec1Org1Obs1LR("HIPSON", "2.16.840.1.113883.3.37.1.9.10.3.1", "AHSOFO", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPTYP", "2.16.840.1.113883.3.37.1.9.11.30.1", "R", pCDA).ToString());
            u3HueftSono.U3SonoAlphaWinkelRechtsVorbefund = GetInt16(GetDouble(CDAReaderHelper.GetSec1Org1Obs1Obs2LR("HIPSON", "2.16.840.1.113883.3.37.1.9.10.3.1", "AHSOFO", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPTYP", "2.16.840.1.113883.3.37.1.9.11.30.1", "ALPANG", "2.16.840.1.113883.3.37.1.9.11.30.1", "R", pCDA)) * 180 / System.Math.PI);

            // The follow-up flags share section NXTACT, and each one is chosen only by its
            // observation code.
            u3HueftSono.U3SonoAbklaerung = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("NXTACT", "2.16.840.1.113883.3.37.1.9.10.3.1", "RFLDIC", "2.16.840.1.113883.3.37.1.9.11.30.1", pCDA));
            u3HueftSono.U3SonoBehandlungsempfehlung = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("NXTACT", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADVTRT", "2.16.840.1.113883.3.37.1.9.11.30.1", pCDA));
            u3HueftSono.U3SonoKontrollsoniographie = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("NXTACT", "2.16.840.1.113883.3.37.1.9.10.3.1", "CTLSON", "2.16.840.1.113883.3.37.1.9.11.30.1", pCDA));

            //Authordaten auslesen

            u3HueftSono.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", pCDA);
            // Each author field is fetched by passing a fixed text key to GetAuthorNodeValue and
            // is stored as returned.
            u3HueftSono.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", pCDA);
            u3HueftSono.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", pCDA);
            u3HueftSono.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", pCDA);
            u3HueftSono.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", pCDA);
            u3HueftSono.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", pCDA);
            u3HueftSono.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", pCDA);
            u3HueftSono.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", pCDA);
            u3HueftSono.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", pCDA);

            //OrgDaten auslesen

            u3HueftSono.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", pCDA);
            // The organisation fields go through the same author helper with keys that start with
            // org. The date is read afterwards through that helper and parsed by ToDateTime.
            u3HueftSono.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", pCDA);
            u3HueftSono.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", pCDA);
            u3HueftSono.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", pCDA);
            u3HueftSono.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", pCDA);
            u3HueftSono.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", pCDA);
            u3HueftSono.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", pCDA);

            //Datum auslesen

            u3HueftSono.Date = CDAReaderHelper.ToDateTime(CDAReaderHelper.GetAuthorNodeValue("date", pCDA));
        }

        #endregion
    }
}
