using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
	/// <summary>
	/// Reads the epicrisis sections Schwangerschaft (GRVSEC), Geburt (BTHSEC) and Angaben zum Kind
	/// (CHDSEC) back from the CDA, in the codes the EpicrisisWriter writes them.
	/// </summary>
	public partial class MutterpassReader
	{
		private const string EPI_SECTION_OID = "2.16.840.1.113883.3.37.1.9.10.3.1";
		private const string EPI_ORGANIZER_OID = "2.16.840.1.113883.3.37.1.9.13.1.1";
		private const string EPI_OBS_OID = "2.16.840.1.113883.3.37.1.9.11.9.1";
		private const string EPI_PREGNANCY_OBS_OID = "2.16.840.1.113883.3.37.1.9.11.5";
		private const string EPI_BIRTH_OBS_OID = "2.16.840.1.113883.3.37.1.9.11.5.1";
		private const string LOINC_OID = "2.16.840.1.113883.6.1";

		private void ReadDataForPregnancy(MutterpassDocument pMutterpass, XmlNode pRootNode, XmlDocument pCDA)
		{
			EpikriseSchwangerschaft schwangerschaft = pMutterpass.EpikriseSchwangerschaftInstance;

			// The writer leaves the section out while the examination status is open.
			ArrayList organizers = GetAllOrganizersFromSection("GRVSEC", EPI_SECTION_OID, "GRAVDY", EPI_ORGANIZER_OID, pCDA);
			if (organizers.Count > 0)
			{
				XmlNode grvOrg = (XmlNode)organizers[0];
				schwangerschaft.SchwangerschaftAnzahlSchwangerschaften = (short?)GetSec1Sec2Org1ObsIntValue(grvOrg, "PRGCNT", EPI_PREGNANCY_OBS_OID);
				schwangerschaft.SchwangerschaftAnzahlGeburten = (short?)GetSec1Sec2Org1ObsIntValue(grvOrg, "BTHCNT", EPI_PREGNANCY_OBS_OID);
				schwangerschaft.SetSchwangerschaftErstuntersuchungFromCdaValue(GetSec1Sec2Org1ObsRealValue(grvOrg, "1STEXW", EPI_PREGNANCY_OBS_OID));
				schwangerschaft.SchwangerschaftInKlinikVorgestellt = GetSec1Sec2Org1ObsBoolValue(grvOrg, "HSDLYN", EPI_PREGNANCY_OBS_OID);
				schwangerschaft.SchwangerschaftStatAufenthaltAntePartum = (short?)GetSec1Sec2Org1ObsRealValue(grvOrg, "AHSPWK", EPI_PREGNANCY_OBS_OID);

				ReadEpicrisisAuthor(schwangerschaft, grvOrg);
				schwangerschaft.Date = ReadEffectiveTime(grvOrg);
			}

			// Alleinstehend is kept in the local data only. The number of examinations (FSEXCN) and
			// the nationality are derived from the document and are not read back.
			if (pRootNode != null)
			{
				schwangerschaft.SchwangerschaftAlleinstehend = GetBool("SchwangerschaftAlleinstehend", pRootNode.ChildNodes);
			}
		}

		private void ReadDataForChildbirth_Mother(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
			EpikriseGeburtMutter geburtMutter = pMutterpass.EpikriseGeburtMutterInstance;

			// The completed weeks are written as one number of days (weeks * 7 + days).
			int? sswInDays = GetSec1ObsIntValue("BTHSEC", EPI_SECTION_OID, "CMPPRW", EPI_BIRTH_OBS_OID, pCDA);
			if (sswInDays.HasValue)
			{
				geburtMutter.GeburtSswWochen = (short)(sswInDays.Value / 7);
				geburtMutter.GeburtSswTage = (short)(sswInDays.Value % 7);
			}
			geburtMutter.GeburtExternEntbunden = GetSec1ObsBoolValue("BTHSEC", EPI_SECTION_OID, "OUPTDL", EPI_BIRTH_OBS_OID, pCDA);
		}

		private void ReadDataForchildbirth_Children(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
			List<EpikriseGeburtKind> geburtList = pMutterpass.EpikriseGeburtKindList;

			// One EpikriseGeburtKind per CHDOBS organizer of the birth section, in document order.
			foreach (XmlNode kindOrganizer in GetAllOrganizersFromSection("BTHSEC", EPI_SECTION_OID, "CHDOBS", EPI_ORGANIZER_OID, pCDA))
			{
				EpikriseGeburtKind geburtKind = new EpikriseGeburtKind();

				geburtKind.GeburtKinderVorname = GetSubjectName("given", kindOrganizer);
				geburtKind.GeburtKinderName = GetSubjectName("family", kindOrganizer);
				geburtKind.GeburtKinderGeschlecht = CodeTranslator.TranslateGender(GetSubjectChildValue(kindOrganizer, "administrativeGenderCode", "code"));
				geburtKind.GeburtKinderGeburtsdatum = CDAReaderHelper.ToDateTime(GetSubjectChildValue(kindOrganizer, "birthTime", "value"));

				geburtKind.GeburtKinderLebendgeburt = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "LVGBTH", EPI_OBS_OID);
				geburtKind.GeburtKinderGeburtsmodus = CodeTranslator.TranslatePresentation(GetSec1Sec2Org1ObsCodeValue(kindOrganizer, "BTHMDE", EPI_OBS_OID));
				geburtKind.GeburtKinderKindslage = CodeTranslator.TranslateFetalLie(GetSec1Sec2Org1ObsCodeValue(kindOrganizer, "CHDLIE", EPI_OBS_OID));
				geburtKind.GeburtKinderGewicht = (double?)GetSec1Sec2Org1ObsRealValue(kindOrganizer, "3137-7", LOINC_OID);
				geburtKind.GeburtKinderLaenge = (double?)GetSec1Sec2Org1ObsRealValue(kindOrganizer, "3141-9", LOINC_OID);
				geburtKind.GeburtKinderKopfumfang = (double?)GetSec1Sec2Org1ObsRealValue(kindOrganizer, "CHHDAR", EPI_OBS_OID);
				geburtKind.GeburtKinderApgarZahl5 = (short?)GetSec1Sec2Org1ObsIntValue(kindOrganizer, "9274-2", LOINC_OID);
				geburtKind.GeburtKinderApgarZahl10 = (short?)GetSec1Sec2Org1ObsIntValue(kindOrganizer, "9272-6", LOINC_OID);
				geburtKind.GeburtKinderPhWertNabelarterie = (double?)GetSec1Sec2Org1ObsRealValue(kindOrganizer, "NVPHAT", EPI_OBS_OID);
				geburtKind.GeburtKinderBe = (double?)GetSec1Sec2Org1ObsRealValue(kindOrganizer, "VAGVAL", EPI_OBS_OID);
				geburtKind.GeburtKinderAuffaelligeFehlbildung = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "CSPDYP", EPI_OBS_OID);
				geburtKind.GeburtKinderBesonderheiten = GetSec1Sec2Org1ObsStrgValue(kindOrganizer, "BTHSPC", EPI_OBS_OID);

				ReadEpicrisisAuthor(geburtKind, kindOrganizer);
				geburtKind.Date = ReadEffectiveTime(kindOrganizer);

				geburtList.Add(geburtKind);
			}
		}

		private void ReadDataForAngabenZumKind(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
			List<EpikriseAngabenZumKind> angabenList = pMutterpass.EpikriseAngabenZumKindList;

			// One EpikriseAngabenZumKind per CHDOBS organizer of the child-data section.
			foreach (XmlNode kindOrganizer in GetAllOrganizersFromSection("CHDSEC", EPI_SECTION_OID, "CHDOBS", EPI_ORGANIZER_OID, pCDA))
			{
				EpikriseAngabenZumKind aAngaben = new EpikriseAngabenZumKind();

				aAngaben.AngabenZumKindVorname = GetSubjectName("given", kindOrganizer);
				aAngaben.AngabenZumKindName = GetSubjectName("family", kindOrganizer);
				aAngaben.AngabenZumKindGeschlecht = CodeTranslator.TranslateGender(GetSubjectChildValue(kindOrganizer, "administrativeGenderCode", "code"));
				aAngaben.AngabenZumKindGeburtsdatum = CDAReaderHelper.ToDateTime(GetSubjectChildValue(kindOrganizer, "birthTime", "value"));

				aAngaben.AngabenZumKindKopfumfang = (double?)GetSec1Sec2Org1ObsRealValue(kindOrganizer, "CHHDAR", EPI_OBS_OID);
				aAngaben.AngabenZumKindKopfdurchmesserBipanetalis = (double?)GetSec1Sec2Org1ObsRealValue(kindOrganizer, "DIAMHD", EPI_OBS_OID);
				aAngaben.AngabenZumKindSchulterumpfang = (double?)GetSec1Sec2Org1ObsRealValue(kindOrganizer, "SHLDRCRC", EPI_OBS_OID);
				aAngaben.AngabenZumKindVorstellungKinderarzt = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "CONPDTR", EPI_OBS_OID);
				aAngaben.AngabenZumKindVerlegungInNeonatologie = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "RLCNNTL", EPI_OBS_OID);
				aAngaben.AngabenZumKindReif = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "CHLDRP", EPI_OBS_OID);
				aAngaben.AngabenZumKindKleinForDate = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "CHLDSM", EPI_OBS_OID);
				aAngaben.AngabenZumKindUebertragen = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "CHLDDLV", EPI_OBS_OID);
				aAngaben.AngabenZumKindFingernaegelUeberragen = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "FNGRNL", EPI_OBS_OID);
				aAngaben.AngabenZumKindHautabschilferung = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "SCLSKN", EPI_OBS_OID);
				aAngaben.AngabenZumKindVernix = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "VRNX", EPI_OBS_OID);
				aAngaben.AngabenZumKindLanugobehaarung = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "LANUGO", EPI_OBS_OID);
				aAngaben.AngabenZumKindGeburtsgeschwulst = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "CPHHMT", EPI_OBS_OID);
				aAngaben.AngabenZumKindNabelschnurumringung = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "UMBCRD", EPI_OBS_OID);
				aAngaben.AngabenZumKindGeburtsverletzung = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "BRTHINJ", EPI_OBS_OID);
				aAngaben.AngabenZumKindAngeboreneAnomalie = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "CNGANM", EPI_OBS_OID);
				aAngaben.AngabenZumKindAugentropfen = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "EYEDRP", EPI_OBS_OID);
				aAngaben.AngabenZumKindVitaminKProphylaxe = GetSec1Sec2Org1ObsBoolValue(kindOrganizer, "VITKPRPH", EPI_OBS_OID);

				ReadEpicrisisAuthor(aAngaben, kindOrganizer);
				aAngaben.Date = ReadEffectiveTime(kindOrganizer);

				angabenList.Add(aAngaben);
			}
		}

		/// <summary>
		/// Fills the author and organization fields from the organizer's direct author child; a
		/// missing author leaves them null.
		/// </summary>
		private static void ReadEpicrisisAuthor(ExaminationBO pTarget, XmlNode pOrganizer)
		{
			XmlElement author = pOrganizer["author"];
			pTarget.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", author);
			pTarget.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", author);
			pTarget.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", author);
			pTarget.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", author);
			pTarget.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", author);
			pTarget.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", author);
			pTarget.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", author);
			pTarget.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", author);
			pTarget.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", author);
			pTarget.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", author);
			pTarget.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", author);
			pTarget.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", author);
			pTarget.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", author);
			pTarget.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", author);
			pTarget.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", author);
			pTarget.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", author);
		}

		/// <summary>
		/// The organizer's effectiveTime value as a date, or null when it is missing.
		/// </summary>
		private static DateTime? ReadEffectiveTime(XmlNode pOrganizer)
		{
			XmlNode effectiveTime = pOrganizer["effectiveTime"];
			XmlAttribute value = effectiveTime != null ? effectiveTime.Attributes["value"] : null;
			return value != null ? CDAReaderHelper.ToDateTime(value.Value) : null;
		}

		/// <summary>
		/// An attribute of the first element of the given name below the organizer's subject
		/// (e.g. the child's administrativeGenderCode or birthTime), or null.
		/// </summary>
		private static string GetSubjectChildValue(XmlNode pOrganizer, string pElementName, string pAttribute)
		{
			XmlElement subject = pOrganizer["subject"];
			if (subject == null)
			{
				return null;
			}
			XmlNodeList found = subject.GetElementsByTagName(pElementName);
			if (found.Count == 0 || found[0].Attributes[pAttribute] == null)
			{
				return null;
			}
			return found[0].Attributes[pAttribute].Value;
		}
	}
}
