/*
 * Copies the second ultrasound screening of a CDA XML document into the UltraschallS2Instance
 * object of a MutterpassDocument. Single observations are found by a path of section code,
 * organizer code and observation code, each paired with an OID, and their values are converted to
 * booleans, reals, strings or translated codes. The measurement values come from a list of nested
 * child organizers, which are scanned in a loop. After that, author and organisation data and the
 * examination date are taken from the screening organizer. The status flags and the unit flag are
 * read from pRootNode only when it is given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
	public partial class MutterpassReader
	{
		
		/// <summary>
		/// Writes every value into the object held by pMutterpass.UltraschallS2Instance, so that
		/// property must be set before the call. The section "USMEXS" and the organizer "USSCR2"
		/// are repeated in every lookup, and only the observation code changes. Each lookup
		/// therefore searches pCDA again, and the order of these assignments does not matter to the
		/// result.
		/// </summary>
		private void ReadDataForScreening2(
			MutterpassDocument pMutterpass,
			XmlNode pRootNode,
			XmlDocument pCDA)
		{
			// All later assignments go to this object. Nothing is built and returned, so the
			// caller sees the values through pMutterpass.
			UltraschallScreening2 lUltraschall = pMutterpass.UltraschallS2Instance;
			
			//1.1
			lUltraschall.SetScreening2SswCorrectedFromCdaValue(
				GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", "GRVWDD", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
			
			//1.2
			lUltraschall.Screening2Einling = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", "ONEYNO", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			//1.3
			lUltraschall.Screening2Lebenszeichen = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", "LFESGN", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			//1.4
			lUltraschall.Screening2Plazentalokation = CodeTranslator.TranslatePlacentaValues(GetSec2Org1ObsCodeValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", "PLALOC", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
			//1.4 comment
			XmlNode lOb = LocateSec2Org1Obs("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
			                                "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", "PLALOC", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			// The comment is read from the same PLALOC observation whose code gives the placement
			// value. Both null checks are needed because a missing observation or a missing "text"
			// child would otherwise throw a NullReferenceException on InnerText.
			if (lOb != null)
			{
				if (LocateNodeByName("text",lOb) != null)
				{
					// LocateNodeByName is called a second time here, so it searches the
					// observation again. It returns the same node that passed the check above.
					lUltraschall.Screening2PlazentalokationKommentar =
						LocateNodeByName("text",lOb).InnerText;
				}
			}
			
			//1.5
			lUltraschall.Screening2ZeitgerechteEntwicklung = CodeTranslator.TranslateTimelyDevelopment(GetSec2Org1ObsCodeValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", "TMLPRG", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
			
			//1.6
			lUltraschall.Screening2Fruchtwassermenge = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", "LQAMNT", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			//1.7
			lUltraschall.Screening2KoerperlicheEntwicklung = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", "BDYDVL", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			//1.8
			lUltraschall.Screening2FetalerStrukturen = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", "FTSTRC", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			//1.9
			lUltraschall.Screening2Koerperumriss = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", "BDYOLN", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			//1.10
			lUltraschall.Screening2Herztaetigkeit = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", "HBTYNO", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			//1.11
			lUltraschall.Screening2Bewegung = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", "MOVMNT", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			//2.2
			lUltraschall.Screening2KonsiliaruntersuchungVeranlasst = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
			                                                                                "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", "CONCEX", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			//3
			lUltraschall.Screening2Bemerkung = GetSec1Sec2Org1ObsStrgValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1",
			                                                                                "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1","REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			
			//organizer fuer Messungswerte
			IList lOrg1 = LocateSec1Sec2Org1Org2Nodes("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", "USSCRCHLD", "2.16.840.1.113883.3.37.1.9.13.1.1",
				pCDA);
			
			// These nullable locals only carry one converted value from the lookup to the property
			// assignment. They are declared outside the loop and are overwritten on each pass. The
			// numbering skips 23 and 24, and lPar25 and lPar26 hold the third Fl and Hl values.
			double? lPar1 = null, lPar2 = null, lPar3 = null;
			double? lPar4 = null, lPar5 = null, lPar6 = null;
			double? lPar7 = null, lPar8 = null, lPar9 = null;
			double? lPar10 = null, lPar11 = null, lPar12 = null;
			double? lPar13 = null, lPar14 = null, lPar15 = null;
			double? lPar16 = null, lPar17 = null, lPar18 = null;
			double? lPar19 = null, lPar20 = null;
			double? lPar21 = null, lPar22 = null;
			double? lPar25 = null,lPar26 = null;
			
			// Every child organizer is searched for all 24 codes. A property is written only when
			// its code is found, so a later organizer overrides an earlier one, and a missing code
			// leaves the property as it was. For example, if organizer A has HDCRDM 5.1 and
			// organizer B has HDCRDM 5.3, Screening2Bpd1 ends as 5.3. If B has no HDCRDM, it stays
			// 5.1.
			foreach(XmlNode lNode in lOrg1)
			{
				// The helper returns decimal?, while the properties take double?. The explicit
				// (double?)null gives both branches of the conditional the same type, and a
				// missing value stays null instead of becoming 0.
				decimal? lValue = GetObsRealValueFromOrganiser("HDCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar1 = (lValue == null ? (double?)null : (double)lValue);
				// This null check stops an organizer that lacks the code from clearing a value
				// already set by an earlier organizer.
				if (lPar1 != null)
				{
					lUltraschall.Screening2Bpd1 = lPar1;
				}
				
				lValue = GetObsRealValueFromOrganiser("HDFODM", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar2 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar2 != null)
				{
					lUltraschall.Screening2Fod1 = lPar2;
				}
				
				lValue = GetObsRealValueFromOrganiser("HDALNG", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar3 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar3 != null)
				{
					lUltraschall.Screening2Ku1 = lPar3;
				}
				
				lValue = GetObsRealValueFromOrganiser("DSCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar4 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar4 != null)
				{
					lUltraschall.Screening2Atd1 = lPar4;
				}
				
				lValue = GetObsRealValueFromOrganiser("DSALDM", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar5 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar5 != null)
				{
					lUltraschall.Screening2Apd1 = lPar5;
				}
				
				lValue = GetObsRealValueFromOrganiser("ADAREA", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar6 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar6 != null)
				{
					lUltraschall.Screening2Au1 = lPar6;
				}
				
				lValue = GetObsRealValueFromOrganiser("LGTHFB", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar7 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar7 != null)
				{
					lUltraschall.Screening2Fl1 = lPar7;
				}
				
				lValue = GetObsRealValueFromOrganiser("LGTHHB", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar8 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar8 != null)
				{
					lUltraschall.Screening2Hl1 = lPar8;
				}
				
				
				
				// Codes with the suffix "2" fill the second set of measurement properties, in the
				// same order as the first set.
				lValue = GetObsRealValueFromOrganiser("HDCRDM2", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar9 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar9 != null)
				{
					lUltraschall.Screening2Bpd2 = lPar9;
				}
				
				lValue = GetObsRealValueFromOrganiser("HDFODM2", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar10 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar10 != null)
				{
					lUltraschall.Screening2Fod2 = lPar10;
				}
				
				lValue = GetObsRealValueFromOrganiser("HDALNG2", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar11 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar11 != null)
				{
					lUltraschall.Screening2Ku2 = lPar11;
				}
				
				lValue = GetObsRealValueFromOrganiser("DSCRDM2", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar12 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar12 != null)
				{
					lUltraschall.Screening2Atd2 = lPar12;
				}
				
				lValue = GetObsRealValueFromOrganiser("DSALDM2", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar13 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar13 != null)
				{
					lUltraschall.Screening2Apd2 = lPar13;
				}
				
				lValue = GetObsRealValueFromOrganiser("ADAREA2", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar14 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar14 != null)
				{
					lUltraschall.Screening2Au2 = lPar14;
				}
				
				lValue = GetObsRealValueFromOrganiser("LGTHFB2", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar15 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar15 != null)
				{
					lUltraschall.Screening2Fl2 = lPar15;
				}
				
				lValue = GetObsRealValueFromOrganiser("LGTHHB2", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar16 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar16 != null)
				{
					lUltraschall.Screening2Hl2 = lPar16;
				}
				
				
				
				// Codes with the suffix "3" fill the third set, which ends with lPar25 and lPar26.
				lValue = GetObsRealValueFromOrganiser("HDCRDM3", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar17 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar17 != null)
				{
					lUltraschall.Screening2Bpd3 = lPar17;
				}
				
				lValue = GetObsRealValueFromOrganiser("HDFODM3", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar18 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar18 != null)
				{
					lUltraschall.Screening2Fod3 = lPar18;
				}
				
				lValue = GetObsRealValueFromOrganiser("HDALNG3", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar19 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar19 != null)
				{
					lUltraschall.Screening2Ku3 = lPar19;
				}
				
				lValue = GetObsRealValueFromOrganiser("DSCRDM3", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar20 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar20 != null)
				{
					lUltraschall.Screening2Atd3 = lPar20;
				}
				
				lValue = GetObsRealValueFromOrganiser("DSALDM3", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar21 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar21 != null)
				{
					lUltraschall.Screening2Apd3 = lPar21;
				}
				
				lValue = GetObsRealValueFromOrganiser("ADAREA3", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar22 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar22 != null)
				{
					lUltraschall.Screening2Au3 = lPar22;
				}
				
				lValue = GetObsRealValueFromOrganiser("LGTHFB3", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar25 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar25 != null)
				{
					lUltraschall.Screening2Fl3 = lPar25;
				}
				
				lValue = GetObsRealValueFromOrganiser("LGTHHB3", "2.16.840.1.113883.3.37.1.9.11.9.1", lNode);
				lPar26 = (lValue == null ? (double?)null : (double)lValue);
				if (lPar26 != null)
				{
					lUltraschall.Screening2Hl3 = lPar26;
				}
			}
			
			//autor
			XmlNode lSection = LocateSection("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);
			// The author element sits inside the screening organizer, and that organizer is found
			// below the USMEXS section by the "organizer" path. The cast throws
			// InvalidCastException if the found node is not an element. A null result passes
			// through the cast as null.
			XmlElement lAu = (XmlElement)LocateNodeByName("author", 
			    LocateSec1NonStandardPath("USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", lSection, "organizer"));
			// Each author field is picked from the same author element by a descriptive key
			// string. A key that GetAuthorNodeValue does not know would give whatever that helper
			// returns for it.
			lUltraschall.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", lAu);
			lUltraschall.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", lAu);
			lUltraschall.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", lAu);
			lUltraschall.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", lAu);
			lUltraschall.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", lAu);
			lUltraschall.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", lAu);
			lUltraschall.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", lAu);
			lUltraschall.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", lAu);
			lUltraschall.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", lAu);
			
			//organisation
			lUltraschall.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", lAu);
			// The organisation fields are also read from the author element lAu, not from a
			// separate node, so they depend on the same lookup.
			lUltraschall.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", lAu);
			lUltraschall.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", lAu);
			lUltraschall.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", lAu);
			lUltraschall.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", lAu);
			lUltraschall.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", lAu);
			lUltraschall.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", lAu);
			
			//datum
			XmlNode lOrgNode = LocateSec1NonStandardPath("USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1", lSection, "organizer");
			// The organizer is located again with the same arguments that were used for the
			// author. The date is then read from that organizer node.
			lUltraschall.Date = GetExaminiationDateOfScreening(lOrgNode);
			
			// With no pRootNode, the three status flags and Screening2InCm keep the values they
			// already had on the object.
			if (pRootNode != null)
			{
				//Untersuchungsstatus
				lUltraschall.UltraschallS2BOUntersuchungsstatusMit = Convert.ToBoolean(GetValue("Screening2UntersuchungsstatusMit" ,pRootNode.ChildNodes));
				// If GetValue returns null, Convert.ToBoolean gives false. A string result must
				// read "true" or "false" in any letter case, and any other text throws
				// FormatException.
				lUltraschall.UltraschallS2BOUntersuchungsstatusOffen = Convert.ToBoolean(GetValue("Screening2UntersuchungsstatusOffen" ,pRootNode.ChildNodes));
				lUltraschall.UltraschallS2BOUntersuchungsstatusOhne = Convert.ToBoolean(GetValue("Screening2UntersuchungsstatusOhne" ,pRootNode.ChildNodes));
				// This flag is read the same way as the status flags and sets Screening2InCm.
				lUltraschall.Screening2InCm = Convert.ToBoolean(GetValue("Screening2InCm"	,pRootNode.ChildNodes));
			}
			
		}  
	}
}
