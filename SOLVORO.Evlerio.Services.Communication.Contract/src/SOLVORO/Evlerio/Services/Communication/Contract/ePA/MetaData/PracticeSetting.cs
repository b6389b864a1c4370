/*
 * Declares one static ePAMetaEntry per practice setting, each built from a code, a coding-system
 * URN and a German display name. There are no methods or lookup tables, so callers reference the
 * fields by name. The ninety-five entries use three coding systems: the first seventy-eight use
 * the system ending in 5.4 with four-letter codes, the next fifteen use the one ending in 5.5 with
 * three-letter codes, and the last two use a third system with four-letter codes. Static
 * initializers create all entries in declaration order before any field is first read.
 */
namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData
{
    /// <summary>
    /// A code alone does not identify an entry. "FOR" and "VER" each appear both here and in
    /// ClassCode under different coding systems, so any comparison or lookup has to match code and
    /// codingSystem together. Each initializer repeats the full coding-system string, so changing a
    /// system means editing every entry of its block.
    /// </summary>
    public class PracticeSetting
    {
        /// <summary>
        /// Codes are upper-case ASCII and often cannot be derived from the display name, so a new
        /// entry must copy its code exactly rather than build it from the name.
        /// </summary>
        public static ePAMetaEntry Allgemeinmedizin = new ePAMetaEntry(code: "ALLG", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Allgemeinmedizin");
        /// <summary>
        /// Umlauts in a display name are written as AE in the code, so Anästhesiologie carries
        /// "ANAE"; HAEM and NPAE further down follow the same pattern, while the field names keep
        /// the umlaut.
        /// </summary>
        public static ePAMetaEntry Anästhesiologie = new ePAMetaEntry(code: "ANAE", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Anästhesiologie");
        public static ePAMetaEntry Arbeitsmedizin = new ePAMetaEntry(code: "ARBE", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Arbeitsmedizin");
        public static ePAMetaEntry Augenheilkunde = new ePAMetaEntry(code: "AUGE", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Augenheilkunde");
        /// <summary>
        /// The surgical entries from Allgemeinchirurgie to Viszeralchirurgie follow Chirurgie only
        /// by their position in the list. No entry stores a parent, so grouping settings by field
        /// needs a separate mapping.
        /// </summary>
        public static ePAMetaEntry Chirurgie = new ePAMetaEntry(code: "CHIR", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Chirurgie");
        public static ePAMetaEntry Allgemeinchirurgie = new ePAMetaEntry(code: "ALCH", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Allgemeinchirurgie");
        public static ePAMetaEntry Gefäßchirurgie = new ePAMetaEntry(code: "GFCH", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Gefäßchirurgie");
        public static ePAMetaEntry Herzchirurgie = new ePAMetaEntry(code: "HZCH", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Herzchirurgie");
        public static ePAMetaEntry Kinderchirurgie = new ePAMetaEntry(code: "KDCH", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Kinderchirurgie");
        /// <summary>
        /// Orthopädie sits among the surgical entries but its code ORTH does not end in CH, so code
        /// suffixes cannot be used to find the surgical block.
        /// </summary>
        public static ePAMetaEntry Orthopädie = new ePAMetaEntry(code: "ORTH", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Orthopädie");
        public static ePAMetaEntry PlastischeundÄsthetischeChirurgie = new ePAMetaEntry(code: "PLCH", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Plastische und Ästhetische Chirurgie");
        public static ePAMetaEntry Thoraxchirurgie = new ePAMetaEntry(code: "THCH", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Thoraxchirurgie");
        /// <summary>
        /// Unfallchirurgie uses UNFC rather than the CH ending most neighbouring surgical codes
        /// share, which is another reason not to infer a code from its neighbours.
        /// </summary>
        public static ePAMetaEntry Unfallchirurgie = new ePAMetaEntry(code: "UNFC", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Unfallchirurgie");
        public static ePAMetaEntry Viszeralchirurgie = new ePAMetaEntry(code: "VICH", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Viszeralchirurgie");
        /// <summary>
        /// Frauenheilkunde und Geburtshilfe is followed by three related entries, each with its own
        /// unrelated code (GEND, GONK, PERI); the list order is the only link between them.
        /// </summary>
        public static ePAMetaEntry FrauenheilkundeundGeburtshilfe = new ePAMetaEntry(code: "FRAU", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Frauenheilkunde und Geburtshilfe");
        public static ePAMetaEntry GynäkologischeEndokrinologieundReproduktionsmedizin = new ePAMetaEntry(code: "GEND", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Gynäkologische Endokrinologie und Reproduktionsmedizin");
        public static ePAMetaEntry GynäkologischeOnkologie = new ePAMetaEntry(code: "GONK", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Gynäkologische Onkologie");
        public static ePAMetaEntry Perinatalmedizin = new ePAMetaEntry(code: "PERI", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Perinatalmedizin");
        public static ePAMetaEntry Geriatrie = new ePAMetaEntry(code: "GERI", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Geriatrie");
        /// <summary>
        /// Each field name is its display name with spaces removed and each hyphen, slash or comma
        /// replaced by an underscore. For example, "Hals-Nasen-Ohrenheilkunde" becomes
        /// Hals_Nasen_Ohrenheilkunde.
        /// </summary>
        public static ePAMetaEntry Hals_Nasen_Ohrenheilkunde = new ePAMetaEntry(code: "HNOH", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Hals-Nasen-Ohrenheilkunde");
        /// <summary>
        /// Adjacent punctuation gives doubled underscores. In "Sprach-, Stimm- und kindliche
        /// Hörstörungen", the "-," becomes two underscores, "Stimm- " becomes one, and the spaces
        /// vanish, giving Sprach__Stimm_undkindlicheHörstörungen.
        /// </summary>
        public static ePAMetaEntry Sprach__Stimm_undkindlicheHörstörungen = new ePAMetaEntry(code: "HRST", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Sprach-, Stimm- und kindliche Hörstörungen");
        public static ePAMetaEntry Haut_undGeschlechtskrankheiten = new ePAMetaEntry(code: "HAUT", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Haut- und Geschlechtskrankheiten");
        /// <summary>
        /// The spaces around the slash in "Histologie / Zytologie" are dropped and the slash leaves
        /// a single underscore, giving Histologie_Zytologie.
        /// </summary>
        public static ePAMetaEntry Histologie_Zytologie = new ePAMetaEntry(code: "HIST", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Histologie / Zytologie");
        public static ePAMetaEntry Humangenetik = new ePAMetaEntry(code: "HUMA", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Humangenetik");
        public static ePAMetaEntry HygieneundUmweltmedizin = new ePAMetaEntry(code: "HYGI", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Hygiene und Umweltmedizin");
        /// <summary>
        /// Innere Medizin is followed by its related entries through Rheumatologie, with codes such
        /// as ANGI and KARD that share no prefix with INNE, so a prefix search for INNE finds only
        /// this entry.
        /// </summary>
        public static ePAMetaEntry InnereMedizin = new ePAMetaEntry(code: "INNE", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Innere Medizin");
        public static ePAMetaEntry Angiologie = new ePAMetaEntry(code: "ANGI", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Angiologie");
        public static ePAMetaEntry EndokrinologieundDiabetologie = new ePAMetaEntry(code: "ENDO", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Endokrinologie und Diabetologie");
        public static ePAMetaEntry Gastroenterologie = new ePAMetaEntry(code: "GAST", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Gastroenterologie");
        public static ePAMetaEntry HämatologieundinternistischeOnkologie = new ePAMetaEntry(code: "HAEM", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Hämatologie und internistische Onkologie");
        public static ePAMetaEntry Kardiologie = new ePAMetaEntry(code: "KARD", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Kardiologie");
        public static ePAMetaEntry Nephrologie = new ePAMetaEntry(code: "NEPH", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Nephrologie");
        public static ePAMetaEntry Pneumologie = new ePAMetaEntry(code: "PNEU", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Pneumologie");
        public static ePAMetaEntry Rheumatologie = new ePAMetaEntry(code: "RHEU", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Rheumatologie");
        /// <summary>
        /// Four codes begin with INT (INTM, INTZ, INTO, INTS), but only three display names begin
        /// with Interdisziplinäre, so matching on the INT prefix also picks up Intensivmedizin.
        /// </summary>
        public static ePAMetaEntry Intensivmedizin = new ePAMetaEntry(code: "INTM", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Intensivmedizin");
        public static ePAMetaEntry InterdisziplinäreZusammenarbeit = new ePAMetaEntry(code: "INTZ", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Interdisziplinäre Zusammenarbeit");
        public static ePAMetaEntry InterdisziplinäreOnkologie = new ePAMetaEntry(code: "INTO", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Interdisziplinäre Onkologie");
        public static ePAMetaEntry InterdisziplinäreSchmerzmedizin = new ePAMetaEntry(code: "INTS", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Interdisziplinäre Schmerzmedizin");
        public static ePAMetaEntry Transplantationsmedizin = new ePAMetaEntry(code: "TRPL", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Transplantationsmedizin");
        /// <summary>
        /// Its display name starts with a lower-case letter, which the field name keeps, making it
        /// the only field in this class that begins in lower case.
        /// </summary>
        public static ePAMetaEntry selteneErkrankungen = new ePAMetaEntry(code: "SELT", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "seltene Erkrankungen");
        /// <summary>
        /// The child and youth entries through Kinder- und Jugendpsychiatrie use codes such as
        /// KIJU, KONK, KKAR, NNAT, NPAE and KPSY, which share no common prefix.
        /// </summary>
        public static ePAMetaEntry Kinder_undJugendmedizin = new ePAMetaEntry(code: "KIJU", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Kinder- und Jugendmedizin");
        /// <summary>
        /// The hyphen before "Onkologie" in the display name becomes the underscore in
        /// Kinder_Hämatologieund_Onkologie, while "und " loses its space.
        /// </summary>
        public static ePAMetaEntry Kinder_Hämatologieund_Onkologie = new ePAMetaEntry(code: "KONK", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Kinder-Hämatologie und -Onkologie");
        public static ePAMetaEntry Kinder_Kardiologie = new ePAMetaEntry(code: "KKAR", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Kinder-Kardiologie");
        public static ePAMetaEntry Neonatologie = new ePAMetaEntry(code: "NNAT", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Neonatologie");
        public static ePAMetaEntry Neuropädiatrie = new ePAMetaEntry(code: "NPAE", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Neuropädiatrie");
        public static ePAMetaEntry Kinder_undJugendpsychiatrieund_psychotherapie = new ePAMetaEntry(code: "KPSY", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Kinder- und Jugendpsychiatrie und -psychotherapie");
        public static ePAMetaEntry Laboratoriumsmedizin = new ePAMetaEntry(code: "LABO", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Laboratoriumsmedizin");
        /// <summary>
        /// Commas become underscores as well: "Mikrobiologie, Virologie und
        /// Infektionsepidemiologie" gives Mikrobiologie_VirologieundInfektionsepidemiologie.
        /// </summary>
        public static ePAMetaEntry Mikrobiologie_VirologieundInfektionsepidemiologie = new ePAMetaEntry(code: "MIKR", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Mikrobiologie, Virologie und Infektionsepidemiologie");
        public static ePAMetaEntry Mund_Kiefer_Gesichtschirurgie = new ePAMetaEntry(code: "MKGC", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Mund-Kiefer-Gesichtschirurgie");
        public static ePAMetaEntry NaturheilverfahrenundalternativeHeilmethoden = new ePAMetaEntry(code: "NATU", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Naturheilverfahren und alternative Heilmethoden");
        public static ePAMetaEntry Notfallmedizin = new ePAMetaEntry(code: "NOTF", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Notfallmedizin");
        public static ePAMetaEntry Neurochirurgie = new ePAMetaEntry(code: "NRCH", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Neurochirurgie");
        public static ePAMetaEntry Neurologie = new ePAMetaEntry(code: "NEUR", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Neurologie");
        public static ePAMetaEntry Nuklearmedizin = new ePAMetaEntry(code: "NUKL", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Nuklearmedizin");
        /// <summary>
        /// Its display name is identical to that of ÖffentlichesGesundheitswesen2 at the end of the
        /// class, but its code is GESU in the 5.4 system, so the display name alone does not
        /// identify one entry.
        /// </summary>
        public static ePAMetaEntry ÖffentlichesGesundheitswesen = new ePAMetaEntry(code: "GESU", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Öffentliches Gesundheitswesen");
        public static ePAMetaEntry Palliativmedizin = new ePAMetaEntry(code: "PALL", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Palliativmedizin");
        /// <summary>
        /// Pathologie has code PATH, which starts with PAT, the code of
        /// PatientaußerhalbderBetreuung in the 5.5 block; a prefix match that ignores the coding
        /// system would treat them as related.
        /// </summary>
        public static ePAMetaEntry Pathologie = new ePAMetaEntry(code: "PATH", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Pathologie");
        public static ePAMetaEntry Neuropathologie = new ePAMetaEntry(code: "NPAT", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Neuropathologie");
        public static ePAMetaEntry Pharmakologie = new ePAMetaEntry(code: "PHAR", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Pharmakologie");
        public static ePAMetaEntry Toxikologie = new ePAMetaEntry(code: "TOXI", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Toxikologie");
        public static ePAMetaEntry PhysikalischeundRehabilitativeMedizin = new ePAMetaEntry(code: "REHA", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Physikalische und Rehabilitative Medizin");
        /// <summary>
        /// Psychiatrie und Psychotherapie (PSYC), Forensische Psychiatrie (FPSY) and
        /// Psychosomatische Medizin (PSYM) differ from Psychotherapie in the 5.5 block (PST), which
        /// is a separate entry in another system.
        /// </summary>
        public static ePAMetaEntry PsychiatrieundPsychotherapie = new ePAMetaEntry(code: "PSYC", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Psychiatrie und Psychotherapie");
        public static ePAMetaEntry ForensischePsychiatrie = new ePAMetaEntry(code: "FPSY", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Forensische Psychiatrie");
        public static ePAMetaEntry PsychosomatischeMedizinundPsychotherapie = new ePAMetaEntry(code: "PSYM", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Psychosomatische Medizin und Psychotherapie");
        public static ePAMetaEntry Radiologie = new ePAMetaEntry(code: "RADI", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Radiologie");
        public static ePAMetaEntry Kinderradiologie = new ePAMetaEntry(code: "KRAD", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Kinderradiologie");
        public static ePAMetaEntry Neuroradiologie = new ePAMetaEntry(code: "NRAD", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Neuroradiologie");
        public static ePAMetaEntry Rechtsmedizin = new ePAMetaEntry(code: "RECH", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Rechtsmedizin");
        public static ePAMetaEntry Schlafmedizin = new ePAMetaEntry(code: "SCHL", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Schlafmedizin");
        public static ePAMetaEntry Sport_undBewegungsmedizin = new ePAMetaEntry(code: "SPOR", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Sport- und Bewegungsmedizin");
        public static ePAMetaEntry Strahlentherapie = new ePAMetaEntry(code: "STRA", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Strahlentherapie");
        public static ePAMetaEntry Transfusionsmedizin = new ePAMetaEntry(code: "TRAN", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Transfusionsmedizin");
        /// <summary>
        /// The "-/" in "Tropen-/Reisemedizin" produces two underscores, giving
        /// Tropen__Reisemedizin.
        /// </summary>
        public static ePAMetaEntry Tropen__Reisemedizin = new ePAMetaEntry(code: "TROP", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Tropen-/Reisemedizin");
        public static ePAMetaEntry Urologie = new ePAMetaEntry(code: "UROL", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Urologie");
        /// <summary>
        /// Zahnmedizin uses MZKH in the 5.4 system, while AllgemeineZahnheilkunde at the end uses
        /// MZAH in a third system; the shared MZ start does not mean the two share a system.
        /// </summary>
        public static ePAMetaEntry Zahnmedizin = new ePAMetaEntry(code: "MZKH", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Zahnmedizin");
        /// <summary>
        /// Oralchirurgie, Kieferorthopädie and Parodontologie are the last entries in the 5.4
        /// system.
        /// </summary>
        public static ePAMetaEntry Oralchirurgie = new ePAMetaEntry(code: "ORAL", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Oralchirurgie");
        public static ePAMetaEntry Kieferorthopädie = new ePAMetaEntry(code: "KIEF", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Kieferorthopädie");
        public static ePAMetaEntry Parodontologie = new ePAMetaEntry(code: "PARO", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.4", displayName: "Parodontologie");
        /// <summary>
        /// From here the coding system changes to the one ending in 5.5 and codes become three
        /// letters. An entry in this block differs from every 5.4 entry, even where the display
        /// texts look related.
        /// </summary>
        public static ePAMetaEntry Ergotherapie = new ePAMetaEntry(code: "ERG", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Ergotherapie");
        public static ePAMetaEntry ErnährungundDiätetik = new ePAMetaEntry(code: "ERN", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Ernährung und Diätetik");
        /// <summary>
        /// Same code and display name as ClassCode.Forschung, but under the 5.5 system rather than
        /// ClassCode's, so the two are different codes that only compare equal if the system is
        /// ignored.
        /// </summary>
        public static ePAMetaEntry Forschung = new ePAMetaEntry(code: "FOR", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Forschung");
        public static ePAMetaEntry PflegeundBetreuung = new ePAMetaEntry(code: "PFL", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Pflege und Betreuung");
        public static ePAMetaEntry Altenpflege = new ePAMetaEntry(code: "ALT", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Altenpflege");
        public static ePAMetaEntry Kinderpflege = new ePAMetaEntry(code: "KIN", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Kinderpflege");
        /// <summary>
        /// The three-letter code PAT here and the four-letter PATH for Pathologie differ only by
        /// length and system; an exact code match keeps them apart.
        /// </summary>
        public static ePAMetaEntry PatientaußerhalbderBetreuung = new ePAMetaEntry(code: "PAT", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Patient außerhalb der Betreuung");
        public static ePAMetaEntry Pharmazeutik = new ePAMetaEntry(code: "PHZ", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Pharmazeutik");
        public static ePAMetaEntry Podologie = new ePAMetaEntry(code: "POD", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Podologie");
        public static ePAMetaEntry Prävention = new ePAMetaEntry(code: "PRV", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Prävention");
        public static ePAMetaEntry Sozialwesen = new ePAMetaEntry(code: "SOZ", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Sozialwesen");
        public static ePAMetaEntry Sprachtherapie = new ePAMetaEntry(code: "SPR", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Sprachtherapie");
        public static ePAMetaEntry Versorgungskoordination = new ePAMetaEntry(code: "VKO", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Versorgungskoordination");
        /// <summary>
        /// Its code VER equals ClassCode.Verordnung's. If passed to ClassCode.ToSystemEntryType, it
        /// would come back as Verlauf, so practice-setting codes must not be fed into that mapping.
        /// </summary>
        public static ePAMetaEntry Verwaltung = new ePAMetaEntry(code: "VER", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Verwaltung");
        /// <summary>
        /// Psychotherapie is the last entry in the 5.5 system.
        /// </summary>
        public static ePAMetaEntry Psychotherapie = new ePAMetaEntry(code: "PST", codingSystem: "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.5", displayName: "Psychotherapie");
        /// <summary>
        /// The last two entries use a third coding system and return to four-letter codes.
        /// </summary>
        public static ePAMetaEntry AllgemeineZahnheilkunde = new ePAMetaEntry(code: "MZAH", codingSystem: "urn:oid:1.2.276.0.76.5.494", displayName: "Allgemeine Zahnheilkunde");
        /// <summary>
        /// The 2 suffix keeps the field name distinct from ÖffentlichesGesundheitswesen, which has
        /// the same display name but code GESU in the 5.4 system; this entry carries ZGES, so a
        /// lookup by display name alone finds two matches.
        /// </summary>
        public static ePAMetaEntry ÖffentlichesGesundheitswesen2 = new ePAMetaEntry(code: "ZGES", codingSystem: "urn:oid:1.2.276.0.76.5.494", displayName: "Öffentliches Gesundheitswesen");
    }
}
