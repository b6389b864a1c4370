/*
 * Converts one Screening III ultrasound record into CDA XML and attaches it to a section the
 * caller supplies. The single method builds an ambulatory encounter and an organizer. It fills the
 * organizer with an optional author, the single-valued findings, up to three per-fetus measurement
 * organizers and an optional remark. Only then does it link the organizer into the encounter and
 * the encounter into the section. Every node is created through CDAWriterHelper against the
 * caller's XmlDocument, and coded findings pass through CodeTranslator first. The class keeps no
 * state between calls; each call only adds nodes to the document it is given.
 */
using System;
using System.Xml;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// Writer class for creating sonography extension documents
    /// </summary>
    internal static partial class SonographyWriter
    {
        #region Screening III

        /// <summary>
        /// Appends exactly one encounter for pScreening3 to pSection. Findings are handed to the
        /// organizer in a fixed order: author, day count, yes/no and coded findings, the per-fetus
        /// measurement organizers, then the remark. Yes/no and numeric findings are written only
        /// when their nullable value is set. The three coded findings (fetal lie, placenta, timely
        /// development) are always written, carrying either a translated code or a null flavor. The
        /// organizer is attached to the encounter, and the encounter to the section, only after all
        /// content has been added.
        /// </summary>
        private static void InsertLevel2CDAForScreening3(UltraschallScreening3 pScreening3, XmlElement pSection, XmlDocument pCDA)
        {
            // Working nodes. observation is reused for every single-valued finding, so each
            // finding must be passed to AddNodeToOrganizer before the variable is assigned the
            // next one. Reordering these blocks so that a reassignment comes first would silently
            // drop that finding.
            XmlElement encounter;
            XmlElement organizer;
            XmlElement author;
            XmlElement observation;

            // create Encounter (ambulant), containing the Organizer (= Screening_III)
            encounter = CDAWriterHelper.CreateEncounter("AMB"
                , "2.16.840.1.113883.5.4"
                , "ActEncounterCode"
                , "ambulanter Arztbesuch"
                , CDAWriterHelper.ToDateString(pScreening3.Date)
                , pCDA);
            // The organizer is created without a parent. It collects every finding of this
            // screening and is linked into the encounter only in the last steps of the method.
            organizer = CDAWriterHelper.CreateOrganizer("USSCR3"
                , "2.16.840.1.113883.3.37.1.9.13.1.1"
                , "OrganizerCodeMP"
                , "Screening_III"
                , String.Empty
                , "entryRelationship"
                , pCDA);
            // Author in die Organizer schreiben, kommt also in jedes Ultraschall_Screening
            // Parameter sind die CDA-Metadaten aus BO
            author = CDAWriterHelper.CreateAuthorNode(pScreening3.AuthorID_Root
                , pScreening3.AuthorID_Ext
                , pScreening3.AuthorTitle
                , pScreening3.AuthorFirstName
                , pScreening3.AuthorLastName
                , pScreening3.AuthorPhone
                , pScreening3.OrgID_Root
                , pScreening3.OrgID_Ext
                , pScreening3.OrgName
                , pScreening3.OrgAddress
                , pScreening3.OrgPostalCode
                , pScreening3.OrgCity
                , pScreening3.OrgPhone
                , pScreening3.Date
                , pCDA);

            // A null author node is skipped rather than treated as an error. The organizer is then
            // written without an author, and all findings below are still added.
            if (author != null)
            {
                // The author is the first node handed to the organizer, ahead of every finding.
                CDAWriterHelper.AddNodeToOrganizer(author, organizer);
            }

            // Befundungsfeld: Rechnerische SSW
            if (pScreening3.Screening3RechnerischeSsw.HasValue)
            {
                // This is a quantity finding with unit "d", matching its display name in days. It
                // is written only when the nullable value is set; otherwise the organizer has no
                // entry for it at all.
                observation = CDAWriterHelper.CreatePQObservation("GRAVDD"
                    , "2.16.840.1.113883.3.37.1.9.11.9.1"
                    , "ObservationCodeMP"
                    , "SS in Tagen (laut Formel)"
                    , "d"
                    , "component"
                    , pCDA);
                // Formatting with CDAConstants.FIXED_CULTURE makes the same value always produce
                // the same text, whatever culture the current thread runs under. Every other
                // quantity in this method is formatted the same way.
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3RechnerischeSsw.Value.ToString(CDAConstants.FIXED_CULTURE), observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }

            // Befundungsfeld: Einling (ja/nein)
            if (pScreening3.Screening3Einling.HasValue)
            {
                // Yes/no findings use BL observations. Like this one, each is left out entirely
                // when its nullable flag is unset, instead of being written with a null flavor as
                // the coded findings are.
                observation = CDAWriterHelper.CreateBLObservation("ONEYNO"
                    , "2.16.840.1.113883.3.37.1.9.11.9.1"
                    , "ObservationCodeMP"
                    , "Einling"
                    , "component"
                    , pCDA);
                // The nullable is passed as it is, not via .Value. The surrounding HasValue check
                // ensures it holds a value whenever this line runs.
                CDAWriterHelper.InsertBLValue(pScreening3.Screening3Einling, observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }

            // Befundungsfeld: Kindslage
            observation = CDAWriterHelper.CreateCDObservation("CHDLIE"
                                                 , "2.16.840.1.113883.3.37.1.9.11.9.1"
                                                 , "ObservationCodeMP"
                                                 , "Kindslage"
                                                 , "2.16.840.1.113883.3.37.1.9.11.26.1"
                                                 , "ObsValueLiePresent"
                                                 , "component"
                                                 , pCDA);
            // Coded findings follow a different rule from the yes/no ones. The observation is
            // created and attached unconditionally, and only its content depends on the input. The
            // test amounts to "not null and not empty", so a string made only of spaces still
            // counts as present and goes to the translator.
            if (pScreening3.Screening3Kindslage != null && !String.Empty.Equals(pScreening3.Screening3Kindslage))
            {
                // CodeTranslator maps the stored fetal-lie text to a coded value, and whatever
                // TranslateFetalLie returns is inserted as given.
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateFetalLie(pScreening3.Screening3Kindslage), observation);
            }
            else
            {
                // A missing fetal lie becomes a null flavor on the observation rather than
                // omitting it, so the organizer always carries a Kindslage entry. For example,
                // both null and "" take this branch.
                CDAWriterHelper.InsertNullFlavor(observation, pCDA);
            }

            // This runs after both branches, so the fetal-lie observation is attached whether it
            // holds a code or a null flavor.
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            // Befundungsfeld: Lebenszeichen
            if (pScreening3.Screening3Lebenszeichen.HasValue)
            {
                // Vital signs use the same optional BL pattern as the singleton flag: create,
                // insert the flag, attach, and only inside the HasValue check.
                observation = CDAWriterHelper.CreateBLObservation("LFESGN"
                    , "2.16.840.1.113883.3.37.1.9.11.9.1"
                    , "ObservationCodeMP"
                    , "Lebenszeichen"
                    , "component"
                    , pCDA);
                CDAWriterHelper.InsertBLValue(pScreening3.Screening3Lebenszeichen, observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }

            // Befundungsfeld: Plazentalokalisation
            observation = CDAWriterHelper.CreateCDObservation("PLALOC"
                                                 , "2.16.840.1.113883.3.37.1.9.11.9.1"
                                                 , "ObservationCodeMP"
                                                 , "Plazentalok./-struktu"
                                                 , "2.16.840.1.113883.3.37.1.9.11.32.1"
                                                 , "ObsValueQualFinding"
                                                 , "component"
                                                 , pCDA);
            // The placenta uses the same present-or-null-flavor rule as the fetal lie, but with
            // its own value set parameters and TranslatePlacentaValues as the translator.
            if (pScreening3.Screening3Plazentalokation != null && !String.Empty.Equals(pScreening3.Screening3Plazentalokation))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslatePlacentaValues(pScreening3.Screening3Plazentalokation), observation);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(observation, pCDA);
            }
            // Kommentar zur Plazenta
            if (!String.IsNullOrEmpty(pScreening3.Screening3PlazentalokationKommentar))
            {
                // The comment is checked independently of the coded value. An observation can
                // therefore carry a null flavor together with a text comment, for example when no
                // placenta location is stored but a comment is.
                CDAWriterHelper.AddTextNode(pScreening3.Screening3PlazentalokationKommentar, "text", "observation", observation, pCDA);
            }
            // The placenta observation is attached after both the value step and the optional
            // comment step have run on it, so exactly one placenta entry is always added.
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            // Befundungsfeld: Zeitgerechte Entwicklung
            observation = CDAWriterHelper.CreateCDObservation("TMLPRG"
                                                 , "2.16.840.1.113883.3.37.1.9.11.9.1"
                                                 , "ObservationCodeMP"
                                                 , "ZeitgerechteEntwicklung"
                                                 , "2.16.840.1.113883.3.37.1.9.11.32.1"
                                                 , "ObsValueQualFinding"
                                                 , "component"
                                                 , pCDA);
            // Timely development shares the placenta's value set parameters but is translated by
            // TranslateTimelyDevelopment. An empty or null input again yields a null flavor
            // instead of a code.
            if (pScreening3.Screening3ZeitgerechteEntwicklung != null && !String.Empty.Equals(pScreening3.Screening3ZeitgerechteEntwicklung))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateTimelyDevelopment(pScreening3.Screening3ZeitgerechteEntwicklung), observation);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(observation, pCDA);
            }
            // As with the other coded findings, this attachment sits outside the if/else, so the
            // observation is present in every output.
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            // Befundungsfeld: Fruchtwassermenge
            if (pScreening3.Screening3Fruchtwassermenge.HasValue)
            {
                // The amniotic fluid amount is written as a yes/no BL observation, not as a
                // quantity. When the nullable is unset, no observation is created.
                observation = CDAWriterHelper.CreateBLObservation("LQAMNT"
                    , "2.16.840.1.113883.3.37.1.9.11.9.1"
                    , "ObservationCodeMP"
                    , "Fruchtwassermenge"
                    , "component"
                    , pCDA);
                CDAWriterHelper.InsertBLValue(pScreening3.Screening3Fruchtwassermenge, observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }

            // Befundungsfeld: Koerpel. Entwicklung
            if (pScreening3.Screening3KoerperlicheEntwicklung.HasValue)
            {
                // This block and the next four share one shape: inside a HasValue check, create a
                // BL observation with its own code, insert the flag, then attach it to the
                // organizer. A new yes/no finding should follow the same three steps in the same
                // order.
                observation = CDAWriterHelper.CreateBLObservation("BDYDVL"
                    , "2.16.840.1.113883.3.37.1.9.11.9.1"
                    , "ObservationCodeMP"
                    , "koerperl. Entwicklung"
                    , "component"
                    , pCDA);
                CDAWriterHelper.InsertBLValue(pScreening3.Screening3KoerperlicheEntwicklung, observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }

            // Befundungsfeld: Koerperumriss
            if (pScreening3.Screening3Koerperumriss.HasValue)
            {
                observation = CDAWriterHelper.CreateBLObservation("BDYOLN"
                    , "2.16.840.1.113883.3.37.1.9.11.9.1"
                    , "ObservationCodeMP"
                    , "Koerperumriss"
                    , "component"
                    , pCDA);
                CDAWriterHelper.InsertBLValue(pScreening3.Screening3Koerperumriss, observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }

            // Befundungsfeld: Fetale Strukturen inspizierbar
            if (pScreening3.Screening3FetalerStrukturen.HasValue)
            {
                // Only the observation code and display name distinguish this block from its
                // neighbours; the code system and the "component" relationship are the same for
                // every finding in this method.
                observation = CDAWriterHelper.CreateBLObservation("FTSTRC"
                    , "2.16.840.1.113883.3.37.1.9.11.9.1"
                    , "ObservationCodeMP"
                    , "fetaler Strukturen"
                    , "component"
                    , pCDA);
                CDAWriterHelper.InsertBLValue(pScreening3.Screening3FetalerStrukturen, observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }

            // Befundungsfeld: Herztaetigkeit
            if (pScreening3.Screening3Herztaetigkeit.HasValue)
            {
                observation = CDAWriterHelper.CreateBLObservation("HBTYNO"
                    , "2.16.840.1.113883.3.37.1.9.11.9.1"
                    , "ObservationCodeMP"
                    , "Herztaetigkeit"
                    , "component"
                    , pCDA);
                CDAWriterHelper.InsertBLValue(pScreening3.Screening3Herztaetigkeit, observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }

            // Befundungsfeld: Bewegungen
            if (pScreening3.Screening3Bewegung.HasValue)
            {
                observation = CDAWriterHelper.CreateBLObservation("MOVMNT"
                    , "2.16.840.1.113883.3.37.1.9.11.9.1"
                    , "ObservationCodeMP"
                    , "Bewegung"
                    , "component"
                    , pCDA);
                CDAWriterHelper.InsertBLValue(pScreening3.Screening3Bewegung, observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }

            // Befundungsfeld: Konsiliaruntersuchung veranlasst
            if (pScreening3.Screening3KonsiliaruntersuchungVeranlasst.HasValue)
            {
                // This is the last single-valued finding. Everything after it goes either into the
                // per-fetus child organizers or into the closing remark.
                observation = CDAWriterHelper.CreateBLObservation("CONCEX"
                    , "2.16.840.1.113883.3.37.1.9.11.9.1"
                    , "ObservationCodeMP"
                    , "Konsiliaruntersuchung veranlasst"
                    , "component"
                    , pCDA);
                CDAWriterHelper.InsertBLValue(pScreening3.Screening3KonsiliaruntersuchungVeranlasst, observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }


            // Create 3 childnodes for the data values for each feature, one per fetus.
            XmlElement childOrg_1 = CreateChildDataOrganizer(pCDA);
            // There is one child organizer per fetus slot: childOrg_1, childOrg_2 and childOrg_3.
            // All three are built on every call, even when no measurement exists; an unused one is
            // simply never attached to the organizer.
            XmlElement childOrg_2 = CreateChildDataOrganizer(pCDA);
            XmlElement childOrg_3 = CreateChildDataOrganizer(pCDA);
            // A fetus's child organizer is attached only if at least one of its eight measurements
            // is set. This condition lists exactly the eight fields later written into childOrg_1,
            // which keeps empty child organizers out of the output. A new per-fetus measurement
            // must be added here as well. For example, if only Fl1 is set, the condition is true,
            // childOrg_1 is attached and it later receives a single LGTHFB observation.
            if (pScreening3.Screening3Bpd1.HasValue || pScreening3.Screening3Fod1.HasValue || pScreening3.Screening3Ku1.HasValue
                || pScreening3.Screening3Atd1.HasValue || pScreening3.Screening3Apd1.HasValue || pScreening3.Screening3Au1.HasValue || pScreening3.Screening3Fl1.HasValue || pScreening3.Screening3Hl1.HasValue)
            {
                CDAWriterHelper.AddNodeToOrganizer(childOrg_1, organizer);
            }

            // The second slot is tested on its own fields, so the slots are independent. If only
            // Bpd2 is set, childOrg_2 is attached while childOrg_1 is not.
            if (pScreening3.Screening3Bpd2.HasValue || pScreening3.Screening3Fod2.HasValue || pScreening3.Screening3Ku2.HasValue
                || pScreening3.Screening3Atd2.HasValue || pScreening3.Screening3Apd2.HasValue || pScreening3.Screening3Au2.HasValue || pScreening3.Screening3Fl2.HasValue || pScreening3.Screening3Hl2.HasValue)
            {
                CDAWriterHelper.AddNodeToOrganizer(childOrg_2, organizer);
            }

            // Same test for the third slot, over the eight fields ending in 3.
            if (pScreening3.Screening3Bpd3.HasValue || pScreening3.Screening3Fod3.HasValue || pScreening3.Screening3Ku3.HasValue
                || pScreening3.Screening3Atd3.HasValue || pScreening3.Screening3Apd3.HasValue || pScreening3.Screening3Au3.HasValue || pScreening3.Screening3Fl3.HasValue || pScreening3.Screening3Hl3.HasValue)
            {
                CDAWriterHelper.AddNodeToOrganizer(childOrg_3, organizer);
            }
            // each feature receives an entry inside the child-object

            //Biparietaler Durchmesser
            if (pScreening3.Screening3Bpd1.HasValue)
            {
                // Every measurement below follows the same pattern in slot order 1, 2, 3. It is a
                // PQ observation in "mm" whose code carries no suffix for the first fetus and a
                // suffix of 2 or 3 for the others, for example HDCRDM, HDCRDM2 and HDCRDM3. The
                // display name is the same in all three slots.
                XmlElement bpdChild1 = CDAWriterHelper.CreatePQObservation("HDCRDM",
                                                   "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                   "ObservationCodeMP",
                                                   "BPD",
                                                   "mm",
                                                   "component",
                                                   pCDA);

                // The value goes through the same culture-fixed formatting as the day count, so
                // all quantities in the document use one number format.
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Bpd1.Value.ToString(CDAConstants.FIXED_CULTURE), bpdChild1);

                // First-fetus values go only into childOrg_1. The digit in the property name, the
                // code suffix, the target organizer and the field list in the attach condition
                // must all agree.
                CDAWriterHelper.AddNodeToOrganizer(bpdChild1, childOrg_1);
            }

            if (pScreening3.Screening3Bpd2.HasValue)
            {
                // Display name and unit match the first slot, so the suffixed code is the only
                // thing in the observation that marks it as the second fetus.
                XmlElement bpdChild2 = CDAWriterHelper.CreatePQObservation("HDCRDM2",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "BPD",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);

                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Bpd2.Value.ToString(CDAConstants.FIXED_CULTURE), bpdChild2);

                CDAWriterHelper.AddNodeToOrganizer(bpdChild2, childOrg_2);
            }

            if (pScreening3.Screening3Bpd3.HasValue)
            {
                // Third-slot BPD. It lands in childOrg_3, which was attached above because Bpd3
                // appears in that slot's condition.
                XmlElement bpdChild3 = CDAWriterHelper.CreatePQObservation("HDCRDM3",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "BPD",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);

                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Bpd3.Value.ToString(CDAConstants.FIXED_CULTURE), bpdChild3);

                CDAWriterHelper.AddNodeToOrganizer(bpdChild3, childOrg_3);
            }

            //Femurdiaphysenlänge
            if (pScreening3.Screening3Fod1.HasValue)
            {
                // FOD values for the three slots follow, using the HDFODM code family with the
                // same suffix rule.
                XmlElement lenChild2_1 = CDAWriterHelper.CreatePQObservation("HDFODM",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "FOD",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);


                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Fod1.Value.ToString(CDAConstants.FIXED_CULTURE), lenChild2_1);
                // This attaches to childOrg_1 and not to the main organizer, so measurements never
                // appear beside the single-valued findings.
                CDAWriterHelper.AddNodeToOrganizer(lenChild2_1, childOrg_1);
            }

            if (pScreening3.Screening3Fod2.HasValue)
            {
                XmlElement lenChild2_2 = CDAWriterHelper.CreatePQObservation("HDFODM2",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "FOD",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);


                // If Fod2 is the only second-slot value set, childOrg_2 ends up holding just this
                // one observation.
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Fod2.Value.ToString(CDAConstants.FIXED_CULTURE), lenChild2_2);
                CDAWriterHelper.AddNodeToOrganizer(lenChild2_2, childOrg_2);
            }
            if (pScreening3.Screening3Fod3.HasValue)
            {
                XmlElement lenChild2_3 = CDAWriterHelper.CreatePQObservation("HDFODM3",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "FOD",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);


                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Fod3.Value.ToString(CDAConstants.FIXED_CULTURE), lenChild2_3);
                CDAWriterHelper.AddNodeToOrganizer(lenChild2_3, childOrg_3);
            }

            //Kopfumfang
            if (pScreening3.Screening3Ku1.HasValue)
            {
                // KU values use the HDALNG code family with the same suffix rule, and each is
                // written only when its nullable is set.
                XmlElement kuChild1 = CDAWriterHelper.CreatePQObservation("HDALNG",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "KU",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);

                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Ku1.Value.ToString(CDAConstants.FIXED_CULTURE), kuChild1);

                CDAWriterHelper.AddNodeToOrganizer(kuChild1, childOrg_1);
            }

            if (pScreening3.Screening3Ku2.HasValue)
            {
                XmlElement kuChild2 = CDAWriterHelper.CreatePQObservation("HDALNG2",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "KU",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);

                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Ku2.Value.ToString(CDAConstants.FIXED_CULTURE), kuChild2);

                // Second-slot KU joins childOrg_2 next to any BPD and FOD already added there, in
                // the order these blocks run.
                CDAWriterHelper.AddNodeToOrganizer(kuChild2, childOrg_2);
            }
            if (pScreening3.Screening3Ku3.HasValue)
            {
                XmlElement kuChild3 = CDAWriterHelper.CreatePQObservation("HDALNG3",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "KU",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);

                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Ku3.Value.ToString(CDAConstants.FIXED_CULTURE), kuChild3);

                CDAWriterHelper.AddNodeToOrganizer(kuChild3, childOrg_3);
            }
            //transverser Abdomendurchmesser
            if (pScreening3.Screening3Atd1.HasValue)
            {
                // ATD values use the DSCRDM code family, again one observation per set slot.
                XmlElement atdChild1 = CDAWriterHelper.CreatePQObservation("DSCRDM",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "ATD",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Atd1.Value.ToString(CDAConstants.FIXED_CULTURE), atdChild1);

                CDAWriterHelper.AddNodeToOrganizer(atdChild1, childOrg_1);
            }

            if (pScreening3.Screening3Atd2.HasValue)
            {
                XmlElement atdChild2 = CDAWriterHelper.CreatePQObservation("DSCRDM2",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "ATD",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Atd2.Value.ToString(CDAConstants.FIXED_CULTURE), atdChild2);

                // Each slot's target organizer is fixed by the digit at the end of the property
                // name; nothing here looks at how many fetuses were recorded elsewhere.
                CDAWriterHelper.AddNodeToOrganizer(atdChild2, childOrg_2);
            }

            if (pScreening3.Screening3Atd3.HasValue)
            {
                XmlElement atdChild3 = CDAWriterHelper.CreatePQObservation("DSCRDM3",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "ATD",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Atd3.Value.ToString(CDAConstants.FIXED_CULTURE), atdChild3);

                CDAWriterHelper.AddNodeToOrganizer(atdChild3, childOrg_3);
            }

            //ansteroposteriorer Abdomendurchmesser
            if (pScreening3.Screening3Apd1.HasValue)
            {
                // APD values use the DSALDM code family with the same suffix rule and "mm" unit.
                XmlElement apdChild1 = CDAWriterHelper.CreatePQObservation("DSALDM",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "APD",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Apd1.Value.ToString(CDAConstants.FIXED_CULTURE), apdChild1);

                CDAWriterHelper.AddNodeToOrganizer(apdChild1, childOrg_1);
            }

            if (pScreening3.Screening3Apd2.HasValue)
            {
                XmlElement apdChild2 = CDAWriterHelper.CreatePQObservation("DSALDM2",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "APD",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Apd2.Value.ToString(CDAConstants.FIXED_CULTURE), apdChild2);

                CDAWriterHelper.AddNodeToOrganizer(apdChild2, childOrg_2);
            }

            if (pScreening3.Screening3Apd3.HasValue)
            {
                XmlElement apdChild3 = CDAWriterHelper.CreatePQObservation("DSALDM3",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "APD",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Apd3.Value.ToString(CDAConstants.FIXED_CULTURE), apdChild3);

                CDAWriterHelper.AddNodeToOrganizer(apdChild3, childOrg_3);
            }

            //Abdomen
            if (pScreening3.Screening3Au1.HasValue)
            {
                // AU values use the ADAREA code family and are written with the same "mm" unit
                // string as every other measurement in this method.
                XmlElement auChild1 = CDAWriterHelper.CreatePQObservation("ADAREA",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "AU",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);

                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Au1.Value.ToString(CDAConstants.FIXED_CULTURE), auChild1);

                CDAWriterHelper.AddNodeToOrganizer(auChild1, childOrg_1);
            }

            if (pScreening3.Screening3Au2.HasValue)
            {
                XmlElement auChild2 = CDAWriterHelper.CreatePQObservation("ADAREA2",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "AU",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Au2.Value.ToString(CDAConstants.FIXED_CULTURE), auChild2);

                // Like every measurement block, this one does nothing when its nullable is unset,
                // so childOrg_2 stays as it was.
                CDAWriterHelper.AddNodeToOrganizer(auChild2, childOrg_2);
            }

            if (pScreening3.Screening3Au3.HasValue)
            {
                XmlElement auChild3 = CDAWriterHelper.CreatePQObservation("ADAREA3",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "AU",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Au3.Value.ToString(CDAConstants.FIXED_CULTURE), auChild3);

                CDAWriterHelper.AddNodeToOrganizer(auChild3, childOrg_3);
            }

            //Fußlänge
            if (pScreening3.Screening3Fl1.HasValue)
            {
                // FL values use the LGTHFB code family, one observation per slot that has a value.
                XmlElement flChild1 = CDAWriterHelper.CreatePQObservation("LGTHFB",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "FL",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Fl1.Value.ToString(CDAConstants.FIXED_CULTURE), flChild1);

                CDAWriterHelper.AddNodeToOrganizer(flChild1, childOrg_1);
            }

            if (pScreening3.Screening3Fl2.HasValue)
            {
                XmlElement flChild2 = CDAWriterHelper.CreatePQObservation("LGTHFB2",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "FL",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Fl2.Value.ToString(CDAConstants.FIXED_CULTURE), flChild2);

                CDAWriterHelper.AddNodeToOrganizer(flChild2, childOrg_2);
            }

            if (pScreening3.Screening3Fl3.HasValue)
            {
                XmlElement flChild3 = CDAWriterHelper.CreatePQObservation("LGTHFB3",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "FL",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Fl3.Value.ToString(CDAConstants.FIXED_CULTURE), flChild3);

                CDAWriterHelper.AddNodeToOrganizer(flChild3, childOrg_3);
            }

            //Humerusdiaphysenlänge
            if (pScreening3.Screening3Hl1.HasValue)
            {
                // HL values use the LGTHHB code family. This is the last measurement group, so
                // after it each attached child organizer holds one observation for each of its set
                // fields, at most eight.
                XmlElement heChild1 = CDAWriterHelper.CreatePQObservation("LGTHHB",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "HL",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Hl1.Value.ToString(CDAConstants.FIXED_CULTURE), heChild1);

                CDAWriterHelper.AddNodeToOrganizer(heChild1, childOrg_1);
            }

            if (pScreening3.Screening3Hl2.HasValue)
            {
                XmlElement heChild2 = CDAWriterHelper.CreatePQObservation("LGTHHB2",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "HL",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Hl2.Value.ToString(CDAConstants.FIXED_CULTURE), heChild2);

                CDAWriterHelper.AddNodeToOrganizer(heChild2, childOrg_2);
            }

            if (pScreening3.Screening3Hl3.HasValue)
            {
                // Third-slot HL is the final node that can be added to childOrg_3.
                XmlElement heChild3 = CDAWriterHelper.CreatePQObservation("LGTHHB3",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            "ObservationCodeMP",
                                                                            "HL",
                                                                            "mm",
                                                                            "component",
                                                                            pCDA);
                CDAWriterHelper.InsertPQValue(pScreening3.Screening3Hl3.Value.ToString(CDAConstants.FIXED_CULTURE), heChild3);

                CDAWriterHelper.AddNodeToOrganizer(heChild3, childOrg_3);
            }

            // Bemerkung
            if (pScreening3.Screening3Bemerkung != null)
            {
                // Only null skips the remark; an empty string still produces a REMARK observation
                // with empty text. Unlike the PQ and BL observations, this ST observation receives
                // its text directly at creation, with no separate insert step.
                observation = CDAWriterHelper.CreateSTObservation("REMARK"
                                                , "2.16.840.1.113883.3.37.1.9.11.9.1"
                                                , "ObservationCodeMP"
                                                , "Bemerkung"
                                                , pScreening3.Screening3Bemerkung
                                                , "component"
                                                , pCDA);

                // The remark is the last node handed to the organizer, after the child organizers.
                // Linking the organizer into the encounter and the encounter into the section
                // follows only once all content is in place.
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }
            // hook the organizer and the encounter together
            CDAWriterHelper.AddNodeToEncounter(organizer, encounter);
            // hook the encounter into the section
            CDAWriterHelper.AddNodeToSection(encounter, pSection);
        }
        #endregion
    }
}
