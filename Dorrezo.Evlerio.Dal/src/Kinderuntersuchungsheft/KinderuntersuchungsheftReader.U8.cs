/*
 * Copies one child examination record out of a CDA XML document into the U8 object held by the
 * given KUH object, changing that object in place and returning nothing. The single static method
 * first calls ReadDocumentVersion, then fills each property from one lookup through
 * CDAReaderHelper, passing the whole XmlDocument on every call. Most lookups name a section,
 * optional grouping levels and an observation by pairs of code and code-system strings; their
 * results become flags through Convert.ToBoolean or texts through a string cast. Symptom flags,
 * body findings with side details, extra findings, measurements, diagnoses, vaccination data,
 * remarks and author and organisation details are read in that order. The only ordering rule
 * within the method is that the diagnosis texts are derived from the diagnosis codes read just
 * before them.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    /// <summary>
    /// all methods to read data from a cda-file in the KUH are collected in this class
    /// </summary>
    internal partial class KinderuntersuchungsheftReader
    {
        #region U8

        /// <summary>
        /// reads from the cda-file the data for the U8-form of the child examination
        /// </summary>
        /// <param name="pKUH">this object will take the data</param>
        /// <param name="pCDA">the complete CDA-Data as XmlDocument</param>
        internal static void ReadDataForU8(KinderuntersuchungsheftBO pKUH, XmlDocument pCDA)
        {
            // alle felder
            U8BO objectU8 = pKUH.U8BOInstanz;

            // Runs before any field is read and writes into the same U8 object, using the same
            // document that every later lookup searches again from the top.
            ReadDocumentVersion(objectU8, pCDA);

            // Titel SYMPTOME
            objectU8.U8BodyKrampfanfaelle =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                              , "CRPBOU", "2.16.840.1.113883.3.37.1.9.11.3"
                                              , pCDA)
                );

            // Each symptom flag uses the same section pair as the line above and changes only the
            // third argument, the observation code; all seven symptom flags share the code system
            // string in the fourth argument. Convert.ToBoolean(object) turns a null result into
            // false, so a missing observation reads as an unset flag. A string result other than
            // true or false in any letter case, for example "1", makes it throw FormatException,
            // which stops the rest of the read and leaves the object partly filled.
            objectU8.U8BodyMiktionsstoerungen =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                              , "MICTDO", "2.16.840.1.113883.3.37.1.9.11.3"
                                              , pCDA)
                );

            // Same pattern as the previous flag; only the observation code differs, so adding a
            // symptom means copying a block and changing that one string.
            objectU8.U8BodyGehaeufteInfektionen =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                              , "PLDINF", "2.16.840.1.113883.3.37.1.9.11.3"
                                              , pCDA)
                );

            objectU8.U8BodyAltersgemaesseSpracheFehlt =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                              , "NAPSPC", "2.16.840.1.113883.3.37.1.9.11.3"
                                              , pCDA)
                );

            // The observation codes are compared as plain strings, so the compiler cannot catch a
            // typo here; a wrong code would most likely surface as a flag that is always false.
            objectU8.U8BodyAussprachestoerungen =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                              , "SPCDFS", "2.16.840.1.113883.3.37.1.9.11.3"
                                              , pCDA)
                );

            objectU8.U8BodyVerhaltensauffaelligkeiten =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                              , "BEHCNP", "2.16.840.1.113883.3.37.1.9.11.3"
                                              , pCDA)
                );

            // Last of the symptom flags in this section; the next block moves to the three-level
            // helper with a different section code.
            objectU8.U8BodyUngeschicklichkeit =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Obs1("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                              , "CNPMCL", "2.16.840.1.113883.3.37.1.9.11.3"
                                              , pCDA)
                );

            // Titel KöRPERLICHER UNTERSUCHUNGSBEFUND

            objectU8.U8BodyPathologischesKoerpergewicht =
                (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                              , "BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                              , "PE.9.PATWGT", "2.16.840.1.113883.3.37.1.9.11.4"
                                              , pCDA);

            // Like the weight field before it, this value stays text rather than becoming a flag:
            // a null result stays null after the cast, while a result of any type other than
            // string would throw InvalidCastException.
            objectU8.U8BodyPathologischeKoerpergroesse =
                (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                              , "BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                              , "PE.9.PATHGT", "2.16.840.1.113883.3.37.1.9.11.4"
                                              , pCDA);

            // Same section and grouping pair as the two text fields above, but this observation is
            // converted to a flag, so the same helper serves both kinds of value and only the
            // conversion around it decides the property type.
            objectU8.U8BodyDisproportion =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.9.DISPRP", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Starts the group of six skin-related flags that all share the SKNFND grouping pair;
            // within that group only the observation code in the fifth argument changes.
            objectU8.U8BodyAuffaelligeBlaesse =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.1.CNCPAL", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Follows the skin pattern: section pair, SKNFND grouping pair, then the observation
            // pair whose code system string differs from those of the section and the grouping.
            objectU8.U8BodyCyanose =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.1.CYANOS", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            objectU8.U8BodyPigmentanomalie =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.1.PIGMAN", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // The grouping and observation pairs are passed in the order of the levels named in
            // the helper, section first and observation last; swapping two pairs would search at
            // the wrong level.
            objectU8.U8BodyHaematom =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.1.HAEMTM", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            objectU8.U8BodyErnsteVerletzungsfolge =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.1.SVIJCS", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Last flag of the SKNFND group; the next block needs one more grouping level and
            // therefore the four-level helper.
            objectU8.U8BodyHautveraenderung =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.1.FLSKNC", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // The four-level helper takes two grouping pairs between section and observation, here
            // CHSTOG then NCKHRT, in the order the levels appear in its name. Both grouping pairs
            // use the same code system string.
            objectU8.U8BodyStruma =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.2.1.STRUMA", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Same CHSTOG and NCKHRT grouping as the flag above; only the observation code
            // changes.
            objectU8.U8BodyHerzgeraeusch =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.2.1.IDPHTB", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            objectU8.U8BodyRhythmusstoerungen =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.2.1.HTRHYD", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // The observation codes in this group all start with PE.2.1, matching the shared
            // CHSTOG and NCKHRT path; an observation listed under another grouping would not be
            // found through this path.
            objectU8.U8BodyHerzspitzenstoss =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.2.1.DPLHBT", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Last of the five flags under the NCKHRT grouping.
            objectU8.U8BodyPulsdifferenz =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.2.1.PDFALA", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Keeps the outer CHSTOG grouping but switches the inner one to LNGFND, so these two
            // flags are looked up under a different inner group of the same outer group.
            objectU8.U8BodyPathAuskultationsbefund =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.2.2.PATHNS", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Shares the CHSTOG and LNGFND path with the flag above.
            objectU8.U8BodyDyspnoezeichen =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.2.2.DYPSST", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // ITEM 3
            objectU8.U8BodyHernie =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.3.HERNIA", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );
            // Uses exactly the same section, grouping and observation pairs as the Hernie flag
            // just above, with an extra "L" argument before the document; the result is cast to
            // string and kept as text in a separate property. A flag and its side text therefore
            // come from one observation, and both calls must be changed together if its codes
            // change.
            objectU8.U8BodyHernieRechtsLinks =
                (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                      , "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                      , "PE.3.HERNIA", "2.16.840.1.113883.3.37.1.9.11.4"
                                                      , "L", pCDA);

            // Back to the plain three-level form under the ADOFND grouping.
            objectU8.U8BodyLebervergroesserung =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.3.HGTLIV", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            objectU8.U8BodyMilzvergroesserung =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.3.HGTSPL", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Last of the four ADOFND flags.
            objectU8.U8BodyAndererPathBefund =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.3.OTHPTH", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Starts the SEXORG grouping; this flag is paired with the side text read on the next
            // statement.
            objectU8.U8BodyHodenhochstand =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );
            // Same observation as the flag above, read again with the "L" argument and kept as
            // text; a null result leaves the property null.
            objectU8.U8BodyHodenhochstandRechtsLinks =
                (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                      , "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                      , "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4"
                                                      , "L", pCDA);

            objectU8.U8BodyPhimose =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.4.PHIMOS", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Last SEXORG flag.
            objectU8.U8BodyAndereAnomalie =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.4.OTHABR", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // The grouping code CNPURI also appears at the end of the observation code, so this
            // group holds this one flag.
            objectU8.U8BodyAuffaelligerHarnbefund =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "CNPURI", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.5.CNPURI", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Unlike the other grouping pairs, the inner grouping CRANIU comes with a different
            // code system string (ending 11.13.1), so copying the usual grouping code system here
            // would address a different level.
            objectU8.U8BodyAbnormalerKopfumfang =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1"
                                                  , "PE.6.1.HDARAN", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Same outer SKELET grouping as above, with the inner CHSTSP pair using the usual
            // grouping code system again.
            objectU8.U8BodyFehlbildungOderFehlhaltung =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.6.2.MLPSDY", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Third SKELET flag, under the inner EXTREM grouping.
            objectU8.U8BodyXBeineOderOBeine =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.6.4.RGHTSH", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Starts the SNSORG groupings; the EYEFND inner group carries several flags and two
            // side texts.
            objectU8.U8BodySchielen =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.7.1.STRABM", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );
            // Side text for the observation read just above, using the same four pairs plus "L";
            // the string cast keeps null as null.
            objectU8.U8BodySchielenRechtsLinks =
                (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                      , "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                      , "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                      , "PE.7.1.STRABM", "2.16.840.1.113883.3.37.1.9.11.4"
                                                      , "L", pCDA);

            // Same EYEFND path, different observation code and no side text.
            objectU8.U8BodyAuffaelligeKopfhaltung =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.7.1.CNCHDP", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Another EYEFND flag that has its own side text on the next statement.
            objectU8.U8BodySehschwaeche =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.7.1.ABLYBL", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );
            // Side text for the observation read just above, read the same way as the other side
            // texts.
            objectU8.U8BodySehschwaecheRechtsLinks =
                (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                      , "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                      , "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                      , "PE.7.1.ABLYBL", "2.16.840.1.113883.3.37.1.9.11.4"
                                                      , "L", pCDA);

            // Same outer SNSORG grouping, inner grouping switched to MOUFND for the two flags that
            // follow.
            objectU8.U8BodyKaries =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "MOUFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.7.2.CARIES", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Shares the MOUFND path with the flag above.
            objectU8.U8BodyKieferUndOderZahlstellungsanomalie =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "MOUFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.7.2.JAWANO", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Single flag under the NOSFND inner grouping.
            objectU8.U8BodyBehinderteNasenatmung =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "NOSFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.7.3.HNOBRT", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // EARFND inner grouping; paired with a side text read next from the same observation.
            objectU8.U8BodyBeeintraechtigesHoervermoegen =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.7.4.HNHEAR", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );
            // Side text for the EARFND observation above, with the same four pairs plus "L".
            objectU8.U8BodyBeeintraechtigesHoervermoegenRechtsLinks =
                (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                      , "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                      , "EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                      , "PE.7.4.HNHEAR", "2.16.840.1.113883.3.37.1.9.11.4"
                                                      , "L", pCDA);

            // MONSFN is read through the three-level helper, so it has no inner grouping pair,
            // unlike the SNSORG and SKELET groups before it.
            objectU8.U8BodyGangasymmetrie =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.8.ASYCOU", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Same MONSFN path; only the observation code changes.
            objectU8.U8BodyUnsicheresGleichgewicht =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.8.NSSTCE", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // This MONSFN flag is paired with a side text read on the next statement.
            objectU8.U8BodyEinbeinstandWenigerAls3Sek =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.8.LT3S1L", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );
            // Side text for the observation above; being a three-level lookup, it takes one
            // grouping pair before the observation pair and the "L" argument.
            objectU8.U8BodyEinbeinstandWenigerAls3SekRechtsLinks =
                (string)CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                      , "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                      , "PE.8.LT3S1L", "2.16.840.1.113883.3.37.1.9.11.4"
                                                      , "L", pCDA);

            objectU8.U8BodySchielen =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.7.1.STRABM", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );
            objectU8.U8BodySchielenRechtsLinks =
                (string)CDAReaderHelper.GetSec1Org1Org2Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                      , "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                      , "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                      , "PE.7.1.STRABM", "2.16.840.1.113883.3.37.1.9.11.4"
                                                      , "L", pCDA);

            // Remaining MONSFN flags; same section and grouping pair as the flags before the two
            // repeated SNSORG statements.
            objectU8.U8BodyKonstanteAsymmetrie =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.8.ASTNRF", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // Last flag of the body findings section.
            objectU8.U8BodyMuskelschwaeche =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Org1Obs1("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1"
                                                  , "PE.8.MUSADN", "2.16.840.1.113883.3.37.1.9.11.4"
                                                  , pCDA)
                );

            // ADDITIONAL_FINDINGS

            objectU8.U8BodyFluoridprophylNichtFortgefuehrt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND"
                , "2.16.840.1.113883.3.37.1.9.10.3.1", "FLPRST", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            // The ADDFND flags use a different observation code system string (ending 11.6) from
            // the body findings, so codes cannot be moved between these blocks without changing
            // it.
            objectU8.U8BodyElternUnzufrieden = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND"
                , "2.16.840.1.113883.3.37.1.9.10.3.1", "PARDPL", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            // Same section and observation as the flag above, with an extra "text" argument; the
            // result is taken as a string, so the flag and its comment come from one observation
            // and a missing observation leaves the comment null.
            objectU8.U8BodyKommentarZuElternUnzufrieden = (string)CDAReaderHelper.GetSec1Obs1("ADDFND"
                , "2.16.840.1.113883.3.37.1.9.10.3.1", "PARDPL", "2.16.840.1.113883.3.37.1.9.11.6", "text", pCDA);
            // Another flag that has a comment read from the same observation on the next
            // statement.
            objectU8.U8BodyFrueherkennungsuntersuchung = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1("ADDFND"
                , "2.16.840.1.113883.3.37.1.9.10.3.1", "DVDSFD", "2.16.840.1.113883.3.37.1.9.11.6", pCDA));
            // Uses the same "text" argument and string cast as the other comment, so a missing
            // observation leaves this property null.
            objectU8.U8BodyKommentarZuFrueherkennung = (string)CDAReaderHelper.GetSec1Obs1("ADDFND"
                , "2.16.840.1.113883.3.37.1.9.10.3.1", "DVDSFD", "2.16.840.1.113883.3.37.1.9.11.6", "text", pCDA);
            
            // kôrperlaengeCm
            objectU8.U8BodyKoerperlaengeCm =
        GetInt16(CDAReaderHelper.GetSec1Obs1("10210-3"
                                , "2.16.840.1.113883.6.1"
                                , "3141-9"
                                , "2.16.840.1.113883.6.1"
                                , pCDA)
        );
            // kôrpergewichtG
            objectU8.U8BodyKoerpergewichtG =
        GetDouble(CDAReaderHelper.GetSec1Obs1("10210-3"
                                , "2.16.840.1.113883.6.1"
                                , "3137-7"
                                , "2.16.840.1.113883.6.1"
                                , pCDA)
        );

            // kopfumfangCm
            objectU8.U8BodyKopfumfangCm =
        GetInt16(CDAReaderHelper.GetSec1Obs1("10210-3"
                                , "2.16.840.1.113883.6.1"
                                , "CHHDAR"
                                , "2.16.840.1.113883.3.37.1.9.11.8"
                                , pCDA)
        );

            // human entscheidung positiv
            objectU8.U8BodyGesamteindruck = Convert.ToBoolean(
                 CDAReaderHelper.GetSec1Obs1("29308-4"
                                            , "2.16.840.1.113883.6.1"
                                              , "CHINPG"
                                              , "2.16.840.1.113883.3.37.1.9.11.6"
                                              , pCDA));

            // Reads the first of four diagnosis slots marked "G". All eight diagnosis calls share
            // the section and observation pairs; only the letter and the number from 1 to 4
            // differ, so the letter splits the diagnoses into the two property groups and the
            // number selects the slot. Each result is cast to string, so an empty slot gives null
            // and any other type would throw InvalidCastException.
            objectU8.U8BodyGesicherteDiagnose1 = (string)CDAReaderHelper.GetSec1Obs1VG(
                "29308-4"
                , "2.16.840.1.113883.6.1"
                , "DISDX"
                , "2.16.840.1.113883.5.4"

                , "G"

                , 1
                , pCDA);
            // Same lookup as slot 1 with number 2; every slot is looked up through its own call on
            // the whole document.
            objectU8.U8BodyGesicherteDiagnose2 = (string)CDAReaderHelper.GetSec1Obs1VG(
                "29308-4"
                , "2.16.840.1.113883.6.1"
                , "DISDX"
                , "2.16.840.1.113883.5.4"

                , "G"

                , 2
                , pCDA);
            // Slot 3 of the "G" group.
            objectU8.U8BodyGesicherteDiagnose3 = (string)CDAReaderHelper.GetSec1Obs1VG(
                "29308-4"
                , "2.16.840.1.113883.6.1"
                , "DISDX"
                , "2.16.840.1.113883.5.4"

                , "G"

                , 3
                , pCDA);
            // Slot 4 of the "G" group; this code reads no fifth slot.
            objectU8.U8BodyGesicherteDiagnose4 = (string)CDAReaderHelper.GetSec1Obs1VG(
                "29308-4"
                , "2.16.840.1.113883.6.1"
                , "DISDX"
                , "2.16.840.1.113883.5.4"

                , "G"

                , 4
                , pCDA);

            // First slot of the "V" group, read with the same section and observation pairs as the
            // "G" group but the other letter.
            objectU8.U8BodyVerdachtsdiagnose1 = (string)CDAReaderHelper.GetSec1Obs1VG(
                "29308-4"
                , "2.16.840.1.113883.6.1"
                , "DISDX"
                , "2.16.840.1.113883.5.4"

                , "V"

                , 1
                , pCDA);
            // Slot 2 of the "V" group.
            objectU8.U8BodyVerdachtsdiagnose2 = (string)CDAReaderHelper.GetSec1Obs1VG(
                "29308-4"
                , "2.16.840.1.113883.6.1"
                , "DISDX"
                , "2.16.840.1.113883.5.4"

                , "V"

                , 2
                , pCDA);
            // Slot 3 of the "V" group.
            objectU8.U8BodyVerdachtsdiagnose3 = (string)CDAReaderHelper.GetSec1Obs1VG(
                "29308-4"
                , "2.16.840.1.113883.6.1"
                , "DISDX"
                , "2.16.840.1.113883.5.4"

                , "V"

                , 3
                , pCDA);
            // Slot 4 of the "V" group, the last diagnosis code read.
            objectU8.U8BodyVerdachtsdiagnose4 = (string)CDAReaderHelper.GetSec1Obs1VG(
                "29308-4"
                , "2.16.840.1.113883.6.1"
                , "DISDX"
                , "2.16.840.1.113883.5.4"

                , "V"

                , 4
                , pCDA);

            // These text fields are built from the code properties set just above, so the lines
            // must stay after the code lookups; moved before them, they would read whatever values
            // the properties held before this method was called.
            objectU8.U8BodyGesicherteDiagnoseText1 = GetPatientDiagnosis(objectU8.U8BodyGesicherteDiagnose1);
            // Each slot is handled alone, so an empty slot 2 does not stop slots 3 and 4 from
            // getting their texts.
            objectU8.U8BodyGesicherteDiagnoseText2 = GetPatientDiagnosis(objectU8.U8BodyGesicherteDiagnose2);
            objectU8.U8BodyGesicherteDiagnoseText3 = GetPatientDiagnosis(objectU8.U8BodyGesicherteDiagnose3);
            objectU8.U8BodyGesicherteDiagnoseText4 = GetPatientDiagnosis(objectU8.U8BodyGesicherteDiagnose4);

            // Same mapping for the "V" group, again relying on the codes read in the calls above.
            objectU8.U8BodyVerdachtsdiagnoseText1 = GetPatientDiagnosis(objectU8.U8BodyVerdachtsdiagnose1);
            objectU8.U8BodyVerdachtsdiagnoseText2 = GetPatientDiagnosis(objectU8.U8BodyVerdachtsdiagnose2);
            objectU8.U8BodyVerdachtsdiagnoseText3 = GetPatientDiagnosis(objectU8.U8BodyVerdachtsdiagnose3);
            // Last derived text; the vaccination block that follows does not depend on the
            // diagnoses.
            objectU8.U8BodyVerdachtsdiagnoseText4 = GetPatientDiagnosis(objectU8.U8BodyVerdachtsdiagnose4);

            // 16.01.2009 Infos zeichnen nach Babyfragebogen
            objectU8.U8BodyAufklaerungUeberImpfungenErfolgt =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Obs1("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                              , "EDUIMM", "2.16.840.1.113883.3.37.1.9.11.6"
                                              , pCDA)
                );

            // Same INOJOP section pair as the flag above; the null and FormatException behaviour
            // of Convert.ToBoolean applies here as well.
            objectU8.U8BodyImpfungenErfolgt =
                Convert.ToBoolean(
                    CDAReaderHelper.GetSec1Obs1("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                              , "IMMAGE", "2.16.840.1.113883.3.37.1.9.11.6"
                                              , pCDA)
                );

            // The next vaccination date is read separately, given only the INOJOP section pair and
            // the document, and is checked for null before use.
            var tmpNaechsterImpftermin = CDAReaderHelper.GetVaccDate("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);
            // Without this check, casting a null result to DateTime would throw; with it, a
            // missing date leaves U8BodyNaechsterImpftermin at whatever value it had before this
            // method ran, since nothing resets it here.
            if (tmpNaechsterImpftermin != null)
            {
                // The explicit cast turns the non-null result into a plain DateTime for the
                // property.
                objectU8.U8BodyNaechsterImpftermin = (DateTime)tmpNaechsterImpftermin;
            }

            // The remarks use their own section code and a code system string (ending 11.9.1)
            // different from every other lookup; the result is kept as text, with null for a
            // missing remark.
            objectU8.U8BodyBemerkungen =
                (string)CDAReaderHelper.GetSec1Obs1("OTHREM", "2.16.840.1.113883.3.37.1.9.10.3.1"
                                                  , "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1"
                                                  , pCDA);

            #region Examination

            // Author and organisation details are fetched by descriptive key strings rather than
            // code pairs; each key is plain text, so the compiler cannot check it against the keys
            // the helper accepts, and each call searches the document again.
            objectU8.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", pCDA);
            objectU8.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", pCDA);
            objectU8.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", pCDA);
            objectU8.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", pCDA);
            // Name parts are stored separately, so any display form has to be assembled by whoever
            // reads the object.
            objectU8.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", pCDA);
            objectU8.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", pCDA);
            objectU8.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", pCDA);
            objectU8.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", pCDA);
            // Last author field; the organisation block uses the same helper with keys starting
            // with "org".
            objectU8.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", pCDA);

            // Organisation identifiers are read as a root and extension pair, in the same way as
            // the author identifiers above.
            objectU8.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", pCDA);
            objectU8.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", pCDA);
            objectU8.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", pCDA);
            objectU8.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", pCDA);
            objectU8.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", pCDA);
            objectU8.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", pCDA);
            // Last organisation field, read like the others through GetAuthorNodeValue.
            objectU8.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", pCDA);

            // The examination date comes through the same author-node lookup with the "date" key
            // and is then converted by ToDateTime, so it is the only value in this block that is
            // not stored as returned.
            objectU8.Date = CDAReaderHelper.ToDateTime(CDAReaderHelper.GetAuthorNodeValue("date", pCDA));

            #endregion Examination
        }

        #endregion U8

    }
}
