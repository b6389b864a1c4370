namespace Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Results {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Results() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Results", typeof(Results).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenverwaltungssuchen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Done ähnelt.
        /// </summary>
        public static string Accomplished {
            get {
                return ResourceManager.GetString("Accomplished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AceInhibitorARB ähnelt.
        /// </summary>
        public static string AceInhibitorARB {
            get {
                return ResourceManager.GetString("AceInhibitorARB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AceInhibitorAT1 ähnelt.
        /// </summary>
        public static string AceInhibitorAT1 {
            get {
                return ResourceManager.GetString("AceInhibitorAT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AnginaPectorisCCSI ähnelt.
        /// </summary>
        public static string AnginaPectorisCCSI {
            get {
                return ResourceManager.GetString("AnginaPectorisCCSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AnginaPectorisCCSII ähnelt.
        /// </summary>
        public static string AnginaPectorisCCSII {
            get {
                return ResourceManager.GetString("AnginaPectorisCCSII", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AnginaPectorisCCSIII ähnelt.
        /// </summary>
        public static string AnginaPectorisCCSIII {
            get {
                return ResourceManager.GetString("AnginaPectorisCCSIII", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AnginaPectorisCCSIV ähnelt.
        /// </summary>
        public static string AnginaPectorisCCSIV {
            get {
                return ResourceManager.GetString("AnginaPectorisCCSIV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Yearly ähnelt.
        /// </summary>
        public static string Annually {
            get {
                return ResourceManager.GetString("Annually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Contraindication ähnelt.
        /// </summary>
        public static string AsthmaCopdMedicationStatusContraIndication {
            get {
                return ResourceManager.GetString("AsthmaCopdMedicationStatusContraIndication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LongTimeMedication ähnelt.
        /// </summary>
        public static string AsthmaCopdMedicationStatusLongTimeMedication {
            get {
                return ResourceManager.GetString("AsthmaCopdMedicationStatusLongTimeMedication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die None ähnelt.
        /// </summary>
        public static string AsthmaCopdMedicationStatusNone {
            get {
                return ResourceManager.GetString("AsthmaCopdMedicationStatusNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OnDemand ähnelt.
        /// </summary>
        public static string AsthmaCopdMedicationStatusOnDemand {
            get {
                return ResourceManager.GetString("AsthmaCopdMedicationStatusOnDemand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LessThanOnceAWeek ähnelt.
        /// </summary>
        public static string AsthmaMedicationFrequencyLessThanOnceAWeek {
            get {
                return ResourceManager.GetString("AsthmaMedicationFrequencyLessThanOnceAWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MoreThanTwiceWeekly ähnelt.
        /// </summary>
        public static string AsthmaMedicationFrequencyMoreThanTwiceWeekly {
            get {
                return ResourceManager.GetString("AsthmaMedicationFrequencyMoreThanTwiceWeekly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Never ähnelt.
        /// </summary>
        public static string AsthmaMedicationFrequencyNever {
            get {
                return ResourceManager.GetString("AsthmaMedicationFrequencyNever", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OnceAWeek ähnelt.
        /// </summary>
        public static string AsthmaMedicationFrequencyOnceAWeek {
            get {
                return ResourceManager.GetString("AsthmaMedicationFrequencyOnceAWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TwiceAWeek ähnelt.
        /// </summary>
        public static string AsthmaMedicationFrequencyTwiceAWeek {
            get {
                return ResourceManager.GetString("AsthmaMedicationFrequencyTwiceAWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daily ähnelt.
        /// </summary>
        public static string AsthmaSymptomFrequencyDaily {
            get {
                return ResourceManager.GetString("AsthmaSymptomFrequencyDaily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LessThanOnceAWeek ähnelt.
        /// </summary>
        public static string AsthmaSymptomFrequencyLessThanOnceAWeek {
            get {
                return ResourceManager.GetString("AsthmaSymptomFrequencyLessThanOnceAWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0- 2 x weekly ähnelt.
        /// </summary>
        public static string AsthmaSymptomFrequencyLessThanWeekly {
            get {
                return ResourceManager.GetString("AsthmaSymptomFrequencyLessThanWeekly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MoreThanTwiceWeekly ähnelt.
        /// </summary>
        public static string AsthmaSymptomFrequencyMoreThanTwiceWeekly {
            get {
                return ResourceManager.GetString("AsthmaSymptomFrequencyMoreThanTwiceWeekly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Never ähnelt.
        /// </summary>
        public static string AsthmaSymptomFrequencyNever {
            get {
                return ResourceManager.GetString("AsthmaSymptomFrequencyNever", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OnceAWeek ähnelt.
        /// </summary>
        public static string AsthmaSymptomFrequencyOnceAWeek {
            get {
                return ResourceManager.GetString("AsthmaSymptomFrequencyOnceAWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TwiceAWeek ähnelt.
        /// </summary>
        public static string AsthmaSymptomFrequencyTwiceAWeek {
            get {
                return ResourceManager.GetString("AsthmaSymptomFrequencyTwiceAWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UpToTwiceWeekly ähnelt.
        /// </summary>
        public static string AsthmaSymptomFrequencyUpToTwiceWeekly {
            get {
                return ResourceManager.GetString("AsthmaSymptomFrequencyUpToTwiceWeekly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weekly ähnelt.
        /// </summary>
        public static string AsthmaSymptomFrequencyWeekly {
            get {
                return ResourceManager.GetString("AsthmaSymptomFrequencyWeekly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Improvement ähnelt.
        /// </summary>
        public static string AsthmaTherapyChangeImprovement {
            get {
                return ResourceManager.GetString("AsthmaTherapyChangeImprovement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Increasing ähnelt.
        /// </summary>
        public static string AsthmaTherapyChangeIncreasing {
            get {
                return ResourceManager.GetString("AsthmaTherapyChangeIncreasing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die None ähnelt.
        /// </summary>
        public static string AsthmaTherapyChangeNone {
            get {
                return ResourceManager.GetString("AsthmaTherapyChangeNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reducing ähnelt.
        /// </summary>
        public static string AsthmaTherapyChangeReducing {
            get {
                return ResourceManager.GetString("AsthmaTherapyChangeReducing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Atypically ähnelt.
        /// </summary>
        public static string Atypical {
            get {
                return ResourceManager.GetString("Atypical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Semi-annually ähnelt.
        /// </summary>
        public static string Biannually {
            get {
                return ResourceManager.GetString("Biannually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Semi-annually bis 31.12.2025ähnelt.
        /// </summary>
        public static string BiannuallyQ42026 {
            get {
                return ResourceManager.GetString("BiannuallyQ42026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Planned bis 2023-12 ähnelt.
        /// </summary>
        public static string BrkAna_AktBehandStatusOpVorgehen_OPGeplant {
            get {
                return ResourceManager.GetString("BrkAna_AktBehandStatusOpVorgehen_OPGeplant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OPNichtGeplant ähnelt.
        /// </summary>
        public static string BrkAna_AktBehandStatusOpVorgehen_OPNichtGeplant {
            get {
                return ResourceManager.GetString("BrkAna_AktBehandStatusOpVorgehen_OPNichtGeplant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Postoperativ ähnelt.
        /// </summary>
        public static string BrkAna_AktBehandStatusOpVorgehen_Postoperativ {
            get {
                return ResourceManager.GetString("BrkAna_AktBehandStatusOpVorgehen_Postoperativ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AndereOP ähnelt.
        /// </summary>
        public static string BrkAna_ArtOperativeTherapie_AnderesVorgehen {
            get {
                return ResourceManager.GetString("BrkAna_ArtOperativeTherapie_AnderesVorgehen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AxillaereLymphonodektomie ähnelt.
        /// </summary>
        public static string BrkAna_ArtOperativeTherapie_AxilLymphonodektomie {
            get {
                return ResourceManager.GetString("BrkAna_ArtOperativeTherapie_AxilLymphonodektomie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BET ähnelt.
        /// </summary>
        public static string BrkAna_ArtOperativeTherapie_BET {
            get {
                return ResourceManager.GetString("BrkAna_ArtOperativeTherapie_BET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine ähnelt.
        /// </summary>
        public static string BrkAna_ArtOperativeTherapie_KeineOP {
            get {
                return ResourceManager.GetString("BrkAna_ArtOperativeTherapie_KeineOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mastektomie ähnelt.
        /// </summary>
        public static string BrkAna_ArtOperativeTherapie_Mastektomie {
            get {
                return ResourceManager.GetString("BrkAna_ArtOperativeTherapie_Mastektomie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sentinell-Lymphknoten ähnelt.
        /// </summary>
        public static string BrkAna_ArtOperativeTherapie_SentLymphkBiopsie {
            get {
                return ResourceManager.GetString("BrkAna_ArtOperativeTherapie_SentLymphkBiopsie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beidseitig ähnelt.
        /// </summary>
        public static string BrkAna_BetroffeneBrust_Beidseit {
            get {
                return ResourceManager.GetString("BrkAna_BetroffeneBrust_Beidseit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Links ähnelt.
        /// </summary>
        public static string BrkAna_BetroffeneBrust_Links {
            get {
                return ResourceManager.GetString("BrkAna_BetroffeneBrust_Links", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechts ähnelt.
        /// </summary>
        public static string BrkAna_BetroffeneBrust_Rechts {
            get {
                return ResourceManager.GetString("BrkAna_BetroffeneBrust_Rechts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NoChange ähnelt.
        /// </summary>
        public static string BrkBFE_AktBehandStatus_NoChange {
            get {
                return ResourceManager.GetString("BrkBFE_AktBehandStatus_NoChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Progress ähnelt.
        /// </summary>
        public static string BrkBFE_AktBehandStatus_Progress {
            get {
                return ResourceManager.GetString("BrkBFE_AktBehandStatus_Progress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Teilremission ähnelt.
        /// </summary>
        public static string BrkBFE_AktBehandStatus_Teilremission {
            get {
                return ResourceManager.GetString("BrkBFE_AktBehandStatus_Teilremission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vollremission ähnelt.
        /// </summary>
        public static string BrkBFE_AktBehandStatus_Vollremission {
            get {
                return ResourceManager.GetString("BrkBFE_AktBehandStatus_Vollremission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontraindikation ähnelt.
        /// </summary>
        public static string BrkBFE_BisphoTheraKnochMet_Kontraindikation {
            get {
                return ResourceManager.GetString("BrkBFE_BisphoTheraKnochMet_Kontraindikation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die andere Therapie ähnelt.
        /// </summary>
        public static string BrkBFE_LetzteDokuAbgTherFern_Andere {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherFern_Andere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Chemotherapie ähnelt.
        /// </summary>
        public static string BrkBFE_LetzteDokuAbgTherFern_Chemotherapie {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherFern_Chemotherapie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die endokrine Therapie ähnelt.
        /// </summary>
        public static string BrkBFE_LetzteDokuAbgTherFern_EndokrineTherapie {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherFern_EndokrineTherapie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine Therapie ähnelt.
        /// </summary>
        public static string BrkBFE_LetzteDokuAbgTherFern_Keine {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherFern_Keine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Operativ ähnelt.
        /// </summary>
        public static string BrkBFE_LetzteDokuAbgTherFern_Operativ {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherFern_Operativ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Strahlentherapie ähnelt.
        /// </summary>
        public static string BrkBFE_LetzteDokuAbgTherFern_Strahlentherapie {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherFern_Strahlentherapie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die andere Therapie ähnelt.
        /// </summary>
        public static string BrkBFE_LetzteDokuAbgTherLR_Andere {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherLR_Andere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Chemotherapie ähnelt.
        /// </summary>
        public static string BrkBFE_LetzteDokuAbgTherLR_Chemotherapie {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherLR_Chemotherapie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die endokrine Therapie ähnelt.
        /// </summary>
        public static string BrkBFE_LetzteDokuAbgTherLR_EndokrineTherapie {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherLR_EndokrineTherapie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exzision ähnelt.
        /// </summary>
        public static string BrkBFE_LetzteDokuAbgTherLR_Exzision {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherLR_Exzision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine Therapie ähnelt.
        /// </summary>
        public static string BrkBFE_LetzteDokuAbgTherLR_Keine {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherLR_Keine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mastektomie ähnelt.
        /// </summary>
        public static string BrkBFE_LetzteDokuAbgTherLR_Mastektomie {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherLR_Mastektomie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Präoperativ ähnelt.
        /// </summary>
        public static string BrkBFE_LetzteDokuAbgTherLR_Praeoperativ {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherLR_Praeoperativ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Strahlentherapie ähnelt.
        /// </summary>
        public static string BrkBFE_LetzteDokuAbgTherLR_Strahlentherapie {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherLR_Strahlentherapie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AbbruchVor5Jahren ähnelt.
        /// </summary>
        public static string BrkBPK_AbbruchVor5Jahren {
            get {
                return ResourceManager.GetString("BrkBPK_AbbruchVor5Jahren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AbschlussNach5Jahren ähnelt.
        /// </summary>
        public static string BrkBPK_AbschlussNach5Jahren {
            get {
                return ResourceManager.GetString("BrkBPK_AbschlussNach5Jahren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AbschlussNach5Jahren ähnelt.
        /// </summary>
        public static string BrkBPK_AbschlussNach5JahrenLegacy {
            get {
                return ResourceManager.GetString("BrkBPK_AbschlussNach5JahrenLegacy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AndauerndUeber5Jahre ähnelt.
        /// </summary>
        public static string BrkBPK_AndauerndUeber5Jahre {
            get {
                return ResourceManager.GetString("BrkBPK_AndauerndUeber5Jahre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AndauerndUeber5Jahre ähnelt.
        /// </summary>
        public static string BrkBPK_AndauerndUeber5JahreLegacy {
            get {
                return ResourceManager.GetString("BrkBPK_AndauerndUeber5JahreLegacy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AndauerndUnter5Jahren ähnelt.
        /// </summary>
        public static string BrkBPK_AndauerndUnter5Jahren {
            get {
                return ResourceManager.GetString("BrkBPK_AndauerndUnter5Jahren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die andere ähnelt.
        /// </summary>
        public static string BrkBPK_Andere {
            get {
                return ResourceManager.GetString("BrkBPK_Andere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die andauernd ähnelt.
        /// </summary>
        public static string BrkBPK_AntikTrastuzumab_Andauernd {
            get {
                return ResourceManager.GetString("BrkBPK_AntikTrastuzumab_Andauernd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die geplant ähnelt.
        /// </summary>
        public static string BrkBPK_AntikTrastuzumab_Geplant {
            get {
                return ResourceManager.GetString("BrkBPK_AntikTrastuzumab_Geplant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine ähnelt.
        /// </summary>
        public static string BrkBPK_AntikTrastuzumab_Keine {
            get {
                return ResourceManager.GetString("BrkBPK_AntikTrastuzumab_Keine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die regulär abgeschlossen ähnelt.
        /// </summary>
        public static string BrkBPK_AntikTrastuzumab_RegulaerAbgeschlossen {
            get {
                return ResourceManager.GetString("BrkBPK_AntikTrastuzumab_RegulaerAbgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die vorzeitig beendet ähnelt.
        /// </summary>
        public static string BrkBPK_AntikTrastuzumab_VorzeitigBeendet {
            get {
                return ResourceManager.GetString("BrkBPK_AntikTrastuzumab_VorzeitigBeendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aromataseinhibitoren ähnelt.
        /// </summary>
        public static string BrkBPK_Aromataseinhibitoren {
            get {
                return ResourceManager.GetString("BrkBPK_Aromataseinhibitoren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die andauernd ähnelt.
        /// </summary>
        public static string BrkBPK_Chemotherapie_Andauernd {
            get {
                return ResourceManager.GetString("BrkBPK_Chemotherapie_Andauernd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die geplant ähnelt.
        /// </summary>
        public static string BrkBPK_Chemotherapie_Geplant {
            get {
                return ResourceManager.GetString("BrkBPK_Chemotherapie_Geplant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine ähnelt.
        /// </summary>
        public static string BrkBPK_Chemotherapie_Keine {
            get {
                return ResourceManager.GetString("BrkBPK_Chemotherapie_Keine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die regulär abgeschlossen ähnelt.
        /// </summary>
        public static string BrkBPK_Chemotherapie_RegulaerAbgeschlossen {
            get {
                return ResourceManager.GetString("BrkBPK_Chemotherapie_RegulaerAbgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die vorzeitig beendet ähnelt.
        /// </summary>
        public static string BrkBPK_Chemotherapie_VorzeitigBeendet {
            get {
                return ResourceManager.GetString("BrkBPK_Chemotherapie_VorzeitigBeendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die andauernd ähnelt.
        /// </summary>
        public static string BrkBPK_EndokrineTherapie_Andauernd {
            get {
                return ResourceManager.GetString("BrkBPK_EndokrineTherapie_Andauernd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die geplant ähnelt.
        /// </summary>
        public static string BrkBPK_EndokrineTherapie_Geplant {
            get {
                return ResourceManager.GetString("BrkBPK_EndokrineTherapie_Geplant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine ähnelt.
        /// </summary>
        public static string BrkBPK_EndokrineTherapie_Keine {
            get {
                return ResourceManager.GetString("BrkBPK_EndokrineTherapie_Keine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die regulär abgeschlossen ähnelt.
        /// </summary>
        public static string BrkBPK_EndokrineTherapie_RegulaerAbgeschlossen {
            get {
                return ResourceManager.GetString("BrkBPK_EndokrineTherapie_RegulaerAbgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die vorzeitig beendet ähnelt.
        /// </summary>
        public static string BrkBPK_EndokrineTherapie_VorzeitigBeendet {
            get {
                return ResourceManager.GetString("BrkBPK_EndokrineTherapie_VorzeitigBeendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die endokrine Therapie geplant ähnelt.
        /// </summary>
        public static string BrkBPK_EndokrineTherapieGeplant {
            get {
                return ResourceManager.GetString("BrkBPK_EndokrineTherapieGeplant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine ähnelt.
        /// </summary>
        public static string BrkBPK_Keine {
            get {
                return ResourceManager.GetString("BrkBPK_Keine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine endokrine Therapie ähnelt.
        /// </summary>
        public static string BrkBPK_KeineEndokrineTherapie {
            get {
                return ResourceManager.GetString("BrkBPK_KeineEndokrineTherapie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die maessig belastend ähnelt.
        /// </summary>
        public static string BrkBPK_MaessigBelastend {
            get {
                return ResourceManager.GetString("BrkBPK_MaessigBelastend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nicht belastend ähnelt.
        /// </summary>
        public static string BrkBPK_NichtBelastend {
            get {
                return ResourceManager.GetString("BrkBPK_NichtBelastend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nicht erfragt ähnelt.
        /// </summary>
        public static string BrkBPK_NichtErfragt {
            get {
                return ResourceManager.GetString("BrkBPK_NichtErfragt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die stark belastend ähnelt.
        /// </summary>
        public static string BrkBPK_StarkBelastend {
            get {
                return ResourceManager.GetString("BrkBPK_StarkBelastend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die andauernd ähnelt.
        /// </summary>
        public static string BrkBPK_Strahlentherapie_Andauernd {
            get {
                return ResourceManager.GetString("BrkBPK_Strahlentherapie_Andauernd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die geplant ähnelt.
        /// </summary>
        public static string BrkBPK_Strahlentherapie_Geplant {
            get {
                return ResourceManager.GetString("BrkBPK_Strahlentherapie_Geplant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine ähnelt.
        /// </summary>
        public static string BrkBPK_Strahlentherapie_Keine {
            get {
                return ResourceManager.GetString("BrkBPK_Strahlentherapie_Keine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die regulär abgeschlossen ähnelt.
        /// </summary>
        public static string BrkBPK_Strahlentherapie_RegulaerAbgeschlossen {
            get {
                return ResourceManager.GetString("BrkBPK_Strahlentherapie_RegulaerAbgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die vorzeitig beendet ähnelt.
        /// </summary>
        public static string BrkBPK_Strahlentherapie_VorzeitigBeendet {
            get {
                return ResourceManager.GetString("BrkBPK_Strahlentherapie_VorzeitigBeendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tamoxifen ähnelt.
        /// </summary>
        public static string BrkBPK_Tamoxifen {
            get {
                return ResourceManager.GetString("BrkBPK_Tamoxifen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die andere ähnelt.
        /// </summary>
        public static string BrkBrkBTR_AndAbgTherapie_Andere {
            get {
                return ResourceManager.GetString("BrkBrkBTR_AndAbgTherapie_Andere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Chemotherapie ähnelt.
        /// </summary>
        public static string BrkBrkBTR_AndAbgTherapie_Chemotherapie {
            get {
                return ResourceManager.GetString("BrkBrkBTR_AndAbgTherapie_Chemotherapie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die endokrine Therapie ähnelt.
        /// </summary>
        public static string BrkBrkBTR_AndAbgTherapie_EndoTherapie {
            get {
                return ResourceManager.GetString("BrkBrkBTR_AndAbgTherapie_EndoTherapie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exzision ähnelt.
        /// </summary>
        public static string BrkBrkBTR_AndAbgTherapie_Exzision {
            get {
                return ResourceManager.GetString("BrkBrkBTR_AndAbgTherapie_Exzision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine Therapie ähnelt.
        /// </summary>
        public static string BrkBrkBTR_AndAbgTherapie_Keine {
            get {
                return ResourceManager.GetString("BrkBrkBTR_AndAbgTherapie_Keine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mastektomie ähnelt.
        /// </summary>
        public static string BrkBrkBTR_AndAbgTherapie_Mastektomie {
            get {
                return ResourceManager.GetString("BrkBrkBTR_AndAbgTherapie_Mastektomie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die präoperativ ähnelt.
        /// </summary>
        public static string BrkBrkBTR_AndAbgTherapie_Praeoperativ {
            get {
                return ResourceManager.GetString("BrkBrkBTR_AndAbgTherapie_Praeoperativ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Strahlentherapie ähnelt.
        /// </summary>
        public static string BrkBrkBTR_AndAbgTherapie_Strahlentherapie {
            get {
                return ResourceManager.GetString("BrkBrkBTR_AndAbgTherapie_Strahlentherapie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1- gut ähnelt.
        /// </summary>
        public static string BrkBSP_Grading_1 {
            get {
                return ResourceManager.GetString("BrkBSP_Grading_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2- mässig ähnelt.
        /// </summary>
        public static string BrkBSP_Grading_2 {
            get {
                return ResourceManager.GetString("BrkBSP_Grading_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 3- schlecht ähnelt.
        /// </summary>
        public static string BrkBSP_Grading_3 {
            get {
                return ResourceManager.GetString("BrkBSP_Grading_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die X- unbekannt ähnelt.
        /// </summary>
        public static string BrkBSP_Grading_Unbekannt {
            get {
                return ResourceManager.GetString("BrkBSP_Grading_Unbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Negativ ähnelt.
        /// </summary>
        public static string BrkBSP_Her2NeuStatus_Negativ {
            get {
                return ResourceManager.GetString("BrkBSP_Her2NeuStatus_Negativ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Positiv ähnelt.
        /// </summary>
        public static string BrkBSP_Her2NeuStatus_Positiv {
            get {
                return ResourceManager.GetString("BrkBSP_Her2NeuStatus_Positiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannt ähnelt.
        /// </summary>
        public static string BrkBSP_Her2NeuStatus_Unbekannt {
            get {
                return ResourceManager.GetString("BrkBSP_Her2NeuStatus_Unbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Negativ ähnelt.
        /// </summary>
        public static string BrkBSP_ImmunhistHormonstatus_Negativ {
            get {
                return ResourceManager.GetString("BrkBSP_ImmunhistHormonstatus_Negativ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Positiv ähnelt.
        /// </summary>
        public static string BrkBSP_ImmunhistHormonstatus_Positiv {
            get {
                return ResourceManager.GetString("BrkBSP_ImmunhistHormonstatus_Positiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannt ähnelt.
        /// </summary>
        public static string BrkBSP_ImmunhistHormonstatus_Unbekannt {
            get {
                return ResourceManager.GetString("BrkBSP_ImmunhistHormonstatus_Unbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0- nicht vorhanden ähnelt.
        /// </summary>
        public static string BrkBSP_M_0 {
            get {
                return ResourceManager.GetString("BrkBSP_M_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1- vorhanden ähnelt.
        /// </summary>
        public static string BrkBSP_M_1 {
            get {
                return ResourceManager.GetString("BrkBSP_M_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die X- nicht erfragt ähnelt.
        /// </summary>
        public static string BrkBSP_M_X {
            get {
                return ResourceManager.GetString("BrkBSP_M_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0- ohne Lymphknotenmetastasen ähnelt.
        /// </summary>
        public static string BrkBSP_pN_0 {
            get {
                return ResourceManager.GetString("BrkBSP_pN_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1- metastasen in 1 bis 3 lymphknoten ähnelt.
        /// </summary>
        public static string BrkBSP_pN_1 {
            get {
                return ResourceManager.GetString("BrkBSP_pN_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2-  metastasen in 4 bis 9 lymphknoten ähnelt.
        /// </summary>
        public static string BrkBSP_pN_2 {
            get {
                return ResourceManager.GetString("BrkBSP_pN_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 3- metastasen in mehr als 9 lymphknoten ähnelt.
        /// </summary>
        public static string BrkBSP_pN_3 {
            get {
                return ResourceManager.GetString("BrkBSP_pN_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine op ähnelt.
        /// </summary>
        public static string BrkBSP_pN_KeineOP {
            get {
                return ResourceManager.GetString("BrkBSP_pN_KeineOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die X- nicht beurteilbar ähnelt.
        /// </summary>
        public static string BrkBSP_pN_X {
            get {
                return ResourceManager.GetString("BrkBSP_pN_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0- freier Tumor/keine Karzinomhinweise mehr ähnelt.
        /// </summary>
        public static string BrkBSP_pT_0 {
            get {
                return ResourceManager.GetString("BrkBSP_pT_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1- tumor kleiner gleich 2 cm ähnelt.
        /// </summary>
        public static string BrkBSP_pT_1 {
            get {
                return ResourceManager.GetString("BrkBSP_pT_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2- tumor größer 2 cm bis kleiner gleich 5 cm ähnelt.
        /// </summary>
        public static string BrkBSP_pT_2 {
            get {
                return ResourceManager.GetString("BrkBSP_pT_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 3- tumor größer als 5 cm ähnelt.
        /// </summary>
        public static string BrkBSP_pT_3 {
            get {
                return ResourceManager.GetString("BrkBSP_pT_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 4 tumor beliebiger größe und direktem tumorinfiltration der haut(ulzeration oder hautknötchen) der brustwand oder fernmetastasen ähnelt.
        /// </summary>
        public static string BrkBSP_pT_4 {
            get {
                return ResourceManager.GetString("BrkBSP_pT_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine op ähnelt.
        /// </summary>
        public static string BrkBSP_pT_KeineOP {
            get {
                return ResourceManager.GetString("BrkBSP_pT_KeineOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IS- duktales karzinom in situ ähnelt.
        /// </summary>
        public static string BrkBSP_pT_Tis {
            get {
                return ResourceManager.GetString("BrkBSP_pT_Tis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die X- keine beurteilung möglich ähnelt.
        /// </summary>
        public static string BrkBSP_pT_X {
            get {
                return ResourceManager.GetString("BrkBSP_pT_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine OP ähnelt.
        /// </summary>
        public static string BrkBSP_Resektionsstatus_KeineOP {
            get {
                return ResourceManager.GetString("BrkBSP_Resektionsstatus_KeineOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die R0- tumorfrei ähnelt.
        /// </summary>
        public static string BrkBSP_Resektionsstatus_R0 {
            get {
                return ResourceManager.GetString("BrkBSP_Resektionsstatus_R0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die R1- Tumorreste makroskopisch nicht nachweisbar ähnelt.
        /// </summary>
        public static string BrkBSP_Resektionsstatus_R1 {
            get {
                return ResourceManager.GetString("BrkBSP_Resektionsstatus_R1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die R2- Tumorreste makroskopisch nachweisbar ähnelt.
        /// </summary>
        public static string BrkBSP_Resektionsstatus_R2 {
            get {
                return ResourceManager.GetString("BrkBSP_Resektionsstatus_R2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die X- Unbekannt ähnelt.
        /// </summary>
        public static string BrkBSP_Resektionsstatus_Unbekannt {
            get {
                return ResourceManager.GetString("BrkBSP_Resektionsstatus_Unbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die c ähnelt.
        /// </summary>
        public static string BrkBSP_TNM_c {
            get {
                return ResourceManager.GetString("BrkBSP_TNM_c", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die p ähnelt.
        /// </summary>
        public static string BrkBSP_TNM_p {
            get {
                return ResourceManager.GetString("BrkBSP_TNM_p", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die yp ähnelt.
        /// </summary>
        public static string BrkBSP_TNM_yp {
            get {
                return ResourceManager.GetString("BrkBSP_TNM_yp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die andere ähnelt.
        /// </summary>
        public static string BrkBTF_AndAbgTherapie_Andere {
            get {
                return ResourceManager.GetString("BrkBTF_AndAbgTherapie_Andere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Chemotherapie ähnelt.
        /// </summary>
        public static string BrkBTF_AndAbgTherapie_Chemotherapie {
            get {
                return ResourceManager.GetString("BrkBTF_AndAbgTherapie_Chemotherapie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die endokrine Therapie ähnelt.
        /// </summary>
        public static string BrkBTF_AndAbgTherapie_EndokrineTherapie {
            get {
                return ResourceManager.GetString("BrkBTF_AndAbgTherapie_EndokrineTherapie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine ähnelt.
        /// </summary>
        public static string BrkBTF_AndAbgTherapie_Keine {
            get {
                return ResourceManager.GetString("BrkBTF_AndAbgTherapie_Keine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die operative Therapie ähnelt.
        /// </summary>
        public static string BrkBTF_AndAbgTherapie_Operativ {
            get {
                return ResourceManager.GetString("BrkBTF_AndAbgTherapie_Operativ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Strahlentherapie ähnelt.
        /// </summary>
        public static string BrkBTF_AndAbgTherapie_Strahlentherapie {
            get {
                return ResourceManager.GetString("BrkBTF_AndAbgTherapie_Strahlentherapie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontraindikation ähnelt.
        /// </summary>
        public static string BrkBTF_BisphoTheraKnochMet_Kontraindikation {
            get {
                return ResourceManager.GetString("BrkBTF_BisphoTheraKnochMet_Kontraindikation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die andere ähnelt.
        /// </summary>
        public static string BrkBTF_Lokalisation_Andere {
            get {
                return ResourceManager.GetString("BrkBTF_Lokalisation_Andere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Knochen ähnelt.
        /// </summary>
        public static string BrkBTF_Lokalisation_Knochen {
            get {
                return ResourceManager.GetString("BrkBTF_Lokalisation_Knochen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leber ähnelt.
        /// </summary>
        public static string BrkBTF_Lokalisation_Leber {
            get {
                return ResourceManager.GetString("BrkBTF_Lokalisation_Leber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lunge ähnelt.
        /// </summary>
        public static string BrkBTF_Lokalisation_Lunge {
            get {
                return ResourceManager.GetString("BrkBTF_Lokalisation_Lunge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die viscerale ähnelt.
        /// </summary>
        public static string BrkBTF_Lokalisation_viszeral {
            get {
                return ResourceManager.GetString("BrkBTF_Lokalisation_viszeral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gehirn ähnelt.
        /// </summary>
        public static string BrkBTF_Lokalisation_ZNS {
            get {
                return ResourceManager.GetString("BrkBTF_Lokalisation_ZNS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorliegen von Fernmetastasen ähnelt.
        /// </summary>
        public static string BrkEEW_EinschreibungWegen_Fernmetastasen {
            get {
                return ResourceManager.GetString("BrkEEW_EinschreibungWegen_Fernmetastasen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontralateraler Brustkrebs ähnelt.
        /// </summary>
        public static string BrkEEW_EinschreibungWegen_KontralatBrustkrebs {
            get {
                return ResourceManager.GetString("BrkEEW_EinschreibungWegen_KontralatBrustkrebs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorliegen von Lokorezidiven ähnelt.
        /// </summary>
        public static string BrkEEW_EinschreibungWegen_Lokorezidiv {
            get {
                return ResourceManager.GetString("BrkEEW_EinschreibungWegen_Lokorezidiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorliegen von Primärtumor ähnelt.
        /// </summary>
        public static string BrkEEW_EinschreibungWegen_Primaertumor {
            get {
                return ResourceManager.GetString("BrkEEW_EinschreibungWegen_Primaertumor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die andere ähnelt.
        /// </summary>
        public static string BrkLDE_ManiFernMeta_Andere {
            get {
                return ResourceManager.GetString("BrkLDE_ManiFernMeta_Andere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Knochen ähnelt.
        /// </summary>
        public static string BrkLDE_ManiFernMeta_Knochen {
            get {
                return ResourceManager.GetString("BrkLDE_ManiFernMeta_Knochen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leber ähnelt.
        /// </summary>
        public static string BrkLDE_ManiFernMeta_Leber {
            get {
                return ResourceManager.GetString("BrkLDE_ManiFernMeta_Leber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lunge ähnelt.
        /// </summary>
        public static string BrkLDE_ManiFernMeta_Lunge {
            get {
                return ResourceManager.GetString("BrkLDE_ManiFernMeta_Lunge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gehirn / ZNS ähnelt.
        /// </summary>
        public static string BrkLDE_ManiFernMeta_ZNS {
            get {
                return ResourceManager.GetString("BrkLDE_ManiFernMeta_ZNS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anthrazyklin-haltige Chemotherapie ähnelt.
        /// </summary>
        public static string BrkSoB_Anthrazykline {
            get {
                return ResourceManager.GetString("BrkSoB_Anthrazykline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HER2-basierte Substanzen ähnelt.
        /// </summary>
        public static string BrkSoB_AntiHER2Substanzen {
            get {
                return ResourceManager.GetString("BrkSoB_AntiHER2Substanzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Linksthorakale Bestrahlung  ähnelt.
        /// </summary>
        public static string BrkSoB_LinksthorakaleBestrahlung {
            get {
                return ResourceManager.GetString("BrkSoB_LinksthorakaleBestrahlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja, auf der kontralateralen (= gegenüberliegenden) Körperseite ähnelt.
        /// </summary>
        public static string BrkSoB_SymptomatischesLymphoedem_JaKK {
            get {
                return ResourceManager.GetString("BrkSoB_SymptomatischesLymphoedem_JaKK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja, auf der mit Krebs diagnostizierten Körperseite ähnelt.
        /// </summary>
        public static string BrkSoB_SymptomatischesLymphoedem_JaMK {
            get {
                return ResourceManager.GetString("BrkSoB_SymptomatischesLymphoedem_JaMK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trastuzumab ähnelt.
        /// </summary>
        public static string BrkSoB_Trastuzumab {
            get {
                return ResourceManager.GetString("BrkSoB_Trastuzumab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Conspicuous ähnelt.
        /// </summary>
        public static string Conspicuous {
            get {
                return ResourceManager.GetString("Conspicuous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Contraindication ähnelt.
        /// </summary>
        public static string ContraIndication {
            get {
                return ResourceManager.GetString("ContraIndication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Coronary Angiography ähnelt.
        /// </summary>
        public static string CoronaryAngiography {
            get {
                return ResourceManager.GetString("CoronaryAngiography", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Coronary Bypass Operation ähnelt.
        /// </summary>
        public static string CoronaryBypass {
            get {
                return ResourceManager.GetString("CoronaryBypass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Coronary PCI (Stent) ähnelt.
        /// </summary>
        public static string CoronaryPCI {
            get {
                return ResourceManager.GetString("CoronaryPCI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Coronary interventional Therapy ähnelt.
        /// </summary>
        public static string CoronaryTherapeuticIntervention {
            get {
                return ResourceManager.GetString("CoronaryTherapeuticIntervention", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die deep ähnelt.
        /// </summary>
        public static string deep {
            get {
                return ResourceManager.GetString("deep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DiabeticReferalFootSyndrome ähnelt.
        /// </summary>
        public static string DiabeticReferalFootSyndrome {
            get {
                return ResourceManager.GetString("DiabeticReferalFootSyndrome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DiabeticReferalOther ähnelt.
        /// </summary>
        public static string DiabeticReferalOther {
            get {
                return ResourceManager.GetString("DiabeticReferalOther", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DiabeticReferalSpecialist ähnelt.
        /// </summary>
        public static string DiabeticReferalSpecialist {
            get {
                return ResourceManager.GetString("DiabeticReferalSpecialist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DiabeticTraining ähnelt.
        /// </summary>
        public static string DiabeticTraining {
            get {
                return ResourceManager.GetString("DiabeticTraining", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Yearly ähnelt.
        /// </summary>
        public static string EveryYear {
            get {
                return ResourceManager.GetString("EveryYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FootDeformity ähnelt.
        /// </summary>
        public static string FootDeformity {
            get {
                return ResourceManager.GetString("FootDeformity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1- niedrig ähnelt.
        /// </summary>
        public static string GradingG1 {
            get {
                return ResourceManager.GetString("GradingG1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2- mittel ähnelt.
        /// </summary>
        public static string GradingG2 {
            get {
                return ResourceManager.GetString("GradingG2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 3- hoch ähnelt.
        /// </summary>
        public static string GradingG3 {
            get {
                return ResourceManager.GetString("GradingG3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 4- undifferenziert ähnelt.
        /// </summary>
        public static string GradingG4 {
            get {
                return ResourceManager.GetString("GradingG4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die X- unbekannt ähnelt.
        /// </summary>
        public static string GradingGx {
            get {
                return ResourceManager.GetString("GradingGx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HyperKeratosisWithBleeding ähnelt.
        /// </summary>
        public static string HyperKeratosisWithBleeding {
            get {
                return ResourceManager.GetString("HyperKeratosisWithBleeding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HypertonicTraining ähnelt.
        /// </summary>
        public static string HypertonicTraining {
            get {
                return ResourceManager.GetString("HypertonicTraining", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inconspicuous ähnelt.
        /// </summary>
        public static string Inconspicuous {
            get {
                return ResourceManager.GetString("Inconspicuous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Done ähnelt.
        /// </summary>
        public static string Initiated {
            get {
                return ResourceManager.GetString("Initiated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InvasivesKarzinom ähnelt.
        /// </summary>
        public static string InvasivesKarzinom {
            get {
                return ResourceManager.GetString("InvasivesKarzinom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InvasivesMelanom ähnelt.
        /// </summary>
        public static string InvasivesMelanom {
            get {
                return ResourceManager.GetString("InvasivesMelanom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KarzinomaInSitu ähnelt.
        /// </summary>
        public static string KarzinomaInSitu {
            get {
                return ResourceManager.GetString("KarzinomaInSitu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LongTermConsequencesDiabeticNephropathy ähnelt.
        /// </summary>
        public static string LongTermConsequencesDiabeticNephropathy {
            get {
                return ResourceManager.GetString("LongTermConsequencesDiabeticNephropathy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LongTermConsequencesDiabeticNeuropathy ähnelt.
        /// </summary>
        public static string LongTermConsequencesDiabeticNeuropathy {
            get {
                return ResourceManager.GetString("LongTermConsequencesDiabeticNeuropathy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LongTermConsequencesDiabeticRetinopathy ähnelt.
        /// </summary>
        public static string LongTermConsequencesDiabeticRetinopathy {
            get {
                return ResourceManager.GetString("LongTermConsequencesDiabeticRetinopathy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MelanomaInSitu ähnelt.
        /// </summary>
        public static string MelanomaInSitu {
            get {
                return ResourceManager.GetString("MelanomaInSitu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die No ähnelt.
        /// </summary>
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die None ähnelt.
        /// </summary>
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PartiallyDone ähnelt.
        /// </summary>
        public static string NotAccomplished {
            get {
                return ResourceManager.GetString("NotAccomplished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die neither done nor planned ähnelt.
        /// </summary>
        public static string NotEvaluated {
            get {
                return ResourceManager.GetString("NotEvaluated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NotFeasible ähnelt.
        /// </summary>
        public static string NotFeasible {
            get {
                return ResourceManager.GetString("NotFeasible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NotNecessary ähnelt.
        /// </summary>
        public static string NotNecessary {
            get {
                return ResourceManager.GetString("NotNecessary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NoTraining ähnelt.
        /// </summary>
        public static string NoTraining {
            get {
                return ResourceManager.GetString("NoTraining", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Not Specified ähnelt.
        /// </summary>
        public static string NotSpecified {
            get {
                return ResourceManager.GetString("NotSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InformationAboutNonSmoking ähnelt.
        /// </summary>
        public static string OfferInformationNonSmoking {
            get {
                return ResourceManager.GetString("OfferInformationNonSmoking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InformationAboutNutritionalAdvice ähnelt.
        /// </summary>
        public static string OfferInformationNutritionalAdvice {
            get {
                return ResourceManager.GetString("OfferInformationNutritionalAdvice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InformationAboutWorkout ähnelt.
        /// </summary>
        public static string OfferInformationWorkout {
            get {
                return ResourceManager.GetString("OfferInformationWorkout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OraleAntikoagulation ähnelt.
        /// </summary>
        public static string OraleAntikoagulation {
            get {
                return ResourceManager.GetString("OraleAntikoagulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FromHumerus ähnelt.
        /// </summary>
        public static string OstFractureLocationHumerus {
            get {
                return ResourceManager.GetString("OstFractureLocationHumerus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FromMultipleWirbelkoerpern ähnelt.
        /// </summary>
        public static string OstFractureLocationMultipleVertebral {
            get {
                return ResourceManager.GetString("OstFractureLocationMultipleVertebral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von _FromSonstiges_ ähnelt.
        /// </summary>
        public static string OstFractureLocationOther {
            get {
                return ResourceManager.GetString("OstFractureLocationOther", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FromPelvis ähnelt.
        /// </summary>
        public static string OstFractureLocationPelvis {
            get {
                return ResourceManager.GetString("OstFractureLocationPelvis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FromProximalFemur ähnelt.
        /// </summary>
        public static string OstFractureLocationProximalFemur {
            get {
                return ResourceManager.GetString("OstFractureLocationProximalFemur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FromRadius ähnelt.
        /// </summary>
        public static string OstFractureLocationRadius {
            get {
                return ResourceManager.GetString("OstFractureLocationRadius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FromEinzelnenWirbelkoerpern ähnelt.
        /// </summary>
        public static string OstFractureLocationSingularVertebral {
            get {
                return ResourceManager.GetString("OstFractureLocationSingularVertebral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bisphosphonate ähnelt.
        /// </summary>
        public static string OstMedicationBisphosphonate {
            get {
                return ResourceManager.GetString("OstMedicationBisphosphonate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Denosumab ähnelt.
        /// </summary>
        public static string OstMedicationDenosumab {
            get {
                return ResourceManager.GetString("OstMedicationDenosumab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Therapy aborted before three years ähnelt.
        /// </summary>
        public static string OstMedicationDurationAbortedBeforeThreeYears {
            get {
                return ResourceManager.GetString("OstMedicationDurationAbortedBeforeThreeYears", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Therapy completed after three years ähnelt.
        /// </summary>
        public static string OstMedicationDurationCompletedAfterThreeYears {
            get {
                return ResourceManager.GetString("OstMedicationDurationCompletedAfterThreeYears", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Never performed ähnelt.
        /// </summary>
        public static string OstMedicationDurationNeverPerformed {
            get {
                return ResourceManager.GetString("OstMedicationDurationNeverPerformed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ongoing more than three years ähnelt.
        /// </summary>
        public static string OstMedicationDurationOngoingBeyondThreeYears {
            get {
                return ResourceManager.GetString("OstMedicationDurationOngoingBeyondThreeYears", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ongoing less than three years ähnelt.
        /// </summary>
        public static string OstMedicationDurationOngoingLessThanThreeYears {
            get {
                return ResourceManager.GetString("OstMedicationDurationOngoingLessThanThreeYears", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die estrogen ähnelt.
        /// </summary>
        public static string OstMedicationHormoneReplacementTherapy {
            get {
                return ResourceManager.GetString("OstMedicationHormoneReplacementTherapy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine ähnelt.
        /// </summary>
        public static string OstMedicationNone {
            get {
                return ResourceManager.GetString("OstMedicationNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Raloxifen / SERMS ähnelt.
        /// </summary>
        public static string OstMedicationRaloxifen {
            get {
                return ResourceManager.GetString("OstMedicationRaloxifen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Teriparatid ähnelt.
        /// </summary>
        public static string OstMedicationTeriparatid {
            get {
                return ResourceManager.GetString("OstMedicationTeriparatid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OtherAcuteCoronarySyndrom ähnelt.
        /// </summary>
        public static string OtherAcuteCoronarySyndrome {
            get {
                return ResourceManager.GetString("OtherAcuteCoronarySyndrome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InhalativeGlucocorticoids ähnelt.
        /// </summary>
        public static string OtherMedicationsInhalativeGlucocorticoids {
            get {
                return ResourceManager.GetString("OtherMedicationsInhalativeGlucocorticoids", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LeucotrienReceptorAntagostics ähnelt.
        /// </summary>
        public static string OtherMedicationsLeucotrienReceptorAntagostics {
            get {
                return ResourceManager.GetString("OtherMedicationsLeucotrienReceptorAntagostics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine ähnelt.
        /// </summary>
        public static string OtherMedicationsNone {
            get {
                return ResourceManager.GetString("OtherMedicationsNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sonstige ähnelt.
        /// </summary>
        public static string OtherMedicationsOther {
            get {
                return ResourceManager.GetString("OtherMedicationsOther", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SystemicGlucocorticoids ähnelt.
        /// </summary>
        public static string OtherMedicationsSystemicGlucocorticoids {
            get {
                return ResourceManager.GetString("OtherMedicationsSystemicGlucocorticoids", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Theophyllin-haltig ähnelt.
        /// </summary>
        public static string OtherMedicationTheophylline {
            get {
                return ResourceManager.GetString("OtherMedicationTheophylline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die planned (obsolete bis 2023-12) ähnelt.
        /// </summary>
        public static string PlannedLowerCase {
            get {
                return ResourceManager.GetString("PlannedLowerCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PlateletAggregationInhibitorCoagulation ähnelt.
        /// </summary>
        public static string PlateletAggregationInhibitorCoagulation {
            get {
                return ResourceManager.GetString("PlateletAggregationInhibitorCoagulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prior Amputation ähnelt.
        /// </summary>
        public static string PriorAmputation {
            get {
                return ResourceManager.GetString("PriorAmputation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prior Ulcus ähnelt.
        /// </summary>
        public static string PriorUlcus {
            get {
                return ResourceManager.GetString("PriorUlcus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prior Ulcus bis 31.12.2025ähnelt.
        /// </summary>
        public static string PriorUlcusQ42026 {
            get {
                return ResourceManager.GetString("PriorUlcusQ42026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quarterly ähnelt.
        /// </summary>
        public static string Quarterly {
            get {
                return ResourceManager.GetString("Quarterly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quarterly or more frequently ähnelt.
        /// </summary>
        public static string QuarterlyOrMore {
            get {
                return ResourceManager.GetString("QuarterlyOrMore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quarterly or more frequently bis 31.12.2025ähnelt.
        /// </summary>
        public static string QuarterlyOrMoreQ42026 {
            get {
                return ResourceManager.GetString("QuarterlyOrMoreQ42026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Asthma bronchiale ähnelt.
        /// </summary>
        public static string RegistrationCauseAsthma {
            get {
                return ResourceManager.GetString("RegistrationCauseAsthma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Brustkrebs ähnelt.
        /// </summary>
        public static string RegistrationCauseBRK {
            get {
                return ResourceManager.GetString("RegistrationCauseBRK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die COPD ähnelt.
        /// </summary>
        public static string RegistrationCauseCOPD {
            get {
                return ResourceManager.GetString("RegistrationCauseCOPD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Typ-1-Diabetes ähnelt.
        /// </summary>
        public static string RegistrationCauseDia1 {
            get {
                return ResourceManager.GetString("RegistrationCauseDia1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Typ-2-diabetes ähnelt.
        /// </summary>
        public static string RegistrationCauseDia2 {
            get {
                return ResourceManager.GetString("RegistrationCauseDia2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KHK ähnelt.
        /// </summary>
        public static string RegistrationCauseKHK {
            get {
                return ResourceManager.GetString("RegistrationCauseKHK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Osteoporose / Sekundäre Osteoporose ähnelt.
        /// </summary>
        public static string RegistrationCauseOsteoporose {
            get {
                return ResourceManager.GetString("RegistrationCauseOsteoporose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Amputation ähnelt.
        /// </summary>
        public static string RelevantOccurrencesAmputation {
            get {
                return ResourceManager.GetString("RelevantOccurrencesAmputation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angina Pectoris ähnelt.
        /// </summary>
        public static string RelevantOccurrencesAngina {
            get {
                return ResourceManager.GetString("RelevantOccurrencesAngina", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angina Pectoris bis 2020-01 ähnelt.
        /// </summary>
        public static string RelevantOccurrencesAnginaOld {
            get {
                return ResourceManager.GetString("RelevantOccurrencesAnginaOld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blindheit ähnelt.
        /// </summary>
        public static string RelevantOccurrencesBlindness {
            get {
                return ResourceManager.GetString("RelevantOccurrencesBlindness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Herzinfarkt ähnelt.
        /// </summary>
        public static string RelevantOccurrencesHeartAttack {
            get {
                return ResourceManager.GetString("RelevantOccurrencesHeartAttack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ersatztherapie ähnelt.
        /// </summary>
        public static string RelevantOccurrencesNephriticSubstituteTherapy {
            get {
                return ResourceManager.GetString("RelevantOccurrencesNephriticSubstituteTherapy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht erwähnt ähnelt.
        /// </summary>
        public static string RelevantOccurrencesNotMentioned {
            get {
                return ResourceManager.GetString("RelevantOccurrencesNotMentioned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schlaganfall ähnelt.
        /// </summary>
        public static string RelevantOccurrencesStroke {
            get {
                return ResourceManager.GetString("RelevantOccurrencesStroke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arterielle Hypertonie ähnelt.
        /// </summary>
        public static string SecondaryDisorderArterialHypertension {
            get {
                return ResourceManager.GetString("SecondaryDisorderArterialHypertension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Asthma bronchiale ähnelt.
        /// </summary>
        public static string SecondaryDisorderAsthmaBronchiale {
            get {
                return ResourceManager.GetString("SecondaryDisorderAsthmaBronchiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AVK ähnelt.
        /// </summary>
        public static string SecondaryDisorderAvk {
            get {
                return ResourceManager.GetString("SecondaryDisorderAvk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Chronic Cardiac Insufficiency ähnelt.
        /// </summary>
        public static string SecondaryDisorderChronCardiacInsufficiency {
            get {
                return ResourceManager.GetString("SecondaryDisorderChronCardiacInsufficiency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die COPD ähnelt.
        /// </summary>
        public static string SecondaryDisorderCopd {
            get {
                return ResourceManager.GetString("SecondaryDisorderCopd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diabetes mellitus ähnelt.
        /// </summary>
        public static string SecondaryDisorderDiabetesMellitus {
            get {
                return ResourceManager.GetString("SecondaryDisorderDiabetesMellitus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Koronare Herzkrankheit ähnelt.
        /// </summary>
        public static string SecondaryDisorderKhk {
            get {
                return ResourceManager.GetString("SecondaryDisorderKhk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lipometabolische Störungen ähnelt.
        /// </summary>
        public static string SecondaryDisorderLipometabolicDisorder {
            get {
                return ResourceManager.GetString("SecondaryDisorderLipometabolicDisorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht spezifiziert ähnelt.
        /// </summary>
        public static string SecondaryDisorderNotSpecified {
            get {
                return ResourceManager.GetString("SecondaryDisorderNotSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schlaganfall ähnelt.
        /// </summary>
        public static string SecondaryDisorderStroke {
            get {
                return ResourceManager.GetString("SecondaryDisorderStroke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string Specified {
            get {
                return ResourceManager.GetString("Specified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die superficially ähnelt.
        /// </summary>
        public static string superficially {
            get {
                return ResourceManager.GetString("superficially", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MaintainfValue ähnelt.
        /// </summary>
        public static string TargetAgreementHbA1cHold {
            get {
                return ResourceManager.GetString("TargetAgreementHbA1cHold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RaiseValue ähnelt.
        /// </summary>
        public static string TargetAgreementHbA1cRaise {
            get {
                return ResourceManager.GetString("TargetAgreementHbA1cRaise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ReduceValue ähnelt.
        /// </summary>
        public static string TargetAgreementHbA1cReduce {
            get {
                return ResourceManager.GetString("TargetAgreementHbA1cReduce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ValueReached ähnelt.
        /// </summary>
        public static string TargetValueHbA1cErreicht {
            get {
                return ResourceManager.GetString("TargetValueHbA1cErreicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ValueNotReached ähnelt.
        /// </summary>
        public static string TargetValueHbA1cNichtErreicht {
            get {
                return ResourceManager.GetString("TargetValueHbA1cNichtErreicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Refrain from Grinding ähnelt.
        /// </summary>
        public static string TrainingNotAdvised {
            get {
                return ResourceManager.GetString("TrainingNotAdvised", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TrainingNotPossible ähnelt.
        /// </summary>
        public static string TrainingNotPossible {
            get {
                return ResourceManager.GetString("TrainingNotPossible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die bis zu 0,75mm ähnelt.
        /// </summary>
        public static string TumordickeBreslow1 {
            get {
                return ResourceManager.GetString("TumordickeBreslow1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die zwischen 0,75 und 1,5mm ähnelt.
        /// </summary>
        public static string TumordickeBreslow2 {
            get {
                return ResourceManager.GetString("TumordickeBreslow2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die zwischen 1,5 und 3mm ähnelt.
        /// </summary>
        public static string TumordickeBreslow3 {
            get {
                return ResourceManager.GetString("TumordickeBreslow3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die über 3mm ähnelt.
        /// </summary>
        public static string TumordickeBreslow4 {
            get {
                return ResourceManager.GetString("TumordickeBreslow4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Semi-annually ähnelt.
        /// </summary>
        public static string TwoQuarterly {
            get {
                return ResourceManager.GetString("TwoQuarterly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Twice a year ähnelt.
        /// </summary>
        public static string TwoQuarterlyBRK {
            get {
                return ResourceManager.GetString("TwoQuarterlyBRK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Typically ähnelt.
        /// </summary>
        public static string Typical {
            get {
                return ResourceManager.GetString("Typical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unknown ähnelt.
        /// </summary>
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unlevied ähnelt.
        /// </summary>
        public static string Unlevied {
            get {
                return ResourceManager.GetString("Unlevied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
