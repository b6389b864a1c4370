/*
 * Fills the U2 examination object held by a KinderuntersuchungsheftBO from an XmlDocument, as one
 * part of the partial KinderuntersuchungsheftReader class. ReadDataForU2 takes the object from
 * pKUH.U2BOInstanz and lets ReadDocumentVersion see it first. It then assigns each property from
 * one CDAReaderHelper lookup into pCDA, so the only state the steps share is that object and the
 * document. Each lookup names its target by code and code-system pairs, one pair for each level in
 * the helper's name (section, organizer, nested organizer, observation), and the call site turns
 * the raw result into bool, string, Int16 or double. Diagnosis codes are read before their texts
 * because the texts are derived from the stored codes, and author, organisation and date values
 * come last from a separate keyed lookup.
 */
using System;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System.Xml;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    internal partial class KinderuntersuchungsheftReader
    {
        /// <summary>
        /// Fills the object already attached to pKUH instead of building a new one, and returns
        /// nothing. Assignments run top to bottom and nothing here is caught, so an exception on
        /// one line leaves every property above it set and every property below it untouched. The
        /// cast throws InvalidCastException when U2BOInstanz holds another type; when it holds
        /// null, the first property assignment fails with NullReferenceException unless
        /// ReadDocumentVersion has already thrown.
        /// </summary>
        internal static void ReadDataForU2(KinderuntersuchungsheftBO pKUH, XmlDocument pCDA)
        {
            // Local alias, so every later line writes to the same instance that pKUH exposes.
            U2BO lU2 = (U2BO)pKUH.U2BOInstanz;

            // Runs before any field lookup, with the same target object and document as the rest
            // of the method.
            ReadDocumentVersion(lU2, pCDA);

            // Four-string form: section code and code system, then observation code and code
            // system. Convert.ToBoolean(object) turns a null result into false, so a missing
            // observation reads the same as a recorded false. A string result other than "True" or
            // "False" (case-insensitive) would throw FormatException and stop the method here.
            lU2.U2BodyAtemstillstandKraempfe = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "BRTSTP", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));
            // Same section as the flag above; only the observation code differs. Each flag is an
            // independent query against pCDA, not a reuse of an earlier result.
            lU2.U2BodyTrinkenSchluckstoerungen = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "DFCSWL", "2.16.840.1.113883.3.37.1.9.11.3", pCDA));

            // Six-string form adds an organizer pair between the section and the observation.
            // Unlike its neighbours, this value is kept as a string, so the raw result is cast
            // rather than converted: null passes through as null, and a non-string result throws
            // InvalidCastException.
            lU2.U2BodyPathologischesKoerpergewicht = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.9.PATWGT", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            // Same section and organizer as the string value above, but read as bool; the
            // observation code alone picks the finding.
            lU2.U2BodyDisproportion = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.9.DISPRP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyAuffaellGesichtsausdruck = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.9.CSPMIN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            // Second organizer code within the same section. The section and code-system arguments
            // stay identical across this whole block, so only the organizer and observation codes
            // vary.
            lU2.U2BodyUnreifezeichen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MATSGN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.10.PRMSGN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyUebertragungszeichen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MATSGN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.10.PLPRSG", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            // Start of the longest run of sibling flags under one organizer. Each of the ten
            // properties down to U2BodyKephalhaematom is its own query with its own observation
            // code.
            lU2.U2BodyAuffaelligeBlaesse = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.CNCPAL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyCyanose = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.CYANOS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyVerstaerkterOderVerlaengerterIkterus = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.BSTICT", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyHaemangiom = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.HAEMAN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyPigmentanomalie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.PIGMAN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyOedem = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.EDEMA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyExsikkose = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.DEHYDR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyFistelDermalsinus = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.FISTUL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyHautverletzung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.SKNINJ", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyKephalhaematom = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.1.HDHAEM", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            // Eight-string form nests a second organizer inside the first, and both organizer
            // levels use the same code system here. The outer organizer code stays fixed for the
            // next several properties, while the inner code switches once, at
            // U2BodyPathAuskultationsbefund.
            lU2.U2BodyStridor = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.STRIDR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyStruma = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.STRUMA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyHerzgeraeusch = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.HRTNSE", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyHerzaktion = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.HTACSP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyFemoralispulsFehlt = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.1.NFMPSE", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // First query with the second inner organizer code under the same outer organizer. The
            // three properties from here to U2BodyAtemfrequenzstoerung share it.
            lU2.U2BodyPathAuskultationsbefund = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.2.PATHNS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            lU2.U2BodyDyspnoezeichen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.2.DYSPSN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyAtemfrequenzstoerung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.2.2.BRTRTD", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            // Back to the six-string form with a new organizer code; the seven properties down to
            // U2BodyAndererPathBefund share it.
            lU2.U2BodyMeteorismus = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.METEOM", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyNabelveraenderung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.NVABER", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyHernie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HERNIA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // Same path and observation code as U2BodyHernie above, but with an extra "L" argument
            // to an overload, and the result is cast to string instead of converted to bool. The
            // flag and this string are separate reads of one observation, so either can be filled
            // without the other: a null here leaves the string null while the flag may still be
            // true.
            lU2.U2BodyHernieRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HERNIA", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
            lU2.U2BodyLebervergroesserung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HGTLIV", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyMilzvergroesserung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.HGTSPL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyAnusAbnorm = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.ANUABN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyAndererPathBefund = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.3.OTHPTH", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            lU2.U2BodyHodenhochstand = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            // Same flag-and-string pairing as for the hernia: both are read from one observation
            // code, here under a different organizer.
            lU2.U2BodyHodenhochstandRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
            lU2.U2BodyAndereAnomalien = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.4.OTHABR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            // The inner organizer here uses a different code system from the other nested queries,
            // and this observation code lacks the prefix its neighbours carry. The result is kept
            // as a string, so it stays null when the helper returns null.
            lU2.U2BodyPathologischeSchaedelgroesse = (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "CRANSZ", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            lU2.U2BodyAuffaelligeKopfform = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "PE.6.1.CNCHDF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyFontanelle = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "PE.6.1.FONTCLS", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            // Flag-and-string pair again, now in the eight-string overload, which takes the extra
            // "L" argument just before the document.
            lU2.U2BodySchluesselbeinbruch = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.CLVBRK", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodySchluesselbeinbruchRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.CLVBRK", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);

            lU2.U2BodyFehlhaltung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.MLPSDY", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyDeformierung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.DEFORM", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodySpaltbildung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.2.GAPCRE", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            // Two flag-and-string pairs in a row under one inner organizer. Each string is read
            // from the same observation code as the flag just before it.
            lU2.U2BodyOrtolaniZeichPos = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPAMB", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.3.ORTSGN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyOrtolaniZeichPosRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPAMB", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.3.ORTSGN", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);
            lU2.U2BodyAndereDysplasiezeich = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPAMB", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.3.OTHDYP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyAndereDysplasiezeichRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "HIPAMB", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.3.OTHDYP", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);

            // Four flags under one inner organizer code, each a separate query.
            lU2.U2BodyAbnGelenkbeweglichkeit = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.4.ARTMAN", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyFehlbildung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.4.DYSPLA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyFehlhaltOderDeformierung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.4.MLPSDF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyFraktur = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.6.4.FRACTR", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            // New outer organizer code. The inner code changes for each group (two, two, two and
            // one properties) while the section and outer organizer stay fixed.
            lU2.U2BodyMotilitaetsstoerung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.MOTILD", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyAnomalie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.1.ANORMY", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            lU2.U2BodyLippenKieferGaumenspalte = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "MOUFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.2.HARLIP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyGrosseZunge = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "MOUFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.2.BGTONG", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            // Another flag followed by an "L" string from the same observation code.
            lU2.U2BodyNaseUndurchgaengig = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NOSFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.3.NOSNIT", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyNaseUndurchgaengigRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "NOSFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.3.NOSNIT", "2.16.840.1.113883.3.37.1.9.11.4", "L", pCDA);

            lU2.U2BodyFehlbildungDesOhres = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.7.4.NAURCP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            // Two string values followed by two flags under one organizer. The strings are cast,
            // not converted, so they stay null when nothing is returned.
            lU2.U2BodyHyperHypotonie = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.BPQUAL", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            lU2.U2BodyVerhalten = (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.PMTRSP", "2.16.840.1.113883.3.37.1.9.11.4", pCDA);
            lU2.U2BodyKonstAsymmetrie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.ASTNRF", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyPeriphereLaehmung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "PE.8.PRPPLY", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));

            // Different section code. The two flags below use different observation code systems
            // from each other, so the code-system argument has to match each code individually.
            lU2.U2BodyErweitertesNeugeborenenScreeningDurchgefuehrt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "EHNNSA", "2.16.840.1.113883.3.37.1.9.11.4", pCDA));
            lU2.U2BodyRachitisFluoridprophylBespr = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "FLPRST", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));

            // Here the section and observation codes share one code system, unlike the sections
            // above. The raw results go through GetInt16 and GetDouble from this partial class
            // instead of Convert, so their handling of an absent or non-numeric value decides what
            // ends up here. U2BodyKoerperlaengeCm and U2BodyKopfumfangCm are stored as Int16, and
            // U2BodyKoerpergewichtG as double.
            lU2.U2BodyKoerperlaengeCm = GetInt16(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "3141-9", "2.16.840.1.113883.6.1", pCDA));
            lU2.U2BodyKoerpergewichtG = GetDouble(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "3137-7", "2.16.840.1.113883.6.1", pCDA));
            lU2.U2BodyKopfumfangCm = GetInt16(CDAReaderHelper.GetSec1Obs1("10210-3", "2.16.840.1.113883.6.1", "CHHDAR", "2.16.840.1.113883.3.37.1.9.11.8", pCDA));


            // Flag from another section; Convert.ToBoolean again maps a null result to false.
            lU2.U2BodyGesamteindruck = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("29308-4", "2.16.840.1.113883.6.1", "CHINPG", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            // GetSec1Obs1VG reads one observation code eight times, differing only in the letter
            // ("G" or "V") and the index 1 to 4. Each combination fills the property with the
            // matching name and number, giving four slots per letter. Each result is cast to
            // string, so a null result leaves its property null.
            lU2.U2BodyGesicherteDiagnose1 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 1, pCDA);
            lU2.U2BodyGesicherteDiagnose2 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 2, pCDA);
            lU2.U2BodyGesicherteDiagnose3 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 3, pCDA);
            lU2.U2BodyGesicherteDiagnose4 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "G", 4, pCDA);
            // Same observation as the four reads above; only the letter changes, to "V".
            lU2.U2BodyVerdachtsdiagnose1 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 1, pCDA);
            lU2.U2BodyVerdachtsdiagnose2 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 2, pCDA);
            lU2.U2BodyVerdachtsdiagnose3 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 3, pCDA);
            lU2.U2BodyVerdachtsdiagnose4 = (string)CDAReaderHelper.GetSec1Obs1VG("29308-4", "2.16.840.1.113883.6.1", "DISDX", "2.16.840.1.113883.5.4", "V", 4, pCDA);

            // Must run after the eight code reads above. GetPatientDiagnosis receives the value
            // just stored in the matching code property, not a fresh query of pCDA, so moving
            // these lines earlier would pass whatever those properties held before this method
            // ran.
            lU2.U2BodyGesicherteDiagnoseText1 = GetPatientDiagnosis(lU2.U2BodyGesicherteDiagnose1);
            lU2.U2BodyGesicherteDiagnoseText2 = GetPatientDiagnosis(lU2.U2BodyGesicherteDiagnose2);
            lU2.U2BodyGesicherteDiagnoseText3 = GetPatientDiagnosis(lU2.U2BodyGesicherteDiagnose3);
            lU2.U2BodyGesicherteDiagnoseText4 = GetPatientDiagnosis(lU2.U2BodyGesicherteDiagnose4);
            lU2.U2BodyVerdachtsdiagnoseText1 = GetPatientDiagnosis(lU2.U2BodyVerdachtsdiagnose1);
            lU2.U2BodyVerdachtsdiagnoseText2 = GetPatientDiagnosis(lU2.U2BodyVerdachtsdiagnose2);
            lU2.U2BodyVerdachtsdiagnoseText3 = GetPatientDiagnosis(lU2.U2BodyVerdachtsdiagnose3);
            lU2.U2BodyVerdachtsdiagnoseText4 = GetPatientDiagnosis(lU2.U2BodyVerdachtsdiagnose4);

            // The remarks come from their own section and code system and are kept as a string.
            lU2.U2BodyBemerkungen = (string)CDAReaderHelper.GetSec1Obs1("OTHREM", "2.16.840.1.113883.3.37.1.9.10.3.1", "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            // Author fields use GetAuthorNodeValue with a plain-text key instead of code pairs.
            // The key has to match what the helper expects, and nothing in this method checks it.
            lU2.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", pCDA);
            lU2.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", pCDA);
            lU2.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", pCDA);
            lU2.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", pCDA);
            lU2.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", pCDA);
            lU2.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", pCDA);
            lU2.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", pCDA);
            lU2.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", pCDA);
            lU2.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", pCDA);

            // Organisation fields come from the same GetAuthorNodeValue helper, told apart from
            // the author fields only by the "org" prefix in the key.
            lU2.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", pCDA);
            lU2.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", pCDA);
            lU2.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", pCDA);
            lU2.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", pCDA);
            lU2.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", pCDA);
            lU2.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", pCDA);
            lU2.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", pCDA);
            // The only keyed value that is converted, through CDAReaderHelper.ToDateTime; the
            // others are assigned exactly as returned.
            lU2.Date = CDAReaderHelper.ToDateTime(CDAReaderHelper.GetAuthorNodeValue("date", pCDA));

        }
    }
}
