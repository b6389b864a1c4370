/*
 * Maps the first ultrasound screening of a CDA XML document onto the UltraschallScreening1 object
 * held by a MutterpassDocument, and can then add values from a second, in-memory node tree. Each
 * observation is found by the same chain of codes: section, then organizer, then observation, each
 * paired with its code system. Shared helper methods of the partial class turn each observation
 * into a bool, real, string or translated code. Author, organization and exam date come from the
 * organizer under the section, and the pRootNode step runs last because its Oedem fallback checks
 * what the CDA step already set. Two private helpers collect nested component organizers and turn
 * any failure into null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using Dorrezo.Common;
using System.Security.Cryptography.X509Certificates;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// Read the Mutterpass from CDA format.
    /// 
    /// The objective of this class is to get data fro the Mutterpass 
    /// as represented in the CDA format or in some other in-memory format.
    /// This class transforms the CDA format data into the Mutterpass Business Object
    /// in-memory format.
    /// 
    /// The methods that read the CDA data must handle complementary scenarios
    /// one where the CDA is represented in-memory based on the CDA customizations (customized CDA data)
    /// and the other where the CDA is represented in-memory based on the base CDA schema (original CDA data).
    /// See in the <see cref="Dorrezo.Evlerio.Dal.Mutterpass.MutterpassReader"/> class for more details.
    ///
    /// The methods that read the other formats must handle one scenario only.
    /// </summary>
    public partial class MutterpassReader
    {
        #region Ultraschall-Screening 1
        /// <remarks>
        // We need to map the examination date from header and footer for the ultrasound screening
        // Documenations indicates that header and footer <effective time> should hold the same value
        // but that historically there were ultrasounds exams on which only the footer <effective time>
        // was filled out so we need to check both values and return the first one with a value.
        /// </remarks>
        private void ReadDataForScreening1OldVersion(MutterpassDocument pMutterpass, XmlNode pRootNode, XmlDocument pCDA)
        {
            // No new screening object is created: every field below is written onto the instance
            // that pMutterpass exposes through UltraschallS1Instance, so values this method does
            // not set keep whatever they held before.
            UltraschallScreening1 ultraschallScreening1 = pMutterpass.UltraschallS1Instance;

            // The real value of observation GRVWDD is passed to
            // SetScreening1SswCorrectedFromCdaValue rather than assigned to a property, so how it
            // is stored is decided inside UltraschallScreening1.
            ultraschallScreening1.SetScreening1SswCorrectedFromCdaValue( GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                    "USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                    "GRVWDD", "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                    pCDA) );

            // From here on every lookup uses section USMEXS and organizer USSCR1 with their code
            // systems; only the observation code changes, and each call walks the document again
            // from pCDA.
            ultraschallScreening1.Screening1IntrauterinerSitz = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                                           "USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                           "INTLOC", "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                                           pCDA);

            ultraschallScreening1.Screening1EmbryoDarstellbar = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                                            "USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                            "EMBEDC", "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                                            pCDA);

            ultraschallScreening1.Screening1Herzaktion = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                                     "USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                     "HBTYNO", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            ultraschallScreening1.Screening1Mehrlinge = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                                    "USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                    "MULTYN", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            ultraschallScreening1.Screening1Monochronial = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                                       "USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                       "MONOCH", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            // NOTCBL is read twice: here as a yes/no flag, and just below as a node whose text
            // attribute supplies the Oedem detail.
            ultraschallScreening1.Screening1Auffaelligkeiten = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                                           "USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                           "NOTCBL", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            // The node is located directly rather than through a value helper, because the wanted
            // data is an attribute of the observation, not its value.
            XmlNode tempOedemNode = LocateSec2Org1Obs("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                           "USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                           "NOTCBL", "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                           pCDA);
            // If the observation or its text attribute is absent, Screening1AuffaelligkeitenOedem
            // stays as it was, which leaves it open for the pRootNode fallback at the end of the
            // method.
            if (tempOedemNode != null)
            {
                if(tempOedemNode.Attributes["text"] != null)
                {
                    ultraschallScreening1.Screening1AuffaelligkeitenOedem = tempOedemNode.Attributes["text"].InnerText;
                }
            }
            
            // The observation's code, not a bool or real, is read for TMLPRG and converted by
            // CodeTranslator into the timely-development value the business object stores.
            ultraschallScreening1.Screening1ZeitgerechteEntwicklung = CodeTranslator.TranslateTimelyDevelopmentScreening1(
                                    GetSec2Org1ObsCodeValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                            "USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                            "TMLPRG", "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                            pCDA) );

            // A bool flag for whether a consultation examination was arranged, read from
            // observation CONCEX.
            ultraschallScreening1.Screening1KonsiliaruntersuchungVeranlasst = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                                                           "USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                                           "CONCEX", "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                                                           pCDA);

            // The free-text remark is read as a string from observation REMARK.
            ultraschallScreening1.Screening1Bemerkung = GetSec1Sec2Org1ObsStrgValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                                    "USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                    "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                                    pCDA);

            UltraschallScreening1 us1 = ultraschallScreening1;

            // Fs1, Ssl1 and Bpd1 come from observations EMBSAC, RUAPLG and HDCRDM through the same
            // real-value helper, each cast to double? for its nullable property.
            us1.Screening1Fs1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                     "USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                     "EMBSAC", "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                     pCDA);
            UltraschallScreening1 us2 = ultraschallScreening1;

            us2.Screening1Ssl1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                      "USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                      "RUAPLG", "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                      pCDA);
            UltraschallScreening1 us3 = ultraschallScreening1;

            us3.Screening1Bpd1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                      "USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                      "HDCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            // used at the org reading procedure
            XmlNode sec1Node = LocateSection("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);
            // The author element sits under the USSCR1 organizer, which is found inside the USMEXS
            // section node. The explicit cast to XmlElement throws InvalidCastException if the
            // located node is another XmlNode kind, while a null result passes through the cast as
            // null.
            XmlElement orgNode = (XmlElement)LocateNodeByName("author", LocateSec1NonStandardPath("USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1", sec1Node, "organizer"));
            // Each author and organization field is read from the same author element by a fixed
            // lookup key. The sixteen keys run from author id root to org phone.
            ultraschallScreening1.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", orgNode);
            ultraschallScreening1.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", orgNode);
            ultraschallScreening1.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", orgNode);
            ultraschallScreening1.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", orgNode);
            ultraschallScreening1.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", orgNode);
            ultraschallScreening1.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", orgNode);
            ultraschallScreening1.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", orgNode);
            ultraschallScreening1.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", orgNode);
            ultraschallScreening1.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", orgNode);
            ultraschallScreening1.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", orgNode);
            ultraschallScreening1.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", orgNode);
            ultraschallScreening1.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", orgNode);
            ultraschallScreening1.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", orgNode);
            ultraschallScreening1.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", orgNode);
            ultraschallScreening1.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", orgNode);
            ultraschallScreening1.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", orgNode);

            // used at the date reading procedure
            XmlNode dateorgNode = LocateSec1NonStandardPath("USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1", sec1Node, "organizer");
            // The organizer is located again with the same path as above, and
            // GetExaminiationDateOfScreening picks the exam date from it, following the header and
            // footer rule in the remarks.
            ultraschallScreening1.Date = GetExaminiationDateOfScreening(dateorgNode);

            // pRootNode is optional; when it is null only the CDA values are kept and both
            // in-memory fields below are left untouched.
            if (pRootNode != null)
            {
                // The CDA text wins: the in-memory Oedem value is used only when the CDA step left
                // the field null or empty.
                if (string.IsNullOrEmpty(ultraschallScreening1.Screening1AuffaelligkeitenOedem))
                {
                    // GetValue is evaluated twice with the same key and child list, once for the
                    // null test and once for the value that is converted to a string.
                    if(GetValue("Screening1AuffaelligkeitenScreening1Oedem", pRootNode.ChildNodes) != null)
                    {
                        ultraschallScreening1.Screening1AuffaelligkeitenOedem = GetValue("Screening1AuffaelligkeitenScreening1Oedem", pRootNode.ChildNodes).ToString();
                    }
                }
                // Unlike the Oedem fallback, Screening1InCm is always written whenever pRootNode
                // is present, whatever the CDA held. Convert.ToBoolean throws FormatException for
                // a string that is not a boolean literal.
                ultraschallScreening1.Screening1InCm = Convert.ToBoolean(GetValue("Screening1InCm", pRootNode.ChildNodes));
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Walks section, then organizer, then component organizers, and returns the collected list
        /// for the given component code. The codes come in pairs of code and code system, in that
        /// order.
        /// </summary>
        private IList LocateSec1Sec2Org1Org2Nodes(string pSubSectionCode, string pSubSectionCodeSystem, string pOrganizerCode,
                                                  string pOrganizerCodeSystem, string pCompOrganizerCode, string pCompOrganizerCodeSystem, XmlDocument pCDA)
        {
            // Any exception from the three lookups is swallowed, so callers receive null both when
            // a node is missing and when a lookup fails, and must check for null before iterating.
            try
            {
                //get the sub-section
                XmlNode subSectionNode = LocateSection(pSubSectionCode, pSubSectionCodeSystem, pCDA);
                //get the organizer
                XmlNode organizerNode = LocateSec2Organizer(pOrganizerCode, pOrganizerCodeSystem, subSectionNode);
                // The organizer found inside the section becomes the parent from which the
                // matching component organizers are collected.
                return CollectCompOrganizers(pCompOrganizerCode, pCompOrganizerCodeSystem, organizerNode);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Works like LocateSec1Sec2Org1Org2Nodes but starts from an organizer node the caller
        /// already holds, so only the component-organizer step is run.
        /// </summary>
        private IList LocateSonographyBetweenExamChildDataOrgNodes(string pCompOrganizerCode, string pCompOrganizerCodeSystem, XmlNode pBetweenExamOrganizerNode)
        {
            try
            {
                //get the organizer
                return CollectCompOrganizers(pCompOrganizerCode, pCompOrganizerCodeSystem, pBetweenExamOrganizerNode);
            }
            catch
            {
                // As in the helper above, a failed collection is reported as null rather than as
                // an exception or an empty list.
                return null;
            }
        }
        #endregion
    }
}
