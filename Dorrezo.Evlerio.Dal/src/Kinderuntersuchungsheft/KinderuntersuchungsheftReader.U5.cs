/*
 * Copies the findings of one U5 examination from a CDA XmlDocument into the U5 business object
 * already held by a KinderuntersuchungsheftBO. Each target property is filled by its own
 * CDAReaderHelper lookup. The lookup is addressed by a section code and code system, then zero,
 * one or two organizer code and system pairs, then an observation code and system. Raw results are
 * converted into booleans, strings or numbers. Diagnosis codes are read first and then turned into
 * texts, so those two steps depend on their order. The method ends with author, organization and
 * date values, which are read through a separate keyed lookup.
 */
using System;
using System.Xml;

using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    internal partial class KinderuntersuchungsheftReader
    {

        #region U5

        /// <summary>
        /// Fills the existing U5 object in place and returns nothing; pKUH must already carry a
        /// U5BOInstanz and pCDA must be a loaded CDA document. Each assignment is a separate lookup
        /// against the whole document. An exception in any conversion stops the read partway, and
        /// the properties already assigned keep their new values.
        /// </summary>
        internal static void ReadDataForU5(KinderuntersuchungsheftBO pKUH, XmlDocument pCDA)
        {
            // Every assignment below writes into the instance the container already holds. No new
            // U5 object is created or swapped in, so callers that kept a reference to
            // pKUH.U5BOInstanz see the results.
            U5BO u5 = pKUH.U5BOInstanz;
            // The document version is read into the same object before any findings, using the
            // same document.
            ReadDocumentVersion(u5, pCDA);
            // GetSec1Obs1 takes a section code and code system, then an observation code and code
            // system. All eight lookups here share the ASKFND section and differ only by
            // observation code. Convert.ToBoolean turns a null result into false. A returned value
            // that Convert.ToBoolean cannot read as a boolean throws and aborts the rest of the
            // method.
            u5.U5BodyKrampfanfaelle = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "CRPBOU", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            u5.U5BodyTrinkenSchluckstoerungen = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "DFCVOR", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            u5.U5BodyAbnormeStuehle = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ABNSTOL", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            u5.U5BodyBlickkontaktFehlt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "NVWCTC", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            u5.U5BodyStimmmhaftesLachenFehlt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "NVOLTH", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            u5.U5BodyReaktionAufKlingel = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "NRCBPA", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            u5.U5BodyInteresseFuerAngebotenesSpielzeug = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "NTOYIT", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            u5.U5BodyAktivesDrehenVRuecken = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "NACTVS", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));

            // GetSec1Org1Obs1 adds one organizer code and system pair between the section and the
            // observation. This result is cast to string and not converted to a boolean, so the
            // raw value is stored. A null result stays null, and a non-string result would make
            // the cast throw.
            u5.U5BodyPathologischesKoerpergewicht = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.9.PATWGT", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            // The next six lookups share the COMCDF section and the SKNFND organizer; only the
            // observation code changes between them.
            u5.U5BodyAuffaelligeBlaesse = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.CNCPAL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyCyanose = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.CYANOS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyPigmentanomalie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.PIGMAN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyHaematom = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.HAEMTM", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyErnsteVerletzungsfolgen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.SVIJCS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyHautveraenderungen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.FLSKNC", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            u5.U5BodyStridor = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.STRIDR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyStruma = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.STRUMA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyHerzgeraeusch = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.HRTNSE", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyHerzaktion = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.HTACSP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyFemoralispulsFehlt = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.NFMPSE", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyPathAuskultationsbefund = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.2.PATHNS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyDyspnoezeichen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.2.DYSPSN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            u5.U5BodyHernie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HERNIA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyHernieRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HERNIA", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
            u5.U5BodyLebervergroesserung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HGTLIV", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyMilzvergroesserung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HGTSPL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyAndererPathBefund = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.OTHPTH", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            u5.U5BodyHodenhochstand = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyHodenhochstandRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
            u5.U5BodyAndereAnomalie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.OTHABR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            u5.U5BodyRachitischeZeichen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.RACHSG", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyPathologischeSchaedelgroesse = (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "CRANSZ", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            u5.U5BodyAuffaelligeKopfform = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "PE.6.1.CNCHDF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyFontanelleGeschlossen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "PE.6.1.FONTCLS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // The CHSTSP second-level organizer holds the two observations read on this line and
            // the next.
            u5.U5BodyFehlhaltung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.MALPOS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyDeformierung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.DEFORM", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            // HIPAMB second-level organizer: a boolean and, on the next line, a string from the
            // same PE.6.3.DYSLXS observation.
            u5.U5BodyDysplasieOderLuxationszeichen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPAMB", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.3.DYSLXS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyDysplasieOderLuxationszeichenRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPAMB", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.3.DYSLXS", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
            // EXTREM second-level organizer: two independent boolean observations.
            u5.U5BodyAbnGelenkbeweglichkeit = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.4.ARTMAN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyFehlbildungOderFehlhaltung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.4.MLPSDY", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            u5.U5BodyFixierungBlickverfolgungFehlt = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.NOEFIX", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyMotilitaetsstoerung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.MOTILD", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyPupillenreflexeFehlen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.NOPLRF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyKonstantesSchielen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.STRABM", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyKonstantesSchielenRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.STRABM", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
            u5.U5BodyAnomalie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.ANORMY", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            // Same SNSORG organizer but EARFND as the second level; one observation feeds both the
            // boolean and the string on the next line.
            u5.U5BodyHoerreaktionFehlt = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.4.NAURCP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyHoerreaktionFehltRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.4.NAURCP", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);

            u5.U5BodyHyperHypotonie = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.BPQUAL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            u5.U5BodyBewegung = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.PMTRSP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            u5.U5BodyKonstanteAsymmetrie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.ASTNRF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyKopfkontrolle = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.NHCTRC", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // The observation code passed here is used exactly as written. A document entry with
            // any other code leaves this property false.
            u5.U5BodyAbstuetzenMitGeoeffnetenHaenden = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.PE.8.NSPOHD", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyGezieltesGreifenMitDerHandFehlt = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.NTCTHH", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            u5.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.NTCTHH", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);

            // Back to section-level observations without organizers, now in the ADDFND section
            // with a different observation code system.
            u5.U5BodyKeineAltersgemErnaehrung = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "NAACDT", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            u5.U5BodyRachitisFluoridprophylaxe = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "RACHST", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            u5.U5BodyElternUnzufrieden = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "PARDPL", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            u5.U5BodyKommentarZuElternUnzufrieden = (string)CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "PARDPL", "2.16.840.1.113883.3.37.1.9.11.6", "text", pCDA);
            u5.U5BodyFrueherkennungsuntersuchung = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "DVDSFD", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            u5.U5BodyKommentarFrueherkennung = (string)CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "DVDSFD", "2.16.840.1.113883.3.37.1.9.11.6", "text", pCDA);

            // The measurement section uses another code system for both section and observation
            // codes. The raw values go through this class's GetInt16 and GetDouble helpers rather
            // than Convert, so length and head circumference end up as Int16 and weight as double.
            u5.U5BodyKoerperlaengeCm = GetInt16(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "3141-9", "2.16.840.1.113883.6.1", pCDA));
            u5.U5BodyKoerpergewichtG = GetDouble(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "3137-7", "2.16.840.1.113883.6.1", pCDA));
            // The section is the same as on the two lines above. The observation code and its code
            // system differ, so the code system must match as well as the code.
            u5.U5BodyKopfumfangCm = GetInt16(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "CHHDAR", "2.16.840.1.113883.3.37.1.9.11.8", pCDA));
            // Another section, 29308-4, holds the overall assessment flag and, below, the
            // diagnosis codes.
            u5.U5BodyGesamteindruck = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("29308-4", "2.16.840.1.113883.6.1", "CHINPG", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            // GetSec1Obs1VG adds a letter and a position to the lookup. "G" calls fill the
            // GesicherteDiagnose properties and "V" calls fill the Verdachtsdiagnose properties.
            // Positions 1 to 4 select the slot, so at most four codes of each kind are read and
            // any further ones are ignored.
            u5.U5BodyGesicherteDiagnose1 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 1, pCDA);
            u5.U5BodyGesicherteDiagnose2 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 2, pCDA);
            u5.U5BodyGesicherteDiagnose3 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 3, pCDA);
            u5.U5BodyGesicherteDiagnose4 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 4, pCDA);
            u5.U5BodyVerdachtsdiagnose1 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 1, pCDA);
            u5.U5BodyVerdachtsdiagnose2 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 2, pCDA);
            u5.U5BodyVerdachtsdiagnose3 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 3, pCDA);
            u5.U5BodyVerdachtsdiagnose4 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 4, pCDA);
            u5.U5BodyGesicherteDiagnoseText1 = GetPatientDiagnosis(u5.U5BodyGesicherteDiagnose1);
            u5.U5BodyGesicherteDiagnoseText2 = GetPatientDiagnosis(u5.U5BodyGesicherteDiagnose2);
            u5.U5BodyGesicherteDiagnoseText3 = GetPatientDiagnosis(u5.U5BodyGesicherteDiagnose3);
            u5.U5BodyGesicherteDiagnoseText4 = GetPatientDiagnosis(u5.U5BodyGesicherteDiagnose4);
            u5.U5BodyVerdachtsdiagnoseText1 = GetPatientDiagnosis(u5.U5BodyVerdachtsdiagnose1);
            u5.U5BodyVerdachtsdiagnoseText2 = GetPatientDiagnosis(u5.U5BodyVerdachtsdiagnose2);
            u5.U5BodyVerdachtsdiagnoseText3 = GetPatientDiagnosis(u5.U5BodyVerdachtsdiagnose3);
            u5.U5BodyVerdachtsdiagnoseText4 = GetPatientDiagnosis(u5.U5BodyVerdachtsdiagnose4);

            // The INOJOP section provides two boolean flags and the next vaccination date.
            u5.U5BodyAufklaerungUeberImpfungenErfolgt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", "EDUIMM", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            u5.U5BodyImpfungenErfolgt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", "IMMAGE", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            // GetVaccDate takes only the section code and system and returns a nullable DateTime,
            // so an absent date is reported as null rather than as a default value.
            DateTime? date = CDAReaderHelper.GetVaccDate("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);
            // The property is assigned only when a date was found. Otherwise it keeps the value it
            // had before this call instead of being overwritten with a default.
            if (date != null)
            {
                u5.U5BodyNaechsterImpftermin = (DateTime)date;
            }
            // The remarks come from the OTHREM section and are kept as a string; a null result
            // leaves the property null.
            u5.U5BodyBemerkungen = (string)CDAReaderHelper.GetSec1Obs1("OTHREM", "2.16.840.1.113883.3.37.1.9.10.3.1", "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            // Author and organization values are looked up by a descriptive key string rather than
            // by codes. Each key must match exactly what GetAuthorNodeValue expects. Every result
            // is assigned as returned, with no conversion.
            u5.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", pCDA);
            u5.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", pCDA);
            u5.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", pCDA);
            u5.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", pCDA);
            u5.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", pCDA);
            u5.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", pCDA);
            u5.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", pCDA);
            u5.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", pCDA);
            u5.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", pCDA);
            // The organization fields go through the same author lookup, distinguished only by
            // their "org" keys.
            u5.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", pCDA);
            u5.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", pCDA);
            u5.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", pCDA);
            u5.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", pCDA);
            u5.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", pCDA);
            u5.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", pCDA);
            u5.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", pCDA);
            // The date arrives as a raw string from the same keyed lookup. ToDateTime converts it,
            // so its handling of a missing or malformed value decides what ends up in u5.Date.
            u5.Date = CDAReaderHelper.ToDateTime(CDAReaderHelper.GetAuthorNodeValue("date", pCDA));
        }

        #endregion
    }
}
