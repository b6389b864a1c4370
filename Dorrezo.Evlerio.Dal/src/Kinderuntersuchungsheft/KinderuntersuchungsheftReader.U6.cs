/*
 * Fills the U6 examination object of a child-examination record from an XML document in one static
 * pass. ReadDataForU6 takes the U6 object from the record and calls ReadDocumentVersion. It then
 * reads each finding by passing chains of code and dotted-root string pairs to CDAReaderHelper,
 * and converts each result to bool, string, number or date. The coded diagnoses are read before
 * their display texts, which GetPatientDiagnosis derives from them. Author, organization and date
 * values come last through keyed author-node lookups, and nothing is returned: every result is a
 * property write on the U6 object.
 */
using System;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    internal partial class KinderuntersuchungsheftReader
    {
        /// <summary>
        /// Reads every U6 field from pCDA into pKUH.U6BOInstanz. There is no try/catch, so a failed
        /// conversion or cast on any line ends the method. Properties assigned before that line
        /// stay written and later ones stay untouched, so a caller that catches the exception holds
        /// a partly filled object. The only values that depend on earlier reads in this method are
        /// the diagnosis texts near the end.
        /// </summary>
        internal static void ReadDataForU6(Dorrezo.Evlerio.Beo.MutterKindPaket.KinderuntersuchungsheftBO pKUH,
                System.Xml.XmlDocument pCDA)
        {
            // The caller sees the result only through the object held here, which comes from pKUH.
            // If U6BOInstanz is null, the first property write throws NullReferenceException.
            Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO lU6KB = pKUH.U6BOInstanz;

            // Called unqualified with the same target object and document as every read below, and
            // before any of them.
            ReadDocumentVersion(lU6KB, pCDA);

            // The ASKFND lines pass a section code with its root, then an observation code with
            // its root. Every boolean field here goes through Convert.ToBoolean(object). A null
            // result gives false and a bool passes through unchanged. A string must read "true" or
            // "false" in any letter case, so "True" gives true, while "1" throws FormatException
            // and stops the whole method.
            lU6KB.U6BodyKrampfanfaelle = System.Convert.ToBoolean(
               Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "CRPBOU", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            lU6KB.U6BodyTrinkenSchluckstoerungen = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "DFCVOR", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            lU6KB.U6BodyAbnormeStuehle = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ABNSTOL", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            lU6KB.U6BodyMiktionsstoerungen = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "MICTDO", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            lU6KB.U6BodyGehaeufteInfektionen = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "PLDINF", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            lU6KB.U6BodyBlickkontaktFehlt = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "NVWCTC", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            lU6KB.U6BodyVerzoegerteSprachentwicklung = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "RTSPPG", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            lU6KB.U6BodyReaktionAufLeiseGeraeuscheFehlt = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "RCTNOI", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            lU6KB.U6BodyStereotypien = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "STERTP", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            // Read as a string, unlike the flags around it. The explicit cast passes null through
            // and throws InvalidCastException for any non-string object. This three-pair form puts
            // an organizer code and root, here BDYDIM, between the section pair and the
            // observation pair.
            lU6KB.U6BodyPathologischesKoerpergewicht = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.9.PATWGT", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            // The six skin lines share section COMCDF and organizer SKNFND and differ only in the
            // PE.1 observation code. Adding a skin finding means copying one line and changing
            // that code and the target property.
            lU6KB.U6BodyAuffaelligeBlaesse = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.CNCPAL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyCyanose = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.CYANOS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyPigmentanomalie = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.PIGMAN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyHaematom = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.HAEMTM", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyErnsteVerletzungsfolgen = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.SVIJCS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyChronEntzuendHautveraender = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.FLSKNC", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // Four-pair form: section, outer organizer CHSTOG, inner organizer NCKHRT, then the
            // observation. The neck and heart lines through the femoral pulse differ only in their
            // PE.2.1 observation code.
            lU6KB.U6BodyStridor = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.STRIDR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyStruma = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.STRUMA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyHerzgeraeusch = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.HRTNSE", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyHerzaktion = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.HTACSP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyHerzspitzenstoss = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.DPLHBT", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyFemoralispulsFehlt = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.NFMPSE", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // Same outer organizer CHSTOG, but the inner organizer is LNGFND. The PE.2.2 codes
            // must stay paired with LNGFND, because both organizer levels are part of the path
            // handed to the helper.
            lU6KB.U6BodyPathAuskultationsbefund = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.2.PATHNS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyDyspnoezeichen = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.2.DYSPSN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // The abdomen findings return to the three-pair form with organizer ADOFND.
            lU6KB.U6BodyHernie = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HERNIA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // Same path as the Hernie flag above, plus an extra "L" argument before the document,
            // which picks a different helper overload by argument count. The result is kept as a
            // string, so a null result leaves the side null instead of failing.
            lU6KB.U6BodyHernieRechtsLinks = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1(
                    "COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1",    // Kinderuntersuchungsheft
                    "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1",    // Befund Abdomen
                    "PE.3.HERNIA", "2.16.840.1.113883.3.37.1.9.11.4", // Hernie
                    "L", pCDA);
            lU6KB.U6BodyLebervergroesserung = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HGTLIV", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyMilzvergroesserung = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HGTSPL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyAndererPathBefund = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.OTHPTH", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // The genital findings use organizer SEXORG in the three-pair form.
            lU6KB.U6BodyHodenhochstand = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // The undescended-testis side is built like the hernia side: the path of the boolean
            // line above plus "L", stored as a string.
            lU6KB.U6BodyHodenhochstandRechtsLinks = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
            lU6KB.U6BodyAndereAnomalie = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.OTHABR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // The skeleton findings start in the three-pair form under organizer SKELET. The
            // skull, spine, hip and limb lines after it add an inner organizer under the same
            // SKELET.
            lU6KB.U6BodyRachitischezeichen = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.RACHSG", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // The CRANIU inner organizer uses a root ending 11.13.1, unlike the 13.1.1 root of the
            // other inner organizers. Each pair is passed exactly as written, so the two roots
            // must not be unified when editing these lines.
            lU6KB.U6BodyAuffaelligeKopfumfang = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "PE.6.1.CNCHAR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyAuffaelligeKopfform = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "PE.6.1.CNCHDF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // The spine and chest lines use inner organizer CHSTSP, with the same section and
            // outer organizer as the skull lines above.
            lU6KB.U6BodyBeweglichkeitDerWirbelsaeule = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.RDMSPN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyFehlbildungFehlhaltungBrustkorb = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.MLPSDY", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // The hip findings use inner organizer HIPAMB. The next line reads the side string
            // from the same PE.6.3 path, with "L" added.
            lU6KB.U6BodyDysplasieOderLuxationszeichen = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPAMB", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.3.DYSLXS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyDysplasieOderLuxationszeichenRechtsLinks = (string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPAMB", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.3.DYSLXS", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
            // The limb findings use inner organizer EXTREM with observation PE.6.4.MLPSDY. The
            // suffix MLPSDY also appears under CHSTSP on the chest line, so only the organizer and
            // the PE number tell the two apart.
            lU6KB.U6BodyFehlbildungFehlhaltungGliedmassen = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.4.MLPSDY", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // The eye lines up to the anomaly flag share SNSORG and EYEFND. Only strabismus also
            // gets a side string, read with "L".
            lU6KB.U6BodyFixierungBlickverfolgungFehlt = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.NOEFIX", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyMotilitaetsstoerung = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.MOTILD", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyPupillenreflexeFehlen = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.NOPLRF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodySchielen = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.STRABM", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodySchielenRechtsLinks = (string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.STRABM", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
            lU6KB.U6BodyAnomalie = System.Convert.ToBoolean(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.ANORMY", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // The hearing reaction uses inner organizer EARFND under the same SNSORG. Its side
            // string follows on the next line, with the same path plus "L".
            lU6KB.U6BodyHoerreaktionFehlt = System.Convert.ToBoolean(
               Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.4.NAURCP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyHoerreaktionFehltRechtsLinks = (string)Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.4.NAURCP", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
            // The motor findings use organizer MONSFN in the three-pair form. Most are flags, but
            // Bewegung and HyperHypotonie below are read from the same organizer as text.
            lU6KB.U6BodyKoordiniertesKrabbeln = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.NCOCRW", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyHochziehenZumStehenFehlt = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.NPULUP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyFreierSitzMitGerademRuecken = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.NFRSEA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU6KB.U6BodyGezieltesGreifen = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.NTCTHF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // Stored as text without any parsing, so whatever string the helper returns lands in
            // the property as is.
            lU6KB.U6BodyBewegung = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.PMTRSP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            lU6KB.U6BodyKonstanteAsymmetrie = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.ASTNRF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // Also taken as a string through a cast, like Bewegung above.
            lU6KB.U6BodyHyperHypotonie = (string)
                 Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.BPSGQL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            // The ADDFND section pairs with an observation root ending 11.6, as do the INOJOP
            // reads and the overall-impression read further down.
            lU6KB.U6BodyKeineAltersgemErnaehrung = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "NAACDT", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            // Another plain flag from ADDFND. A null helper result becomes false.
            lU6KB.U6BodyRachitisFluoridprophylaxe = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "RACHST", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            // The flag for PARDPL. Its comment is read from the same observation two lines below.
            lU6KB.U6BodyElternUnzufrieden = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "PARDPL", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            // Repeats the observation code of the flag above with an extra "text" argument. The
            // flag and the comment therefore come from two separate reads of the same observation.
            lU6KB.U6BodyKommentarZuElternUnzufrieden = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "PARDPL", "2.16.840.1.113883.3.37.1.9.11.6", "text", pCDA);
            // Same pattern as the parents' concern: a flag from DVDSFD, then its comment read with
            // "text".
            lU6KB.U6BodyFrueherkennungsuntersuchung = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "DVDSFD", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            lU6KB.U6BodyKommentarZuFrueherkennung = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "DVDSFD", "2.16.840.1.113883.3.37.1.9.11.6", "text", pCDA);
            // Length, weight and head circumference share section "10210-3". The raw result passes
            // through GetInt16 here and GetDouble for weight, both called unqualified. How an
            // empty or missing value ends up is decided in those methods, not by
            // Convert.ToBoolean.
            lU6KB.U6BodyKoerperlaengeCm = GetInt16(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "3141-9", "2.16.840.1.113883.6.1", pCDA));
            lU6KB.U6BodyKoerpergewichtG = GetDouble(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "3137-7", "2.16.840.1.113883.6.1", pCDA));
            // Uses the same section as the two lines above, but its observation root ends 11.8
            // rather than matching theirs.
            lU6KB.U6BodyKopfumfangCm = GetInt16(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "CHHDAR", "2.16.840.1.113883.3.37.1.9.11.8", pCDA));
            // Section "29308-4" also holds the diagnoses below. This line reads only the
            // overall-impression flag from it.
            lU6KB.U6BodyGesamteindruck = System.Convert.ToBoolean(
               Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("29308-4", "2.16.840.1.113883.6.1", "CHINPG", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            // The VG form adds a letter and a position. "G" is read at positions 1 to 4 here, and
            // "V" likewise below, so each of the eight fields holds one slot. A fifth diagnosis
            // would need another call with position 5 and a matching property.
            lU6KB.U6BodyGesicherteDiagnose1 = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 1, pCDA);
            lU6KB.U6BodyGesicherteDiagnose2 = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 2, pCDA);
            lU6KB.U6BodyGesicherteDiagnose3 = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 3, pCDA);
            lU6KB.U6BodyGesicherteDiagnose4 = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 4, pCDA);
            // Same call with "V" instead of "G". Fields 1 to 4 map to positions 1 to 4.
            lU6KB.U6BodyVerdachtsdiagnose1 = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 1, pCDA);
            lU6KB.U6BodyVerdachtsdiagnose2 = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 2, pCDA);
            lU6KB.U6BodyVerdachtsdiagnose3 = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 3, pCDA);
            lU6KB.U6BodyVerdachtsdiagnose4 = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 4, pCDA);
            // These texts read back the code properties set above, so all eight VG reads must stay
            // before this block. Moving it earlier would hand GetPatientDiagnosis values from
            // before this method ran.
            lU6KB.U6BodyGesicherteDiagnoseText1 = GetPatientDiagnosis(lU6KB.U6BodyGesicherteDiagnose1);
            lU6KB.U6BodyGesicherteDiagnoseText2 = GetPatientDiagnosis(lU6KB.U6BodyGesicherteDiagnose2);
            lU6KB.U6BodyGesicherteDiagnoseText3 = GetPatientDiagnosis(lU6KB.U6BodyGesicherteDiagnose3);
            lU6KB.U6BodyGesicherteDiagnoseText4 = GetPatientDiagnosis(lU6KB.U6BodyGesicherteDiagnose4);
            lU6KB.U6BodyVerdachtsdiagnoseText1 = GetPatientDiagnosis(lU6KB.U6BodyVerdachtsdiagnose1);
            lU6KB.U6BodyVerdachtsdiagnoseText2 = GetPatientDiagnosis(lU6KB.U6BodyVerdachtsdiagnose2);
            lU6KB.U6BodyVerdachtsdiagnoseText3 = GetPatientDiagnosis(lU6KB.U6BodyVerdachtsdiagnose3);
            lU6KB.U6BodyVerdachtsdiagnoseText4 = GetPatientDiagnosis(lU6KB.U6BodyVerdachtsdiagnose4);
            // Section INOJOP carries both immunization flags and the next vaccination date below.
            lU6KB.U6BodyAufklaerungUeberImpfungenErfolgt = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", "EDUIMM", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            // A plain flag. If the helper returns null, it becomes false, not an unknown state.
            lU6KB.U6BodyImpfungenErfolgt = System.Convert.ToBoolean(
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", "IMMAGE", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            // GetVaccDate takes only the section pair, with no observation code, and returns a
            // nullable date.
            DateTime? lDate = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetVaccDate("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);
            // When no date comes back, the property is left alone and keeps whatever value it held
            // before this method ran.
            if (lDate != null)
            {
                // The cast unwraps the nullable and cannot throw here, because of the null check
                // above.
                lU6KB.U6BodyNaechsterImpftermin = (DateTime)lDate;
            }
            // The remarks are free text from section OTHREM. A null result stays null.
            lU6KB.U6BodyBemerkungen = (string)
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetSec1Obs1("OTHREM", "2.16.840.1.113883.3.37.1.9.10.3.1", "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            // jetzt die Gemeinsamkeiten
            lU6KB.AuthorID_Root = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author id root", pCDA);
            // Each author field is a separate GetAuthorNodeValue call on the same document, and
            // the calls differ only in their key string.
            lU6KB.AuthorID_Ext = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author id ext", pCDA);
            lU6KB.AuthorTitle = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author title", pCDA);
            lU6KB.AuthorFirstName = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author first name", pCDA);
            lU6KB.AuthorLastName = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author last name", pCDA);
            lU6KB.AuthorAddress = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author address", pCDA);
            lU6KB.AuthorPostalCode = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author postal code", pCDA);
            lU6KB.AuthorCity = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author city", pCDA);
            lU6KB.AuthorPhone = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("author phone", pCDA);

            // The organization values go through the same author-node helper, with keys starting
            // with "org".
            lU6KB.OrgID_Root = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("org id root", pCDA);
            lU6KB.OrgID_Ext = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("org id ext", pCDA);
            lU6KB.OrgName = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("org name", pCDA);
            lU6KB.OrgAddress = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("org address", pCDA);
            lU6KB.OrgPostalCode = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("org postal code", pCDA);
            lU6KB.OrgCity = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("org city", pCDA);
            lU6KB.OrgPhone = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("org phone", pCDA);

            // The document date is also fetched as an author-node value and converted by
            // CDAReaderHelper.ToDateTime. It is the last write, so an exception here leaves every
            // other property already filled.
            lU6KB.Date = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.ToDateTime(Dorrezo.Evlerio.Dal.MutterKindPaket.CDAReaderHelper.GetAuthorNodeValue("date", pCDA));


        }
    }
}
