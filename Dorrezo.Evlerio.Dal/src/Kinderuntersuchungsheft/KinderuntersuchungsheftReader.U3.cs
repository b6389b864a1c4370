/*
 * Fills the U3 part of a KinderuntersuchungsheftBO from a CDA XmlDocument, one property per query
 * through CDAReaderHelper. Each field is found by a path of code and code-system pairs: a section,
 * zero to two nested organizers, then an observation. The untyped result is converted to bool,
 * string, Int16, double or DateTime to suit the target property. Diagnosis codes are read first
 * and then turned into display texts by GetPatientDiagnosis. Author and organization details come
 * last, from a separate lookup keyed by plain-text names.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    partial class KinderuntersuchungsheftReader
    {
        /// <summary>
        /// Reads every U3 field from pCDA into the U3BO that pKUH exposes through U3BOInstanz. It
        /// returns nothing; all results land on that object. The calls are independent lookups
        /// against the same document, except the diagnosis texts, which depend on diagnosis codes
        /// read earlier in this method.
        /// </summary>
        internal static void ReadDataForU3(KinderuntersuchungsheftBO pKUH, XmlDocument pCDA)
        {
            // The method creates no U3BO of its own. It writes into whatever instance U3BOInstanz
            // returns, so the caller's pKUH carries the results afterwards.
            U3BO bo = pKUH.U3BOInstanz;

            // ReadDocumentVersion is a member of this partial reader class. It receives the same
            // bo and document before any body field is filled.
            ReadDocumentVersion(bo, pCDA);
            bo.U3BodyKrampfanfaelle = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "CRPBOU", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            bo.U3BodyTrinkenSchluckstoerungen = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "DFCSWL", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            bo.U3BodyAbnormeStuehle = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ABNSTOL", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            bo.U3BodySchreitSchrillOderKraftlos = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "CRYSHR", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            bo.U3BodyReaktionAufLauteGeraeuscheFehlt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "RCTNOI", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            // This uses the same section and organizer path as the boolean lines that follow, but
            // it keeps the raw result as a string. A non-string, non-null result would make this
            // cast throw InvalidCastException.
            bo.U3BodyPathologischesKoerpergewicht = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.9.PATWGT", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            bo.U3BodyDisproportion = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.9.DISPRP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyAuffaellGesichtsausdruck = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.9.CSPMIN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // The organizer changes here from "BDYDIM" to "SKNFND". Its code system stays the
            // same, and the observation codes carry a "PE.1." prefix instead of "PE.9.".
            bo.U3BodyAuffaelligeBlaesse = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.CNCPAL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyCyanose = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.CYANOS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyIkterus = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.ICTERS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyHaematom = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.HAEMTM", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyPigmentanomalie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.PIGMAN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyOedem = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.EDEMA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyEntzuendlicheHautveraenderung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.NFLSKN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyStridor = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.STRIDR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyStruma = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.STRUMA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyHerzaktion = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.HTACSP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyHerzgeraeusch = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.HRTNSE", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyFemoralispulsFehlt = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.NFMPSE", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyPathAuskultationsbefund = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.2.PATHNS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyDyspnoezeichen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.2.DYSPSN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // These lines go back to a single organizer level. Abdominal observations sit under
            // organizer "ADOFND" with "PE.3." codes.
            bo.U3BodyNabelveraenderung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.NVABER", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyHernie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HERNIA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // This reads the same "PE.3.HERNIA" observation as the line above, but through an
            // overload that takes an extra "L" argument before the document. That call returns a
            // string rather than the value converted to bool.
            bo.U3BodyHernieRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HERNIA", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
            bo.U3BodyLebervergroesserung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HGTLIV", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyMilzvergroesserung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HGTSPL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyAndererPathBefund = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.OTHPTH", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // Organizer "SEXORG" holds the "PE.4." observations. The next line again pairs the
            // boolean read with an "L" string read of the same code.
            bo.U3BodyHodenhochstand = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyHodenhochstandRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
            bo.U3BodyAndereAnomalie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.OTHABR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyPathologischeSchaedelgroesse = (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "CRANSZ", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            bo.U3BodyAuffaelligeKopfform = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "PE.6.1.CNCHDF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyFontanelle = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "PE.6.1.FONTCLS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyVeraenderungDerKopfnickermuskeln = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.1SNDMA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyFehlhaltung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.MALPOS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyDeformierung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.DEFORM", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyDysplasieOderLuxationszeichen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPAMB", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.3.DYSLXS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // This is the string variant with the "L" argument for the "PE.6.3.DYSLXS" observation
            // read as a boolean on the previous line.
            bo.U3BodyDysplasieOderLuxationszeichenRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPAMB", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.3.DYSLXS", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
            bo.U3BodyAbnGelenkbeweglichkeit = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.4.ARTMAN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyFehlbildung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.4.DYSPLA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyFehlhaltOderDeformierung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.4.MLPSDF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // Organizer "SNSORG" nests "EYEFND", "MOUFND" and "EARFND". Each inner organizer holds
            // the observations of one "PE.7." sub-area.
            bo.U3BodyMotilitaetsstoerung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.MOTILD", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyAnomalie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.ANORMY", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyGrosseZunge = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "MOUFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.2.BGTONG", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyAkustBlinzelreflex = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.4.NCLPRC", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // The "MONSFN" observations mix types. "PE.8.BPQUAL" and "PE.8.PMTRSP" are cast to
            // strings, while the three after them are converted to bool.
            bo.U3BodyHyperHypotonie = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.BPQUAL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            bo.U3BodyVerhalten = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.PMTRSP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            bo.U3BodyKonstAsymmetrie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.ASTNRF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyPeriphereLaehmung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.PRPPLY", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyKopfkontrolleFehlt = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.NHDCTR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            bo.U3BodyHueftsonographieDurchgefuehrt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "HPSOAC", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            bo.U3BodyKeineAltersgemErnaehrung = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "NAACDT", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            bo.U3BodyRachitisFluoridprophyl = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "RACHNP", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            bo.U3BodyElternUnzufrieden = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "PARDPL", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            // This reads the same "PARDPL" observation as the line above, but through an overload
            // with an extra "text" argument. Its result is kept as a string rather than converted
            // to bool.
            bo.U3BodyKommentarZuElternUnzufrieden = (string)CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "PARDPL", "2.16.840.1.113883.3.37.1.9.11.6", "text", pCDA); 

            // Section "10210-3" holds the measurements. Length and head circumference go through
            // GetInt16 and weight through GetDouble, both members of this reader class. The first
            // two observations use code system 2.16.840.1.113883.6.1; "CHHDAR" uses
            // 2.16.840.1.113883.3.37.1.9.11.8.
            bo.U3BodyKoerperlaengeCm = GetInt16(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "3141-9", "2.16.840.1.113883.6.1", pCDA));
            bo.U3BodyKoerpergewichtG = GetDouble(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "3137-7", "2.16.840.1.113883.6.1", pCDA));
            bo.U3BodyKopfumfangCm = GetInt16(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "CHHDAR", "2.16.840.1.113883.3.37.1.9.11.8", pCDA));


            // Section "29308-4" holds one boolean observation and up to eight diagnosis entries.
            bo.U3BodyGesamteindruck = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("29308-4", "2.16.840.1.113883.6.1", "CHINPG", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            bo.U3BodyGesicherteDiagnose1 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 1, pCDA);
            bo.U3BodyGesicherteDiagnose2 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 2, pCDA);
            bo.U3BodyGesicherteDiagnose3 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 3, pCDA);
            bo.U3BodyGesicherteDiagnose4 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 4, pCDA);
            // These are the same "DISDX" observation and code system as the four lines above, with
            // group "V" instead of "G".
            bo.U3BodyVerdachtsdiagnose1 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 1, pCDA);
            bo.U3BodyVerdachtsdiagnose2 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 2, pCDA);
            bo.U3BodyVerdachtsdiagnose3 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 3, pCDA);
            bo.U3BodyVerdachtsdiagnose4 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 4, pCDA);


            bo.U3BodyGesicherteDiagnoseText1 = GetPatientDiagnosis(bo.U3BodyGesicherteDiagnose1);

            bo.U3BodyGesicherteDiagnoseText2 = GetPatientDiagnosis(bo.U3BodyGesicherteDiagnose2);
            bo.U3BodyGesicherteDiagnoseText3 = GetPatientDiagnosis(bo.U3BodyGesicherteDiagnose3);
            bo.U3BodyGesicherteDiagnoseText4 = GetPatientDiagnosis(bo.U3BodyGesicherteDiagnose4);
            
            // The Verdachtsdiagnose texts mirror the four lines above, mapping each stored "V"
            // code at the same position to its text field.
            bo.U3BodyVerdachtsdiagnoseText1 = GetPatientDiagnosis(bo.U3BodyVerdachtsdiagnose1);
            bo.U3BodyVerdachtsdiagnoseText2 = GetPatientDiagnosis(bo.U3BodyVerdachtsdiagnose2);
            bo.U3BodyVerdachtsdiagnoseText3 = GetPatientDiagnosis(bo.U3BodyVerdachtsdiagnose3);
            bo.U3BodyVerdachtsdiagnoseText4 = GetPatientDiagnosis(bo.U3BodyVerdachtsdiagnose4);

            // Section "INOJOP" supplies both the boolean observation "EDUIMM" and the date read on
            // the next line.
            bo.U3BodyAufklaerungUeberImpfungenErfolgt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", "EDUIMM", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            // GetVaccDate takes only the section code and code system, and it reports a missing
            // date as null rather than a default value.
            DateTime? vaccDate = CDAReaderHelper.GetVaccDate("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);
            // The next vaccination date is assigned only when a value came back. Otherwise
            // U3BodyNaechsterImpftermin keeps whatever the instance already held.
            if (vaccDate.HasValue)
                bo.U3BodyNaechsterImpftermin = vaccDate.Value;

            // The free-text remark comes from section "OTHREM" with observation "REMARK". The cast
            // keeps null as null, so a null result leaves the property null.
            bo.U3BodyBemerkungen = (string)CDAReaderHelper.GetSec1Obs1("OTHREM", "2.16.840.1.113883.3.37.1.9.10.3.1", "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            bo.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", pCDA);
            bo.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", pCDA);
            bo.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", pCDA);
            bo.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", pCDA);
            bo.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", pCDA);
            bo.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", pCDA);
            bo.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", pCDA);
            bo.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", pCDA);
            bo.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", pCDA);
            bo.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", pCDA);
            bo.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", pCDA);
            bo.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", pCDA);
            bo.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", pCDA);
            bo.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", pCDA);
            bo.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", pCDA);
            bo.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", pCDA);
            // The "date" value is fetched as text like the author fields above, then converted by
            // CDAReaderHelper.ToDateTime before being stored in bo.Date.
            bo.Date = CDAReaderHelper.ToDateTime(CDAReaderHelper.GetAuthorNodeValue("date", pCDA));
        }
    }
}
