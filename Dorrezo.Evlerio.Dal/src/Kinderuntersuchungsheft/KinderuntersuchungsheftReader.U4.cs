/*
 * Fills the U4 business object held by a KinderuntersuchungsheftBO from a parsed CDA XmlDocument,
 * one property per assignment. Each value is found by pairs of code and code-system strings passed
 * to CDAReaderHelper: a section pair, then zero, one or two organizer pairs, then an observation
 * pair. The Sec1Obs1, Sec1Org1Obs1 and Sec1Org1Org2Obs1 variants match those three depths. Flags
 * go through Convert.ToBoolean, free values are cast to String, and measurements go through this
 * class's GetInt16 and GetDouble helpers. Diagnosis codes are read before their texts are derived
 * from them, and author and organisation details are read last by label.
 */
using System;
using System.Xml;

using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    internal partial class KinderuntersuchungsheftReader
    {
		/// <summary>
		/// Writes only through pKUH.U4BOInstanz. Every property except the next vaccination date is
		/// assigned unconditionally, so each call overwrites it with whatever the helpers return
		/// for this document, even when that is an empty result.
		/// </summary>
		internal static void ReadDataForU4(KinderuntersuchungsheftBO pKUH, XmlDocument pCDA)
		{
			// c is an alias for the existing U4 instance, not a new object, so every assignment
			// below lands in pKUH. The instance must already exist, or a NullReferenceException
			// follows.
			U4BO c = pKUH.U4BOInstanz;
			// The document version goes into the same object before any finding is read, through a
			// method of this partial class.
			ReadDocumentVersion(c, pCDA);

			// U4BOBody
			c.U4BodyKrampfanfaelle							= Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "CRPBOU", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			// This line and the one above are six direct observations of one section with no
			// organizer; they share the section pair and the observation code system, and only the
			// observation code differs. Convert.ToBoolean on an object gives false for null and
			// accepts only "True" or "False" strings, case-insensitively. Any other string
			// returned by the helper would throw FormatException.
			c.U4BodyTrinkenSchluckstoerungen				= Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "DFCSWL", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			c.U4BodyAbnormeStuehle							= Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ABNSTOL", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			c.U4BodyReaktivesLaechelnFehlt					= Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "NRCSML", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			c.U4BodyKopfbewegungZurSchallquelleFehlt		= Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "NHM2NS", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			c.U4BodyZusammenfuehrenDerHaendeFehlt			= Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "NMGHND", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			// Unlike its neighbours, this body-weight finding is kept as a string, with one
			// organizer level between section and observation. The (String) cast lets null through
			// but throws InvalidCastException for any non-string object.
			c.U4BodyPathologischesKoerpergewicht			= (String)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.9.PATWGT", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
			// Seven skin findings follow under the same organizer pair, differing only in the
			// observation code.
			c.U4BodyAuffaelligeBlaesse						= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.CNCPAL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyCyanose									= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.CYANOS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyHaematom								= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.HAEMTM", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyPigmentanomalie							= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.PIGMAN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyOedem									= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.EDEMA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyErnsteVerletzungsfolgen					= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.SVIJCS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyHautveraenderungen						= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.FLSKNC", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// The Org2 variant adds a second organizer pair. The outer pair stays fixed while the
			// inner pair changes, so the five flags from here share one inner organizer and the
			// two after them share another.
			c.U4BodyStridor									= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.STRIDR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyStruma									= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.STRUMA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyHerzgeraeusch							= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.HRTNSE", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyHerzaktion								= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.HTACSP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyFemoralispulsFehlt						= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.NFMPSE", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyPathAuskultationsbefund					= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.2.PATHNS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyDyspnoezeichen							= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.2.DYSPSN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyHernie									= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HERNIA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// Repeats the hernia path of the line above with an extra "L" argument, so the same
			// observation is read a second time for a string instead of the flag. The
			// Hodenhochstand and DysplasieOderLuxationszeichen pairs below follow the same
			// pattern: flag first, then the "L" read on an identical path.
			c.U4BodyHernieRechtsLinks						= (String)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HERNIA", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
			c.U4BodyLebervergroesserung						= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HGTLIV", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyMilzvergroesserung						= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HGTSPL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyAndererPathBefund						= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.OTHPTH", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyHodenhochstand							= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyHodenhochstandRechtsLinks				= (String)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
			c.U4BodyAndereAnomalie							= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.OTHABR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// In this cranium group the inner organizer uses a different code-system string from
			// the other inner organizers. The skull-size result is a string rather than a flag, so
			// it goes through the (String) cast.
			c.U4BodyPathologischeSchaedelgroesse			= (String)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "CRANSZ", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
			c.U4BodyAuffaelligeKopfform						= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "PE.6.1.CNCHDF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyFontanelleGeschlOderVorgewoelbt			= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "PE.6.1.FONTCLS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyFehlhaltung								= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.MALPOS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyDeformierung							= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.DEFORM", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// Hip and limb flags share the SKELET outer organizer; only the inner organizer code
			// switches between HIPAMB and EXTREM.
			c.U4BodyDysplasieOderLuxationszeichen			= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPAMB", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.3.DYSLXS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyDysplasieOderLuxationszeichenRechtsLinks	= (String)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPAMB", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.3.DYSLXS", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
			c.U4BodyAbnGelenkbeweglichkeit						= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.4.ARTMAN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyFehlbildung									= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.4.DYSPLA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyFehlhaltOderDeformierung					= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.4.MLPSDF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// Sense-organ findings keep one outer organizer, with one inner organizer per group
			// (EYEFND, MOUFND, EARFND). The inner code alone decides which group an observation is
			// looked up in.
			c.U4BodyFixierungUndOderBlickverfolgung				= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.NOEFIX", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyMotilitaetsstoerung							= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.MOTILD", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyAnomalie									= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.ANORMY", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyGrosseZunge									= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "MOUFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.2.BGTONG", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyReaktionAufAkustischenReizFehlt				= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.4.NOACRC", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// Hyper/Hypotonie and Bewegung are read as strings, while the two remaining findings
			// of this organizer are flags.
			c.U4BodyHyperHypotonie								= (String)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.BPQUAL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
			c.U4BodyBewegung									= (String)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.PMTRSP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
			c.U4BodyKonstAsymmetrie								= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.ASTNRF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			c.U4BodyKopfkontrolle								= Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.NHCTRP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// Additional findings are direct observations of another section, again without an
			// organizer, using their own observation code system.
			c.U4BodyKeineAltersgemErnaehrung					= Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "NAACDT", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
			c.U4BodyRachitisFluoridprophylaxe					= Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "RACHST", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
			c.U4BodyElternUnzufrieden							= Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "PARDPL", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
			// Re-reads the PARDPL observation of the line above with a "text" argument, so the
			// flag and its comment come from the same observation. The early-detection pair below
			// does the same for DVDSFD.
			c.U4BodyKommentarZuElternUnzufrieden				= (String)CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "PARDPL", "2.16.840.1.113883.3.37.1.9.11.6", "text", pCDA);
			c.U4BodyFrueherkennungsuntersuchung					= Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "DVDSFD", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
			c.U4BodyKommentarFrueherkennung						= (String)CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "DVDSFD", "2.16.840.1.113883.3.37.1.9.11.6", "text", pCDA);
			// Measurements use different code-system strings from the findings above, in both the
			// section and observation pairs. Length and head circumference go through GetInt16 and
			// weight through GetDouble, so those helpers decide how missing or malformed values
			// are handled.
			c.U4BodyKoerperlaengeCm								= GetInt16(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "3141-9", "2.16.840.1.113883.6.1", pCDA));
			c.U4BodyKoerpergewichtG								= GetDouble(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "3137-7", "2.16.840.1.113883.6.1", pCDA));
			c.U4BodyKopfumfangCm								= GetInt16(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "CHHDAR", "2.16.840.1.113883.3.37.1.9.11.8", pCDA));
			c.U4BodyGesamteindruck								= Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("29308-4", "2.16.840.1.113883.6.1", "CHINPG", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
			// The last two arguments pick the entry: a letter, "G" for the Gesicherte properties
			// and "V" for the Verdachts ones, and a position from 1 to 4. At most four diagnoses
			// of each kind are taken from the DISDX observation; any further entries are not read
			// here.
			c.U4BodyGesicherteDiagnose1							= (String)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 1, pCDA);
			c.U4BodyGesicherteDiagnose2							= (String)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 2, pCDA);
			c.U4BodyGesicherteDiagnose3							= (String)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 3, pCDA);
			c.U4BodyGesicherteDiagnose4							= (String)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 4, pCDA);
			c.U4BodyVerdachtsdiagnose1							= (String)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 1, pCDA);
			c.U4BodyVerdachtsdiagnose2							= (String)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 2, pCDA);
			c.U4BodyVerdachtsdiagnose3							= (String)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 3, pCDA);
			c.U4BodyVerdachtsdiagnose4							= (String)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 4, pCDA);
			// These text lookups must stay after the eight code reads above, because each passes
			// the code just stored in c. Moving them earlier would hand GetPatientDiagnosis the
			// codes the object held before this call.
			c.U4BodyGesicherteDiagnoseText1						= GetPatientDiagnosis(c.U4BodyGesicherteDiagnose1);
			c.U4BodyGesicherteDiagnoseText2						= GetPatientDiagnosis(c.U4BodyGesicherteDiagnose2);
			c.U4BodyGesicherteDiagnoseText3						= GetPatientDiagnosis(c.U4BodyGesicherteDiagnose3);
			c.U4BodyGesicherteDiagnoseText4						= GetPatientDiagnosis(c.U4BodyGesicherteDiagnose4);
			c.U4BodyVerdachtsdiagnoseText1						= GetPatientDiagnosis(c.U4BodyVerdachtsdiagnose1);
			c.U4BodyVerdachtsdiagnoseText2						= GetPatientDiagnosis(c.U4BodyVerdachtsdiagnose2);
			c.U4BodyVerdachtsdiagnoseText3						= GetPatientDiagnosis(c.U4BodyVerdachtsdiagnose3);
			c.U4BodyVerdachtsdiagnoseText4						= GetPatientDiagnosis(c.U4BodyVerdachtsdiagnose4);
			// Immunisation flags come from the INOJOP section, which also supplies the next
			// vaccination date read by section alone below.
			c.U4BodyAufklaerungUeberImpfungenErfolgt			= Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", "EDUIMM", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
			c.U4BodyImpfungenErfolgt							= Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", "IMMAGE", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
			// The date is held in a local nullable and copied only when present. A document
			// without it leaves U4BodyNaechsterImpftermin at the value the object already had,
			// instead of overwriting it.
			DateTime? U4BodyNaechsterImpftermin							= CDAReaderHelper.GetVaccDate("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);
			if (U4BodyNaechsterImpftermin.HasValue)
				c.U4BodyNaechsterImpftermin = U4BodyNaechsterImpftermin.Value;
			// Remarks are a plain string with no flag counterpart; a null result stays null after
			// the cast.
			c.U4BodyBemerkungen									= (String)CDAReaderHelper.GetSec1Obs1("OTHREM", "2.16.840.1.113883.3.37.1.9.10.3.1", "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

			// Author and organisation fields are looked up by fixed label strings through
			// GetAuthorNodeValue, independent of the section paths above, and assigned without
			// conversion.
			c.AuthorID_Root 									= CDAReaderHelper.GetAuthorNodeValue("author id root", pCDA);
			c.AuthorID_Ext 										= CDAReaderHelper.GetAuthorNodeValue("author id ext", pCDA);
			c.AuthorTitle 										= CDAReaderHelper.GetAuthorNodeValue("author title", pCDA);
			c.AuthorFirstName 									= CDAReaderHelper.GetAuthorNodeValue("author first name", pCDA);
			c.AuthorLastName									= CDAReaderHelper.GetAuthorNodeValue("author last name", pCDA);
			c.AuthorAddress 									= CDAReaderHelper.GetAuthorNodeValue("author address", pCDA);
			c.AuthorPostalCode 									= CDAReaderHelper.GetAuthorNodeValue("author postal code", pCDA);
			c.AuthorCity 										= CDAReaderHelper.GetAuthorNodeValue("author city", pCDA);
			c.AuthorPhone 										= CDAReaderHelper.GetAuthorNodeValue("author phone", pCDA);
			c.OrgID_Root 										= CDAReaderHelper.GetAuthorNodeValue("org id root", pCDA);
			c.OrgID_Ext 										= CDAReaderHelper.GetAuthorNodeValue("org id ext", pCDA);
			c.OrgName 											= CDAReaderHelper.GetAuthorNodeValue("org name", pCDA);
			c.OrgAddress 										= CDAReaderHelper.GetAuthorNodeValue("org address", pCDA);
			c.OrgPostalCode 									= CDAReaderHelper.GetAuthorNodeValue("org postal code", pCDA);
			c.OrgCity 											= CDAReaderHelper.GetAuthorNodeValue("org city", pCDA);
			c.OrgPhone 											= CDAReaderHelper.GetAuthorNodeValue("org phone", pCDA);
			// The date is the only author-level value converted, via ToDateTime on the "date"
			// label; how an absent or malformed date is handled is decided inside that helper.
			c.Date 												= CDAReaderHelper.ToDateTime(CDAReaderHelper.GetAuthorNodeValue("date", pCDA));
		}
	}
}
