/*
 * Fills the second ultrasound screening object of a MutterpassDocument from a CDA XML document,
 * changing the instance the document already holds rather than building a new one. Every clinical
 * value is found along the same three-level path: a section coded USMEXS, an organizer coded
 * USSCR2 inside it, and an observation picked by its own code, each code paired with an OID root.
 * Boolean, string and real observations are read through the GetSec1Sec2Org1Obs helpers, coded
 * observations are mapped through CodeTranslator, and the author, organization and examination
 * date come from the organizer node itself. Four status flags are read last from the child
 * elements of a separate root node, and only when that node is supplied.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    public partial class MutterpassReader
    {
        #region ReadDataScreenings
        

        /// <summary>
        /// Writes into pMutterpass.UltraschallS2Instance and returns nothing. pCDA supplies the
        /// observations, author data and date, while pRootNode supplies only the four status flags
        /// and may be null.
        /// </summary>
        private void ReadDataForScreening2OldVersion(MutterpassDocument pMutterpass, XmlNode pRootNode, XmlDocument pCDA)
        {
            // Every assignment below goes to this one shared instance, so values the CDA does not
            // overwrite stay on the object as they were.
            UltraschallScreening2 cScreening2 = pMutterpass.UltraschallS2Instance;

            // The real value of the GRVWDD observation goes to a dedicated setter instead of a
            // property, so how that value is stored is decided inside the setter.
            cScreening2.SetScreening2SswCorrectedFromCdaValue(GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                             "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                             "GRVWDD", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));

            // The boolean observations from here on use the same section, organizer and OID
            // arguments and differ only in the observation code. To add a field, copy one call and
            // change that code.
            cScreening2.Screening2Einling = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                           "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                           "ONEYNO", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            cScreening2.Screening2Lebenszeichen = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                 "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                 "LFESGN", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            // Coded values are read with GetSec2Org1ObsCodeValue, and the raw code is mapped
            // through CodeTranslator before it is assigned. The same PLALOC observation is looked
            // up again below to read its free text.
            cScreening2.Screening2Plazentalokation = CodeTranslator.TranslatePlacentaValues(GetSec2Org1ObsCodeValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                                   "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                   "PLALOC", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));

            // The observation node itself is located so that its text child, when present, can be
            // stored as a comment beside the translated placenta value.
            XmlNode nSec2Org1ObsPlacentalokation = LocateSec2Org1Obs("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                       "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                       "PLALOC", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            // Both the observation and its text child are optional. If either is missing,
            // Screening2PlazentalokationKommentar keeps whatever value the instance already had.
            if (nSec2Org1ObsPlacentalokation != null)
            {
                if (LocateNodeByName("text", nSec2Org1ObsPlacentalokation) != null)
                {
                    cScreening2.Screening2PlazentalokationKommentar = LocateNodeByName("text", nSec2Org1ObsPlacentalokation).InnerText;
                }
            }

            // Like the placenta location, this observation arrives as a code and is converted by
            // CodeTranslator.TranslateTimelyDevelopment before it is assigned.
            cScreening2.Screening2ZeitgerechteEntwicklung = CodeTranslator.TranslateTimelyDevelopment(GetSec2Org1ObsCodeValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                                            "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                            "TMLPRG", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));

            cScreening2.Screening2Fruchtwassermenge = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                    "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                    "LQAMNT", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            cScreening2.Screening2KoerperlicheEntwicklung = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                           "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                           "BDYDVL", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            cScreening2.Screening2FetalerStrukturen = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                    "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                    "FTSTRC", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            cScreening2.Screening2Koerperumriss = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                "BDYOLN", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            cScreening2.Screening2Herztaetigkeit = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                              "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                              "HBTYNO", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            cScreening2.Screening2Bewegung = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                            "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                            "MOVMNT", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            cScreening2.Screening2KonsiliaruntersuchungVeranlasst = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                              "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                              "CONCEX", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            // The remark is the only string observation in this method and is read with
            // GetSec1Sec2Org1ObsStrgValue.
            cScreening2.Screening2Bemerkung = GetSec1Sec2Org1ObsStrgValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                            "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                            "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            // The measurements from here to Screening2Hl1 are read as reals and stored in nullable
            // double properties. Each uses its own observation code under the same section and
            // organizer.
            cScreening2.Screening2Bpd1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                           "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                           "HDCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            cScreening2.Screening2Fod1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                           "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                           "HDFODM", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            cScreening2.Screening2Ku1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                          "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                          "HDALNG", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            cScreening2.Screening2Atd1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                           "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                           "DSCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            cScreening2.Screening2Apd1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                           "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                           "DSALDM", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            cScreening2.Screening2Au1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                          "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                          "ADAREA", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            cScreening2.Screening2Fl1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                          "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                          "LGTHFB", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            cScreening2.Screening2Hl1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                          "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                          "LGTHHB", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            // The author and the date are not observations. The section is therefore located
            // directly, and the organizer is then found beneath it.
            XmlNode sectionN = LocateSection("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);

            // LocateSec1NonStandardPath is given the element name organizer explicitly, so the
            // USSCR2 node is searched for among organizer elements inside sectionN.
            XmlNode nSec1 = LocateSec1NonStandardPath("USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                         sectionN, "organizer");

            // This author element is the only source for all the author and organization fields
            // below. If LocateNodeByName returns null, the cast yields null without error; a
            // non-element node would throw InvalidCastException.
            XmlElement author = (XmlElement)LocateNodeByName("author", nSec1);

            // Each field is chosen by the key string passed to CDAReaderHelper.GetAuthorNodeValue
            // together with the same author element.
            cScreening2.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", author);
            cScreening2.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", author);
            cScreening2.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", author);
            cScreening2.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", author);
            cScreening2.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", author);
            cScreening2.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", author);
            cScreening2.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", author);
            cScreening2.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", author);
            cScreening2.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", author);

            // The organization fields are read from the same author element as the author's
            // personal data, using keys that begin with org.
            cScreening2.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", author);
            cScreening2.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", author);
            cScreening2.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", author);
            cScreening2.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", author);
            cScreening2.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", author);
            cScreening2.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", author);
            cScreening2.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", author);


            // The organizer is looked up a second time with the same arguments as nSec1. The
            // examination date is read from that organizer node, not from the author element.
            XmlNode nSec1NonStandard = LocateSec1NonStandardPath("USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                 sectionN, "organizer");
            cScreening2.Date = GetExaminiationDateOfScreening(nSec1NonStandard);

            // The status flags come from the children of pRootNode, not from the CDA. When
            // pRootNode is null, these four properties keep whatever values the instance already
            // had.
            if (pRootNode != null)
            {
                // When GetValue yields null, Convert.ToBoolean gives false. The text True or False
                // is parsed without regard to case, while any other text throws FormatException,
                // which propagates out of this method.
                cScreening2.UltraschallS2BOUntersuchungsstatusMit = Convert.ToBoolean(GetValue("Screening2UntersuchungsstatusMit", pRootNode.ChildNodes));
                cScreening2.UltraschallS2BOUntersuchungsstatusOffen = Convert.ToBoolean(GetValue("Screening2UntersuchungsstatusOffen", pRootNode.ChildNodes));
                cScreening2.UltraschallS2BOUntersuchungsstatusOhne = Convert.ToBoolean(GetValue("Screening2UntersuchungsstatusOhne", pRootNode.ChildNodes));
                // Screening2InCm is only stored as a flag. None of the measurements read above are
                // rescaled by it in this method.
                cScreening2.Screening2InCm = Convert.ToBoolean(GetValue("Screening2InCm", pRootNode.ChildNodes));
            }

        }

        #endregion ReadDataScreenings
    }
}
