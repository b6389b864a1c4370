/*
 * Reads the third ultrasound screening from a CDA XML document into the screening object that
 * UltraschallS3Instance returns. One private method walks the document through the class's locator
 * helpers. Every lookup names the same section code and root, then the same organizer code and
 * root, then one observation code and root. The method stores boolean, coded, free-text and
 * numeric results on that object. Coded values pass through CodeTranslator, and some fetal-lie
 * results are then folded into broader terms. Measurements come from child organisers, author and
 * organisation details from the organizer's author element, and four status flags from an optional
 * separate root node.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using SOLVORO.Evlerio.Services.Communication.Contract;


namespace Dorrezo.Evlerio.Dal.Mutterpass   
{
	public partial class MutterpassReader
	{
		/// <summary>
		/// Fills the screening object of pMutterpass in one pass. pCDA is the document every lookup
		/// searches. pRootNode is only used at the end for the status flags and may be null. Each
		/// step writes straight into the object, so a caller reads the results from pMutterpass
		/// afterwards. Nothing is returned.
		/// </summary>
		private void ReadDataForScreening3(MutterpassDocument pMutterpass, XmlNode pRootNode, XmlDocument pCDA)
        {
            // All later assignments go to this one object, so each property set below ends up on
            // the screening held by pMutterpass.
            UltraschallScreening3 qUs3 = pMutterpass.UltraschallS3Instance;

            //Einling / Mehrling
            qUs3.Screening3Einling = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "ONEYNO", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            //Kindslage
            qUs3.Screening3Kindslage = CodeTranslator.TranslateFetalLie(GetSec2Org1ObsCodeValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHDLIE", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
            // The translated fetal lie may be null, and calling Equals on a null string would
            // throw, so both folding steps are skipped in that case and the null is kept.
            if (qUs3.Screening3Kindslage != null)
            {
                // Three occiput variants collapse into one broader value. For example, "vordere
                // Hinterhauptslage" becomes "Schädellage". Any other value, including ones already
                // broad, passes through unchanged.
                if (qUs3.Screening3Kindslage.Equals("Hinterhauptslage")
                    || qUs3.Screening3Kindslage.Equals("vordere Hinterhauptslage")
                    || qUs3.Screening3Kindslage.Equals("hintere Hinterhauptslage"))
                {
                    // The second check below sees this replaced value, but "Schädellage" is not in
                    // its set, so the two folds never affect each other.
                    qUs3.Screening3Kindslage = "Schädellage";
                }
                // verweiden "Steißfusslage", da setzen wir "Beckenendlage", wie in V4
                if (qUs3.Screening3Kindslage.Equals("Steißlage")
                    || qUs3.Screening3Kindslage.Equals("Steißfusslage"))
                {
                    // For example, both "Steißlage" and "Steißfusslage" end up stored as
                    // "Beckenendlage".
                    qUs3.Screening3Kindslage = "Beckenendlage";
                }
            }

            //Lebenszeichen
            qUs3.Screening3Lebenszeichen = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "LFESGN", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            // Plazentalokation
            qUs3.Screening3Plazentalokation = CodeTranslator.TranslatePlacentaValues(GetSec2Org1ObsCodeValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "PLALOC", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
            // The PLALOC observation is located a second time, now as a node, because the coded
            // value above does not include its free-text comment.
            XmlNode qObsNode = LocateSec2Org1Obs("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "PLALOC", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            // Without a PLALOC observation, the comment property is not assigned here.
            if (qObsNode != null)
            {
                // The comment is only taken from a "text" child of the observation. Without one,
                // the property is not assigned, and the coded placement value above still stands.
                if (LocateNodeByName("text", qObsNode) != null)
                {
                    qUs3.Screening3PlazentalokationKommentar = LocateNodeByName("text", qObsNode).InnerText;                
                }
            }

            //Zeitgerechte Entwicklung
            qUs3.Screening3ZeitgerechteEntwicklung = CodeTranslator.TranslateTimelyDevelopment(GetSec2Org1ObsCodeValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "TMLPRG", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));

            //Fruchtwassermenge
            qUs3.Screening3Fruchtwassermenge = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "LQAMNT", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            //Körperliche Entwicklung
            qUs3.Screening3KoerperlicheEntwicklung = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "BDYDVL", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            //Körperumriss
            qUs3.Screening3Koerperumriss = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "BDYOLN", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            //Fetale Strukturen
            qUs3.Screening3FetalerStrukturen = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "FTSTRC", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            //Herztätigkeit
            qUs3.Screening3Herztaetigkeit = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "HBTYNO", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            //Bewegung
            qUs3.Screening3Bewegung = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "MOVMNT", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            //Konsiliaruntersuchung[en] veranlasst
            qUs3.Screening3KonsiliaruntersuchungVeranlasst = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "CONCEX", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            //Bemerkung
            qUs3.Screening3Bemerkung = GetSec1Sec2Org1ObsStrgValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            //Pruefe Section auf Organiser mit dem Template 'USSCRCHLD' mit Root '2.16.840.1.113883.3.37.1.9.13.1.1'
            IList listOfOrg2 = LocateSec1Sec2Org1Org2Nodes("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
                "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "USSCRCHLD",
                "2.16.840.1.113883.3.37.1.9.13.1.1", pCDA);

            // One variable is reused for every measurement lookup, so each null check below tests
            // only the lookup directly above it.
            double? qDoubleValue = null;
            // Each child organiser found under the screening organizer is searched for all
            // twenty-four measurement codes: eight base codes, the same eight with suffix 2, and
            // the same eight with suffix 3. The lists and the iteration order come from
            // LocateSec1Sec2Org1Org2Nodes. An empty list leaves every measurement property
            // unassigned.
            foreach (XmlNode childNode in listOfOrg2)
            {
                // A value is stored only when the lookup returns non-null, so a later organiser
                // overwrites an earlier one only where it carries that code. For example, if the
                // first child has HDCRDM 9.1 and the second lacks it, Screening3Bpd1 stays 9.1. If
                // the second child has 9.3, the result is 9.3.
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("HDCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Bpd1 = qDoubleValue;
                }
                // Each code maps to exactly one property. Reordering these blocks does not change
                // the result, because no block reads another's output.
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("HDFODM", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Fod1 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("HDALNG", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Ku1 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("DSCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Atd1 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("DSALDM", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Apd1 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("ADAREA", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Au1 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("LGTHFB", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Fl1 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("LGTHHB", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Hl1 = qDoubleValue;
                }

                //2. Messung *******************
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("HDCRDM2", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                // Codes with suffix 2 fill the properties ending in 2, using the same
                // keep-unless-found rule as the first set.
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Bpd2 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("HDFODM2", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Fod2 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("HDALNG2", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Ku2 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("DSCRDM2", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Atd2 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("DSALDM2", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Apd2 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("ADAREA2", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Au2 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("LGTHFB2", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Fl2 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("LGTHHB2", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Hl2 = qDoubleValue;
                }

                //3. Messung *******************
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("HDCRDM3", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                // Codes with suffix 3 fill the properties ending in 3. A code that appears in no
                // child organiser leaves its property unassigned.
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Bpd3 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("HDFODM3", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Fod3 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("HDALNG3", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Ku3 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("DSCRDM3", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Atd3 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("DSALDM3", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Apd3 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("ADAREA3", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Au3 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("LGTHFB3", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Fl3 = qDoubleValue;
                }
                qDoubleValue = (double?)GetObsRealValueFromOrganiser("LGTHHB3", "2.16.840.1.113883.3.37.1.9.11.9.1", childNode);
                if (qDoubleValue != null)
                {
                    qUs3.Screening3Hl3 = qDoubleValue;
                }
            }

            // Ausfuehrender
            XmlNode qSec = LocateSection("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);
            // The author is searched under the screening organizer inside the located section. The
            // found node is cast to XmlElement, so it must be an element for the cast to succeed.
            XmlElement qElemAuthor = (XmlElement)LocateNodeByName("author",
                LocateSec1NonStandardPath("USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", qSec, "organizer"));
            // Sixteen values, author identity and contact data followed by organisation data, are
            // all read from this same author element. Each is selected by a fixed key string given
            // to GetAuthorNodeValue.
            qUs3.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", qElemAuthor);
            qUs3.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", qElemAuthor);
            qUs3.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", qElemAuthor);
            qUs3.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", qElemAuthor);
            qUs3.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", qElemAuthor);
            qUs3.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", qElemAuthor);
            qUs3.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", qElemAuthor);
            qUs3.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", qElemAuthor);
            qUs3.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", qElemAuthor);
            // The organisation fields come from the same author element, not from a separate node,
            // so they depend on the same lookup as the author fields.
            qUs3.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", qElemAuthor);
            qUs3.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", qElemAuthor);
            qUs3.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", qElemAuthor);
            qUs3.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", qElemAuthor);
            qUs3.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", qElemAuthor);
            qUs3.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", qElemAuthor);
            qUs3.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", qElemAuthor);

            // Untersuchungsdatum
            XmlNode qSec1 = LocateSec1NonStandardPath("USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1",
                qSec, "organizer");
            // The examination date is read from the screening organizer itself. That organizer is
            // located again here with the same arguments that were used for the author search.
            qUs3.Date = GetExaminiationDateOfScreening(qSec1);

            // Untersuchungsstatus aus dem Rootnode
            if (pRootNode != null)
            {
                // These flags live in pRootNode's children rather than in the CDA document. When
                // pRootNode is null, none of the four properties is assigned. If GetValue yields
                // text, Convert.ToBoolean accepts only "true" or "false" in any letter case and
                // throws FormatException for other text. A null value converts to false.
                qUs3.UltraschallS3BOUntersuchungsstatusMit = Convert.ToBoolean(GetValue("Screening3UntersuchungsstatusMit", pRootNode.ChildNodes));
                qUs3.UltraschallS3BOUntersuchungsstatusOffen = Convert.ToBoolean(GetValue("Screening3UntersuchungsstatusOffen", pRootNode.ChildNodes));
                qUs3.UltraschallS3BOUntersuchungsstatusOhne = Convert.ToBoolean(GetValue("Screening3UntersuchungsstatusOhne", pRootNode.ChildNodes));
                // Screening3InCm is read by the same rule as the three status flags above.
                qUs3.Screening3InCm = Convert.ToBoolean(GetValue("Screening3InCm", pRootNode.ChildNodes));
            }
        }
	}
}
