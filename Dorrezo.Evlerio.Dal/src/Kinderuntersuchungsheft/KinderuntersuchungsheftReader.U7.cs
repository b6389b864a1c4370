/*
 * Copies the findings of a U7 examination from an XML document into the U7BO object that the
 * passed KinderuntersuchungsheftBO already holds, writing property by property into that existing
 * instance. Each value is found through a CDAReaderHelper call that names a section code and its
 * identifier, then zero, one or two organizer codes with their identifiers, then an observation
 * code with its identifier. The caller turns each raw result into a flag, string or number. The
 * coded diagnoses are then mapped to texts through GetPatientDiagnosis, and the author,
 * organisation and date header fields are copied last.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using System;
using System.Xml;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    internal partial class KinderuntersuchungsheftReader
    {
        /// <summary>
        /// weist U7 relevante Dokumentdaten einer übergebenen KUHBO zu
        /// </summary>
        /// <param name="pKUH"></param>
        /// <param name="pCDA"></param>
        internal static void ReadDataForU7(KinderuntersuchungsheftBO pKUH, XmlDocument pCDA)
        {
            // Identifier strings passed next to each code so that a lookup matches only the
            // intended element. lSectionType accompanies the section codes of five sections below,
            // and the others are paired with organizer or observation codes. Each constant is
            // shared by many calls, so editing one changes every lookup that uses it.
            const string lSectionType = "2.16.840.1.113883.3.37.1.9.10.3.1";
            // Paired only with the observation codes read from the lAnamnese section.
            const string lAnamneseResult = "2.16.840.1.113883.3.37.1.9.11.3";
            // Paired with every observation read from the lKoerperUndVerhalten section, whether
            // that observation sits under one organizer or two.
            const string lBefundResult = "2.16.840.1.113883.3.37.1.9.11.4";
            // Accompanies organizer codes such as BDYDIM, SKNFND or CHSTOG at both nesting levels.
            // Only the CRANIU level is paired with lObservationCluster instead.
            const string lOrganizerCluster = "2.16.840.1.113883.3.37.1.9.13.1.1";
            // Used once, as the identifier of the CRANIU level under SKELET when
            // U7BodyAbnormalerKopfumfang is read.
            const string lObservationCluster = "2.16.840.1.113883.3.37.1.9.11.13.1";
            // Paired with the observation codes of the lAbschliessend and lImpfung sections and
            // with CHINPG in the lPediatrics section.
            const string lFormularValue = "2.16.840.1.113883.3.37.1.9.11.6";
            // Used only for the CHHDAR observation. It sits in the lVitalSigns section next to two
            // observations that are identified with lLoinc instead.
            const string lNumericValue = "2.16.840.1.113883.3.37.1.9.11.8";
            // Used only for the REMARK observation of the lBemerkungen section.
            const string lSectionNature = "2.16.840.1.113883.3.37.1.9.11.9.1";
            // Serves two roles: it is the section identifier for lVitalSigns and lPediatrics, and
            // the observation identifier for 3141-9 and 3137-7.
            const string lLoinc = "2.16.840.1.113883.6.1";
            // Paired only with the DISDX observation code in the eight diagnosis reads.
            const string lActCode = "2.16.840.1.113883.5.4";

            // Section codes. The first five are paired with lSectionType, and lVitalSigns and
            // lPediatrics are paired with lLoinc.
            const string lAnamnese = "ASKFND";
            const string lKoerperUndVerhalten = "COMCDF";
            const string lAbschliessend = "ADDFND";
            const string lImpfung = "INOJOP";
            const string lBemerkungen = "OTHREM";
            const string lVitalSigns = "10210-3";
            const string lPediatrics = "29308-4";

            // Local alias for the target object. The reader never creates this instance, so
            // pKUH.U7BOInstanz must already exist; a null reference leads to a
            // NullReferenceException at the latest on the first property assignment.
            U7BO lUHInstanz = pKUH.U7BOInstanz;

            // Runs before any section value is read, on the same target instance and document as
            // every read below.
            ReadDocumentVersion(lUHInstanz, pCDA);

            #region Sections

            // Anamnese flags. Each call passes the section code lAnamnese, an observation code and
            // lAnamneseResult. Convert.ToBoolean turns a null result into false, so a flag absent
            // from the document reads as false, not as unknown. A string result must be a boolean
            // literal such as "true"; otherwise Convert.ToBoolean throws a FormatException, which
            // ends the whole read.
            lUHInstanz.U7BodyKrampfanfaelle = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lAnamnese, lSectionType,
                                                                                             "CRPBOU", lAnamneseResult, pCDA));

            lUHInstanz.U7BodyTrinkenSchluckstoerungen = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lAnamnese, lSectionType,
                                                                                                           "DFCVOR", lAnamneseResult, pCDA));

            // Same pattern as the flags above; only the observation code and the target property
            // change.
            lUHInstanz.U7BodyAbnormeStuehle = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lAnamnese, lSectionType,
                                                                                                "ABNSTOL", lAnamneseResult, pCDA));

            lUHInstanz.U7BodyMiktionsstoerungen = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lAnamnese, lSectionType,
                                                                                                    "MICTDO", lAnamneseResult, pCDA));

            lUHInstanz.U7BodyGehaeufteInfektionen = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lAnamnese, lSectionType,
                                                                                                       "PLDINF", lAnamneseResult, pCDA));

            // NAPSPC and NASPCP differ only in letter order, and each feeds its own property.
            // Swapping them would exchange the two speech flags without any error.
            lUHInstanz.U7BodyAltersgemaesseSpracheFehlt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lAnamnese, lSectionType,
                                                                                                             "NAPSPC", lAnamneseResult, pCDA));

            lUHInstanz.U7BodySprachverstaendnisFehlt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lAnamnese, lSectionType,
                                                                                                          "NASPCP", lAnamneseResult, pCDA));

            lUHInstanz.U7BodyVerhaltensauffaelligkeiten = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lAnamnese, lSectionType,
                                                                                                            "BEHCNP", lAnamneseResult, pCDA));

            // Only the 1STP15 flag is read here. No age or month value is computed or checked by
            // this code.
            lUHInstanz.U7BodyErsteSchritteNach15Lebensmonat = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lAnamnese, lSectionType,
                                                                                                                "1STP15", lAnamneseResult, pCDA));
            lUHInstanz.U7BodyTreppensteigen = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lAnamnese, lSectionType,
                                                                                                "NSTAIR", lAnamneseResult, pCDA));

            // Findings of the lKoerperUndVerhalten section sit one organizer deeper.
            // GetSec1Org1Obs1 takes the section, then the organizer code BDYDIM with
            // lOrganizerCluster, then the observation. Weight and height are cast, not converted:
            // a null stays null, and a non-string result throws an InvalidCastException.
            lUHInstanz.U7BodyPathologischesKoerpergewicht = (string)CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                       "BDYDIM", lOrganizerCluster, "PE.9.PATWGT", lBefundResult, pCDA);

            lUHInstanz.U7BodyPathologischeKoerpergroesse = (string)CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                        "BDYDIM", lOrganizerCluster, "PE.9.PATHGT", lBefundResult, pCDA);

            // Same BDYDIM organizer as the two string reads above, but this observation is taken
            // as a flag.
            lUHInstanz.U7BodyDisproportion = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                   "BDYDIM", lOrganizerCluster, "PE.9.DISPRP", lBefundResult, pCDA));

            // The six skin flags share the organizer SKNFND; only the observation code differs
            // between them.
            lUHInstanz.U7BodyAuffaelligeBlaesse = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                        "SKNFND", lOrganizerCluster, "PE.1.CNCPAL", lBefundResult, pCDA));

            lUHInstanz.U7BodyCyanose = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                             "SKNFND", lOrganizerCluster, "PE.1.CYANOS", lBefundResult, pCDA));

            lUHInstanz.U7BodyPigmentanomalie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                    "SKNFND", lOrganizerCluster, "PE.1.PIGMAN", lBefundResult, pCDA));

            lUHInstanz.U7BodyHaematom = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                              "SKNFND", lOrganizerCluster, "PE.1.HAEMTM", lBefundResult, pCDA));

            lUHInstanz.U7BodyErnsteVerletzungsfolge = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                           "SKNFND", lOrganizerCluster, "PE.1.SVIJCS", lBefundResult, pCDA));

            lUHInstanz.U7BodyHautveraenderung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                      "SKNFND", lOrganizerCluster, "PE.1.FLSKNC", lBefundResult, pCDA));

            // Two organizer levels: CHSTOG, then NCKHRT, both with lOrganizerCluster, before the
            // observation. GetSec1Org1Org2Obs1 expects the second organizer's code and identifier
            // right after the first pair.
            lUHInstanz.U7BodyStruma = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                 "CHSTOG", lOrganizerCluster, "NCKHRT", lOrganizerCluster, "PE.2.1.STRUMA", lBefundResult,
                                                                                                     pCDA));

            lUHInstanz.U7BodyLageunabhaengigeHerzgeraeusch = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                                       "CHSTOG", lOrganizerCluster, "NCKHRT", lOrganizerCluster, "PE.2.1.IDPHTB", lBefundResult,
                                                                                                                       pCDA));

            lUHInstanz.U7BodyHerzaktion = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                    "CHSTOG", lOrganizerCluster, "NCKHRT", lOrganizerCluster, "PE.2.1.HTACSP", lBefundResult,
                                                                                                    pCDA));

            lUHInstanz.U7BodyHerzspitzenstoss = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                           "CHSTOG", lOrganizerCluster, "NCKHRT", lOrganizerCluster, "PE.2.1.DPLHBT", lBefundResult,
                                                                                                          pCDA));

            lUHInstanz.U7BodyFemoralispulsFehlt = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                            "CHSTOG", lOrganizerCluster, "NCKHRT", lOrganizerCluster, "PE.2.1.NFMPSE", lBefundResult,
                                                                                                            pCDA));

            // Still under CHSTOG, but the second-level organizer switches from NCKHRT to LNGFND
            // for the two findings that follow.
            lUHInstanz.U7BodyPathAuskultationsbefund = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                                  "CHSTOG", lOrganizerCluster, "LNGFND", lOrganizerCluster, "PE.2.2.PATHNS", lBefundResult,
                                                                                                                  pCDA));

            lUHInstanz.U7BodyDyspnoezeichenBeiBelastung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                                   "CHSTOG", lOrganizerCluster, "LNGFND", lOrganizerCluster, "PE.2.2.DYPSST", lBefundResult,
                                                                                                                   pCDA));

            // Back to a single organizer level with ADOFND for the four abdominal reads.
            lUHInstanz.U7BodyHernie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                            "ADOFND", lOrganizerCluster, "PE.3.HERNIA", lBefundResult,
                                                                                            pCDA));

            // Reads the same PE.3.HERNIA observation as the flag above, but the extra "L" argument
            // selects an overload that returns a string. The two reads are independent, so nothing
            // here ties U7BodyHernieRechtsLinks to U7BodyHernie being true.
            lUHInstanz.U7BodyHernieRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                            "ADOFND", lOrganizerCluster, "PE.3.HERNIA", lBefundResult, "L",
                                                                                            pCDA);

            lUHInstanz.U7BodyLebervergroesserung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                         "ADOFND", lOrganizerCluster, "PE.3.HGTLIV", lBefundResult,
                                                                                                         pCDA));

            lUHInstanz.U7BodyMilzvergroesserung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                        "ADOFND", lOrganizerCluster, "PE.3.HGTSPL", lBefundResult,
                                                                                                        pCDA));

            lUHInstanz.U7BodyAndererPathBefund = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                       "ADOFND", lOrganizerCluster, "PE.3.OTHPTH", lBefundResult,
                                                                                                       pCDA));

            // PE.4.UDTSCL under SEXORG is read twice: once as a flag and once, with "L", as the
            // string U7BodyHodenhochstandRechtsLinks.
            lUHInstanz.U7BodyHodenhochstand = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                    "SEXORG", lOrganizerCluster, "PE.4.UDTSCL", lBefundResult,
                                                                                                    pCDA));

            lUHInstanz.U7BodyHodenhochstandRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                    "SEXORG", lOrganizerCluster, "PE.4.UDTSCL", lBefundResult, "L",
                                                                                                    pCDA);

            lUHInstanz.U7BodyAndereAnomalie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                    "SEXORG", lOrganizerCluster, "PE.4.OTHABR", lBefundResult,
                                                                                                    pCDA));

            // Of all the reads, only this one pairs its second level, CRANIU, with
            // lObservationCluster instead of lOrganizerCluster.
            lUHInstanz.U7BodyAbnormalerKopfumfang = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                               "SKELET", lOrganizerCluster, "CRANIU", lObservationCluster, "PE.6.1.HDARAN", lBefundResult,
                                                                                                               pCDA));

            // CHSTSP and EXTREM are further second-level organizers under SKELET, both paired with
            // lOrganizerCluster.
            lUHInstanz.U7BodyFehlbildungOderFehlhaltung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                                   "SKELET", lOrganizerCluster, "CHSTSP", lOrganizerCluster, "PE.6.2.MLPSDY", lBefundResult,
                                                                                                                   pCDA));

            lUHInstanz.U7BodyXBeineOderOBeine = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                          "SKELET", lOrganizerCluster, "EXTREM", lOrganizerCluster, "PE.6.4.RGHTSH", lBefundResult,
                                                                                                          pCDA));

            // Sense-organ findings under SNSORG are split across the second-level organizers
            // EYEFND, MOUFND, NOSFND and EARFND.
            lUHInstanz.U7BodySchielen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                   "SNSORG", lOrganizerCluster, "EYEFND", lOrganizerCluster,
                                                                                                   "PE.7.1.STRABM", lBefundResult,
                                                                                                   pCDA));

            // Two-level counterpart of the "L" reads above: it uses the same path and observation
            // as U7BodySchielen but returns a string.
            lUHInstanz.U7BodySchielenRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                   "SNSORG", lOrganizerCluster, "EYEFND", lOrganizerCluster,
                                                                                                   "PE.7.1.STRABM", lBefundResult, "L",
                                                                                                   pCDA);

            lUHInstanz.U7BodyAuffaelligeKopfhaltung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                               "SNSORG", lOrganizerCluster, "EYEFND", lOrganizerCluster,
                                                                                                               "PE.7.1.CNCHDP", lBefundResult,
                                                                                                               pCDA));

            lUHInstanz.U7BodySehschwaecheOderBlindheit = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                                  "SNSORG", lOrganizerCluster, "EYEFND", lOrganizerCluster,
                                                                                                                  "PE.7.1.ABLYBL", lBefundResult,
                                                                                                                  pCDA));

            // Pairs with the flag above in the same way; the string comes from PE.7.1.ABLYBL
            // again.
            lUHInstanz.U7BodySehschwaecheOderBlindheitRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                                  "SNSORG", lOrganizerCluster, "EYEFND", lOrganizerCluster,
                                                                                                                  "PE.7.1.ABLYBL", lBefundResult, "L",
                                                                                                                  pCDA);

            lUHInstanz.U7BodyKaries = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                "SNSORG", lOrganizerCluster, "MOUFND", lOrganizerCluster,
                                                                                                "PE.7.2.CARIES", lBefundResult,
                                                                                                pCDA));

            lUHInstanz.U7BodyBehinderteNasenatmung = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                           "SNSORG", lOrganizerCluster, "NOSFND", lOrganizerCluster,
                                                                                                           "PE.7.3.HNOBRT", lBefundResult,
                                                                                                           pCDA));

            lUHInstanz.U7BodyHoerreaktionFehlt = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                           "SNSORG", lOrganizerCluster, "EARFND", lOrganizerCluster,
                                                                                                           "PE.7.4.NAURCP", lBefundResult,
                                                                                                           pCDA));

            // The last "L" read. It repeats the EARFND path of U7BodyHoerreaktionFehlt and is cast
            // to string.
            lUHInstanz.U7BodyHoerreaktionFehltRechtsLinks = (string)CDAReaderHelper.GetSec1Org1Org2Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                           "SNSORG", lOrganizerCluster, "EARFND", lOrganizerCluster,
                                                                                                           "PE.7.4.NAURCP", lBefundResult, "L",
                                                                                                           pCDA);

            // Motor findings under the single organizer MONSFN. Four of them are flags, and
            // U7BodyBewegung and U7BodyHyperHypotonie are taken as strings.
            lUHInstanz.U7BodyFreiesGehen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                 "MONSFN", lOrganizerCluster, "PE.8.DISCRS", lBefundResult,
                                                                                                 pCDA));

            lUHInstanz.U7BodyFreiesBuecken = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                   "MONSFN", lOrganizerCluster, "PE.8.NHCK", lBefundResult,
                                                                                                   pCDA));

            lUHInstanz.U7BodyGezieltesGreifenMitDaumen = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                               "MONSFN", lOrganizerCluster, "PE.8.NTCTHF", lBefundResult,
                                                                                                               pCDA));

            // Cast, not converted, so the helper's result must already be a string or null.
            lUHInstanz.U7BodyBewegung = (string)CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                    "MONSFN", lOrganizerCluster, "PE.8.PMTRSP", lBefundResult,
                                                                                    pCDA);

            lUHInstanz.U7BodyKonstanteAsymmetrie = Convert.ToBoolean(CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                                        "MONSFN", lOrganizerCluster, "PE.8.ASTNRF", lBefundResult,
                                                                                                        pCDA));

            lUHInstanz.U7BodyHyperHypotonie = (string)CDAReaderHelper.GetSec1Org1Obs1(lKoerperUndVerhalten, lSectionType,
                                                                                          "MONSFN", lOrganizerCluster, "PE.8.BPSGQL", lBefundResult,
                                                                                          pCDA);

            // Concluding section. There is no organizer, and observations are paired with
            // lFormularValue rather than lBefundResult.
            lUHInstanz.U7BodyFluoridprophylNichtFortgefuehrt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lAbschliessend, lSectionType,
                                                                                                                "FLPRST", lFormularValue,
                                                                                                                pCDA));

            lUHInstanz.U7BodyElternUnzufrieden = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lAbschliessend, lSectionType,
                                                                                                   "PARDPL", lFormularValue,
                                                                                                   pCDA));

            // Same PARDPL observation as the flag above. The "text" argument makes the helper
            // return a string from it, which becomes the comment that belongs to that flag.
            lUHInstanz.U7BodyKommentarZuElternUnzufrieden = (string)CDAReaderHelper.GetSec1Obs1(lAbschliessend, lSectionType,
                                                                                                    "PARDPL", lFormularValue, "text",
                                                                                                    pCDA);

            lUHInstanz.U7BodyFrueherkennungsuntersuchung = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lAbschliessend, lSectionType,
                                                                                                             "DVDSFD", lFormularValue,
                                                                                                             pCDA));

            // Same flag-plus-"text" pairing as above, this time for DVDSFD.
            lUHInstanz.U7BodyKommentarZuFrueherkennung = (string)CDAReaderHelper.GetSec1Obs1(lAbschliessend, lSectionType,
                                                                                                  "DVDSFD", lFormularValue, "text",
                                                                                                  pCDA);

            // Vital signs are converted through GetInt16 and GetDouble of this class instead of
            // Convert or a cast. Both the section and the 3141-9 and 3137-7 observations are
            // identified with lLoinc.
            lUHInstanz.U7BodyKoerperlaengeCm = GetInt16(CDAReaderHelper.GetSec1Obs1(lVitalSigns, lLoinc, "3141-9", lLoinc, pCDA));

            lUHInstanz.U7BodyKoerpergewichtG = GetDouble(CDAReaderHelper.GetSec1Obs1(lVitalSigns, lLoinc, "3137-7", lLoinc, pCDA));

            // CHHDAR is in the same lVitalSigns section but is matched with lNumericValue, not
            // lLoinc, so the identifier must change if the code changes.
            lUHInstanz.U7BodyKopfumfangCm = GetInt16(CDAReaderHelper.GetSec1Obs1(lVitalSigns, lLoinc, "CHHDAR", lNumericValue, pCDA));

            // The overall impression is a flag read from the lPediatrics section, whose section
            // identifier is lLoinc.
            lUHInstanz.U7BodyGesamteindruck = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lPediatrics, lLoinc, "CHINPG", lFormularValue, pCDA));

            // GetSec1Obs1VG adds a kind ("G" or "V") and a position from 1 to 4 to the DISDX
            // lookup. The eight calls therefore take up to four diagnoses of each kind from one
            // observation code, and each result is cast to string.
            lUHInstanz.U7BodyGesicherteDiagnose1 = (string)CDAReaderHelper.GetSec1Obs1VG(lPediatrics, lLoinc, "DISDX", lActCode,
                                                                                         "G", 1, pCDA);

            lUHInstanz.U7BodyGesicherteDiagnose2 = (string)CDAReaderHelper.GetSec1Obs1VG(lPediatrics, lLoinc, "DISDX", lActCode,
                                                                                         "G", 2, pCDA);

            lUHInstanz.U7BodyGesicherteDiagnose3 = (string)CDAReaderHelper.GetSec1Obs1VG(lPediatrics, lLoinc, "DISDX", lActCode,
                                                                                         "G", 3, pCDA);

            lUHInstanz.U7BodyGesicherteDiagnose4 = (string)CDAReaderHelper.GetSec1Obs1VG(lPediatrics, lLoinc, "DISDX", lActCode,
                                                                                         "G", 4, pCDA);

            // The "V" calls mirror the "G" calls above, using the same positions 1 to 4.
            lUHInstanz.U7BodyVerdachtsdiagnose1 = (string)CDAReaderHelper.GetSec1Obs1VG(lPediatrics, lLoinc, "DISDX", lActCode,
                                                                                        "V", 1, pCDA);

            lUHInstanz.U7BodyVerdachtsdiagnose2 = (string)CDAReaderHelper.GetSec1Obs1VG(lPediatrics, lLoinc, "DISDX", lActCode,
                                                                                        "V", 2, pCDA);

            lUHInstanz.U7BodyVerdachtsdiagnose3 = (string)CDAReaderHelper.GetSec1Obs1VG(lPediatrics, lLoinc, "DISDX", lActCode,
                                                                                        "V", 3, pCDA);

            lUHInstanz.U7BodyVerdachtsdiagnose4 = (string)CDAReaderHelper.GetSec1Obs1VG(lPediatrics, lLoinc, "DISDX", lActCode,
                                                                                        "V", 4, pCDA);

            // Must run after the eight code reads, because it takes the codes just stored in the
            // properties. Moving these lines ahead of those reads would feed GetPatientDiagnosis
            // values not yet set from this document.
            lUHInstanz.U7BodyGesicherteDiagnoseText1 = GetPatientDiagnosis(lUHInstanz.U7BodyGesicherteDiagnose1);
            lUHInstanz.U7BodyGesicherteDiagnoseText2 = GetPatientDiagnosis(lUHInstanz.U7BodyGesicherteDiagnose2);
            lUHInstanz.U7BodyGesicherteDiagnoseText3 = GetPatientDiagnosis(lUHInstanz.U7BodyGesicherteDiagnose3);
            lUHInstanz.U7BodyGesicherteDiagnoseText4 = GetPatientDiagnosis(lUHInstanz.U7BodyGesicherteDiagnose4);

            // Same mapping for the "V" codes; Text1 to Text4 match positions 1 to 4 one to one.
            lUHInstanz.U7BodyVerdachtsdiagnoseText1 = GetPatientDiagnosis(lUHInstanz.U7BodyVerdachtsdiagnose1);
            lUHInstanz.U7BodyVerdachtsdiagnoseText2 = GetPatientDiagnosis(lUHInstanz.U7BodyVerdachtsdiagnose2);
            lUHInstanz.U7BodyVerdachtsdiagnoseText3 = GetPatientDiagnosis(lUHInstanz.U7BodyVerdachtsdiagnose3);
            lUHInstanz.U7BodyVerdachtsdiagnoseText4 = GetPatientDiagnosis(lUHInstanz.U7BodyVerdachtsdiagnose4);

            // Vaccination section: two flags, each paired with lFormularValue.
            lUHInstanz.U7BodyAufklaerungUeberImpfungenErfolgt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lImpfung, lSectionType,
                                                                                                                  "EDUIMM", lFormularValue,
                                                                                                                  pCDA));

            lUHInstanz.U7BodyImpfungenErfolgt = Convert.ToBoolean(CDAReaderHelper.GetSec1Obs1(lImpfung, lSectionType,
                                                                                              "IMMAGE", lFormularValue,
                                                                                              pCDA));
            // GetVaccDate takes only the section code and its identifier, with no observation
            // code, and returns a nullable date.
            DateTime? vaccDate = CDAReaderHelper.GetVaccDate(lImpfung, lSectionType, pCDA);
            // A date is written only when one is found. When GetVaccDate returns null,
            // U7BodyNaechsterImpftermin keeps whatever value the instance already held.
            if (vaccDate.HasValue)
            {
                lUHInstanz.U7BodyNaechsterImpftermin = vaccDate.Value;
            }

            // Free-text remarks come from REMARK in the lBemerkungen section, paired with
            // lSectionNature and cast to string.
            lUHInstanz.U7BodyBemerkungen = (string)CDAReaderHelper.GetSec1Obs1(lBemerkungen, lSectionType,
                                                                                    "REMARK", lSectionNature,
                                                                                    pCDA);

            // Header fields. GetAuthorNodeValue is keyed by a descriptive string, and each key
            // fills one property. The results are assigned directly, with no conversion.
            lUHInstanz.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", pCDA);
            lUHInstanz.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", pCDA);
            lUHInstanz.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", pCDA);
            lUHInstanz.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", pCDA);
            lUHInstanz.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", pCDA);
            lUHInstanz.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", pCDA);
            lUHInstanz.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", pCDA);
            lUHInstanz.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", pCDA);
            lUHInstanz.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", pCDA);
            // The "org" keys fill the organisation counterparts of the author fields above, in the
            // same order.
            lUHInstanz.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", pCDA);
            lUHInstanz.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", pCDA);
            lUHInstanz.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", pCDA);
            lUHInstanz.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", pCDA);
            lUHInstanz.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", pCDA);
            lUHInstanz.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", pCDA);
            lUHInstanz.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", pCDA);

            // The only header value that is converted: the "date" text goes through
            // CDAReaderHelper.ToDateTime before it is stored in Date.
            lUHInstanz.Date = CDAReaderHelper.ToDateTime(CDAReaderHelper.GetAuthorNodeValue("date", pCDA));

            #endregion
        }
    }
}
