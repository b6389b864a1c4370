/*
 * Turns one U10/J1 examination record into three CDA sections and appends them to a given document
 * body: general history, physical findings, and measures ordered. For each section it first fills
 * the section's narrative text with captioned tables built by the private Create…U10J1 methods. It
 * then adds coded entries built through CDAWriterHelper: organizers holding boolean, coded,
 * integer, physical-quantity and string observations. CodeTranslator maps stored values to codes
 * or display text along the way. All nodes come from the one XmlDocument passed in, and each
 * section is attached to the body only after it is complete.
 */
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using System.Xml;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    /// <summary>
    /// Has no fields; every method works only on its arguments, so one instance can write any
    /// number of records, one call each.
    /// </summary>
    public class CDAWriterU10
    {
        /// <summary>
        /// Writes the three sections in a fixed order: history, then examination findings, then
        /// measures. Every node is created through pCDA, so pBody must belong to that same
        /// XmlDocument; XmlNode.AppendChild rejects nodes from another document. pGender only
        /// steers the Tanner entry and its narrative table. Nullable fields are skipped in the
        /// coded part when null. Boolean observations are always emitted with whatever value the
        /// record holds. The narrative tables always get every row, set or not.
        /// </summary>
        internal void InsertCDAForU10(U10J1BO pU10, GenderDef pGender, XmlElement pBody, XmlDocument pCDA)
        {
            // These three locals are reused for every block. Each built node must be attached to
            // its organizer, section or pBody before the variable is reassigned, or that node is
            // dropped from the output.
            XmlElement section;
            XmlElement organizer;
            XmlElement observation;

            #region Section 1: Anamnese
            // History section. Its narrative is filled on the next line, before any coded entry is
            // added. It is appended to pBody only at the end of this region.
            section = CDAWriterHelper.CreateSection(
                "11329-0",
                "2.16.840.1.113883.6.1",
                string.Empty,
                "Allgemeine Anamnese",
                "Anamnese",
                pCDA
            );
            // Fills the section's text with eight captioned tables, in the same order as the
            // organizers built below, so the readable text and the coded entries line up block by
            // block.
            InsertLevel1CDAForAnamnese(pU10, section, pCDA);

            #region Bekannte Gesundheitsstoerungen
            // Each block follows one pattern: create an organizer, add observations, then attach
            // the organizer to the section. The second-to-last string names the wrapper for the
            // node's parent: "entry" for nodes added to a section, "component" for nodes added to
            // an organizer, and "entryRelationship" for nodes nested under an observation. A node
            // moved to another parent kind needs this string changed to match.
            organizer = CDAWriterHelper.CreateOrganizer(
                "KNODYP",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                string.Empty,
                "Bekannte Gesundheitsstoerungen",
                "entry",
                pCDA
            );

            // Boolean observations are added without any null check. The record's value is passed
            // as is, so an unset flag still yields an observation, and how it is encoded is left
            // to CreateBLObservation.
            observation = CDAWriterHelper.CreateBLObservation(
                "CHRILL",
                "AAA-FIXME",
                string.Empty,
                "chronische Erkrankung",
                pU10.U10J1ChronischeErkrankung,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            observation = CDAWriterHelper.CreateBLObservation(
                "BDYHND",
                "AAA-FIXME",
                string.Empty,
                "koerperliche Behinderung",
                pU10.U10J1KoerperlicheBehinderung,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            observation = CDAWriterHelper.CreateBLObservation(
                "PSYDST",
                "AAA-FIXME",
                string.Empty,
                "seelische Stoerung",
                pU10.U10J1SeelischeStoerung,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            // The organizer is attached only after all its observations are in, so the next block
            // can reassign the organizer variable without losing anything.
            CDAWriterHelper.AddNodeToSection(organizer, section);
            #endregion

            #region Impfstatus und Jodprophylaxe
            // Second block of the history section; its two flags are also shown as rows 4 and 5 of
            // the narrative table from CreateImpfstatusJodprophylaxeU10J1.
            organizer = CDAWriterHelper.CreateOrganizer(
                "IMMZTN",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                string.Empty,
                "Impfstatus und Jodprophylaxe",
                "entry",
                pCDA
            );

            observation = CDAWriterHelper.CreateBLObservation(
                "IMMCPL",
                "AAA-FIXME",
                string.Empty,
                "Impfschutz vollstaendig",
                pU10.U10J1ImpfschutzUnvollstaendig,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            observation = CDAWriterHelper.CreateBLObservation(
                "JOIDACC",
                "AAA-FIXME",
                string.Empty,
                "Jodprophylaxe wird durchgefuehrt",
                pU10.U10J1JodprophylaxeWirdDurchgefuehrt,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            CDAWriterHelper.AddNodeToSection(organizer, section);
            #endregion

            #region Familie
            // Family block with two flags, mirrored by rows 6 and 7 of the narrative written by
            // CreateFamilieU10J1.
            organizer = CDAWriterHelper.CreateOrganizer(
                "FAMILL",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                string.Empty,
                "Familie",
                "entry",
                pCDA
            );

            observation = CDAWriterHelper.CreateBLObservation(
                "SPCFAM",
                "AAA-FIXME",
                string.Empty,
                "besondere Familiensituation",
                pU10.U10J1BesondereFamiliensituation,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            observation = CDAWriterHelper.CreateBLObservation(
                "FAMCHO",
                "AAA-FIXME",
                string.Empty,
                "Hinweis auf familiaere Hypercholesterinamie",
                pU10.U10J1HinweisHypercholesterinanaemie,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            CDAWriterHelper.AddNodeToSection(organizer, section);
            #endregion

            #region Schulische Entwicklung
            // School development block with two flags, mirrored by rows 8 and 9 of the narrative.
            organizer = CDAWriterHelper.CreateOrganizer(
                "SCHOOL",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                string.Empty,
                "Schulische Entwicklung",
                "entry",
                pCDA
            );

            observation = CDAWriterHelper.CreateBLObservation(
                "PROSCP",
                "AAA-FIXME",
                string.Empty,
                "Schulleistungsprobleme",
                pU10.U10J1Schulleistungsprobleme,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            observation = CDAWriterHelper.CreateBLObservation(
                "CNTATT",
                "AAA-FIXME",
                string.Empty,
                "Besuch einer weiterfuehrenden Schule",
                pU10.U10J1BesuchWeiterfuehrendeSchule,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            CDAWriterHelper.AddNodeToSection(organizer, section);
            #endregion

            #region Gesundheitsverhalten
            // Health behaviour block. The two flags are always written, while alcohol and drug use
            // become coded observations only when recorded, so this organizer ends up holding two
            // to four observations.
            organizer = CDAWriterHelper.CreateOrganizer(
                "SANBEH",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                string.Empty,
                "Gesundheitsverhalten",
                "entry",
                pCDA
            );

            observation = CDAWriterHelper.CreateBLObservation(
                "MEDCSM",
                "AAA-FIXME",
                string.Empty,
                "regelmaessige Medikamenteneinnahme ohne aerztliche Verordnung",
                pU10.U10J1RegelmaessigeMedikamenteneinnahme,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            observation = CDAWriterHelper.CreateBLObservation(
                "CIGCSM",
                "AAA-FIXME",
                string.Empty,
                "Rauchen",
                pU10.U10J1Rauchen,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            // A null amount skips the observation entirely, unlike the flags above. Example:
            // AlkoholMenge set and DrogenMenge null gives three observations in this organizer:
            // medication, smoking and alcohol.
            if (pU10.U10J1AlkoholMenge != null)
            {
                observation = CDAWriterHelper.CreateCDObservation(
                    "ALCCSM",
                    "AAA-FIXME",
                    string.Empty,
                    "Alkoholkonsum",
                    "AAA-FIXME",
                    string.Empty,
                    pU10.U10J1AlkoholMenge,
                    "component",
                    pCDA
                );          
                // The raw amount went in as the seventh argument above. Here TranslateDrugUsage
                // turns the same stored value into the code placed on the observation, so both
                // parts describe one input.
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateDrugUsage(pU10.U10J1AlkoholMenge), observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }

            // Drug use goes through the same TranslateDrugUsage call as alcohol, so both fields
            // share one value scheme.
            if (pU10.U10J1DrogenMenge != null)
            {          
                observation = CDAWriterHelper.CreateCDObservation(
                    "DRUCSM",
                    "AAA-FIXME",
                    string.Empty,
                    "Drogenkonsum",
                    "AAA-FIXME",
                    string.Empty,
                    pU10.U10J1DrogenMenge,
                    "component",
                    pCDA
                );          
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateDrugUsage(pU10.U10J1DrogenMenge), observation);
                CDAWriterHelper.AddNodeToOrganizer(observation, organizer);
            }

            CDAWriterHelper.AddNodeToSection(organizer, section);
            #endregion

            #region Motorik/Visuomotorik
            // Single-flag block for motor and visuomotor findings, mirrored by row 14 of the
            // narrative.
            organizer = CDAWriterHelper.CreateOrganizer(
                "MOTVIS",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                string.Empty,
                "Motorik/Visuomotorik",
                "entry",
                pCDA
            );

            observation = CDAWriterHelper.CreateBLObservation(
                "MOTCNP",
                "AAA-FIXME",
                string.Empty,
                "motorische/visuomotorische Auffaelligkeiten",
                pU10.U10J1VisuoMotorischeAuffaelligkeiten,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            CDAWriterHelper.AddNodeToSection(organizer, section);
            #endregion

            #region seelische Entwicklung/Verhalten
            // Mental development and behaviour block with three flags, matching rows 15 to 17 of
            // the narrative.
            organizer = CDAWriterHelper.CreateOrganizer(
                "PSYBEH",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                string.Empty,
                "seelische Entwicklung/Verhalten",
                "entry",
                pCDA
            );

            observation = CDAWriterHelper.CreateBLObservation(
                "DISBEH",
                "AAA-FIXME",
                string.Empty,
                "dissoziales Verhalten",
                pU10.U10J1DissozialesVerhalten,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            observation = CDAWriterHelper.CreateBLObservation(
                "EATDIS",
                "AAA-FIXME",
                string.Empty,
                "Essstoerungen",
                pU10.U10J1Essstoerung,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            observation = CDAWriterHelper.CreateBLObservation(
                "AFFDIS",
                "AAA-FIXME",
                string.Empty,
                "affektive Stoerung",
                pU10.U10J1AffektiveStoerung,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            CDAWriterHelper.AddNodeToSection(organizer, section);
            #endregion

            #region Pubertaetsentwicklung
            // pGender is not consulted in this block. All four puberty flags are written for every
            // record, each with whatever value it holds.
            organizer = CDAWriterHelper.CreateOrganizer(
                "PUBDEV",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                string.Empty,
                "Pubertaetsentwicklung",
                "entry",
                pCDA
            );

            // Coded order here is voice break, Menarche, Thelarche, sexual contacts, while the
            // narrative table lists Thelarche (19a) before Menarche (19b).
            observation = CDAWriterHelper.CreateBLObservation(
                "BOYVOC",
                "AAA-FIXME",
                string.Empty,
                "Knaben: Stimmbruch",
                pU10.U10J1Stimmbruchm,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            observation = CDAWriterHelper.CreateBLObservation(
                "GIRMEN",
                "AAA-FIXME",
                string.Empty,
                "Menarche",
                pU10.U10J1Menarchef,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            observation = CDAWriterHelper.CreateBLObservation(
                "GIRTHE",
                "AAA-FIXME",
                string.Empty,
                "Thelarche",
                pU10.U10J1Thelarchef,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            observation = CDAWriterHelper.CreateBLObservation(
                "SEXCTC",
                "AAA-FIXME",
                string.Empty,
                "Sexualkontakte",
                pU10.U10J1Sexualkontakte,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, organizer);

            CDAWriterHelper.AddNodeToSection(organizer, section);
            #endregion

            // The finished history section joins the body here; the next region reassigns section,
            // so this append must happen first.
            pBody.AppendChild(section);
            #endregion

            #region Section 2: Allgemeinzustand, Befunde koerperliche Untersuchung
            // Examination section. pGender is passed to its narrative builder because the Tanner
            // table switches rows by gender.
            section = CDAWriterHelper.CreateSection(
                "10210-3",
                "2.16.840.1.113883.6.1",
                string.Empty,
                "Allgemeinzustand, Befunde koerperliche Untersuchung",
                "Allgemeinzustand, Befunde koerperliche Untersuchung",
                pCDA
            );
            InsertLevel1CDAForAllgemeinzustandBefundeUntersuchung(pU10, pGender, section, pCDA);

            // The count of doctor contacts becomes an integer observation placed directly in the
            // section, with no organizer, and only when recorded.
            if (pU10.U10J1ZahlArztkontakte != null)
            {
                observation = CDAWriterHelper.CreateINTObservation(
                    "DOCCTC",
                    "AAA-FIXME",
                    string.Empty,
                    "Zahl der Arztkontakte in den letzten 12 Monaten",
                    "entry",
                    pCDA
                );
                // The null check above is what keeps Value from being read on an empty value; the
                // number is then cast to int for InsertINTValue.
                CDAWriterHelper.InsertINTValue((int)pU10.U10J1ZahlArztkontakte.Value, observation);
                CDAWriterHelper.AddNodeToSection(observation, section);
            }

            if (pU10.U10J1Koerpergewicht != null)
            {
                // Weight is a physical-quantity observation with a LOINC code and unit kg. The
                // number is formatted with the provider in CDAConstants.FIXED_CULTURE rather than
                // the thread's current culture. Example: a weight of 38.5 is written with whatever
                // decimal separator that provider uses, not the one of the machine's locale.
                observation = CDAWriterHelper.CreatePQObservation(
                    "3137-7",
                    "2.16.840.1.113883.6.1",
                    "LOINC",
                    "Koerpergewicht",
                    "kg",
                    pU10.U10J1Koerpergewicht.Value.ToString(CDAConstants.FIXED_CULTURE),
                    "entry",
                    pCDA
                );
                CDAWriterHelper.AddNodeToSection(observation, section);
            }

            if (pU10.U10J1Koerperlaenge != null)
            {
                // Length follows the same pattern in cm. A record with weight but no length yields
                // only the weight observation, and vice versa.
                observation = CDAWriterHelper.CreatePQObservation(
                    "3141-9",
                    "2.16.840.1.113883.6.1",
                    "LOINC",
                    "Koerperlaenge",
                    "cm",
                    pU10.U10J1Koerperlaenge.Value.ToString(CDAConstants.FIXED_CULTURE),
                    "entry",
                    pCDA
                );
                CDAWriterHelper.AddNodeToSection(observation, section);
            }

            #region Blutdruck
            // Blood pressure is coded only when the field is set: the stored text goes in as the
            // seventh argument, and TranslateBloodPressure supplies the value code.
            if (pU10.U10J1RrWerteNormal != null)
            {
                observation = CDAWriterHelper.CreateCDObservation(
                    "RRFNDQ",
                    "AAA-FIXME",
                    string.Empty,
                    "RR- Werte",
                    "2.16.840.1.113883.3.37.1.9.11.32.1",
                    string.Empty,
                    pU10.U10J1RrWerteNormal,
                    "entry",
                    pCDA
                );
                CDAWriterHelper.InsertCDValue(
                    CodeTranslator.TranslateBloodPressure(pU10.U10J1RrWerteNormal),
                    observation
                );
                CDAWriterHelper.AddNodeToSection(observation, section);
            }
            #endregion

            #region Labor
            // Total cholesterol uses mg/dl and the same fixed-culture formatting. It is omitted
            // when null.
            if (pU10.U10J1Gesamtcholesterin != null)
            {
                observation = CDAWriterHelper.CreatePQObservation(
                    "COMCHO",
                    "AAA-FIXME",
                    "LOINC",
                    "Gesamtcholesterin (nur bei familiaerer Hypercholesterinaemie)",
                    "mg/dl",
                    pU10.U10J1Gesamtcholesterin.Value.ToString(CDAConstants.FIXED_CULTURE),
                    "entry",
                    pCDA
                );
                CDAWriterHelper.AddNodeToSection(observation, section);
            }
            #endregion

            #region Tanner-Stadien
            // A Tanner observation is written if any one of the three stage fields is set,
            // whatever the gender. The gender then decides which code, display text and BG field
            // are used.
            if (pU10.U10J1TannerstadienBgW != null
                || pU10.U10J1TannerstadienPh != null
                || pU10.U10J1TannerstadienBgM != null
            )
            {
                string tannerCode;
                string tannerCodeDisplayName;
                string tannerBGvalue;

                // Example: gender w with BgW set and Ph null gives code TANGRL and display
                // "Tanner-Mädchen". It gets one TANNBG child built from BgW and no TANNPH child.
                if (pGender.Equals(GenderDef.w))
                {
                    tannerCode = "TANGRL";
                    tannerBGvalue = pU10.U10J1TannerstadienBgW;
                    tannerCodeDisplayName = "Tanner-Mädchen";
                }
                else if (pGender.Equals(GenderDef.m))
                {
                    tannerCode = "TANBOY";
                    tannerBGvalue = pU10.U10J1TannerstadienBgM;
                    tannerCodeDisplayName = "Tanner-Knabe";
                }
                else
                {
                    // Any gender other than w or m leaves code, display and BG value empty. The
                    // observation is still created, because the outer condition has already
                    // passed.
                    tannerCodeDisplayName = string.Empty;
                    tannerCode = string.Empty;
                    tannerBGvalue = string.Empty;
                }

                observation = CDAWriterHelper.CreateCDObservation(
                    "TANNER",
                    "AAA-FIXME",
                    string.Empty,
                    "TannerStadien",
                    "AAA-FIXME",
                    string.Empty,    
                    tannerCodeDisplayName,
                    "entry",
                    pCDA
                );
                // The gender-specific code becomes the observation's value; the individual stages
                // are then nested beneath it.
                CDAWriterHelper.InsertCDValue(tannerCode, observation);

                // This test looks at both BG fields, while tannerBGvalue was picked by gender
                // above.
                if (pU10.U10J1TannerstadienBgW != null || pU10.U10J1TannerstadienBgM != null)
                {
                    var entry = CDAWriterHelper.CreateCDObservation(
                        "TANNBG",
                        "AAA-FIXME",
                        string.Empty,
                        "TannerBG-Feld",
                        "2.16.840.1.113883.3.37.1.9.11.20.1",
                        string.Empty,  
                        tannerBGvalue,
                        "entryRelationship",
                        pCDA
                    );

                    // The chosen BG value is translated by TranslateTannerstadienBg for the code;
                    // the same untranslated value is the seventh argument above.
                    CDAWriterHelper.InsertCDValue(
                        CodeTranslator.TranslateTannerstadienBg(tannerBGvalue),
                        entry
                    );

                    // The child is nested under the Tanner observation with the
                    // "entryRelationship" wrapper, not added to a section or organizer.
                    CDAWriterHelper.AddNodeToObservation(entry, observation);
                }

                // The PH stage is read from one field for both genders and nested whenever it is
                // set.
                if (pU10.U10J1TannerstadienPh != null)
                {
                    var entry = CDAWriterHelper.CreateCDObservation(
                        "TANNPH",
                        "AAA-FIXME",
                        string.Empty,
                        "TannerPH-Feld",
                        "2.16.840.1.113883.3.37.1.9.11.20.1",
                        string.Empty,    
                        pU10.U10J1TannerstadienPh,
                        "entryRelationship",
                        pCDA
                    );

                    CDAWriterHelper.InsertCDValue(
                        CodeTranslator.TranslateTannerstadienPH(pU10.U10J1TannerstadienPh),
                        entry
                    );

                    CDAWriterHelper.AddNodeToObservation(entry, observation);
                }

                // The observation is attached after both optional children, so the section
                // receives it with its nested stages.
                CDAWriterHelper.AddNodeToSection(observation, section);
            }
            #endregion

            #region Befunde
            // Findings use two levels: an outer MEDFND organizer added to the section, holding
            // three inner organizers with "component" wrappers that each hold observations. Every
            // inner organizer is attached even when it ends up empty, e.g. Sonstige when
            // SonstigeBefunde is null.
            organizer = CDAWriterHelper.CreateOrganizer(
                "MEDFND",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                string.Empty,
                "Befunde",
                "entry",
                pCDA
            );

            #region Hals / Thorax / Bauchorgane
            // The component variable is reused for each inner organizer, so each must be added to
            // the outer organizer before the next CreateOrganizer call replaces it.
            var component = CDAWriterHelper.CreateOrganizer(
                "NCKHRT",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                string.Empty,
                "Hals / Thorax / Bauchorgane",
                "component",
                pCDA
            );

            // Always written, like every boolean observation in this method, and mirrored by row
            // 27 of the narrative.
            observation = CDAWriterHelper.CreateBLObservation(
                "PE.2.1.STRUMA",
                "2.16.840.1.113883.3.37.1.9.11.4",
                string.Empty,
                "Struma",
                pU10.U10J1Struma,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, component);
            CDAWriterHelper.AddNodeToOrganizer(component, organizer);
            #endregion

            #region Skelettsystem
            component = CDAWriterHelper.CreateOrganizer(
                "SKELET",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                string.Empty,
                "Skelettsystem",
                "component",
                pCDA
            );

            // Malposition is optional. When it is set, the raw value is passed in and
            // TranslateMalpositionMatthiass supplies the code. When it is null, the skeletal
            // organizer holds only the scoliosis and hip flags.
            if (pU10.U10J1FehlhaltungMatthiass != null)
            {
                observation = CDAWriterHelper.CreateCDObservation(
                    "MALMAT",
                    "AAA-FIXME",
                    string.Empty,
                    "Fehlhaltung (Matthiass-Haltungstest)",
                    string.Empty,
                    "AAA-FIXME",
                    pU10.U10J1FehlhaltungMatthiass,
                    "component",
                    pCDA
                );
                CDAWriterHelper.InsertCDValue(
                    CodeTranslator.TranslateMalpositionMatthiass(pU10.U10J1FehlhaltungMatthiass),
                    observation
                );
                CDAWriterHelper.AddNodeToOrganizer(observation, component);
            }

            observation = CDAWriterHelper.CreateBLObservation(
                "SCOLEA",
                "AAA-FIXME",
                string.Empty,
                "Skoliose - auffaelliger Vorbeugungstest",
                pU10.U10J1Skoliose,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, component);

            observation = CDAWriterHelper.CreateBLObservation(
                "MVMHPP",
                "AAA-FIXME",
                string.Empty,
                "Bewegungseinschraenkung der Huefte",
                pU10.U10J1BewegungseinschraenkungDerHuefte,
                "component",
                pCDA
            );
            CDAWriterHelper.AddNodeToOrganizer(observation, component);

            CDAWriterHelper.AddNodeToOrganizer(component, organizer);
            #endregion

            #region Sonstige
            // Other findings: free text goes in as a string observation only when present, so this
            // inner organizer can stay empty.
            component = CDAWriterHelper.CreateOrganizer(
                "OTHFDO",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                string.Empty,
                "Sonstige",
                "component",
                pCDA
            );

            if (pU10.U10J1SonstigeBefunde != null)
            {
                observation = CDAWriterHelper.CreateSTObservation(
                    "OTHFND",
                    "AAA-FIXME",
                    string.Empty,
                    "Sonstige Befunde",
                    pU10.U10J1SonstigeBefunde,
                    "component",
                    pCDA
                );
                CDAWriterHelper.AddNodeToOrganizer(observation, component);
            }

            CDAWriterHelper.AddNodeToOrganizer(component, organizer);
            #endregion

            // The outer organizer joins the section only after all three inner ones are in place.
            CDAWriterHelper.AddNodeToSection(organizer, section);
            #endregion

            // Second section completed and attached before section is reassigned for the measures.
            pBody.AppendChild(section);
            #endregion

            #region Section 3: Massnahmen, Behandlungen, Prozeduren
            // Measures section: up to three coded entries plus one flag, all placed directly in
            // the section without an organizer.
            section = CDAWriterHelper.CreateSection(
                "29554-3",
                "2.16.840.1.113883.6.1",
                "LOINC",
                "Massnahmen, Behandlungen, Prozeduren",
                "Veranlasste Massnahmen",
                pCDA
            );
            // This section's narrative is a two-column table plus a separate one-row table for the
            // vaccination flag.
            InsertLevel1CDAForVeranlassteMassnahmen(pU10, section, pCDA);

            #region Ziffern
            // For each measure, the stored text is passed in as the seventh argument, and the
            // inserted value is the same fixed code as the observation's own code rather than a
            // translated one. Example: a set WeitereDiagnostik gives an MORDIA observation whose
            // value is MORDIA.
            if (pU10.U10J1WeitereDiagnostik != null)
            {
                observation = CDAWriterHelper.CreateCDObservation(
                    "MORDIA",
                    "AAA-FIXME",
                    string.Empty,
                    "Weitere Diagnostik",
                    "AAA-FIXME",
                    string.Empty,
                    pU10.U10J1WeitereDiagnostik,
                    "entry",
                    pCDA
                );
                CDAWriterHelper.InsertCDValue("MORDIA", observation);
                CDAWriterHelper.AddNodeToSection(observation, section);
            }

            // Further counselling follows the same rule, with MORCON as both code and value;
            // skipped when null.
            if (pU10.U10J1WeitereBeratung != null)
            {
                observation = CDAWriterHelper.CreateCDObservation(
                    "MORCON",
                    "AAA-FIXME",
                    string.Empty,
                    "Weitere Beratung",
                    "AAA-FIXME",
                    string.Empty,
                    pU10.U10J1WeitereBeratung,
                    "entry",
                    pCDA
                );
                CDAWriterHelper.InsertCDValue("MORCON", observation);
                CDAWriterHelper.AddNodeToSection(observation, section);
            }

            // Referral follows the same rule, with TRANSF as both code and value; skipped when
            // null.
            if (pU10.U10J1Ueberweisung != null)
            {
                observation = CDAWriterHelper.CreateCDObservation(
                    "TRANSF",
                    "AAA-FIXME",
                    string.Empty,
                    "Ueberweisung",
                    "AAA-FIXME",
                    string.Empty,
                    pU10.U10J1Ueberweisung,
                    "entry",
                    pCDA
                );
                CDAWriterHelper.InsertCDValue("TRANSF", observation);
                CDAWriterHelper.AddNodeToSection(observation, section);
            }
            #endregion

            // The vaccination flag is written unconditionally after the optional measures, so it
            // is always the last entry of the section.
            observation = CDAWriterHelper.CreateBLObservation(
                "IMMARR",
                "AAA-FIXME",
                string.Empty,
                "Impfung veranlasst",
                pU10.U10J1ImpfungVeranlasst,
                "entry",
                pCDA
            );
            CDAWriterHelper.AddNodeToSection(observation, section);

            // Appends the last section; after this call pBody holds all three sections in order.
            pBody.AppendChild(section);
            #endregion
        }

        /// <summary>
        /// Reads the narrative element by path: pSection must have a child element named section,
        /// which in turn has a child named text. If either is missing, the XmlElement indexer
        /// returns null and the first AppendChild throws NullReferenceException.
        /// </summary>
        private void InsertLevel1CDAForAnamnese(U10J1BO pU10, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement text = pSection["section"]["text"];

            text.AppendChild(CreateBekannteGesundheitsstoerungenU10J1(pU10, pCDA));
            text.AppendChild(CreateImpfstatusJodprophylaxeU10J1(pU10, pCDA));
            text.AppendChild(CreateFamilieU10J1(pU10, pCDA));
            text.AppendChild(CreateSchulischeEntwicklungU10J1(pU10, pCDA));
            text.AppendChild(CreateGesundheitsverhaltenU10J1(pU10, pCDA));
            text.AppendChild(CreateVisuomotorikU10J1(pU10, pCDA));
            text.AppendChild(CreateSeelischeEntwicklungVerhaltenU10J1(pU10, pCDA));
            text.AppendChild(CreatePubertaetsentwicklungU10J1(pU10, pCDA));
        }

        /// <summary>
        /// The narrative tables share one shape: a table node, a caption, and a body filled row by
        /// row through InsertRowWithHeader. The caption is appended before the body so it comes
        /// first in document order. Each flag is turned into a string with ToString and passed to
        /// TranslateTruthValue, which supplies the cell text.
        /// </summary>
        private XmlElement CreateBekannteGesundheitsstoerungenU10J1(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Bekannte Gesundheitsstoerungen", pCDA);

            CDAWriterHelper.InsertRowWithHeader(
                "1. chronische Erkrankung",
                CodeTranslator.TranslateTruthValue(pU10.U10J1ChronischeErkrankung.ToString()),
                tableBody,
                pCDA
            );

            CDAWriterHelper.InsertRowWithHeader(
                "2. koerperliche Behinderung",
                CodeTranslator.TranslateTruthValue(pU10.U10J1KoerperlicheBehinderung.ToString()),
                tableBody,
                pCDA
            );
            CDAWriterHelper.InsertRowWithHeader(
                "3. seelische Stoerung",
                CodeTranslator.TranslateTruthValue(pU10.U10J1SeelischeStoerung.ToString()),
                tableBody,
                pCDA
            );

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// Row labels carry the form numbers 4 and 5; both values go through TranslateTruthValue
        /// like the other flags.
        /// </summary>
        private XmlElement CreateImpfstatusJodprophylaxeU10J1(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Impfstatus und Jodprophylaxe", pCDA);

            CDAWriterHelper.InsertRowWithHeader(
                "4. Impfschutz vollstaendig",
                CodeTranslator.TranslateTruthValue(pU10.U10J1ImpfschutzUnvollstaendig.ToString()),
                tableBody,
                pCDA
            );
            CDAWriterHelper.InsertRowWithHeader(
                "5. Jodprophylaxe wird durchgefuehrt",
                CodeTranslator.TranslateTruthValue(pU10.U10J1JodprophylaxeWirdDurchgefuehrt.ToString()),
                tableBody,
                pCDA
            );

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// Family table, rows 6 and 7, built the same way from two flags.
        /// </summary>
        private XmlElement CreateFamilieU10J1(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Familie", pCDA);

            CDAWriterHelper.InsertRowWithHeader(
                "6. besondere Familiensituation",
                CodeTranslator.TranslateTruthValue(pU10.U10J1BesondereFamiliensituation.ToString()),
                tableBody,
                pCDA
            );
            CDAWriterHelper.InsertRowWithHeader(
                "7. Hinweis auf familiaere Hypercholesterinaemie",
                CodeTranslator.TranslateTruthValue(pU10.U10J1HinweisHypercholesterinanaemie.ToString()),
                tableBody,
                pCDA
            );

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// School table, rows 8 and 9, built the same way from two flags.
        /// </summary>
        private XmlElement CreateSchulischeEntwicklungU10J1(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Schulische Entwicklung", pCDA);

            CDAWriterHelper.InsertRowWithHeader(
                "8. Schulleistungsprobleme",
                CodeTranslator.TranslateTruthValue(pU10.U10J1Schulleistungsprobleme.ToString()),
                tableBody,
                pCDA
            );
            CDAWriterHelper.InsertRowWithHeader(
                "9. Besuch einer weiterfuehrenden Schule",
                CodeTranslator.TranslateTruthValue(pU10.U10J1BesuchWeiterfuehrendeSchule.ToString()),
                tableBody,
                pCDA
            );

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// Mixes two kinds of row. Rows 10 and 11 translate flags, while rows 12 and 13 print the
        /// stored amount as is, not through TranslateDrugUsage as the coded entries do. A null
        /// amount gives an empty cell; concatenating with the empty string turns a set value into
        /// text.
        /// </summary>
        private XmlElement CreateGesundheitsverhaltenU10J1(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Gesundheitsverhalten", pCDA);

            CDAWriterHelper.InsertRowWithHeader(
                "10. regelmaessige Medikamenteneinnahme ohne aerztliche Verordnung",
                CodeTranslator.TranslateTruthValue(pU10.U10J1RegelmaessigeMedikamenteneinnahme.ToString()),
                tableBody,
                pCDA
            );
            CDAWriterHelper.InsertRowWithHeader(
                "11. Rauchen",
                CodeTranslator.TranslateTruthValue(pU10.U10J1Rauchen.ToString()),
                tableBody,
                pCDA
            );
            CDAWriterHelper.InsertRowWithHeader(
                "12. Alkoholkonsum",
                (pU10.U10J1AlkoholMenge != null) ? "" + pU10.U10J1AlkoholMenge : string.Empty,
                tableBody,
                pCDA
            );
            CDAWriterHelper.InsertRowWithHeader(
                "13. Drogenkonsum",
                (pU10.U10J1DrogenMenge != null) ? "" + pU10.U10J1DrogenMenge : string.Empty,
                tableBody,
                pCDA
            );

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// One-row table for row 14, translated like the other flags.
        /// </summary>
        private XmlElement CreateVisuomotorikU10J1(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Visuomotorik", pCDA);

            CDAWriterHelper.InsertRowWithHeader(
                "14. motorische/visuomotorische Auffaelligkeiten",
                CodeTranslator.TranslateTruthValue(pU10.U10J1VisuoMotorischeAuffaelligkeiten.ToString()),
                tableBody,
                pCDA
            );

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// Three rows, 15 to 17, each a translated flag.
        /// </summary>
        private XmlElement CreateSeelischeEntwicklungVerhaltenU10J1(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("seelische Entwicklung/Verhalten", pCDA);

            CDAWriterHelper.InsertRowWithHeader(
                "15. dissoziales Verhalten",
                CodeTranslator.TranslateTruthValue(pU10.U10J1DissozialesVerhalten.ToString()),
                tableBody,
                pCDA
            );
            CDAWriterHelper.InsertRowWithHeader(
                "16. Essstoerungen",
                CodeTranslator.TranslateTruthValue(pU10.U10J1Essstoerung.ToString()),
                tableBody,
                pCDA
            );
            CDAWriterHelper.InsertRowWithHeader(
                "17. affektive Stoerung",
                CodeTranslator.TranslateTruthValue(pU10.U10J1AffektiveStoerung.ToString()),
                tableBody,
                pCDA
            );

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// Rows 18 to 20 are written for every record; this method takes no gender, unlike the
        /// Tanner table.
        /// </summary>
        private XmlElement CreatePubertaetsentwicklungU10J1(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Pubertaetsentwicklung", pCDA);

            CDAWriterHelper.InsertRowWithHeader(
                "18. Knaben: Stimmbruch",
                CodeTranslator.TranslateTruthValue(pU10.U10J1Stimmbruchm.ToString()),
                tableBody,
                pCDA
            );
            CDAWriterHelper.InsertRowWithHeader(
                "19a. Maedchen: Thelarche",
                CodeTranslator.TranslateTruthValue(pU10.U10J1Thelarchef.ToString()),
                tableBody,
                pCDA
            );
            CDAWriterHelper.InsertRowWithHeader(
                "19b. Maedchen: Menarche",
                CodeTranslator.TranslateTruthValue(pU10.U10J1Menarchef.ToString()),
                tableBody,
                pCDA
            );
            CDAWriterHelper.InsertRowWithHeader(
                "20. Sexualkontakte",
                CodeTranslator.TranslateTruthValue(pU10.U10J1Sexualkontakte.ToString()),
                tableBody,
                pCDA
            );

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// Builds the examination narrative as seven tables: body measurements, blood pressure,
        /// lab, Tanner, then the three findings groups. It needs the same section/text path as the
        /// history narrative, and only the Tanner table receives pGender.
        /// </summary>
        private void InsertLevel1CDAForAllgemeinzustandBefundeUntersuchung(U10J1BO pU10, GenderDef pGender, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement text = pSection["section"]["text"];

            text.AppendChild(CreateKoerperlicheUntersuchungU10J1(pU10, pCDA));
            text.AppendChild(CreateBlutdruckU10J1(pU10, pCDA));
            text.AppendChild(CreateLaborU10J1(pU10, pCDA));
            text.AppendChild(CreateTannerStadienU10J1(pU10, pGender, pCDA));
            text.AppendChild(CreateBefundeHalsThorxU10J1(pU10, pCDA));
            text.AppendChild(CreateBefundeSkelettsystemU10J1(pU10, pCDA));
            text.AppendChild(CreateBefundeSonstigeU10J1(pU10, pCDA));
        }

        /// <summary>
        /// Values are joined to their unit without a null check. In C# a null operand in string
        /// concatenation counts as empty, so a missing length prints just " cm". These numbers use
        /// the current culture, unlike the coded observations. Example: 152.5 prints as "152.5 cm"
        /// under an English culture but "152,5 cm" under a German one.
        /// </summary>
        private XmlElement CreateKoerperlicheUntersuchungU10J1(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Koerperliche Untersuchung", pCDA);

            CDAWriterHelper.InsertRowWithHeader("21. Groesse", pU10.U10J1Koerperlaenge + " cm", tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("22. Gewicht", pU10.U10J1Koerpergewicht + " kg", tableBody, pCDA);
            // The contact count is passed as stored, with no unit or translation.
            CDAWriterHelper.InsertRowWithHeader("Zahl der Arztkontakte in den letzten 12 Monaten", pU10.U10J1ZahlArztkontakte, tableBody, pCDA);

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// Blood pressure is shown as stored here, not through TranslateBloodPressure as in the
        /// coded entry.
        /// </summary>
        private XmlElement CreateBlutdruckU10J1(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Blutdruck", pCDA);

            CDAWriterHelper.InsertRowWithHeader("23. RR-Werte", pU10.U10J1RrWerteNormal, tableBody, pCDA);

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// Cholesterol is shown as stored without a unit, while the coded observation carries
        /// mg/dl.
        /// </summary>
        private XmlElement CreateLaborU10J1(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Labor", pCDA);

            CDAWriterHelper.InsertRowWithHeader(
                "24. Gesamtcholesterin (nur bei familaerer Hypercholesterinaemie)",
                pU10.U10J1Gesamtcholesterin,
                tableBody,
                pCDA
            );

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// Chooses rows by gender. w shows the BgW field and the shared PH field. Every other
        /// gender falls into the else branch and shows BgM, including values that are neither w nor
        /// m. Both rows use the same translators as the coded Tanner entries.
        /// </summary>
        private XmlElement CreateTannerStadienU10J1(U10J1BO pU10, GenderDef pGender, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Tanner-Stadien", pCDA);

            if (pGender.Equals(GenderDef.w))
            {
                CDAWriterHelper.InsertRowWithHeader(
                    "26a. Maedchen BG",
                    CodeTranslator.TranslateTannerstadienBg(pU10.U10J1TannerstadienBgW),
                    tableBody,
                    pCDA
                );
                CDAWriterHelper.InsertRowWithHeader(
                    "26b. Maedchen PH",
                    CodeTranslator.TranslateTannerstadienPH(pU10.U10J1TannerstadienPh),
                    tableBody,
                    pCDA
                );
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader(
                    "26a. Knaben B",
                    CodeTranslator.TranslateTannerstadienBg(pU10.U10J1TannerstadienBgM),
                    tableBody,
                    pCDA
                );
                CDAWriterHelper.InsertRowWithHeader(
                    "26b. Knaben PH",
                    CodeTranslator.TranslateTannerstadienPH(pU10.U10J1TannerstadienPh),
                    tableBody,
                    pCDA
                );
            }

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// One-row table for row 27, translated like the other flags.
        /// </summary>
        private XmlElement CreateBefundeHalsThorxU10J1(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Befunde (Hals / Thorx / Bauchorgane)", pCDA);

            CDAWriterHelper.InsertRowWithHeader(
                "27. Struma",
                CodeTranslator.TranslateTruthValue(pU10.U10J1Struma.ToString()),
                tableBody,
                pCDA
            );

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// Malposition is printed raw while the two flags are translated, mirroring the coded
        /// skeletal organizer, where malposition is the only value given a code translator.
        /// </summary>
        private XmlElement CreateBefundeSkelettsystemU10J1(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Befunde (Skelettsystem)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("28. Fehlhaltung (Matthiass-Haltungstest)", pU10.U10J1FehlhaltungMatthiass, tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("29. Skoliose - auffaelliger Vorbeugungstest", CodeTranslator.TranslateTruthValue(pU10.U10J1Skoliose.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("30. Bewegungseinschraenkung der Huefte", CodeTranslator.TranslateTruthValue(pU10.U10J1BewegungseinschraenkungDerHuefte.ToString()), tableBody, pCDA);

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// Free text is printed as stored; the row is written even when the field is null.
        /// </summary>
        private XmlElement CreateBefundeSonstigeU10J1(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Befunde(Sonstige)", pCDA);

            CDAWriterHelper.InsertRowWithHeader(
                "31. keine sonstigen Befunde",
                pU10.U10J1SonstigeBefunde,
                tableBody,
                pCDA
            );

            tableNode.AppendChild(caption);
            tableNode.AppendChild(tableBody);

            return tableNode;
        }

        /// <summary>
        /// Builds the measures narrative: a table with a header row (Bezeichnung, Ziffern) and one
        /// body row per measure, followed by a second table for the vaccination flag. The header
        /// row gets its cells before it is attached, and the table is appended to text before its
        /// body is added. This works because appended XmlNodes stay live, so children added later
        /// still appear in the output.
        /// </summary>
        private void InsertLevel1CDAForVeranlassteMassnahmen(U10J1BO pU10, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement text = pSection["section"]["text"];
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableHead = pCDA.CreateElement("thead");
            XmlElement tableTr = pCDA.CreateElement("tr");

            tableTr.AppendChild(CDAWriterHelper.CreateTableHeader("Bezeichnung", pCDA));
            tableTr.AppendChild(CDAWriterHelper.CreateTableHeader("Ziffern", pCDA));
            // Each measure value is passed as stored, one row each, with no null check.
            CDAWriterHelper.InsertRowWithHeader("weitere Diagnostik", pU10.U10J1WeitereDiagnostik, tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("weitere Beratung", pU10.U10J1WeitereBeratung, tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Ueberweisung", pU10.U10J1Ueberweisung, tableBody, pCDA);

            tableNode.AppendChild(tableHead);
            tableHead.AppendChild(tableTr);
            text.AppendChild(tableNode);
            tableNode.AppendChild(tableBody);
            // Added after the first table, so the flag table follows it in the text.
            text.AppendChild(CreateImpfungVeranlasst(pU10, pCDA));
        }

        /// <summary>
        /// Single-row table with no caption, unlike the other narrative tables; the flag is
        /// translated through TranslateTruthValue.
        /// </summary>
        private XmlElement CreateImpfungVeranlasst(U10J1BO pU10, XmlDocument pCDA)
        {
            XmlElement tableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);

            CDAWriterHelper.InsertRowWithHeader(
                "Impfung veranlasst",
                CodeTranslator.TranslateTruthValue(pU10.U10J1ImpfungVeranlasst.ToString()),
                tableBody,
                pCDA
            );

            tableNode.AppendChild(tableBody);

            return tableNode;
        }
    }
}
