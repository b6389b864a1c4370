namespace Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes {
    #region Classe auto-generata
    /// <summary>
    ///   Classe di risorsa fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Parameters {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Parameters() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Parameters", typeof(Parameters).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegui l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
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
        
        public static string AceInhibitor {
            get {
                return ResourceManager.GetString("AceInhibitor", resourceCulture);
            }
        }
        
        public static string AcuteCoronarySyndrome {
            get {
                return ResourceManager.GetString("AcuteCoronarySyndrome", resourceCulture);
            }
        }
        
        public static string AdditionalRiskForUlcus {
            get {
                return ResourceManager.GetString("AdditionalRiskForUlcus", resourceCulture);
            }
        }
        
        public static string AdditionalRiskForUlcusQ42026 {
            get {
                return ResourceManager.GetString("AdditionalRiskForUlcusQ42026", resourceCulture);
            }
        }
        
        public static string AktinischeKeratose {
            get {
                return ResourceManager.GetString("AktinischeKeratose", resourceCulture);
            }
        }
        
        public static string Alter {
            get {
                return ResourceManager.GetString("Alter", resourceCulture);
            }
        }
        
        public static string AndereNRHautveraenderung {
            get {
                return ResourceManager.GetString("AndereNRHautveraenderung", resourceCulture);
            }
        }
        
        public static string andererHautkrebs {
            get {
                return ResourceManager.GetString("andererHautkrebs", resourceCulture);
            }
        }
        
        public static string anderweitigeTherapieOderDiagnostik {
            get {
                return ResourceManager.GetString("anderweitigeTherapieOderDiagnostik", resourceCulture);
            }
        }
        
        public static string AnginaPectoris {
            get {
                return ResourceManager.GetString("AnginaPectoris", resourceCulture);
            }
        }
        
        public static string AnzahlBiopsien {
            get {
                return ResourceManager.GetString("AnzahlBiopsien", resourceCulture);
            }
        }
        
        public static string AsthmaDisorderSleep {
            get {
                return ResourceManager.GetString("AsthmaDisorderSleep", resourceCulture);
            }
        }
        
        public static string AsthmaFEV1Value12Months {
            get {
                return ResourceManager.GetString("AsthmaFEV1Value12Months", resourceCulture);
            }
        }
        
        public static string AsthmaMedicationFrequency {
            get {
                return ResourceManager.GetString("AsthmaMedicationFrequency", resourceCulture);
            }
        }
        
        public static string AsthmaOtherMedication {
            get {
                return ResourceManager.GetString("AsthmaOtherMedication", resourceCulture);
            }
        }
        
        public static string AsthmaReferal {
            get {
                return ResourceManager.GetString("AsthmaReferal", resourceCulture);
            }
        }
        
        public static string AsthmaRestrictionDailyActivity {
            get {
                return ResourceManager.GetString("AsthmaRestrictionDailyActivity", resourceCulture);
            }
        }
        
        public static string AsthmaSymptomFrequency {
            get {
                return ResourceManager.GetString("AsthmaSymptomFrequency", resourceCulture);
            }
        }
        
        public static string AsthmaSymptomFrequency20190401 {
            get {
                return ResourceManager.GetString("AsthmaSymptomFrequency20190401", resourceCulture);
            }
        }
        
        public static string AsthmaTrainingPerceived {
            get {
                return ResourceManager.GetString("AsthmaTrainingPerceived", resourceCulture);
            }
        }
        
        public static string AsthmaTrainingPerceived20190401 {
            get {
                return ResourceManager.GetString("AsthmaTrainingPerceived20190401", resourceCulture);
            }
        }
        
        public static string AsthmaTrainingPerceivedBeforeDMP {
            get {
                return ResourceManager.GetString("AsthmaTrainingPerceivedBeforeDMP", resourceCulture);
            }
        }
        
        public static string AsthmaTrainingStatus {
            get {
                return ResourceManager.GetString("AsthmaTrainingStatus", resourceCulture);
            }
        }
        
        public static string AtypischerNN {
            get {
                return ResourceManager.GetString("AtypischerNN", resourceCulture);
            }
        }
        
        public static string Basalzellkarzinom {
            get {
                return ResourceManager.GetString("Basalzellkarzinom", resourceCulture);
            }
        }
        
        public static string BetaBlocker {
            get {
                return ResourceManager.GetString("BetaBlocker", resourceCulture);
            }
        }
        
        public static string BiopsieExzision {
            get {
                return ResourceManager.GetString("BiopsieExzision", resourceCulture);
            }
        }
        
        public static string BloodPressureDiastolic {
            get {
                return ResourceManager.GetString("BloodPressureDiastolic", resourceCulture);
            }
        }
        
        public static string BloodPressureSystolic {
            get {
                return ResourceManager.GetString("BloodPressureSystolic", resourceCulture);
            }
        }
        
        public static string BodyHeight {
            get {
                return ResourceManager.GetString("BodyHeight", resourceCulture);
            }
        }
        
        public static string BrkAna_AktBehandStatusOpVorgehen {
            get {
                return ResourceManager.GetString("BrkAna_AktBehandStatusOpVorgehen", resourceCulture);
            }
        }
        
        public static string BrkAna_ArtOperativeTherapie {
            get {
                return ResourceManager.GetString("BrkAna_ArtOperativeTherapie", resourceCulture);
            }
        }
        
        public static string BrkAna_BetroffeneBrust {
            get {
                return ResourceManager.GetString("BrkAna_BetroffeneBrust", resourceCulture);
            }
        }
        
        public static string BrkAna_OperativeTherapie {
            get {
                return ResourceManager.GetString("BrkAna_OperativeTherapie", resourceCulture);
            }
        }
        
        public static string BrkBFE_AktBehandStatus {
            get {
                return ResourceManager.GetString("BrkBFE_AktBehandStatus", resourceCulture);
            }
        }
        
        public static string BrkBFE_BisphoTheraKnochMet {
            get {
                return ResourceManager.GetString("BrkBFE_BisphoTheraKnochMet", resourceCulture);
            }
        }
        
        public static string BrkBFE_LetzteDokuAbgTherFern {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherFern", resourceCulture);
            }
        }
        
        public static string BrkBFE_LetzteDokuAbgTherLR {
            get {
                return ResourceManager.GetString("BrkBFE_LetzteDokuAbgTherLR", resourceCulture);
            }
        }
        
        public static string BrkBPK_AktAdjEndokrineTherapie {
            get {
                return ResourceManager.GetString("BrkBPK_AktAdjEndokrineTherapie", resourceCulture);
            }
        }
        
        public static string BrkBPK_AntikTrastuzumab {
            get {
                return ResourceManager.GetString("BrkBPK_AntikTrastuzumab", resourceCulture);
            }
        }
        
        public static string BrkBPK_Chemotherapie {
            get {
                return ResourceManager.GetString("BrkBPK_Chemotherapie", resourceCulture);
            }
        }
        
        public static string BrkBPK_DXABefund {
            get {
                return ResourceManager.GetString("BrkBPK_DXABefund", resourceCulture);
            }
        }
        
        public static string BrkBPK_EndokrineTherapie {
            get {
                return ResourceManager.GetString("BrkBPK_EndokrineTherapie", resourceCulture);
            }
        }
        
        public static string BrkBPK_FortfAdjEndokrineTherapie {
            get {
                return ResourceManager.GetString("BrkBPK_FortfAdjEndokrineTherapie", resourceCulture);
            }
        }
        
        public static string BrkBPK_FortfAdjEndokrineTherapie_FD {
            get {
                return ResourceManager.GetString("BrkBPK_FortfAdjEndokrineTherapie_FD", resourceCulture);
            }
        }
        
        public static string BrkBPK_NebenwAktAdjEndokrineTherapie {
            get {
                return ResourceManager.GetString("BrkBPK_NebenwAktAdjEndokrineTherapie", resourceCulture);
            }
        }
        
        public static string BrkBPK_Strahlentherapie {
            get {
                return ResourceManager.GetString("BrkBPK_Strahlentherapie", resourceCulture);
            }
        }
        
        public static string BrkBSP_Grading {
            get {
                return ResourceManager.GetString("BrkBSP_Grading", resourceCulture);
            }
        }
        
        public static string BrkBSP_Her2NeuStatus {
            get {
                return ResourceManager.GetString("BrkBSP_Her2NeuStatus", resourceCulture);
            }
        }
        
        public static string BrkBSP_Hormonrezeptorstatus {
            get {
                return ResourceManager.GetString("BrkBSP_Hormonrezeptorstatus", resourceCulture);
            }
        }
        
        public static string BrkBSP_ImmunhistHormonstatus {
            get {
                return ResourceManager.GetString("BrkBSP_ImmunhistHormonstatus", resourceCulture);
            }
        }
        
        public static string BrkBSP_M {
            get {
                return ResourceManager.GetString("BrkBSP_M", resourceCulture);
            }
        }
        
        public static string BrkBSP_pN {
            get {
                return ResourceManager.GetString("BrkBSP_pN", resourceCulture);
            }
        }
        
        public static string BrkBSP_pN_old {
            get {
                return ResourceManager.GetString("BrkBSP_pN_old", resourceCulture);
            }
        }
        
        public static string BrkBSP_PraeNeoTherapie {
            get {
                return ResourceManager.GetString("BrkBSP_PraeNeoTherapie", resourceCulture);
            }
        }
        
        public static string BrkBSP_pT {
            get {
                return ResourceManager.GetString("BrkBSP_pT", resourceCulture);
            }
        }
        
        public static string BrkBSP_pT_old {
            get {
                return ResourceManager.GetString("BrkBSP_pT_old", resourceCulture);
            }
        }
        
        public static string BrkBSP_Resektionsstatus {
            get {
                return ResourceManager.GetString("BrkBSP_Resektionsstatus", resourceCulture);
            }
        }
        
        public static string BrkBSP_TNMClassification {
            get {
                return ResourceManager.GetString("BrkBSP_TNMClassification", resourceCulture);
            }
        }
        
        public static string BrkBTF_AndAbgTherapie {
            get {
                return ResourceManager.GetString("BrkBTF_AndAbgTherapie", resourceCulture);
            }
        }
        
        public static string BrkBTF_BisphoTheraKnochMet {
            get {
                return ResourceManager.GetString("BrkBTF_BisphoTheraKnochMet", resourceCulture);
            }
        }
        
        public static string BrkBTF_BisphoTheraKnochMet_old {
            get {
                return ResourceManager.GetString("BrkBTF_BisphoTheraKnochMet_old", resourceCulture);
            }
        }
        
        public static string BrkBTF_DenosumabTheraKnochMet {
            get {
                return ResourceManager.GetString("BrkBTF_DenosumabTheraKnochMet", resourceCulture);
            }
        }
        
        public static string BrkBTF_Lokalisation {
            get {
                return ResourceManager.GetString("BrkBTF_Lokalisation", resourceCulture);
            }
        }
        
        public static string BrkBTF_Lokalisation_old {
            get {
                return ResourceManager.GetString("BrkBTF_Lokalisation_old", resourceCulture);
            }
        }
        
        public static string BrkBTR_AndAbgTherapie {
            get {
                return ResourceManager.GetString("BrkBTR_AndAbgTherapie", resourceCulture);
            }
        }
        
        public static string BrkEEW_EinschreibungWegen {
            get {
                return ResourceManager.GetString("BrkEEW_EinschreibungWegen", resourceCulture);
            }
        }
        
        public static string BrkEin_ErstmanPrimaerTumor {
            get {
                return ResourceManager.GetString("BrkEin_ErstmanPrimaerTumor", resourceCulture);
            }
        }
        
        public static string BrkEin_ErstmanPrimaerTumor_old {
            get {
                return ResourceManager.GetString("BrkEin_ErstmanPrimaerTumor_old", resourceCulture);
            }
        }
        
        public static string BrkEin_FernmetastErstGesichert {
            get {
                return ResourceManager.GetString("BrkEin_FernmetastErstGesichert", resourceCulture);
            }
        }
        
        public static string BrkEin_FernmetastErstGesichert_old {
            get {
                return ResourceManager.GetString("BrkEin_FernmetastErstGesichert_old", resourceCulture);
            }
        }
        
        public static string BrkEin_LokoregionaeresRezidiv {
            get {
                return ResourceManager.GetString("BrkEin_LokoregionaeresRezidiv", resourceCulture);
            }
        }
        
        public static string BrkEin_LokoregionaeresRezidiv_old {
            get {
                return ResourceManager.GetString("BrkEin_LokoregionaeresRezidiv_old", resourceCulture);
            }
        }
        
        public static string BrkEin_ManifestKolatBrustkrebs {
            get {
                return ResourceManager.GetString("BrkEin_ManifestKolatBrustkrebs", resourceCulture);
            }
        }
        
        public static string BrkEin_ManifestKolatBrustkrebs_old {
            get {
                return ResourceManager.GetString("BrkEin_ManifestKolatBrustkrebs_old", resourceCulture);
            }
        }
        
        public static string BrkLDE_BioptischeSicherung {
            get {
                return ResourceManager.GetString("BrkLDE_BioptischeSicherung", resourceCulture);
            }
        }
        
        public static string BrkLDE_Lymphoedem {
            get {
                return ResourceManager.GetString("BrkLDE_Lymphoedem", resourceCulture);
            }
        }
        
        public static string BrkLDE_ManiFernMeta {
            get {
                return ResourceManager.GetString("BrkLDE_ManiFernMeta", resourceCulture);
            }
        }
        
        public static string BrkLDE_ManiFernMeta_Old {
            get {
                return ResourceManager.GetString("BrkLDE_ManiFernMeta_Old", resourceCulture);
            }
        }
        
        public static string BrkLDE_ManiKontraBrk {
            get {
                return ResourceManager.GetString("BrkLDE_ManiKontraBrk", resourceCulture);
            }
        }
        
        public static string BrkLDE_ManiKontraBrk_Old {
            get {
                return ResourceManager.GetString("BrkLDE_ManiKontraBrk_Old", resourceCulture);
            }
        }
        
        public static string BrkLDE_ManiLokoRez {
            get {
                return ResourceManager.GetString("BrkLDE_ManiLokoRez", resourceCulture);
            }
        }
        
        public static string BrkLDE_ManiLokoRez_Old {
            get {
                return ResourceManager.GetString("BrkLDE_ManiLokoRez_Old", resourceCulture);
            }
        }
        
        public static string BrkLDE_SymptomatischesLymphoedem {
            get {
                return ResourceManager.GetString("BrkLDE_SymptomatischesLymphoedem", resourceCulture);
            }
        }
        
        public static string BrkSoB_EmpfehlungKoerperlTraining {
            get {
                return ResourceManager.GetString("BrkSoB_EmpfehlungKoerperlTraining", resourceCulture);
            }
        }
        
        public static string BrkSoB_Koerpergewicht {
            get {
                return ResourceManager.GetString("BrkSoB_Koerpergewicht", resourceCulture);
            }
        }
        
        public static string BrkSoB_Koerpergroesse {
            get {
                return ResourceManager.GetString("BrkSoB_Koerpergroesse", resourceCulture);
            }
        }
        
        public static string BrkSoB_LymphoedemVorhanden {
            get {
                return ResourceManager.GetString("BrkSoB_LymphoedemVorhanden", resourceCulture);
            }
        }
        
        public static string BrkSoB_SymptomatischesLymphoedem {
            get {
                return ResourceManager.GetString("BrkSoB_SymptomatischesLymphoedem", resourceCulture);
            }
        }
        
        public static string BrkSoB_ZNBesKardiotoxicTTherapie {
            get {
                return ResourceManager.GetString("BrkSoB_ZNBesKardiotoxicTTherapie", resourceCulture);
            }
        }
        
        public static string BrkSonstiges_NextDocumentation {
            get {
                return ResourceManager.GetString("BrkSonstiges_NextDocumentation", resourceCulture);
            }
        }
        
        public static string ClinicalTreatmentsAsthmaSinceLastDocumentation {
            get {
                return ResourceManager.GetString("ClinicalTreatmentsAsthmaSinceLastDocumentation", resourceCulture);
            }
        }
        
        public static string ClinicalTreatmentsAsthmaSinceLastDocumentation_Old {
            get {
                return ResourceManager.GetString("ClinicalTreatmentsAsthmaSinceLastDocumentation_Old", resourceCulture);
            }
        }
        
        public static string ClinicalTreatmentsCopdSinceLastDocumentation {
            get {
                return ResourceManager.GetString("ClinicalTreatmentsCopdSinceLastDocumentation", resourceCulture);
            }
        }
        
        public static string ClinicalTreatmentsDiabetesSinceLastDocumentation {
            get {
                return ResourceManager.GetString("ClinicalTreatmentsDiabetesSinceLastDocumentation", resourceCulture);
            }
        }
        
        public static string ClinicalTreatmentsHbA1cSinceLastDocumentation {
            get {
                return ResourceManager.GetString("ClinicalTreatmentsHbA1cSinceLastDocumentation", resourceCulture);
            }
        }
        
        public static string ClinicalTreatmentsKhkSinceLastDocumentation {
            get {
                return ResourceManager.GetString("ClinicalTreatmentsKhkSinceLastDocumentation", resourceCulture);
            }
        }
        
        public static string ClinicalTreatmentsKhkSinceLastDocumentationOld {
            get {
                return ResourceManager.GetString("ClinicalTreatmentsKhkSinceLastDocumentationOld", resourceCulture);
            }
        }
        
        public static string COPD_EstimatedOsteoporosisRisk {
            get {
                return ResourceManager.GetString("COPD_EstimatedOsteoporosisRisk", resourceCulture);
            }
        }
        
        public static string COPD_PhysicalTrainingAdvised {
            get {
                return ResourceManager.GetString("COPD_PhysicalTrainingAdvised", resourceCulture);
            }
        }
        
        public static string COPD_QuitSmokingAdvised {
            get {
                return ResourceManager.GetString("COPD_QuitSmokingAdvised", resourceCulture);
            }
        }
        
        public static string COPD_QuitSmokingProgrammeAdvised {
            get {
                return ResourceManager.GetString("COPD_QuitSmokingProgrammeAdvised", resourceCulture);
            }
        }
        
        public static string COPD_QuitSmokingProgrammeVisited {
            get {
                return ResourceManager.GetString("COPD_QuitSmokingProgrammeVisited", resourceCulture);
            }
        }
        
        public static string COPD_TrainingPriorToDMP {
            get {
                return ResourceManager.GetString("COPD_TrainingPriorToDMP", resourceCulture);
            }
        }
        
        public static string COPD_TrainingPriorToDMPNew {
            get {
                return ResourceManager.GetString("COPD_TrainingPriorToDMPNew", resourceCulture);
            }
        }
        
        public static string CopdOtherMedication {
            get {
                return ResourceManager.GetString("CopdOtherMedication", resourceCulture);
            }
        }
        
        public static string CopdReferal {
            get {
                return ResourceManager.GetString("CopdReferal", resourceCulture);
            }
        }
        
        public static string CopdTrainingPerceived {
            get {
                return ResourceManager.GetString("CopdTrainingPerceived", resourceCulture);
            }
        }
        
        public static string CopdTrainingStatus {
            get {
                return ResourceManager.GetString("CopdTrainingStatus", resourceCulture);
            }
        }
        
        public static string CoronaryIntervention {
            get {
                return ResourceManager.GetString("CoronaryIntervention", resourceCulture);
            }
        }
        
        public static string derzeitKeineWeitereTherapie {
            get {
                return ResourceManager.GetString("derzeitKeineWeitereTherapie", resourceCulture);
            }
        }
        
        public static string DiabeticConfinement {
            get {
                return ResourceManager.GetString("DiabeticConfinement", resourceCulture);
            }
        }
        
        public static string DiabeticReferal {
            get {
                return ResourceManager.GetString("DiabeticReferal", resourceCulture);
            }
        }
        
        public static string DiabeticTraining {
            get {
                return ResourceManager.GetString("DiabeticTraining", resourceCulture);
            }
        }
        
        public static string DocumentationInterval {
            get {
                return ResourceManager.GetString("DocumentationInterval", resourceCulture);
            }
        }
        
        public static string Egfr {
            get {
                return ResourceManager.GetString("Egfr", resourceCulture);
            }
        }
        
        public static string Esthesiometry {
            get {
                return ResourceManager.GetString("Esthesiometry", resourceCulture);
            }
        }
        
        public static string ExacerbationsSinceLastDocumentation {
            get {
                return ResourceManager.GetString("ExacerbationsSinceLastDocumentation", resourceCulture);
            }
        }
        
        public static string Fev1Value {
            get {
                return ResourceManager.GetString("Fev1Value", resourceCulture);
            }
        }
        
        public static string Fev1ValueNew {
            get {
                return ResourceManager.GetString("Fev1ValueNew", resourceCulture);
            }
        }
        
        public static string FootStatus {
            get {
                return ResourceManager.GetString("FootStatus", resourceCulture);
            }
        }
        
        public static string FootTreatment {
            get {
                return ResourceManager.GetString("FootTreatment", resourceCulture);
            }
        }
        
        public static string Gesundheitsuntersuchung {
            get {
                return ResourceManager.GetString("Gesundheitsuntersuchung", resourceCulture);
            }
        }
        
        public static string Glibenclamid {
            get {
                return ResourceManager.GetString("Glibenclamid", resourceCulture);
            }
        }
        
        public static string GLP_1_Rezeptoragonist {
            get {
                return ResourceManager.GetString("GLP_1_Rezeptoragonist", resourceCulture);
            }
        }
        
        public static string Grading {
            get {
                return ResourceManager.GetString("Grading", resourceCulture);
            }
        }
        
        public static string HbA1c {
            get {
                return ResourceManager.GetString("HbA1c", resourceCulture);
            }
        }
        
        public static string HmgCoaReductaseInhibitor {
            get {
                return ResourceManager.GetString("HmgCoaReductaseInhibitor", resourceCulture);
            }
        }
        
        public static string HorizontalerTumordurchmesser {
            get {
                return ResourceManager.GetString("HorizontalerTumordurchmesser", resourceCulture);
            }
        }
        
        public static string HypertonicTraining {
            get {
                return ResourceManager.GetString("HypertonicTraining", resourceCulture);
            }
        }
        
        public static string HypoglycemiaSinceLastDocumentation {
            get {
                return ResourceManager.GetString("HypoglycemiaSinceLastDocumentation", resourceCulture);
            }
        }
        
        public static string InhalationTechniqueReviewed {
            get {
                return ResourceManager.GetString("InhalationTechniqueReviewed", resourceCulture);
            }
        }
        
        public static string InhalativeGlucocorticoids {
            get {
                return ResourceManager.GetString("InhalativeGlucocorticoids", resourceCulture);
            }
        }
        
        public static string InhalativeSympathomimetics {
            get {
                return ResourceManager.GetString("InhalativeSympathomimetics", resourceCulture);
            }
        }
        
        public static string Injektionsstellen {
            get {
                return ResourceManager.GetString("Injektionsstellen", resourceCulture);
            }
        }
        
        public static string InjektionsstellenInsulin {
            get {
                return ResourceManager.GetString("InjektionsstellenInsulin", resourceCulture);
            }
        }
        
        public static string InsulineTreatment {
            get {
                return ResourceManager.GetString("InsulineTreatment", resourceCulture);
            }
        }
        
        public static string IntervalFootInspection {
            get {
                return ResourceManager.GetString("IntervalFootInspection", resourceCulture);
            }
        }
        
        public static string jcdaNN {
            get {
                return ResourceManager.GetString("jcdaNN", resourceCulture);
            }
        }
        
        public static string KhkConfinement {
            get {
                return ResourceManager.GetString("KhkConfinement", resourceCulture);
            }
        }
        
        public static string KhkHeartAttackWithinLast12Months {
            get {
                return ResourceManager.GetString("KhkHeartAttackWithinLast12Months", resourceCulture);
            }
        }
        
        public static string KhkReferalInitiated {
            get {
                return ResourceManager.GetString("KhkReferalInitiated", resourceCulture);
            }
        }
        
        public static string KhkReferalInitiatedQ32015 {
            get {
                return ResourceManager.GetString("KhkReferalInitiatedQ32015", resourceCulture);
            }
        }
        
        public static string Klassifikation {
            get {
                return ResourceManager.GetString("Klassifikation", resourceCulture);
            }
        }
        
        public static string LDLCholesterin {
            get {
                return ResourceManager.GetString("LDLCholesterin", resourceCulture);
            }
        }
        
        public static string LongTermConsequences {
            get {
                return ResourceManager.GetString("LongTermConsequences", resourceCulture);
            }
        }
        
        public static string LongTimeAnticholinergics {
            get {
                return ResourceManager.GetString("LongTimeAnticholinergics", resourceCulture);
            }
        }
        
        public static string LongTimeSympathomimetics {
            get {
                return ResourceManager.GetString("LongTimeSympathomimetics", resourceCulture);
            }
        }
        
        public static string MalignesMelanom {
            get {
                return ResourceManager.GetString("MalignesMelanom", resourceCulture);
            }
        }
        
        public static string Metformin {
            get {
                return ResourceManager.GetString("Metformin", resourceCulture);
            }
        }
        
        public static string ModuleParticipationChronicHeartFailure {
            get {
                return ResourceManager.GetString("ModuleParticipationChronicHeartFailure", resourceCulture);
            }
        }
        
        public static string NextDocumentationPlanned {
            get {
                return ResourceManager.GetString("NextDocumentationPlanned", resourceCulture);
            }
        }
        
        public static string OfferOfInformation {
            get {
                return ResourceManager.GetString("OfferOfInformation", resourceCulture);
            }
        }
        
        public static string OfferOfInformationKK {
            get {
                return ResourceManager.GetString("OfferOfInformationKK", resourceCulture);
            }
        }
        
        public static string OstCurrentMedication {
            get {
                return ResourceManager.GetString("OstCurrentMedication", resourceCulture);
            }
        }
        
        public static string OstFallProphylaxisRecommended {
            get {
                return ResourceManager.GetString("OstFallProphylaxisRecommended", resourceCulture);
            }
        }
        
        public static string OstFallsLast6Months {
            get {
                return ResourceManager.GetString("OstFallsLast6Months", resourceCulture);
            }
        }
        
        public static string OstFallsSinceLastDocumentation {
            get {
                return ResourceManager.GetString("OstFallsSinceLastDocumentation", resourceCulture);
            }
        }
        
        public static string OstFractureLast12Months {
            get {
                return ResourceManager.GetString("OstFractureLast12Months", resourceCulture);
            }
        }
        
        public static string OstFractureLocations {
            get {
                return ResourceManager.GetString("OstFractureLocations", resourceCulture);
            }
        }
        
        public static string OstIncreasedFallRiskAge70 {
            get {
                return ResourceManager.GetString("OstIncreasedFallRiskAge70", resourceCulture);
            }
        }
        
        public static string OstMedicationDuration {
            get {
                return ResourceManager.GetString("OstMedicationDuration", resourceCulture);
            }
        }
        
        public static string OstNewFractureSinceLastDocumentation {
            get {
                return ResourceManager.GetString("OstNewFractureSinceLastDocumentation", resourceCulture);
            }
        }
        
        public static string OstRegularPhysicalTraining {
            get {
                return ResourceManager.GetString("OstRegularPhysicalTraining", resourceCulture);
            }
        }
        
        public static string OstTrainingAdvised {
            get {
                return ResourceManager.GetString("OstTrainingAdvised", resourceCulture);
            }
        }
        
        public static string OstTrainingPerceived {
            get {
                return ResourceManager.GetString("OstTrainingPerceived", resourceCulture);
            }
        }
        
        public static string OstTrainingPerceivedBeforeDmp {
            get {
                return ResourceManager.GetString("OstTrainingPerceivedBeforeDmp", resourceCulture);
            }
        }
        
        public static string OtherAntiDiabeticMedication {
            get {
                return ResourceManager.GetString("OtherAntiDiabeticMedication", resourceCulture);
            }
        }
        
        public static string OtherAntihypertensiveMedication {
            get {
                return ResourceManager.GetString("OtherAntihypertensiveMedication", resourceCulture);
            }
        }
        
        public static string OtherMedication {
            get {
                return ResourceManager.GetString("OtherMedication", resourceCulture);
            }
        }
        
        public static string OtherOralAntiDiabeticMedication {
            get {
                return ResourceManager.GetString("OtherOralAntiDiabeticMedication", resourceCulture);
            }
        }
        
        public static string PathAlbuminKreatininRatio {
            get {
                return ResourceManager.GetString("PathAlbuminKreatininRatio", resourceCulture);
            }
        }
        
        public static string PathUrinAlbuminExpulsion {
            get {
                return ResourceManager.GetString("PathUrinAlbuminExpulsion", resourceCulture);
            }
        }
        
        public static string PeakFlow {
            get {
                return ResourceManager.GetString("PeakFlow", resourceCulture);
            }
        }
        
        public static string PlateletAggregationInhibitor {
            get {
                return ResourceManager.GetString("PlateletAggregationInhibitor", resourceCulture);
            }
        }
        
        public static string PulseStatus {
            get {
                return ResourceManager.GetString("PulseStatus", resourceCulture);
            }
        }
        
        public static string RegistrationCause {
            get {
                return ResourceManager.GetString("RegistrationCause", resourceCulture);
            }
        }
        
        public static string RegularSportsTraining {
            get {
                return ResourceManager.GetString("RegularSportsTraining", resourceCulture);
            }
        }
        
        public static string RelevantOccurences {
            get {
                return ResourceManager.GetString("RelevantOccurences", resourceCulture);
            }
        }
        
        public static string RetinalAnalysis {
            get {
                return ResourceManager.GetString("RetinalAnalysis", resourceCulture);
            }
        }
        
        public static string RetinalAnalysisSincePrevious {
            get {
                return ResourceManager.GetString("RetinalAnalysisSincePrevious", resourceCulture);
            }
        }
        
        public static string RetinalAnalysisSincePreviousQ42026 {
            get {
                return ResourceManager.GetString("RetinalAnalysisSincePreviousQ42026", resourceCulture);
            }
        }
        
        public static string SecondaryDisorders {
            get {
                return ResourceManager.GetString("SecondaryDisorders", resourceCulture);
            }
        }
        
        public static string SerumCreatinine {
            get {
                return ResourceManager.GetString("SerumCreatinine", resourceCulture);
            }
        }
        
        public static string SerumElectrolyte {
            get {
                return ResourceManager.GetString("SerumElectrolyte", resourceCulture);
            }
        }
        
        public static string SGLT2_Inhibitor {
            get {
                return ResourceManager.GetString("SGLT2_Inhibitor", resourceCulture);
            }
        }
        
        public static string ShortTimeSympathomimetics {
            get {
                return ResourceManager.GetString("ShortTimeSympathomimetics", resourceCulture);
            }
        }
        
        public static string Smoker {
            get {
                return ResourceManager.GetString("Smoker", resourceCulture);
            }
        }
        
        public static string sonstigerAbklaerungsbeduerftigerBefundDerma {
            get {
                return ResourceManager.GetString("sonstigerAbklaerungsbeduerftigerBefundDerma", resourceCulture);
            }
        }
        
        public static string sonstigerAbklaerungsbeduerftigerBefundND {
            get {
                return ResourceManager.GetString("sonstigerAbklaerungsbeduerftigerBefundND", resourceCulture);
            }
        }
        
        public static string SpinozellulaeresKarzinom {
            get {
                return ResourceManager.GetString("SpinozellulaeresKarzinom", resourceCulture);
            }
        }
        
        public static string StatinBegruendungLowDose {
            get {
                return ResourceManager.GetString("StatinBegruendungLowDose", resourceCulture);
            }
        }
        
        public static string StatinBegruendungLowDose2026Q4 {
            get {
                return ResourceManager.GetString("StatinBegruendungLowDose2026Q4", resourceCulture);
            }
        }
        
        public static string StatinDosis {
            get {
                return ResourceManager.GetString("StatinDosis", resourceCulture);
            }
        }
        
        public static string StatinStrategie {
            get {
                return ResourceManager.GetString("StatinStrategie", resourceCulture);
            }
        }
        
        public static string Sympathomimetics {
            get {
                return ResourceManager.GetString("Sympathomimetics", resourceCulture);
            }
        }
        
        public static string SympathomimeticseDMPAB30 {
            get {
                return ResourceManager.GetString("SympathomimeticseDMPAB30", resourceCulture);
            }
        }
        
        public static string SystemicGlucocorticoids {
            get {
                return ResourceManager.GetString("SystemicGlucocorticoids", resourceCulture);
            }
        }
        
        public static string TargetAgreementHbA1c {
            get {
                return ResourceManager.GetString("TargetAgreementHbA1c", resourceCulture);
            }
        }
        
        public static string TargetValueHbA1c {
            get {
                return ResourceManager.GetString("TargetValueHbA1c", resourceCulture);
            }
        }
        
        public static string TherapyChange {
            get {
                return ResourceManager.GetString("TherapyChange", resourceCulture);
            }
        }
        
        public static string Thiaziddiuretika {
            get {
                return ResourceManager.GetString("Thiaziddiuretika", resourceCulture);
            }
        }
        
        public static string TrainingAdvised {
            get {
                return ResourceManager.GetString("TrainingAdvised", resourceCulture);
            }
        }
        
        public static string TrainingPriorToDMP {
            get {
                return ResourceManager.GetString("TrainingPriorToDMP", resourceCulture);
            }
        }
        
        public static string TrainingPriorToDMPKhK {
            get {
                return ResourceManager.GetString("TrainingPriorToDMPKhK", resourceCulture);
            }
        }
        
        public static string TrainingStatus {
            get {
                return ResourceManager.GetString("TrainingStatus", resourceCulture);
            }
        }
        
        public static string TreatmentsCopdSinceLastDocumentation {
            get {
                return ResourceManager.GetString("TreatmentsCopdSinceLastDocumentation", resourceCulture);
            }
        }
        
        public static string TumordickeBreslow {
            get {
                return ResourceManager.GetString("TumordickeBreslow", resourceCulture);
            }
        }
        
        public static string UeberweiserHatHKSDurchgefuehrt {
            get {
                return ResourceManager.GetString("UeberweiserHatHKSDurchgefuehrt", resourceCulture);
            }
        }
        
        public static string Ueberweisung {
            get {
                return ResourceManager.GetString("Ueberweisung", resourceCulture);
            }
        }
        
        public static string UeberweisungAnDermatologen {
            get {
                return ResourceManager.GetString("UeberweisungAnDermatologen", resourceCulture);
            }
        }
        
        public static string Ulkus {
            get {
                return ResourceManager.GetString("Ulkus", resourceCulture);
            }
        }
        
        public static string VerdachtsdiagnoseDerma {
            get {
                return ResourceManager.GetString("VerdachtsdiagnoseDerma", resourceCulture);
            }
        }
        
        public static string VerdachtsdiagnoseLiegtVor {
            get {
                return ResourceManager.GetString("VerdachtsdiagnoseLiegtVor", resourceCulture);
            }
        }
        
        public static string VerdachtsdiagnoseND {
            get {
                return ResourceManager.GetString("VerdachtsdiagnoseND", resourceCulture);
            }
        }
        
        public static string VertikalerTumordurchmesser {
            get {
                return ResourceManager.GetString("VertikalerTumordurchmesser", resourceCulture);
            }
        }
        
        public static string Weight {
            get {
                return ResourceManager.GetString("Weight", resourceCulture);
            }
        }
        
        public static string WeightMonitoring {
            get {
                return ResourceManager.GetString("WeightMonitoring", resourceCulture);
            }
        }
        
        public static string WoundInfection {
            get {
                return ResourceManager.GetString("WoundInfection", resourceCulture);
            }
        }
        
        public static string WrittenSelfmanagementPlan {
            get {
                return ResourceManager.GetString("WrittenSelfmanagementPlan", resourceCulture);
            }
        }
    }
}
#endregion
