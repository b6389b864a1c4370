/*
 * Copies the U9 examination findings from a parsed CDA XML document into the U9 business object
 * held by a Kinderuntersuchungsheft BO, changing that object in place. ReadDataForU9 first reads
 * the document version and then goes through the paper form page by page. It finds each field
 * through a chain of section, organizer and observation codes, each paired with its code-system
 * OID, and passes that chain to a CDAReaderHelper lookup. The lookups return objects: flags go
 * through Convert.ToBoolean, texts and codes are cast to string, and measurements go through
 * GetInt16 or GetDouble. Diagnosis texts are built from the diagnosis codes after those codes are
 * read, and author and organisation details are read by label at the end. Only the next
 * vaccination date is set conditionally; every other property is assigned whether or not the
 * document has the entry.
 */
#region Using directives

using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

#endregion

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
	/// <summary>
	/// Kinderuntersuchungsheft Reader (KUH)
	/// </summary>
	internal partial class KinderuntersuchungsheftReader
	{
		/// <summary>
		/// Reads the Data for U9
		/// </summary>
		/// <param name="pKUH">BO with old data</param>
		/// <param name="pCDA">xml big data</param>
		internal static void ReadDataForU9(KinderuntersuchungsheftBO pKUH, XmlDocument pCDA)
		{
			// The caller must pass a KUH whose U9BOInstanz is already set, because it is used
			// without a null check. All values below are written into this same instance, so the
			// caller sees the changes through pKUH.
			U9BO lU9Instanz = pKUH.U9BOInstanz;

			// read the Exam and Document data
			ReadDocumentVersion(lU9Instanz, pCDA);

			// readdata from CDA into BO

			//Kinderuntersuchungsheft - U9-Seite
			// Seite 1, ID AK-3 Medizinische Informationen im Kontext der Durchführung der U9
			#region "Seite 1, ID AK-3 Medizinische Informationen im Kontext der Durchführung der U9"

			lU9Instanz.U9BodyElternBesorgtUeberEntwicklung = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "PRCNCD", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			// The page-1 flags use the same section code and OID and differ only in the
			// observation code, so a new flag follows the same pattern. Convert.ToBoolean(object)
			// turns null into false and throws FormatException for any string other than True or
			// False. What the helper returns for an absent entry therefore decides whether a
			// missing finding reads as false or fails.
			lU9Instanz.U9BodyKrampfanfaelle = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "CRPBOU", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			lU9Instanz.U9BodyMalt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "NODRAW", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			lU9Instanz.U9BodyGehaeufteLaengerDauerndeInfektionen = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "PLLINF", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			lU9Instanz.U9BodySprachstoerungen = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "SPCDIT", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			lU9Instanz.U9BodyAussprachestoerungen = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "SPCDFS", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			lU9Instanz.U9BodySprachverstaendnis = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "LANGCP", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			lU9Instanz.U9BodyVerhaltensauffaelligkeiten = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "BEHCNP", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			lU9Instanz.U9BodyUngeschicklichkeit = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "CNPMCL", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
			// This is the last page-1 flag. Page 1 uses the observation OID ending in 11.3, and
			// page 2 below switches to the one ending in 11.4, so an observation code copied
			// between pages also needs its OID changed.
			lU9Instanz.U9BodyAtemnotInRuheBelastung = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "DYSPNO", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));

			#endregion
			//		Datensatz U9 - Forts. K/K KHU-NO U9 - Seite 2
			// Seite 2 - KHU-NO U9 Krankheiten / Abnormalitäten
			#region "Seite 2 - KHU-NO U9 Krankheiten / Abnormalitäten"
			lU9Instanz.U9BodyPathologischesKoerpergewicht = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.9.PATWGT", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
			// The page-2 weight and height findings are read as strings, not flags. The cast
			// accepts null but throws InvalidCastException if the helper returns any other type.
			// Both sit under organizer BDYDIM inside section COMCDF, so they use the three-level
			// lookup (section, organizer, observation).
			lU9Instanz.U9BodyPathologischeKoerpergroesse = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.9.PATHGT", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);

			// The skin findings share the SKNFND organizer, and only the observation code changes
			// from line to line.
			lU9Instanz.U9BodyPigmentanomalie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.PIGMAN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			lU9Instanz.U9BodyHaematome = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.HAEMTM", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			lU9Instanz.U9BodyErnsteVerletzungsfolge = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.SVIJCS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// This is the last of the four skin flags; none of them has a side value.
			lU9Instanz.U9BodyHautveraenderung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.FLSKNC", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

			// The neck and heart findings sit one level deeper, under organizer NCKHRT inside
			// CHSTOG. The four-level helper therefore takes an extra code/OID pair, and both
			// organizer levels use the same OID.
			lU9Instanz.U9BodyStruma = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.STRUMA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			lU9Instanz.U9BodyHerzgeraeusch = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.IDPHTB", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			lU9Instanz.U9BodyRhythmusstoerungen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.HTRHYD", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// The outer organizer is still CHSTOG, but the inner one switches to LNGFND for these
			// lung findings. Passing NCKHRT here would look the codes up under the heart group
			// instead.
			lU9Instanz.U9BodyPathAuskultationsbefund = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.2.PATHNS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			lU9Instanz.U9BodyDyspnoezeichenBeiBelastung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.2.DYPSST", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

			// The abdominal findings go back to the three-level lookup under the ADOFND organizer.
			lU9Instanz.U9BodyHernien = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HERNIA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			lU9Instanz.U9BodyLebervergroesserung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HGTLIV", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			lU9Instanz.U9BodyMilzvergroesserung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HGTSPL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			lU9Instanz.U9BodyAndererPathBefund = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.OTHPTH", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

			// Each SEXORG finding first gets a boolean read from its observation code. The next
			// line then queries the same path again with the extra argument "L".
			lU9Instanz.U9BodyHodenhochstand = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// This uses the same observation code as the flag above. The overload with "L" returns
			// a value that is cast to string and stored in the RechtsLinks property. The same
			// flag-plus-RechtsLinks pairing recurs for Varikozele, Schielen, Sehschwaeche,
			// Hoervermoegen and HuepfenAufEinemBein.
			lU9Instanz.U9BodyHodenhochstandRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
			lU9Instanz.U9BodyVarikozele = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.VRCOCL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			lU9Instanz.U9BodyVarikozeleRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.VRCOCL", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
			lU9Instanz.U9BodyPhimose = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.PHIMOS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// This is the last SEXORG entry, and unlike the two pairs above it has no RechtsLinks
			// string.
			lU9Instanz.U9BodyAuffaelligkeitenWeiblichenGenitale = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.CNPFGN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

			// Both the organizer and the observation use CNPURI, so the same code appears twice in
			// the path.
			lU9Instanz.U9BodyAufaelligerHarnbefund = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CNPURI", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.5.CNPURI", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

			// The skeleton findings use SKELET as the outer organizer. The inner organizer differs
			// per finding: CHSTSP here and EXTREM on the next line.
			lU9Instanz.U9BodyFehlbildungOderFehlhaltung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.MLPSDY", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			//X/beine / O/beine =Code 6 group of 6.4
			lU9Instanz.U9BodyXBeineOderOBeine = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.4.RGHTSH", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

			// The eye findings sit under SNSORG/EYEFND. Schielen and Sehschwaeche each get a flag
			// plus a RechtsLinks string, both read from the same observation code.
			lU9Instanz.U9BodySchielen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.STRABM", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			lU9Instanz.U9BodySchielenRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.STRABM", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
			lU9Instanz.U9BodyAuffaelligeKopfhaltungBeimFixieren = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.CNCHDP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// The flag and the RechtsLinks string on the next line both read PE.7.1.ABLYBL. If one
			// code is changed, the other must be changed with it.
			lU9Instanz.U9BodySehschwaeche = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.ABLYBL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			lU9Instanz.U9BodySehschwaecheRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.ABLYBL", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
			lU9Instanz.U9BodyAuffaelligerStereotest = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.CNCSTT", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			//7.2
			lU9Instanz.U9BodyKaries = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "MOUFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.2.CARIES", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// The mouth findings share the MOUFND inner organizer. The nose and ear findings below
			// keep the same SNSORG outer organizer and change only the inner code.
			lU9Instanz.U9BodyKieferUndOderZahlstellungsanomalie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "MOUFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.2.JAWANO", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			//7.3
			lU9Instanz.U9BodyBehinderteNasenatmung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NOSFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.3.HNOBRT", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			//7.4
			lU9Instanz.U9BodyBeeintraechtigesHoervermoegen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.4.HNHEAR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// This is the RechtsLinks string for hearing, read from the same HNHEAR observation as
			// the flag above but with the "L" argument.
			lU9Instanz.U9BodyBeeintraechtigesHoervermoegenRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.4.HNHEAR", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);

			//ID "PE.8" muss vorhanden sein und auf "not reported" gesetzt werden
			lU9Instanz.U9BodyGangasymmetrie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.ASYCOU", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			//ID "PE.8" muss vorhanden sein und auf "not reported" gesetzt werden
			lU9Instanz.U9BodyHuepfenAufEinemBein = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.HP1LUS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// This is the RechtsLinks string for the one-leg hop, read from the same PE.8.HP1LUS
			// path as the flag two lines above.
			lU9Instanz.U9BodyHuepfenAufEinemBeinRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.HP1LUS", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);

			//ID "PE.8" muss vorhanden sein und auf "not reported" gesetzt werden
			lU9Instanz.U9BodyGehenAufEinerLinie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.GOLNUS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			//8.3
			lU9Instanz.U9BodyReduzierteMuskelkraft = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.RDMPA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			// PE.8.RDMPA feeds two properties: the general Muskelkraft flag above and this arm
			// RechtsLinks string.
			lU9Instanz.U9BodyReduzierteMuskelkraftArmRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.RDMPA", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);

			// The leg RechtsLinks string comes from a different observation, PE.8.RDMPL. This
			// method reads no boolean from RDMPL; it reads only this string.
			lU9Instanz.U9BodyReduzierteMuskelkraftBeinRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.RDMPL", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
			//8.5
			lU9Instanz.U9BodyPatellarsehnenreflex = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.NPATRF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
			//8.6
			lU9Instanz.U9BodyAbzeichnenGeometrischenFormen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.DRWCSF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

			//Prophylaxe
			lU9Instanz.U9BodyFluoridprophylNichtFortgefuehrt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "FLPRST", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
			// Both prophylaxis flags come from the ADDFND section. DVDSFD is read twice: once as
			// this flag and once on the next line with the "text" argument.
			lU9Instanz.U9BodyFrueherkennungsuntersuchung = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "DVDSFD", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));

			// This reads the same DVDSFD observation as the flag above. Passing "text" selects a
			// string result, which is cast and stored as the comment. Null stays null, and any
			// non-string return throws InvalidCastException.
			lU9Instanz.U9BodyKommentarZuFrueherkennung = (string)CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "DVDSFD", "2.16.840.1.113883.3.37.1.9.11.6", "text", pCDA);
			#endregion
			// Seite 3 - KHU-NO Messdaten / Beurteilung / Schlussfolgerung
			#region "Seite 3 - KHU-NO Messdaten / Beurteilung / Schlussfolgerung"
			lU9Instanz.U9BodyKoerperlaengeCm = GetInt16(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "3141-9", "2.16.840.1.113883.6.1", pCDA));
			// Weight uses GetDouble, while length and head circumference use GetInt16. The section
			// and observation OIDs here differ from the project OIDs used on pages 1 and 2.
			lU9Instanz.U9BodyKoerpergewichtG = GetDouble(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "3137-7", "2.16.840.1.113883.6.1", pCDA));
			// Head circumference is in the same section as length and weight. Its observation
			// code, however, uses the project OID ending in 11.8, not the OID used for length and
			// weight.
			lU9Instanz.U9BodyKopfumfangCm = GetInt16(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "CHHDAR", "2.16.840.1.113883.3.37.1.9.11.8", pCDA));

			// The overall impression is a single flag in section 29308-4, the same section the
			// diagnoses are read from below.
			lU9Instanz.U9BodyGesamteindruck = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("29308-4", "2.16.840.1.113883.6.1", "CHINPG", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));

			// Diagnoses fill four fixed slots for each kind. GetSec1Obs1VG is called with "G" or
			// "V" and a position from 1 to 4, and each result is cast to string. This method never
			// asks for a fifth diagnosis of either kind.
			lU9Instanz.U9BodyGesicherteDiagnose1 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 1, pCDA);
			lU9Instanz.U9BodyGesicherteDiagnose2 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 2, pCDA);
			lU9Instanz.U9BodyGesicherteDiagnose3 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 3, pCDA);
			lU9Instanz.U9BodyGesicherteDiagnose4 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 4, pCDA);
			// The V slots mirror the G slots, using the same section, observation and OIDs; only
			// the letter changes.
			lU9Instanz.U9BodyVerdachtsdiagnose1 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 1, pCDA);
			lU9Instanz.U9BodyVerdachtsdiagnose2 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 2, pCDA);
			lU9Instanz.U9BodyVerdachtsdiagnose3 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 3, pCDA);
			lU9Instanz.U9BodyVerdachtsdiagnose4 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 4, pCDA);
			// These texts are built from the codes just stored, so these calls must stay after the
			// eight code assignments above. Moving them earlier would pass the BO's old codes to
			// GetPatientDiagnosis.
			lU9Instanz.U9BodyGesicherteDiagnoseText1 = GetPatientDiagnosis(lU9Instanz.U9BodyGesicherteDiagnose1);
			lU9Instanz.U9BodyGesicherteDiagnoseText2 = GetPatientDiagnosis(lU9Instanz.U9BodyGesicherteDiagnose2);
			lU9Instanz.U9BodyGesicherteDiagnoseText3 = GetPatientDiagnosis(lU9Instanz.U9BodyGesicherteDiagnose3);
			lU9Instanz.U9BodyGesicherteDiagnoseText4 = GetPatientDiagnosis(lU9Instanz.U9BodyGesicherteDiagnose4);
			// Each text slot takes the code from the slot with the same kind and number, for
			// example Verdachtsdiagnose1 to VerdachtsdiagnoseText1.
			lU9Instanz.U9BodyVerdachtsdiagnoseText1 = GetPatientDiagnosis(lU9Instanz.U9BodyVerdachtsdiagnose1);
			lU9Instanz.U9BodyVerdachtsdiagnoseText2 = GetPatientDiagnosis(lU9Instanz.U9BodyVerdachtsdiagnose2);
			lU9Instanz.U9BodyVerdachtsdiagnoseText3 = GetPatientDiagnosis(lU9Instanz.U9BodyVerdachtsdiagnose3);
			lU9Instanz.U9BodyVerdachtsdiagnoseText4 = GetPatientDiagnosis(lU9Instanz.U9BodyVerdachtsdiagnose4);

			// The vaccination flags and the next-appointment date all come from the INOJOP
			// section.
			lU9Instanz.U9BodyAufklaerungUeberImpfungenErfolgt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", "EDUIMM", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));

			lU9Instanz.U9BodyImpfungenErfolgt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", "IMMAGE", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));

			// new function to get the date
			DateTime? lVaccDate = CDAReaderHelper.GetVaccDate("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);
			// GetVaccDate returns a nullable date, and the property is overwritten only when it
			// has a value. A document without a date therefore leaves the appointment already in
			// the BO untouched, unlike every other field in this method.
			if (lVaccDate.HasValue)
			{
				// The cast unwraps the nullable value. It is reached only when HasValue is true,
				// so it cannot throw InvalidOperationException here.
				lU9Instanz.U9BodyNaechsterImpftermin = (DateTime) lVaccDate;
			}

			// Free-text remarks have their own section, OTHREM, and an observation OID that
			// differs from the finding OIDs. The result is cast to string, so null stays null.
			lU9Instanz.U9BodyBemerkungen = (string)CDAReaderHelper.GetSec1Obs1("OTHREM", "2.16.840.1.113883.3.37.1.9.10.3.1", "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

			//Authors
			lU9Instanz.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", pCDA);
			// Author and organisation details are looked up by a plain text label instead of code
			// pairs. Each label selects one value, which is assigned exactly as GetAuthorNodeValue
			// returns it.
			lU9Instanz.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", pCDA);
			lU9Instanz.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", pCDA);
			lU9Instanz.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", pCDA);
			lU9Instanz.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", pCDA);
			lU9Instanz.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", pCDA);
			lU9Instanz.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", pCDA);
			lU9Instanz.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", pCDA);
			lU9Instanz.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", pCDA);
			// The organisation fields use the same GetAuthorNodeValue helper, only with labels
			// that start with "org".
			lU9Instanz.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", pCDA);
			lU9Instanz.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", pCDA);
			lU9Instanz.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", pCDA);
			lU9Instanz.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", pCDA);
			lU9Instanz.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", pCDA);
			lU9Instanz.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", pCDA);
			lU9Instanz.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", pCDA);
			// The date comes back from the "date" label as a value and is then converted by
			// CDAReaderHelper.ToDateTime. This is the last field this method maps.
			lU9Instanz.Date = CDAReaderHelper.ToDateTime(CDAReaderHelper.GetAuthorNodeValue("date", pCDA));

			#endregion
			// Seite 4 - KHU-NO Gesundheitsberatung
			// es gibt keine Mappings dazu
		}
	}
}
