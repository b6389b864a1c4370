/*
 * Reads the third ultrasound screening (the older layout) from a CDA XML document into the
 * UltraschallS3Instance of a MutterpassDocument. Each finding is found by a fixed chain of codes
 * and OIDs: section, then organizer, then observation. Coded values go through CodeTranslator, and
 * the fetal lie is then folded into broader terms. Author and organization details come from the
 * organizer's author node, and the examination date comes from the observation that contains the
 * organizer. Status flags come from the separate mapping root node, and two small helpers list the
 * intermediate-exam organizers and build a lookup key for them.
 */
using System;
using System.Xml;
using System.Collections;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{

	#region Funk3dU

	public partial class MutterpassReader
	{
		#region Funk3dU

	
		/// <summary>
		/// Mapping the data from the CDA-Archiv-Dokument to the Ultraschall-Screening3-Object
		/// </summary>
		/// <param name="pMutterpass">Base Object</param>
		/// <param name="pRootNode">Root-Node of the mapping-data</param>
		/// <param name="pCDA">CDA-Document</param>
		private void ReadDataForScreening3OldVersion(MutterpassDocument pMutterpass, XmlNode pRootNode, XmlDocument pCDA)
		{
			// All assignments below write into the instance held by pMutterpass, so the method
			// returns nothing and its result is only visible through that object.
			UltraschallScreening3 _element = pMutterpass.UltraschallS3Instance;

			// Every lookup in this method uses the same section code USMEXS and organizer code
			// USSCR3 with their OIDs; only the observation code differs (ONEYNO here, CHDLIE next,
			// and so on).
			_element.Screening3Einling = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "ONEYNO", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			// The raw CHDLIE code value is translated first, and the text it yields is then
			// rewritten by the block below.
			_element.Screening3Kindslage = CodeTranslator.TranslateFetalLie(GetSec2Org1ObsCodeValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHDLIE", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));

			#region fetal-lie additions - it overwrites the given data for fetalLie in cda datafile
			// The null check protects the Equals calls, because a missing or untranslated
			// observation leaves Kindslage null.
			if (_element.Screening3Kindslage != null)
			{
				// Example: "vordere Hinterhauptslage" becomes "Schädellage". The second check then
				// no longer matches, so at most one rewrite applies, and any value not listed is
				// kept as translated.
				if (_element.Screening3Kindslage.Equals("Hinterhauptslage") || _element.Screening3Kindslage.Equals("vordere Hinterhauptslage") || _element.Screening3Kindslage.Equals("hintere Hinterhauptslage"))
				{
					_element.Screening3Kindslage = "Schädellage";
				}
				// Example: "Steißfusslage" becomes "Beckenendlage".
				if (_element.Screening3Kindslage.Equals("Steißlage") || _element.Screening3Kindslage.Equals("Steißfusslage"))
				{
					_element.Screening3Kindslage = "Beckenendlage";
				}
			}
			#endregion fetal-lie
			

			_element.Screening3Lebenszeichen = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "LFESGN", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			// The PLALOC observation is read here for its translated code and is located again on
			// the next line as a node, so that its text child can be used as a free-text comment.
			_element.Screening3Plazentalokation = CodeTranslator.TranslatePlacentaValues(GetSec2Org1ObsCodeValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "PLALOC", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
			XmlNode _organ = LocateSec2Org1Obs("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "PLALOC", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			if (_organ != null)
			{
				// If the observation or its text child is missing, the comment property is not
				// assigned and keeps whatever value it had before.
				if (LocateNodeByName("text", _organ) != null)
				{
					_element.Screening3PlazentalokationKommentar = LocateNodeByName("text", _organ).InnerText;
				}
			}
			_element.Screening3ZeitgerechteEntwicklung = CodeTranslator.TranslateTimelyDevelopment(GetSec2Org1ObsCodeValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "TMLPRG", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
			_element.Screening3Fruchtwassermenge = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "LQAMNT", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			_element.Screening3KoerperlicheEntwicklung = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "BDYDVL", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			_element.Screening3Koerperumriss = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "BDYOLN", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			_element.Screening3FetalerStrukturen = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "FTSTRC", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			_element.Screening3Herztaetigkeit = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "HBTYNO", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			_element.Screening3Bewegung = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "MOVMNT", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			_element.Screening3KonsiliaruntersuchungVeranlasst = GetSec1Sec2Org1ObsBoolValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "CONCEX", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			// The remark is the only finding in this group that is read as a string value instead
			// of a boolean or a code.
			_element.Screening3Bemerkung = GetSec1Sec2Org1ObsStrgValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

			#region biometrie-standard
			// Each biometric measurement is read as a real value and stored as a nullable double,
			// so a missing observation can remain empty rather than becoming a number.
			_element.Screening3Bpd1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "HDCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			_element.Screening3Fod1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "HDFODM", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			_element.Screening3Ku1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "HDALNG", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			_element.Screening3Atd1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "DSCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			_element.Screening3Apd1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "DSALDM", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			_element.Screening3Au1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "ADAREA", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			_element.Screening3Fl1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "LGTHFB", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			_element.Screening3Hl1 = (double?)GetSec1Sec2Org1ObsRealValue("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", "LGTHHB", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			#endregion biometrie-standard

			#region author node
			// The section node is located once and reused for both the author lookup and the
			// organizer lookup below.
			XmlNode _section = LocateSection("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);
			// The author is the author child of the USSCR3 organizer, which is reached through
			// LocateSec1NonStandardPath with the element name "organizer". Every field after this
			// line is pulled from that one element by a key string.
			XmlElement _author = (XmlElement)LocateNodeByName("author", LocateSec1NonStandardPath("USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", _section, "organizer"));
			_element.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", _author);
			_element.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", _author);
			_element.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", _author);
			_element.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", _author);
			_element.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", _author);
			_element.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", _author);
			_element.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", _author);
			_element.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", _author);
			_element.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", _author);
			_element.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", _author);
			_element.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", _author);
			_element.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", _author);
			_element.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", _author);
			_element.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", _author);
			_element.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", _author);
			_element.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", _author);
			// The organizer is located a second time here because the examination date is not
			// stored on the organizer itself but on the observation that encloses it.
			XmlNode _organizer = LocateSec1NonStandardPath("USSCR3", "2.16.840.1.113883.3.37.1.9.13.1.1", _section, "organizer");
			_element.Date = GetExaminiationDateOfScreening(_organizer);
			#endregion author node

			// The status flags and the cm flag come from the mapping data rather than the CDA, and
			// they are only assigned when a root node is given. A null value from GetValue
			// converts to false.
			if (pRootNode != null)
			{
				_element.UltraschallS3BOUntersuchungsstatusMit = Convert.ToBoolean(GetValue("Screening3UntersuchungsstatusMit", pRootNode.ChildNodes));
				_element.UltraschallS3BOUntersuchungsstatusOffen = Convert.ToBoolean(GetValue("Screening3UntersuchungsstatusOffen", pRootNode.ChildNodes));
				_element.UltraschallS3BOUntersuchungsstatusOhne = Convert.ToBoolean(GetValue("Screening3UntersuchungsstatusOhne", pRootNode.ChildNodes));
				_element.Screening3InCm = Convert.ToBoolean(GetValue("Screening3InCm", pRootNode.ChildNodes));
			}
		}

		/// <summary>
		/// Search the date of the examination of the Structure-Organizer
		/// </summary>
		/// <param name="pOrganizerNode">Structure-Organizer</param>
		/// <returns>Search the date</returns>
		private DateTime? GetExaminiationDateOfScreening(XmlNode pOrganizerNode)
		{
			// A null organizer, for example when no USSCR3 organizer exists, yields a null date.
			if(pOrganizerNode != null)
			{
				// Walks up two levels, from organizer to the enclosing component and then to the
				// observation, and reads that observation's first effectiveTime child element.
				XmlNode _component = pOrganizerNode.ParentNode;
				XmlNode _observation = _component.ParentNode;
				XmlNode _effectiveTime = _observation["effectiveTime"];
				if(_effectiveTime != null)
				{
					if(_effectiveTime.Attributes["value"] != null)
					{
						// The value attribute text is converted by CDAReaderHelper.ToDateTime. A
						// missing effectiveTime element or a missing value attribute falls through
						// to null.
						return CDAReaderHelper.ToDateTime(_effectiveTime.Attributes["value"].Value);
					}
				}
			}
			return null;
		}


		/// <summary>
		/// Returns all UNTERSUCHUNGSZWISCHENSTAND elements
		/// </summary>
		/// <param name="pCDA">CDA-Document</param>
		/// <returns>ArrayList of all UltraschallZwischenuntersuchung-Objects</returns>
		private ArrayList GetUltraschallZwischenuntersuchungList(XmlDocument pCDA)
		{
			// Returns every BTWEXM organizer inside the USMEXS section, using the same section and
			// organizer OIDs as screening 3; the resulting ArrayList may be empty.
			return GetAllOrganizersWithinEncounter("USMEXS", "2.16.840.1.113883.3.37.1.9.10.3.1", "BTWEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", pCDA);
		}


		/// <summary>
		/// Generates the date-key value of the Ultraschall-Zwischenuntersuchung-Object
		/// </summary>
		/// <param name="pExam">Ultraschall-Zwischenuntersuchung-Object</param>
		/// <returns>date-key value</returns>
		private string GetUltraschallZwischenuntersuchungKey(UltraschallZwischenuntersuchung pExam)
		{
			// Concatenates the date's default string form and the ZwischenuntersuchungSsw value
			// with no separator, so two exams with the same date and week produce the same key. A
			// null exam gives an empty string.
			return (pExam != null ? pExam.Date.ToString() + pExam.ZwischenuntersuchungSsw : string.Empty);
		}
		#endregion Funk3dU

	}
	#endregion Funk3dU

}
