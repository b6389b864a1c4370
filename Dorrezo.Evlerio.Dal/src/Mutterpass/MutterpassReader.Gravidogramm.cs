/*
 * Converts a CDA XML document into Mutterpass data: gravidogram entries, and the special findings
 * in the older document form. ReadDataForGravidogramm builds one Gravidogramm for each node that
 * GetGravidogrammList returns. It reads every measurement by a chain of section, organizer and
 * observation codes, each paired with a code-system identifier. Coded results pass through
 * CodeTranslator, and author, organisation and date come from the same node.
 * ReadDataForBesonderheitenOldVersion runs lookups against the whole document and adds a single
 * Besonderheiten. Both methods only append to lists held by the MutterpassDocument they receive
 * and never clear them.
 */
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Xml;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// Reader class to read the Mutterpass from a CDA document
    /// </summary>
    public partial class MutterpassReader
    {
        #region read data from CDA document
        /// <summary>
        /// read data for gravidogramm from CDA document
        /// </summary>
        /// <param name="pMutterpass">mutterpass object</param>
        /// <param name="pCDA">xmldocument with data</param>
        private void ReadDataForGravidogramm(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // The list is fetched once and every new entry is appended to it. Existing entries are
            // kept, so running this twice on the same Mutterpass adds the gravidogram rows twice.
            List<Gravidogramm> lGravidogrammList = pMutterpass.GravidogrammList;
            Gravidogramm lGravidogramm;
            XmlElement lXmlEl;

            // Each node returned for the document becomes exactly one Gravidogramm, added in the
            // same order. If no nodes are returned, nothing is added.
            foreach (XmlNode lSingleGravidogramm in GetGravidogrammList(pCDA))
            {
                // A fresh object per node, so no value from an earlier entry can leak into the
                // next one. Every lookup below is made relative to lSingleGravidogramm, not to the
                // whole document.
                lGravidogramm = new Gravidogramm();
                // The raw real value goes to a setter method on Gravidogramm rather than to a
                // property, so any conversion of the week value happens inside that method.
                lGravidogramm.SetGravidogrammSswCorrectedFromCdaValue(GetSec1Sec2Org1ObsRealValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "GRVWDD", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                // The nullable cast keeps a missing reading as null, and the check below depends
                // on that null.
                lGravidogramm.GravidogrammFundusstandCm = (short?)GetSec1Sec2Org1ObsRealValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "FUPSFT", "2.16.840.1.113883.3.37.1.9.11.9.1");

                // Fundal height comes in two forms. The alternative form, an organizer holding a
                // string code and an integer, is read only when no centimetre value was found. If
                // a centimetre value exists, the BP and QF fields are not set at all.
                if (lGravidogramm.GravidogrammFundusstandCm == null)
                {
                    lGravidogramm.GravidogrammFundusstandBP = CodeTranslator.TranslateFundStandValues(GetSec1Sec2Org1Org2ObsStringValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "FNDHGT", "2.16.840.1.113883.3.37.1.9.13.1.1", "FNDRPT", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                    lGravidogramm.GravidogrammFundusstandQF = (short?)GetSec1Sec2Org1Org2ObsIntValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "FNDHGT", "2.16.840.1.113883.3.37.1.9.13.1.1", "FNDVAL", "2.16.840.1.113883.3.37.1.9.11.9.1");
                }

                // The flag records which of the two forms was filled. It is true exactly when the
                // centimetre value is present, and false when the BP/QF fallback was used or
                // nothing was found.
                lGravidogramm.GravidogrammFundusstandInCm = lGravidogramm.GravidogrammFundusstandCm != null;

                // TranslateFetalLie produces text, and the block below folds some of those texts
                // into coarser groups. The null check is required because calling Equals on a null
                // string would throw.
                lGravidogramm.GravidogrammKindslage = CodeTranslator.TranslateFetalLie(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHDLIE", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                if (lGravidogramm.GravidogrammKindslage != null)
                {
                    // The comparisons are exact and case-sensitive. For example, "vordere
                    // Hinterhauptslage" becomes "Schädellage", while any other spelling or value
                    // is kept exactly as translated.
                    if (lGravidogramm.GravidogrammKindslage.Equals("Hinterhauptslage")
                        || lGravidogramm.GravidogrammKindslage.Equals("vordere Hinterhauptslage")
                        || lGravidogramm.GravidogrammKindslage.Equals("hintere Hinterhauptslage"))
                    {
                        lGravidogramm.GravidogrammKindslage = "Schädellage";
                    }

                    // This runs after the first mapping. That is harmless because "Schädellage"
                    // matches neither breech text, so each value is rewritten at most once.
                    if (lGravidogramm.GravidogrammKindslage.Equals("Steißlage") || lGravidogramm.GravidogrammKindslage.Equals("Steißfusslage"))
                        lGravidogramm.GravidogrammKindslage = "Beckenendlage";
                }

                // These four findings are read as booleans from observations directly under the
                // examination section. Unlike the coded values, they are not passed through
                // CodeTranslator.
                lGravidogramm.GravidogrammHerztoene = GetSec1Sec2Org1ObsBoolValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHDHSN", "2.16.840.1.113883.3.37.1.9.11.9.1");
                lGravidogramm.GravidogrammKindsbewegung = GetSec1Sec2Org1ObsBoolValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "CHDMVM", "2.16.840.1.113883.3.37.1.9.11.9.1");
                lGravidogramm.GravidogrammOedeme = GetSec1Sec2Org1ObsBoolValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "EDEMAS", "2.16.840.1.113883.3.37.1.9.11.9.1");
                lGravidogramm.GravidogrammVarikosis = GetSec1Sec2Org1ObsBoolValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "VARIKOS", "2.16.840.1.113883.3.37.1.9.11.9.1");
                // The weight is the one observation here that uses a different code system from
                // the others.
                lGravidogramm.GravidogrammGewicht = (double?)GetSec1Sec2Org1ObsRealValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "3137-7", "2.16.840.1.113883.6.1");

                // Systolic and diastolic values share the same organizer and differ only in the
                // final observation code.
                lGravidogramm.GravidogrammBlutdruckSystolisch = (short?)GetSec1Sec2Org1Org2ObsRealValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "BLDPRS", "2.16.840.1.113883.3.37.1.9.13.1.1", "BLPRSY", "2.16.840.1.113883.3.37.1.9.11.9.1");
                lGravidogramm.GravidogrammBlutdruckDiastolisch = (short?)GetSec1Sec2Org1Org2ObsRealValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "BLDPRS", "2.16.840.1.113883.3.37.1.9.13.1.1", "BLPRDI", "2.16.840.1.113883.3.37.1.9.11.9.1");
                lGravidogramm.GravidogrammHbEry = (double?)GetSec1Sec2Org1ObsRealValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "HGLERY", "2.16.840.1.113883.3.37.1.9.11.9.1");
                // The urine findings all sit under the same organizer. Protein, glucose, blood and
                // leukocytes are mapped with TranslateUrinValues, while nitrite follows a rule of
                // its own below.
                lGravidogramm.GravidogrammEiweiss = CodeTranslator.TranslateUrinValues(GetSec1Sec2Org1Org2ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "URISED", "2.16.840.1.113883.3.37.1.9.13.1.1", "PROQUL", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                lGravidogramm.GravidogrammZucker = CodeTranslator.TranslateUrinValues(GetSec1Sec2Org1Org2ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "URISED", "2.16.840.1.113883.3.37.1.9.13.1.1", "GLUQUL", "2.16.840.1.113883.3.37.1.9.11.9.1"));

                string lUrinNitrit = GetSec1Sec2Org1Org2ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "URISED", "2.16.840.1.113883.3.37.1.9.13.1.1", "NO2PNG", "2.16.840.1.113883.3.37.1.9.11.9.1");
                // An exact raw value "positiv" is kept unchanged. Anything else, including null
                // (since "positiv".Equals(null) is false), goes through TranslateQuality.
                lGravidogramm.GravidogrammNitrit = "positiv".Equals(lUrinNitrit) ? lUrinNitrit : CodeTranslator.TranslateQuality(lUrinNitrit);


                lGravidogramm.GravidogrammBlut = CodeTranslator.TranslateUrinValues(GetSec1Sec2Org1Org2ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "URISED", "2.16.840.1.113883.3.37.1.9.13.1.1", "BLDQUL", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                lGravidogramm.GravidogrammLeukozyten = CodeTranslator.TranslateUrinValues(GetSec1Sec2Org1Org2ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "URISED", "2.16.840.1.113883.3.37.1.9.13.1.1", "LEUQUL", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                // Description, cervix length, position, consistency and pH all come from the
                // vaginal-examination organizer. The text values are translated and the numeric
                // ones are cast to nullable types.
                lGravidogramm.GravidogrammBeschreibungVaginaleUntersuchung = CodeTranslator.TranslateVaginaValues(GetSec1Sec2Org1Org2ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "VAGEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "VEXDSC", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                lGravidogramm.GravidogrammCervixLaenge = (double?)GetSec1Sec2Org1Org2ObsRealValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "VAGEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "CVXLGT", "2.16.840.1.113883.3.37.1.9.11.9.1");
                lGravidogramm.GravidogrammStellung = CodeTranslator.TranslateCervixPosition(GetSec1Sec2Org1Org2ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "VAGEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "CVXPOS", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                lGravidogramm.GravidogrammCervixKonsistenz = CodeTranslator.TranslateCervixConsistency(GetSec1Sec2Org1Org2ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "VAGEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "CVXCST", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                lGravidogramm.GravidogrammVaginalerPh = (double?)GetSec1Sec2Org1Org2ObsRealValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "VAGEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "VAGPHV", "2.16.840.1.113883.3.37.1.9.11.9.1");
                // The cervical opening is read twice from its own organizer: once as a translated
                // code and once as a number cast to short?.
                lGravidogramm.GravidogrammMuttermundQualtitativ = CodeTranslator.TranslateMouthOfUterusValues(GetSec1Sec2Org1Org2ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "CVXEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "CVXQUL", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                lGravidogramm.GravidogrammMuttermundQuantitativ = (short?)GetSec1Sec2Org1Org2ObsRealValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "CVXEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "CVXLCM", "2.16.840.1.113883.3.37.1.9.11.9.1");

                // Each risk flag uses a longer lookup overload that also matches a specific risk
                // code within its own code system. The boolean is whatever HasValue reports for
                // the returned code, so an absent observation yields HasValue's result for no
                // value.
                lGravidogramm.GravidogrammBehandlungAllgemeinerkrankungen = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00027", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                // Uses the same risk code as the flag above but reads its string content, which
                // holds the free-text kind of treatment. Only this risk code and the last "other"
                // code are also read as text.
                lGravidogramm.GravidogrammBehandlungAllgemeinerkrankungenArt = GetSec1Sec2Org1ObsStrgValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00027", "2.16.840.1.113883.3.37.1.9.11.37.1");
                lGravidogramm.GravidogrammDauermedikation = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00028", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammAbusus = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00029", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammBesonderePsychologischeBelastung = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00030", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammBesondereSozialeBelastung = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00031", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammBlutungVor28Ssw = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00032", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammBlutungNach28Ssw = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00033", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammPlacentePraevia = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00034", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammMehrlingsSchwangerschaft = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00035", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammHydramnion = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00036", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammOligohydramnie = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00037", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammTerminunklarheit = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00038", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammPlacentaInsuffizenz = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00039", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammIsthmozervikaleInsuffizenz = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00040", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammVorzeitigeWehentaetigkeit = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00041", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammAnaemie = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00042", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammHarnwegsinfektion = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00043", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammIndirekterCoombstest = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00044", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammRisikoAusAnderenSerologischenBefunden = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00045", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammHypertonie = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00046", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammEiweissauscheidung = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00047", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammMittelgradigeOedeme = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00048", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammHypotonie = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00049", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammGestationsdiabetes = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00050", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammEinstellungsanomalie = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00051", "2.16.840.1.113883.3.37.1.9.11.37.1"));

                // The "other particularities" flag and its text both use the same risk code, just
                // as the general-diseases pair above does.
                lGravidogramm.GravidogrammAndereBesonderheiten = HasValue(GetSec1Sec2Org1ObsCodeValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00052", "2.16.840.1.113883.3.37.1.9.11.37.1"));
                lGravidogramm.GravidogrammAndereBesonderheitenArt = GetSec1Sec2Org1ObsStrgValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKNRB", "2.16.840.1.113883.3.37.1.9.11.9.1", "RCN-FR-00052", "2.16.840.1.113883.3.37.1.9.11.37.1");

                // The free-text therapy entry is read with the shorter lookup, without a risk-code
                // filter.
                lGravidogramm.GravidogrammSonstigesTherapieMassnahmen = GetSec1Sec2Org1ObsStrgValue(lSingleGravidogramm, "MOTEXM", "2.16.840.1.113883.3.37.1.9.13.1.1", "OTHOPS", "2.16.840.1.113883.3.37.1.9.11.9.1");

                // The XmlElement indexer returns the first child element with the given name, or
                // null. Each step of the walk to entryRelationship/organizer/author is therefore
                // guarded, and lXmlEl ends up null if any level is missing.
                lXmlEl = lSingleGravidogramm["entryRelationship"];

                if (lXmlEl != null)
                    lXmlEl = lXmlEl["organizer"];

                if (lXmlEl != null)
                    lXmlEl = lXmlEl["author"];

                // All sixteen author and organisation fields are read from the same author
                // element, each selected by a key string. lXmlEl is passed on even when it is
                // null, so how a missing author is handled depends entirely on GetAuthorNodeValue.
                lGravidogramm.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", lXmlEl);
                lGravidogramm.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", lXmlEl);
                lGravidogramm.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", lXmlEl);
                lGravidogramm.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", lXmlEl);
                lGravidogramm.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", lXmlEl);
                lGravidogramm.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", lXmlEl);
                lGravidogramm.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", lXmlEl);
                lGravidogramm.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", lXmlEl);
                lGravidogramm.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", lXmlEl);
                lGravidogramm.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", lXmlEl);
                lGravidogramm.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", lXmlEl);
                lGravidogramm.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", lXmlEl);
                lGravidogramm.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", lXmlEl);
                lGravidogramm.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", lXmlEl);
                lGravidogramm.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", lXmlEl);
                lGravidogramm.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", lXmlEl);

                // lXmlEl is reused here for a different element. The date comes from the node's
                // own effectiveTime, not from the author block read above.
                lXmlEl = lSingleGravidogramm["effectiveTime"];
                if (lXmlEl != null)
                {
                    // The Date is set only when both the element and its value attribute exist.
                    // Otherwise Date stays as the new Gravidogramm had it.
                    if (lXmlEl.Attributes["value"] != null)
                    {
                        lGravidogramm.Date = CDAReaderHelper.ToDateTime(lXmlEl.Attributes["value"].Value);
                    }
                }

                // The entry is added even if every lookup returned nothing, so each node from the
                // list always produces one row.
                lGravidogrammList.Add(lGravidogramm);
            }

        }

        /// <summary>
        /// read data for besonderheiten (old document version) from CDA document
        /// </summary>
        /// <param name="pMutterpass">mutterpass object</param>
        /// <param name="pCDA">xmldocument with data</param>
        private void ReadDataForBesonderheitenOldVersion(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // Exactly one Besonderheiten is created per call, and it is added even when both
            // lookups find nothing.
            Besonderheiten lBesonderheiten = new Besonderheiten();

            // Unlike the gravidogram reader, this lookup runs on the whole document (pCDA) instead
            // of a single entry node. The section and observation codes here differ from the
            // gravidogram ones, and the result is mapped with TranslateSpecialDiagnosis.
            lBesonderheiten.BesonderheitenErgebnis = CodeTranslator.TranslateSpecialDiagnosis(GetSec1ObsCodeValue("SPCPGV", "2.16.840.1.113883.3.37.1.9.10.3.1", "SPPNDI", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
            // The date is read from the same observation as the result, through a separate lookup,
            // and converted with the shared ToDateTime helper. That keeps it consistent with the
            // dates read for the gravidogram entries.
            lBesonderheiten.Date = CDAReaderHelper.ToDateTime(GetSec1ObsDetDateValue("SPCPGV", "2.16.840.1.113883.3.37.1.9.10.3.1", "SPPNDI", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));

            // The entry is appended to the existing list without checking for earlier entries, so
            // repeated calls add duplicates.
            pMutterpass.BesonderheitenList.Add(lBesonderheiten);
        }
        #endregion
    }
}
