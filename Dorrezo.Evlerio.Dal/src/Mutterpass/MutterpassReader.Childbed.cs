/*
 * Reads the postpartum sections of a CDA document into a MutterpassDocument and fills in its
 * childbed and second-examination parts. One method fills the mother's childbed part and another
 * adds one child entry per childbed organizer. A third fills the second examination, and a fourth
 * reads child details from AngabenZumKind elements of an older XML blob. Each reader writes into
 * objects or lists that pMutterpass already holds, so results are seen through the document rather
 * than returned. Every CDA value is looked up by a fixed chain of code and OID pairs for section,
 * organizer and observation. Fields of the blob are read only when a root node is passed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
	/// <summary>
	/// Summary description for MutterpassReader.
	/// </summary>
	public partial class MutterpassReader
	{
		/// <summary>
		/// Fills the mother's childbed part from the CDA section with code "CHLDBD" and organizer
		/// "CHBDME", then reads one free-text field from the blob. Fields whose lookups find
		/// nothing get whatever the helpers return for a missing value. This method does not itself
		/// skip any assignment in that case, except for Date and WochenbettBesonderheiten.
		/// </summary>
		private void ReadDataForChildbed_Mother(MutterpassDocument pMutterpass, XmlNode pRootNode, XmlDocument pCDA)
		{
			// The instance is taken from the document and changed in place, so no new object is
			// created or returned.
			EpikriseWochenbettMutter epWochenbettM = pMutterpass.EpikriseWochenbettMutterInstance;

			#region Childbed Mother

			// Each argument pair is a code plus its OID, in order section, organizer, then
			// observation. WochenbettNormal and WochenbettGynBefundNormal share the same path and
			// differ only in the observation code.
			epWochenbettM.WochenbettNormal = GetSec1Sec2Org1ObsBoolValue("CHLDBD", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"CHBDME", "2.16.840.1.113883.3.37.1.9.13.1.1", "CBDNRM", 
				"2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			epWochenbettM.WochenbettGynBefundNormal = GetSec1Sec2Org1ObsBoolValue("CHLDBD", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"CHBDME", "2.16.840.1.113883.3.37.1.9.13.1.1", "GYFNRM", 
				"2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			// Uses the same section and organizer as the boolean reads, but reads a real value,
			// which is cast to a nullable double.
			epWochenbettM.WochenbettHb = (double?)GetSec1Sec2Org1ObsRealValue("CHLDBD", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHBDME", 
				"2.16.840.1.113883.3.37.1.9.13.1.1", "HGLSER", 
				"2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			// The Org1Org2 variant goes one organizer deeper ("BLDPRS") before reaching the
			// observation. The systolic and diastolic reads differ only in their final code.
			epWochenbettM.WochenbettRrSystolisch = (short?)GetSec1Sec2Org1Org2ObsRealValue("CHLDBD", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"CHBDME", "2.16.840.1.113883.3.37.1.9.13.1.1", "BLDPRS", 
				"2.16.840.1.113883.3.37.1.9.13.1.1", "BLPRSY", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			epWochenbettM.WochenbettRrDiastolisch = (short?)GetSec1Sec2Org1Org2ObsRealValue("CHLDBD", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"CHBDME", "2.16.840.1.113883.3.37.1.9.13.1.1", "BLDPRS", 
				"2.16.840.1.113883.3.37.1.9.13.1.1", "BLPRDI", 
				"2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);   


			// Another boolean on the same section and organizer path as the first two reads.
			epWochenbettM.WochenbettAntiDProphylaxe = GetSec1Sec2Org1ObsBoolValue("CHLDBD", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"CHBDME", "2.16.840.1.113883.3.37.1.9.13.1.1", "ANTDYN", 
				"2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

			#endregion


			#region Aussteller
			// The author element is searched under the organizer's "author" detail. The explicit
			// XmlElement cast keeps a null result null, but it throws if the node found is not an
			// element.
			XmlElement lOrganizerElement = (XmlElement)LocateNodeByName("author", LocateSec1Org1Det
																				( 	"CHLDBD", "2.16.840.1.113883.3.37.1.9.10.3.1", 
																					"CHBDME", "2.16.840.1.113883.3.37.1.9.13.1.1", 
																					"author", pCDA));
			// All sixteen author and organisation fields come from the same element, each chosen
			// by a text key passed to GetAuthorNodeValue.
			epWochenbettM.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", lOrganizerElement);
			epWochenbettM.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", lOrganizerElement);
			epWochenbettM.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", lOrganizerElement);
			epWochenbettM.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", lOrganizerElement);
			epWochenbettM.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", lOrganizerElement);
			epWochenbettM.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", lOrganizerElement);
			epWochenbettM.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", lOrganizerElement);
			epWochenbettM.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", lOrganizerElement);
			epWochenbettM.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", lOrganizerElement);          
			epWochenbettM.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", lOrganizerElement);
			epWochenbettM.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", lOrganizerElement);
			epWochenbettM.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", lOrganizerElement);
			epWochenbettM.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", lOrganizerElement);
			epWochenbettM.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", lOrganizerElement);
			epWochenbettM.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", lOrganizerElement);
			epWochenbettM.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", lOrganizerElement);


			// datum aus author element holen
			XmlNode lTmpNode = LocateSec1Org1Det
					("CHLDBD", "2.16.840.1.113883.3.37.1.9.10.3.1",
					"CHBDME", "2.16.840.1.113883.3.37.1.9.13.1.1",
					"author", pCDA);

			// The date is set only if the author detail, its effectiveTime child and that child's
			// value attribute all exist. Otherwise Date keeps its previous value.
			if (lTmpNode != null)
			{
				// The XmlNode indexer returns the first child element with this name, or null if
				// there is none.
				XmlNode lTempNode = lTmpNode["effectiveTime"];

				if (lTempNode != null)
				{
					XmlAttribute effectiveTimeAttribute = lTempNode.Attributes["value"];

					if (effectiveTimeAttribute != null)
					{
						// The raw value attribute string is handed to ToDateTime for conversion.
						epWochenbettM.Date = CDAReaderHelper.ToDateTime(effectiveTimeAttribute.Value);
					}
				}
			}
			
			#endregion

			// read data from xml blob
			if (pRootNode != null)
			{
				// Runs only when a blob root was passed. Otherwise WochenbettBesonderheiten is
				// left untouched.
				epWochenbettM.WochenbettBesonderheiten = (string)GetValue("WochenbettBesonderheiten", pRootNode.ChildNodes);

			}


		}
		/// <summary>
		/// Returns every organizer with code "CHBDCE" from the "CHLDBD" section. The mother's reads
		/// use "CHBDME" under the same section, so children and mother are kept apart by the
		/// organizer code alone.
		/// </summary>
		private ArrayList GetChildbedList(XmlDocument pCDA)
		{
			// loop into list of registered natural children
			return GetAllOrganizersFromSection("CHLDBD", "2.16.840.1.113883.3.37.1.9.10.3.1",
				"CHBDCE", "2.16.840.1.113883.3.37.1.9.13.1.1", pCDA);
		}
		/// <summary>
		/// Adds one EpikriseWochenbettKind per childbed organizer to the document's existing list.
		/// The list is not cleared first, so calling this twice adds the entries twice. If no
		/// organizers are found, nothing is added.
		/// </summary>
		private void ReadDataForChildbed_Children(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
			List<EpikriseWochenbettKind> wochenbettList = pMutterpass.EpikriseWochenbettKindList;
			EpikriseWochenbettKind aWochenbett;
			// The organizers are visited in the order GetAllOrganizersFromSection returns them,
			// and that order becomes the order of the list.
			foreach (XmlNode kindOrganizer in GetChildbedList(pCDA))
			{
				aWochenbett = new EpikriseWochenbettKind();

				#region Childbed Children

				// These overloads take the organizer node itself instead of pCDA, so each lookup
				// stays inside the current child's organizer. The raw code is passed through
				// CodeTranslator before it is stored.
				aWochenbett.WochenbettKinderBlutgruppe = CodeTranslator.TranslateBloodType(
				GetSec1Sec2Org1Org2ObsCodeValue(
				kindOrganizer,
				"BLTPRL", "2.16.840.1.113883.3.37.1.9.13.1.1",
				"BLDTYP", "2.16.840.1.113883.3.37.1.9.11.9.1"));

				aWochenbett.WochenbettKinderRhesusFaktor = CodeTranslator.TranslateRhesusFactor(
					GetSec1Sec2Org1Org2ObsCodeValue(
					kindOrganizer,
					"BLTPRL", "2.16.840.1.113883.3.37.1.9.13.1.1",
					"BLDRHE", "2.16.840.1.113883.3.37.1.9.11.9.1"));

				// This read goes one level less deep than the blood type reads, straight from the
				// organizer to the observation.
				aWochenbett.WochenbettKinderDirekterCoombstest = CodeTranslator.TranslateQuality(
					GetSec1Sec2Org1ObsCodeValue(
					kindOrganizer,
					"CFNDDC", "2.16.840.1.113883.3.37.1.9.11.9.1"));

				// The three date fields are stored as string observations and converted with
				// ToDateTime, each found by its own observation code.
				aWochenbett.WochenbettKinderUnauffaelligEntlassen = CDAReaderHelper.ToDateTime(GetSec1Sec2Org1ObsStrgValue(
					kindOrganizer,
					"CHDDIS", "2.16.840.1.113883.3.37.1.9.11.9.1"));
				aWochenbett.WochenbettKinderVerlegtAm = CDAReaderHelper.ToDateTime(GetSec1Sec2Org1ObsStrgValue(
					kindOrganizer,
					"CHDTRF", "2.16.840.1.113883.3.37.1.9.11.9.1"));
				aWochenbett.WochenbettKinderVerstorbenAm = CDAReaderHelper.ToDateTime(GetSec1Sec2Org1ObsStrgValue(
					kindOrganizer,
					"CHDDTH", "2.16.840.1.113883.3.37.1.9.11.9.1"));

				// First and family name are read from the organizer's subject by the name part
				// tags "given" and "family".
				aWochenbett.WochenbettKinderVorname = GetSubjectName("given", kindOrganizer);
				aWochenbett.WochenbettKinderName = GetSubjectName("family", kindOrganizer);

				#endregion

				#region Aussteller
				// The author is the organizer's direct child element here, not a located detail as
				// in the mother's reads.
				XmlElement lOrganizerElement = kindOrganizer["author"];
				aWochenbett.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", lOrganizerElement);
				aWochenbett.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", lOrganizerElement);
				aWochenbett.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", lOrganizerElement);
				aWochenbett.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", lOrganizerElement);
				aWochenbett.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", lOrganizerElement);
				aWochenbett.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", lOrganizerElement);
				aWochenbett.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", lOrganizerElement);
				aWochenbett.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", lOrganizerElement);
				aWochenbett.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", lOrganizerElement);          
				aWochenbett.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", lOrganizerElement);
				aWochenbett.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", lOrganizerElement);
				aWochenbett.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", lOrganizerElement);
				aWochenbett.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", lOrganizerElement);
				aWochenbett.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", lOrganizerElement);
				aWochenbett.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", lOrganizerElement);
				aWochenbett.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", lOrganizerElement);


				// datum aus effectiveTime element holen
				XmlNode lTempNode = kindOrganizer["effectiveTime"];

				// The child's date comes from the organizer's own effectiveTime, not from its
				// author. It is set only if both the element and its value attribute exist.
				if (lTempNode != null)
				{
					XmlAttribute effectiveTimeAttribute = lTempNode.Attributes["value"];

					if (effectiveTimeAttribute != null)
					{
						aWochenbett.Date = CDAReaderHelper.ToDateTime(effectiveTimeAttribute.Value);
					}
				}
			
			#endregion

				// Added only after every field is set, so each list entry is complete before it
				// goes into the list.
				wochenbettList.Add(aWochenbett);
			}
		}

		/// <summary>
		/// Read data for "Angaben zum Kind in vorhandenen Simple Tag. Deprecated!
		/// </summary>
		/// <param name="pMutterpass"></param>
		/// <param name="pRootNode"></param>
		private void ReadDataForAngabenZumKindOldVersion(MutterpassDocument pMutterpass, XmlNode pRootNode)
		{
			// The target list belongs to the document, and entries are appended to whatever it
			// already holds.
			List<EpikriseAngabenZumKind> angabenList = pMutterpass.EpikriseAngabenZumKindList;
			// read data from xml blob
			if (pRootNode == null)
			{
				// Without a blob root there is no owner document to search, so nothing is added.
				return;
			}

			EpikriseAngabenZumKind aAngaben;
			// GetElementsByTagName searches the whole owner document, not only the subtree under
			// pRootNode. Each AngabenZumKind element anywhere in it becomes one entry.
			foreach(XmlNode aNode in pRootNode.OwnerDocument.GetElementsByTagName("AngabenZumKind"))
			{
				aAngaben = new EpikriseAngabenZumKind();
				// Each flag is read relative to the current AngabenZumKind element by its element
				// name.
				aAngaben.AngabenZumKindVorstellungKinderarzt = GetBooleanValue("AngabenZumKindVorstellungKinderarzt", aNode);
				aAngaben.AngabenZumKindVerlegungInNeonatologie = GetBooleanValue("AngabenZumKindVerlegungInNeonatologie", aNode);
				aAngaben.AngabenZumKindReif = GetBooleanValue("AngabenZumKindReif", aNode);
				aAngaben.AngabenZumKindKleinForDate = GetBooleanValue("AngabenZumKindKleinForDate", aNode);
				aAngaben.AngabenZumKindUebertragen = GetBooleanValue("AngabenZumKindUebertragen", aNode);
				aAngaben.AngabenZumKindFingernaegelUeberragen = GetBooleanValue("AngabenZumKindFingernaegelUeberragen", aNode);
				aAngaben.AngabenZumKindHautabschilferung = GetBooleanValue("AngabenZumKindHautabschilferung", aNode);
				aAngaben.AngabenZumKindVernix = GetBooleanValue("AngabenZumKindVernix", aNode);
				aAngaben.AngabenZumKindLanugobehaarung = GetBooleanValue("AngabenZumKindLangobehaarung", aNode);
				// The three size measurements are read as doubles, not booleans.
				aAngaben.AngabenZumKindKopfumfang = GetDoubleValue("AngabenZumKindKopfumfang", aNode);
				aAngaben.AngabenZumKindKopfdurchmesserBipanetalis = GetDoubleValue("AngabenZumKindKopfdurchmesserBipanetalis", aNode);
				aAngaben.AngabenZumKindSchulterumpfang = GetDoubleValue("AngabenZumKindSchulterumpfang", aNode);
				aAngaben.AngabenZumKindGeburtsgeschwulst = GetBooleanValue("AngabenZumKindGeburtsgeschwulst", aNode);
				aAngaben.AngabenZumKindNabelschnurumringung = GetBooleanValue("AngabenZumKindNabelschnurumringung", aNode);
				aAngaben.AngabenZumKindGeburtsverletzung = GetBooleanValue("AngabenZumKindGeburtsverletzung", aNode);
				aAngaben.AngabenZumKindAngeboreneAnomalie = GetBooleanValue("AngabenZumKindAngeboreneAnomalie", aNode);
				aAngaben.AngabenZumKindAugentropfen = GetBooleanValue("AngabenZumKindAugentropfen", aNode);
				aAngaben.AngabenZumKindVitaminKProphylaxe = GetBooleanValue("AngabenZumKindVitaminKProphylaxe", aNode);

				// The raw gender text is translated before it is stored. Name and first name are
				// stored as read.
				aAngaben.AngabenZumKindGeschlecht = CodeTranslator.TranslateGender((string)GetElementValue("AngabenZumKindGeschlecht", aNode));
				aAngaben.AngabenZumKindName = (string)GetElementValue("AngabenZumKindName", aNode);
				aAngaben.AngabenZumKindVorname = (string)GetElementValue("AngabenZumKindVorname", aNode);
				aAngaben.AngabenZumKindGeburtsdatum = GetDateTime("AngabenZumKindGeburtsdatum", aNode);
				// The doctor's name fields of the blob are mapped onto the shared author
				// properties.
				aAngaben.AuthorLastName = (string)GetElementValue("AngabenZumKindArzt", aNode);
				aAngaben.AuthorTitle = (string)GetElementValue("AngabenZumKindArztTitel", aNode);
				aAngaben.AuthorFirstName = (string)GetElementValue("AngabenZumKindArztVorname", aNode);

				// Unlike the CDA readers, the entry's date comes from a blob element and not from
				// an effectiveTime attribute.
				aAngaben.Date = GetDateTime("AngabenZumKindDatum", aNode);
	
				angabenList.Add(aAngaben);
			}
		}

		/// <summary>
		/// Second examination. This exam will be entered during the days 
		/// in hospital (after birth) after this time it will be forseen the
		/// Childbed progress. <br/>
		/// The reading part is setting fields for childbed progress
		/// </summary>
		/// <param name="pMutterpass"></param>
		/// <param name="pRootNode"></param>
		/// <param name="pCDA"></param>
		private void ReadDataForSecondExamination_Mother_OldVersion(MutterpassDocument pMutterpass, XmlNode pRootNode, XmlDocument pCDA)
		{
			// Fills the second examination in place. Blob fields are read only when pRootNode is
			// given, while the CDA fields below are always read.
			EpikriseZweiteUntersuchungMutter epZweiteUntersMutter = pMutterpass.EpikriseZweiteUntersuchungMutterInstance;

			// read data from xml blob
			if (pRootNode != null)
			{
				// Two fields use GetBool and three use GetValue, all taken from the blob root's
				// direct children.
				epZweiteUntersMutter.ZweituntersuchungVaginalabstrichUnauffaellig = GetBool("ZweituntersuchungVaginalabstrichUnauffaellig", pRootNode.ChildNodes);
				epZweiteUntersMutter.ZweituntersuchungSediment = GetBool("ZweituntersuchungSediment", pRootNode.ChildNodes);
				epZweiteUntersMutter.ZweituntersuchungEntlassungsdiagnosen = (string)GetValue("ZweituntersuchungEntlassungsdiagnosen", pRootNode.ChildNodes);
				epZweiteUntersMutter.ZweituntersuchungTherapieOps = (string)GetValue("ZweituntersuchungTherapieOps", pRootNode.ChildNodes);
				epZweiteUntersMutter.ZweituntersuchungTherapieText = (string)GetValue("ZweituntersuchungTherapieText", pRootNode.ChildNodes);

			}
			#region "New stuff for Childbed!"

			// Every CDA read in this method uses section "PBTHES" with organizer "PBTHE2".
			epZweiteUntersMutter.ZweituntersuchungGynBefundUnauffaellig = GetSec1Sec2Org1ObsBoolValue("PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
				"GYFDIC", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			epZweiteUntersMutter.ZweituntersuchungHb = (double?)GetSec1Sec2Org1ObsRealValue("PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
				"HGLSER", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			// As in the childbed reads, blood pressure goes through the extra "BLDPRS" organizer.
			// Systolic and diastolic differ only in the final code.
			epZweiteUntersMutter.ZweituntersuchungBlutdruckSystolisch = (short?)GetSec1Sec2Org1Org2ObsRealValue("PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1", 
				"BLDPRS", "2.16.840.1.113883.3.37.1.9.13.1.1",
				"BLPRSY", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			epZweiteUntersMutter.ZweituntersuchungBlutdruckDiastolisch = (short?)GetSec1Sec2Org1Org2ObsRealValue("PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1", 
				"BLDPRS", "2.16.840.1.113883.3.37.1.9.13.1.1",
				"BLPRDI", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

			// The urine code is read with GetSec2Org1ObsCodeValue and passed through
			// TranslateUrinValues before any rewrite.
			epZweiteUntersMutter.ZweituntersuchungUrinZucker = CodeTranslator.TranslateUrinValues(
				GetSec2Org1ObsCodeValue("PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
				"GLUURI", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
			// Only a translation equal to "positiv" is rewritten to "2fach positiv". Any other
			// result, including null, is kept unchanged, because a literal's Equals returns false
			// for null.
			if ("positiv".Equals(epZweiteUntersMutter.ZweituntersuchungUrinZucker))
			{
				epZweiteUntersMutter.ZweituntersuchungUrinZucker = "2fach positiv";
			}
			epZweiteUntersMutter.ZweituntersuchungUrinEiweiss = CodeTranslator.TranslateUrinValues(
				GetSec2Org1ObsCodeValue("PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
				"PROURI", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
			if ("positiv".Equals(epZweiteUntersMutter.ZweituntersuchungUrinEiweiss))
			{
				epZweiteUntersMutter.ZweituntersuchungUrinEiweiss = "2fach positiv";
			}


			// The free-text remarks are read from their own observation code under the same
			// section and organizer.
			epZweiteUntersMutter.ZweituntersuchungBesonderheiten = GetSec1Sec2Org1ObsStrgValue("PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
				"CHBDSP", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

			// Each of the three breastfeeding flags compares the "STILQL" observation code with
			// its own literal, and a null code makes all three false. When the repeated lookups
			// return the same code, at most one flag can be true.
			epZweiteUntersMutter.ZweituntersuchungMutterStillt = "STILLS".Equals(GetSec2Org1ObsCodeValue("PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
				"STILQL", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));

			epZweiteUntersMutter.ZweituntersuchungMutterHatNichtGestillt = "NOSTIL".Equals(GetSec2Org1ObsCodeValue("PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
				"STILQL", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));

			epZweiteUntersMutter.ZweituntersuchungMutterHatAbgestillt = "TERMST".Equals(GetSec2Org1ObsCodeValue("PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", 
				"PBTHE2", "2.16.840.1.113883.3.37.1.9.13.1.1",
				"STILQL", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
			#endregion

			#region Aussteller

			// Use the section node in order to retrieve the author element + datatypes 
			XmlNode lSectionNode = LocateSection("PBTHES", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);

			// The author is found through the section node via LocateDetailOfEncounter, not
			// through the organizer as in the childbed reads. The explicit cast throws if the node
			// found is not an element.
			XmlElement lOrganizerElement = (XmlElement)LocateDetailOfEncounter(
				lSectionNode, "author");

			// Same sixteen author and organisation fields as in the other readers, taken from the
			// section-level author element.
			epZweiteUntersMutter.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", lOrganizerElement);
			epZweiteUntersMutter.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", lOrganizerElement);
			epZweiteUntersMutter.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", lOrganizerElement);
			epZweiteUntersMutter.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", lOrganizerElement);
			epZweiteUntersMutter.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", lOrganizerElement);
			epZweiteUntersMutter.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", lOrganizerElement);
			epZweiteUntersMutter.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", lOrganizerElement);
			epZweiteUntersMutter.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", lOrganizerElement);
			epZweiteUntersMutter.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", lOrganizerElement);          
			epZweiteUntersMutter.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", lOrganizerElement);
			epZweiteUntersMutter.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", lOrganizerElement);
			epZweiteUntersMutter.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", lOrganizerElement);
			epZweiteUntersMutter.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", lOrganizerElement);
			epZweiteUntersMutter.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", lOrganizerElement);
			epZweiteUntersMutter.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", lOrganizerElement);
			epZweiteUntersMutter.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", lOrganizerElement);


			// datum aus effectiveTime element holen
			XmlElement lTempNode = (XmlElement)LocateDetailOfEncounter(
				lSectionNode, "effectiveTime");

			// Date is set only if the effectiveTime detail and its value attribute both exist.
			// Otherwise the previous Date stays.
			if (lTempNode != null)
			{
				XmlAttribute effectiveTimeAttribute = lTempNode.Attributes["value"];

				if (effectiveTimeAttribute != null)
				{
					epZweiteUntersMutter.Date = CDAReaderHelper.ToDateTime(effectiveTimeAttribute.Value);
				}
			}
			
			#endregion
		}



	}
}
