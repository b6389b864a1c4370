namespace Dorrezo.Evlerio.Module.Dmp
{
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // mit der /str-Option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SR
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR()
        {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Dmp.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen mit Hilfe dieser stark typisierten Ressourcenklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        internal static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        internal static string AllDmpDocsErronousMessage {
            get {
                return ResourceManager.GetString("AllDmpDocsErronousMessage", resourceCulture);
            }
        }
        
        internal static string AnnotationFirst {
            get {
                return ResourceManager.GetString("AnnotationFirst", resourceCulture);
            }
        }
        
        internal static string AnnotationFollowup {
            get {
                return ResourceManager.GetString("AnnotationFollowup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arztbezogene_DMP_Verwaltung_16 {
            get {
                object obj = ResourceManager.GetObject("arztbezogene_DMP_Verwaltung_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arztbezogene_DMP_Verwaltung_32 {
            get {
                object obj = ResourceManager.GetObject("arztbezogene_DMP_Verwaltung_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BrkAna_lblAna_ArtOperativeTherapie {
            get {
                return ResourceManager.GetString("BrkAna_lblAna_ArtOperativeTherapie", resourceCulture);
            }
        }
        
        internal static string BrkAna_lblAna_ArtOperativeTherapie_Old {
            get {
                return ResourceManager.GetString("BrkAna_lblAna_ArtOperativeTherapie_Old", resourceCulture);
            }
        }
        
        internal static string BrkBefStatPrimCtrol_lblBSP_ImmunhistHormonstatus {
            get {
                return ResourceManager.GetString("BrkBefStatPrimCtrol_lblBSP_ImmunhistHormonstatus", resourceCulture);
            }
        }
        
        internal static string BrkBefStatPrimCtrol_lblBSP_ImmunhistHormonstatus_old {
            get {
                return ResourceManager.GetString("BrkBefStatPrimCtrol_lblBSP_ImmunhistHormonstatus_old", resourceCulture);
            }
        }
        
        internal static string BrkBefuTheraFernmCtrl_BisphoTheraKnochMet {
            get {
                return ResourceManager.GetString("BrkBefuTheraFernmCtrl_BisphoTheraKnochMet", resourceCulture);
            }
        }
        
        internal static string BrkBefuTheraFernmCtrl_BisphoTheraKnochMet_Old {
            get {
                return ResourceManager.GetString("BrkBefuTheraFernmCtrl_BisphoTheraKnochMet_Old", resourceCulture);
            }
        }
        
        internal static string BrkBefuTheraFernmCtrl_Lokalisation {
            get {
                return ResourceManager.GetString("BrkBefuTheraFernmCtrl_Lokalisation", resourceCulture);
            }
        }
        
        internal static string BrkBefuTheraFernmCtrl_Lokalisation_Old {
            get {
                return ResourceManager.GetString("BrkBefuTheraFernmCtrl_Lokalisation_Old", resourceCulture);
            }
        }
        
        internal static string BrkEinschreibungCtrl_lblEin_ErstmanPrimaerTumor {
            get {
                return ResourceManager.GetString("BrkEinschreibungCtrl_lblEin_ErstmanPrimaerTumor", resourceCulture);
            }
        }
        
        internal static string BrkEinschreibungCtrl_lblEin_ErstmanPrimaerTumor_old {
            get {
                return ResourceManager.GetString("BrkEinschreibungCtrl_lblEin_ErstmanPrimaerTumor_old", resourceCulture);
            }
        }
        
        internal static string BrkEinschreibungCtrl_lblEin_FernmetastErstGesichert {
            get {
                return ResourceManager.GetString("BrkEinschreibungCtrl_lblEin_FernmetastErstGesichert", resourceCulture);
            }
        }
        
        internal static string BrkEinschreibungCtrl_lblEin_FernmetastErstGesichert_old {
            get {
                return ResourceManager.GetString("BrkEinschreibungCtrl_lblEin_FernmetastErstGesichert_old", resourceCulture);
            }
        }
        
        internal static string BrkEinschreibungCtrl_lblEin_LokoregionaeresRezidiv {
            get {
                return ResourceManager.GetString("BrkEinschreibungCtrl_lblEin_LokoregionaeresRezidiv", resourceCulture);
            }
        }
        
        internal static string BrkEinschreibungCtrl_lblEin_LokoregionaeresRezidiv_old {
            get {
                return ResourceManager.GetString("BrkEinschreibungCtrl_lblEin_LokoregionaeresRezidiv_old", resourceCulture);
            }
        }
        
        internal static string BrkEinschreibungCtrl_lblEin_ManifestKolatBrustkrebs {
            get {
                return ResourceManager.GetString("BrkEinschreibungCtrl_lblEin_ManifestKolatBrustkrebs", resourceCulture);
            }
        }
        
        internal static string BrkEinschreibungCtrl_lblEin_ManifestKolatBrustkrebs_old {
            get {
                return ResourceManager.GetString("BrkEinschreibungCtrl_lblEin_ManifestKolatBrustkrebs_old", resourceCulture);
            }
        }
        
        internal static string btn_Cancel {
            get {
                return ResourceManager.GetString("btn_Cancel", resourceCulture);
            }
        }
        
        internal static string CancelCareProviderParticipationDialog_FormCaption {
            get {
                return ResourceManager.GetString("CancelCareProviderParticipationDialog_FormCaption", resourceCulture);
            }
        }
        
        internal static string CancelCareProviderParticipationDialog_Info {
            get {
                return ResourceManager.GetString("CancelCareProviderParticipationDialog_Info", resourceCulture);
            }
        }
        
        internal static string CancelCareProviderParticipationDialog_labParticipationUntil {
            get {
                return ResourceManager.GetString("CancelCareProviderParticipationDialog_labParticipationUntil", resourceCulture);
            }
        }
        
        internal static string CancelCareProviderParticipationDialog_lblCauseOfCancellation {
            get {
                return ResourceManager.GetString("CancelCareProviderParticipationDialog_lblCauseOfCancellation", resourceCulture);
            }
        }
        
        internal static string CancelDmpDocumentationQuestion {
            get {
                return ResourceManager.GetString("CancelDmpDocumentationQuestion", resourceCulture);
            }
        }
        
        internal static string CareProviderParticipationActivateDialog_FormCaption {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_FormCaption", resourceCulture);
            }
        }
        
        internal static string CareProviderParticipationActivateDialog_labParticipationFrom {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_labParticipationFrom", resourceCulture);
            }
        }
        
        internal static string CareProviderParticipationActivateDialog_lblInfo1 {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_lblInfo1", resourceCulture);
            }
        }
        
        internal static string CareProviderParticipationActivateDialog_lblInfo2 {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_lblInfo2", resourceCulture);
            }
        }
        
        internal static string ContractInformation_lblEDmpNumber_DMP {
            get {
                return ResourceManager.GetString("ContractInformation_lblEDmpNumber_DMP", resourceCulture);
            }
        }

        internal static string ContractInformation_lblEDmpNumber_HKS {
            get {
                return ResourceManager.GetString("ContractInformation_lblEDmpNumber_HKS", resourceCulture);
            }
        }
        
        internal static string ContractManagement_CancellationWithoutParticipationMessage {
            get {
                return ResourceManager.GetString("ContractManagement_CancellationWithoutParticipationMessage", resourceCulture);
            }
        }
        
        internal static string ContractManagement_EmptyField {
            get {
                return ResourceManager.GetString("ContractManagement_EmptyField", resourceCulture);
            }
        }
        
        internal static string ContractManagement_InvalidDate {
            get {
                return ResourceManager.GetString("ContractManagement_InvalidDate", resourceCulture);
            }
        }
        
        internal static string ContractManagement_InvalidParticipationUntil {
            get {
                return ResourceManager.GetString("ContractManagement_InvalidParticipationUntil", resourceCulture);
            }
        }
        
        internal static string ContractManagement_ParticipationFromBeforLatestParticipationUntil {
            get {
                return ResourceManager.GetString("ContractManagement_ParticipationFromBeforLatestParticipationUntil", resourceCulture);
            }
        }
        
        internal static string ContractManagement_ParticipationFromBeforParticipationUntil {
            get {
                return ResourceManager.GetString("ContractManagement_ParticipationFromBeforParticipationUntil", resourceCulture);
            }
        }
        
        internal static string CreationDateMessage {
            get {
                return ResourceManager.GetString("CreationDateMessage", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_Caption_Page1 {
            get {
                return ResourceManager.GetString("DA_Wizard_Caption_Page1", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_Caption_Page2 {
            get {
                return ResourceManager.GetString("DA_Wizard_Caption_Page2", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_Caption_Page3 {
            get {
                return ResourceManager.GetString("DA_Wizard_Caption_Page3", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_Caption_Page4 {
            get {
                return ResourceManager.GetString("DA_Wizard_Caption_Page4", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_Continue {
            get {
                return ResourceManager.GetString("DA_Wizard_Continue", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_Error_Format_Violation_Plural {
            get {
                return ResourceManager.GetString("DA_Wizard_Error_Format_Violation_Plural", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_Error_Format_Violation_Singular {
            get {
                return ResourceManager.GetString("DA_Wizard_Error_Format_Violation_Singular", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_Error_Required_Choice_Plural {
            get {
                return ResourceManager.GetString("DA_Wizard_Error_Required_Choice_Plural", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_Error_Required_Choice_Singular {
            get {
                return ResourceManager.GetString("DA_Wizard_Error_Required_Choice_Singular", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_Error_Required_Field_Plural {
            get {
                return ResourceManager.GetString("DA_Wizard_Error_Required_Field_Plural", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_Error_Required_Field_Singular {
            get {
                return ResourceManager.GetString("DA_Wizard_Error_Required_Field_Singular", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_Error_Required_Uniqueness_Plural {
            get {
                return ResourceManager.GetString("DA_Wizard_Error_Required_Uniqueness_Plural", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_Error_Required_Uniqueness_Singular {
            get {
                return ResourceManager.GetString("DA_Wizard_Error_Required_Uniqueness_Singular", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_Finalize {
            get {
                return ResourceManager.GetString("DA_Wizard_Finalize", resourceCulture);
            }
        }
        
        internal static string DA_Wizard_KV_Caption {
            get {
                return ResourceManager.GetString("DA_Wizard_KV_Caption", resourceCulture);
            }
        }
        
        internal static string DaSearch_EmptyQuery {
            get {
                return ResourceManager.GetString("DaSearch_EmptyQuery", resourceCulture);
            }
        }
        
        internal static string DaSearch_Search {
            get {
                return ResourceManager.GetString("DaSearch_Search", resourceCulture);
            }
        }
        
        internal static string DaSearchCatalogSearch {
            get {
                return ResourceManager.GetString("DaSearchCatalogSearch", resourceCulture);
            }
        }
        
        internal static string DaSearchWindow_Title {
            get {
                return ResourceManager.GetString("DaSearchWindow_Title", resourceCulture);
            }
        }
        
        internal static string DataExportDocument_DmpTitle {
            get {
                return ResourceManager.GetString("DataExportDocument_DmpTitle", resourceCulture);
            }
        }

        internal static string DataExportDocument_HksTitle {
            get {
                return ResourceManager.GetString("DataExportDocument_HksTitle", resourceCulture);
            }
        }
        
        internal static string DataExportResultDetailControl_btn_Hide {
            get {
                return ResourceManager.GetString("DataExportResultDetailControl_btn_Hide", resourceCulture);
            }
        }
        
        internal static string DataExportResultDetailControl_btn_Show {
            get {
                return ResourceManager.GetString("DataExportResultDetailControl_btn_Show", resourceCulture);
            }
        }
        
        internal static string DataExportResultDetailControl_lbl_Hide {
            get {
                return ResourceManager.GetString("DataExportResultDetailControl_lbl_Hide", resourceCulture);
            }
        }
        
        internal static string DataExportResultDetailControl_lbl_Show {
            get {
                return ResourceManager.GetString("DataExportResultDetailControl_lbl_Show", resourceCulture);
            }
        }
        
        internal static string DataExportSearchCriteriaControl_Datenstelle {
            get {
                return ResourceManager.GetString("DataExportSearchCriteriaControl_Datenstelle", resourceCulture);
            }
        }
        
        internal static string DataExportView_Caption {
            get {
                return ResourceManager.GetString("DataExportView_Caption", resourceCulture);
            }
        }
        
        internal static string DataExportView_DoNotExportAllDAs {
            get {
                return ResourceManager.GetString("DataExportView_DoNotExportAllDAs", resourceCulture);
            }
        }
        
        internal static string Datenannahmestelle_ValidDMPs {
            get {
                return ResourceManager.GetString("Datenannahmestelle_ValidDMPs", resourceCulture);
            }
        }

        internal static string Datenannahmestelle_ValidKTs {
            get {
                return ResourceManager.GetString("Datenannahmestelle_ValidKTs", resourceCulture);
            }
        }
        
        internal static string Datenannahmestelle_ValidKVs {
            get {
                return ResourceManager.GetString("Datenannahmestelle_ValidKVs", resourceCulture);
            }
        }
        
        internal static string DeleteDocumentation {
            get {
                return ResourceManager.GetString("DeleteDocumentation", resourceCulture);
            }
        }
        
        internal static string DM1_2_MsgFootInspectionInterval {
            get {
                return ResourceManager.GetString("DM1_2_MsgFootInspectionInterval", resourceCulture);
            }
        }
        
        internal static string DMP_BGScheinSelected {
            get {
                return ResourceManager.GetString("DMP_BGScheinSelected", resourceCulture);
            }
        }
        
        internal static string Dmp_CM {
            get {
                return ResourceManager.GetString("Dmp_CM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DMP_ContractManagement_16 {
            get {
                object obj = ResourceManager.GetObject("DMP_ContractManagement_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DMP_ContractManagement_32 {
            get {
                object obj = ResourceManager.GetObject("DMP_ContractManagement_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DMP_DA_ASTHMA {
            get {
                return ResourceManager.GetString("DMP_DA_ASTHMA", resourceCulture);
            }
        }
        
        internal static string DMP_DA_BRK {
            get {
                return ResourceManager.GetString("DMP_DA_BRK", resourceCulture);
            }
        }
        
        internal static string DMP_DA_COPD {
            get {
                return ResourceManager.GetString("DMP_DA_COPD", resourceCulture);
            }
        }
        
        internal static string DMP_DA_Delete_Question {
            get {
                return ResourceManager.GetString("DMP_DA_Delete_Question", resourceCulture);
            }
        }
        
        internal static string DMP_DA_DM1 {
            get {
                return ResourceManager.GetString("DMP_DA_DM1", resourceCulture);
            }
        }
        
        internal static string DMP_DA_DM2 {
            get {
                return ResourceManager.GetString("DMP_DA_DM2", resourceCulture);
            }
        }
        
        internal static string DMP_DA_KHK {
            get {
                return ResourceManager.GetString("DMP_DA_KHK", resourceCulture);
            }
        }
        
        internal static string DMP_DA_Management_Title {
            get {
                return ResourceManager.GetString("DMP_DA_Management_Title", resourceCulture);
            }
        }
        
        internal static string DMP_DA_NoSearchResult {
            get {
                return ResourceManager.GetString("DMP_DA_NoSearchResult", resourceCulture);
            }
        }
        
        internal static string DMP_DA_OST {
            get {
                return ResourceManager.GetString("DMP_DA_OST", resourceCulture);
            }
        }
        
        internal static string DMP_DA_UNKNOWN {
            get {
                return ResourceManager.GetString("DMP_DA_UNKNOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dmp_Dokumentation_16 {
            get {
                object obj = ResourceManager.GetObject("Dmp_Dokumentation_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Dmp_Dokumentation_32 {
            get {
                object obj = ResourceManager.GetObject("Dmp_Dokumentation_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DMP_Export_16 {
            get {
                object obj = ResourceManager.GetObject("DMP_Export_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DMP_Export_32 {
            get {
                object obj = ResourceManager.GetObject("DMP_Export_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DMP_IdStringPattern {
            get {
                return ResourceManager.GetString("DMP_IdStringPattern", resourceCulture);
            }
        }
        
        internal static string DMP_IdStringPattern_NoPatientData {
            get {
                return ResourceManager.GetString("DMP_IdStringPattern_NoPatientData", resourceCulture);
            }
        }
        
        internal static string Dmp_IndicationNameASTHMA {
            get {
                return ResourceManager.GetString("Dmp_IndicationNameASTHMA", resourceCulture);
            }
        }
        
        internal static string Dmp_IndicationNameBRK {
            get {
                return ResourceManager.GetString("Dmp_IndicationNameBRK", resourceCulture);
            }
        }
        
        internal static string Dmp_IndicationNameCOPD {
            get {
                return ResourceManager.GetString("Dmp_IndicationNameCOPD", resourceCulture);
            }
        }
        
        internal static string Dmp_IndicationNameDM1 {
            get {
                return ResourceManager.GetString("Dmp_IndicationNameDM1", resourceCulture);
            }
        }
        
        internal static string Dmp_IndicationNameDM2 {
            get {
                return ResourceManager.GetString("Dmp_IndicationNameDM2", resourceCulture);
            }
        }
        
        internal static string Dmp_IndicationNameKHK {
            get {
                return ResourceManager.GetString("Dmp_IndicationNameKHK", resourceCulture);
            }
        }
        
        internal static string Dmp_IndicationNameOST {
            get {
                return ResourceManager.GetString("Dmp_IndicationNameOST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DMP_neu_doku_16x16 {
            get {
                object obj = ResourceManager.GetObject("DMP_neu_doku_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DMP_neu_doku_32x32 {
            get {
                object obj = ResourceManager.GetObject("DMP_neu_doku_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DMP_NoScheinSelected {
            get {
                return ResourceManager.GetString("DMP_NoScheinSelected", resourceCulture);
            }
        }
        
        internal static string DMP_PrivateScheinSelected {
            get {
                return ResourceManager.GetString("DMP_PrivateScheinSelected", resourceCulture);
            }
        }
        
        internal static string DMP_ScheinIsMissing {
            get {
                return ResourceManager.GetString("DMP_ScheinIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DMP_Uebersicht_64 {
            get {
                object obj = ResourceManager.GetObject("DMP_Uebersicht_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DMP_UNKNOWN {
            get {
                return ResourceManager.GetString("DMP_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string DmpAsthma {
            get {
                return ResourceManager.GetString("DmpAsthma", resourceCulture);
            }
        }
        
        internal static string DmpBrustkrebs {
            get {
                return ResourceManager.GetString("DmpBrustkrebs", resourceCulture);
            }
        }
        
        internal static string DmpCareDocument_Title {
            get {
                return ResourceManager.GetString("DmpCareDocument_Title", resourceCulture);
            }
        }
        
        internal static string DmpCareView_Caption {
            get {
                return ResourceManager.GetString("DmpCareView_Caption", resourceCulture);
            }
        }
        
        internal static string DmpCareView_NoCareproviderAvailable {
            get {
                return ResourceManager.GetString("DmpCareView_NoCareproviderAvailable", resourceCulture);
            }
        }
        
        internal static string DmpCareView_NoCostcenterAvailable {
            get {
                return ResourceManager.GetString("DmpCareView_NoCostcenterAvailable", resourceCulture);
            }
        }
        
        internal static string DmpCopd {
            get {
                return ResourceManager.GetString("DmpCopd", resourceCulture);
            }
        }
        
        internal static string DmpCopyOldValuesConfirmationDialog_Indication {
            get {
                return ResourceManager.GetString("DmpCopyOldValuesConfirmationDialog_Indication", resourceCulture);
            }
        }
        
        internal static string DmpCopyOldValuesConfirmationDialog_Indications {
            get {
                return ResourceManager.GetString("DmpCopyOldValuesConfirmationDialog_Indications", resourceCulture);
            }
        }
        
        internal static string DmpDiabetes {
            get {
                return ResourceManager.GetString("DmpDiabetes", resourceCulture);
            }
        }
        
        internal static string DmpDocExpectedView_Caption {
            get {
                return ResourceManager.GetString("DmpDocExpectedView_Caption", resourceCulture);
            }
        }
        
        internal static string DmpDocExportHistoryView_Caption {
            get {
                return ResourceManager.GetString("DmpDocExportHistoryView_Caption", resourceCulture);
            }
        }
        
        internal static string DmpDocExportView_Caption {
            get {
                return ResourceManager.GetString("DmpDocExportView_Caption", resourceCulture);
            }
        }
        
        internal static string DmpDocPateint_Caption {
            get {
                return ResourceManager.GetString("DmpDocPateint_Caption", resourceCulture);
            }
        }
        
        internal static string DmpDocumentationPrintTitle {
            get {
                return ResourceManager.GetString("DmpDocumentationPrintTitle", resourceCulture);
            }
        }
        
        internal static string DmpDocumentationTitle {
            get {
                return ResourceManager.GetString("DmpDocumentationTitle", resourceCulture);
            }
        }
        
        internal static string DmpDocumentationTypeAsthma {
            get {
                return ResourceManager.GetString("DmpDocumentationTypeAsthma", resourceCulture);
            }
        }
        
        internal static string DmpDocumentationTypeBRK {
            get {
                return ResourceManager.GetString("DmpDocumentationTypeBRK", resourceCulture);
            }
        }
        
        internal static string DmpDocumentationTypeCopd {
            get {
                return ResourceManager.GetString("DmpDocumentationTypeCopd", resourceCulture);
            }
        }
        
        internal static string DmpDocumentationTypeDm1 {
            get {
                return ResourceManager.GetString("DmpDocumentationTypeDm1", resourceCulture);
            }
        }
        
        internal static string DmpDocumentationTypeDm2 {
            get {
                return ResourceManager.GetString("DmpDocumentationTypeDm2", resourceCulture);
            }
        }
        
        internal static string DmpDocumentationTypeKhk {
            get {
                return ResourceManager.GetString("DmpDocumentationTypeKhk", resourceCulture);
            }
        }
        
        internal static string DmpDocumentationTypeOst {
            get {
                return ResourceManager.GetString("DmpDocumentationTypeOst", resourceCulture);
            }
        }
        
        internal static string DmpDocumentationView_Caption {
            get {
                return ResourceManager.GetString("DmpDocumentationView_Caption", resourceCulture);
            }
        }
        
        internal static string DmpExportPrintNotification {
            get {
                return ResourceManager.GetString("DmpExportPrintNotification", resourceCulture);
            }
        }
        
        internal static string DmpExportPrintNotificationQuestion {
            get {
                return ResourceManager.GetString("DmpExportPrintNotificationQuestion", resourceCulture);
            }
        }
        
        internal static string DmpFirst {
            get {
                return ResourceManager.GetString("DmpFirst", resourceCulture);
            }
        }
        
        internal static string DmpFollowDoc {
            get {
                return ResourceManager.GetString("DmpFollowDoc", resourceCulture);
            }
        }

        internal static string DmpKHK {
            get {
                return ResourceManager.GetString("DmpKHK", resourceCulture);
            }
        }
        
        internal static string DmpType1 {
            get {
                return ResourceManager.GetString("DmpType1", resourceCulture);
            }
        }
        
        internal static string DmpType2 {
            get {
                return ResourceManager.GetString("DmpType2", resourceCulture);
            }
        }
        
        internal static string DMPXKMError {
            get {
                return ResourceManager.GetString("DMPXKMError", resourceCulture);
            }
        }
        
        internal static string DMPXPMError {
            get {
                return ResourceManager.GetString("DMPXPMError", resourceCulture);
            }
        }
        
        internal static string DMPXPMErrorInvalidSignatureDate {
            get {
                return ResourceManager.GetString("DMPXPMErrorInvalidSignatureDate", resourceCulture);
            }
        }
        
        internal static string DMPXPMErrorSingleInvalidSignatureDate {
            get {
                return ResourceManager.GetString("DMPXPMErrorSingleInvalidSignatureDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Edit {
            get {
                object obj = ResourceManager.GetObject("Edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string EditCareProviderParticipationDialog_FormCaption {
            get {
                return ResourceManager.GetString("EditCareProviderParticipationDialog_FormCaption", resourceCulture);
            }
        }
        
        internal static string EditCareProviderParticipationDialog_labParticipationFrom {
            get {
                return ResourceManager.GetString("EditCareProviderParticipationDialog_labParticipationFrom", resourceCulture);
            }
        }
        
        internal static string EditCareProviderParticipationDialog_labParticipationTo {
            get {
                return ResourceManager.GetString("EditCareProviderParticipationDialog_labParticipationTo", resourceCulture);
            }
        }
        
        internal static string EditCareProviderParticipationDialog_lblInfo {
            get {
                return ResourceManager.GetString("EditCareProviderParticipationDialog_lblInfo", resourceCulture);
            }
        }
        
        internal static string EmptyDate {
            get {
                return ResourceManager.GetString("EmptyDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ExportDoc_16 {
            get {
                object obj = ResourceManager.GetObject("ExportDoc_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ExportDoc_32 {
            get {
                object obj = ResourceManager.GetObject("ExportDoc_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Exported_16 {
            get {
                object obj = ResourceManager.GetObject("Exported_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Exported_32 {
            get {
                object obj = ResourceManager.GetObject("Exported_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ExportFaultlessDocsQuestion {
            get {
                return ResourceManager.GetString("ExportFaultlessDocsQuestion", resourceCulture);
            }
        }
        
        internal static string ExportFaultlessSingleDocsQuestion {
            get {
                return ResourceManager.GetString("ExportFaultlessSingleDocsQuestion", resourceCulture);
            }
        }
        
        internal static string FileAccessErrorQuestion {
            get {
                return ResourceManager.GetString("FileAccessErrorQuestion", resourceCulture);
            }
        }
        
        internal static string FillInInstruction_Asthma {
            get {
                return ResourceManager.GetString("FillInInstruction_Asthma", resourceCulture);
            }
        }
        
        internal static string FillInInstruction_Brustkrebs {
            get {
                return ResourceManager.GetString("FillInInstruction_Brustkrebs", resourceCulture);
            }
        }
        
        internal static string FillInInstruction_COPD {
            get {
                return ResourceManager.GetString("FillInInstruction_COPD", resourceCulture);
            }
        }
        
        internal static string FillInInstruction_DM1u2 {
            get {
                return ResourceManager.GetString("FillInInstruction_DM1u2", resourceCulture);
            }
        }
        
        internal static string FillInInstruction_eDMP_General {
            get {
                return ResourceManager.GetString("FillInInstruction_eDMP_General", resourceCulture);
            }
        }
        
        internal static string FillInInstruction_KHK {
            get {
                return ResourceManager.GetString("FillInInstruction_KHK", resourceCulture);
            }
        }
        
        internal static string FillInInstruction_OST {
            get {
                return ResourceManager.GetString("FillInInstruction_OST", resourceCulture);
            }
        }
        
        internal static string GeneralMsg_Reminder_P3_13 {
            get {
                return ResourceManager.GetString("GeneralMsg_Reminder_P3_13", resourceCulture);
            }
        }
        
        internal static string GridNavigatorControl_ItemCount {
            get {
                return ResourceManager.GetString("GridNavigatorControl_ItemCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap HAPlusLogo {
            get {
                object obj = ResourceManager.GetObject("HAPlusLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string HeaderDateMessage {
            get {
                return ResourceManager.GetString("HeaderDateMessage", resourceCulture);
            }
        }

        internal static string HKS_BGScheinSelected {
            get {
                return ResourceManager.GetString("HKS_BGScheinSelected", resourceCulture);
            }
        }
        
        internal static string Hks_IndicationNameDerma {
            get {
                return ResourceManager.GetString("Hks_IndicationNameDerma", resourceCulture);
            }
        }
        
        internal static string Hks_IndicationNameNoDerma {
            get {
                return ResourceManager.GetString("Hks_IndicationNameNoDerma", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap HKS_neu_doku_16x16 {
            get {
                object obj = ResourceManager.GetObject("HKS_neu_doku_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap HKS_neu_doku_32x32 {
            get {
                object obj = ResourceManager.GetObject("HKS_neu_doku_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string HKS_NoScheinSelected {
            get {
                return ResourceManager.GetString("HKS_NoScheinSelected", resourceCulture);
            }
        }
        
        internal static string HKS_PrivateScheinSelected {
            get {
                return ResourceManager.GetString("HKS_PrivateScheinSelected", resourceCulture);
            }
        }
        
        internal static string HksDerma {
            get {
                return ResourceManager.GetString("HksDerma", resourceCulture);
            }
        }
        
        internal static string HksDocumentationView_Caption {
            get {
                return ResourceManager.GetString("HksDocumentationView_Caption", resourceCulture);
            }
        }
        
        internal static string HksNoDerma {
            get {
                return ResourceManager.GetString("HksNoDerma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Incorrect_16 {
            get {
                object obj = ResourceManager.GetObject("Incorrect_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Incorrect_32 {
            get {
                object obj = ResourceManager.GetObject("Incorrect_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string IndicationChangeMessage {
            get {
                return ResourceManager.GetString("IndicationChangeMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Informationen_16 {
            get {
                object obj = ResourceManager.GetObject("Informationen_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string InvalidPatientBirthDateErrorMessage {
            get {
                return ResourceManager.GetString("InvalidPatientBirthDateErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Meldung_zuerwartendenDokus {
            get {
                object obj = ResourceManager.GetObject("Meldung_zuerwartendenDokus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MessageCaption_Warning {
            get {
                return ResourceManager.GetString("MessageCaption_Warning", resourceCulture);
            }
        }
        
        internal static string Msg_AsthmaAndCopdNotPossible {
            get {
                return ResourceManager.GetString("Msg_AsthmaAndCopdNotPossible", resourceCulture);
            }
        }
        
        internal static string Msg_BrkAndOtherNotPossible {
            get {
                return ResourceManager.GetString("Msg_BrkAndOtherNotPossible", resourceCulture);
            }
        }
        
        internal static string Msg_CanNotOpened {
            get {
                return ResourceManager.GetString("Msg_CanNotOpened", resourceCulture);
            }
        }
        
        internal static string Msg_ChangeGender {
            get {
                return ResourceManager.GetString("Msg_ChangeGender", resourceCulture);
            }
        }
        
        internal static string Msg_CopyDataFromOldDoc {
            get {
                return ResourceManager.GetString("Msg_CopyDataFromOldDoc", resourceCulture);
            }
        }
        
        internal static string Msg_CopyDataFromOldDocDM {
            get {
                return ResourceManager.GetString("Msg_CopyDataFromOldDocDM", resourceCulture);
            }
        }
        
        internal static string Msg_DM1AndDM2NotPossible {
            get {
                return ResourceManager.GetString("Msg_DM1AndDM2NotPossible", resourceCulture);
            }
        }
        
        internal static string Msg_DmpArchiveAdvice {
            get {
                return ResourceManager.GetString("Msg_DmpArchiveAdvice", resourceCulture);
            }
        }
        
        internal static string Msg_DmpDocCouldNotBeOpened {
            get {
                return ResourceManager.GetString("Msg_DmpDocCouldNotBeOpened", resourceCulture);
            }
        }
        
        internal static string Msg_DmpNothingExported {
            get {
                return ResourceManager.GetString("Msg_DmpNothingExported", resourceCulture);
            }
        }
        
        internal static string Msg_DmpPrivateInsurantExportExcluded {
            get {
                return ResourceManager.GetString("Msg_DmpPrivateInsurantExportExcluded", resourceCulture);
            }
        }
        
        internal static string Msg_DmpPrivateInsurantMultiplePrintError {
            get {
                return ResourceManager.GetString("Msg_DmpPrivateInsurantMultiplePrintError", resourceCulture);
            }
        }
        
        internal static string Msg_DmpPrivateInsurantNothingExported {
            get {
                return ResourceManager.GetString("Msg_DmpPrivateInsurantNothingExported", resourceCulture);
            }
        }
        
        internal static string Msg_DmpPrivateInsurantPrintError {
            get {
                return ResourceManager.GetString("Msg_DmpPrivateInsurantPrintError", resourceCulture);
            }
        }
        
        internal static string Msg_DmpSomeDocumentaionsExcludedFromExport {
            get {
                return ResourceManager.GetString("Msg_DmpSomeDocumentaionsExcludedFromExport", resourceCulture);
            }
        }
        
        internal static string Msg_DocHasErrors {
            get {
                return ResourceManager.GetString("Msg_DocHasErrors", resourceCulture);
            }
        }
        
        internal static string Msg_DocHasErrorsWhilePrinting {
            get {
                return ResourceManager.GetString("Msg_DocHasErrorsWhilePrinting", resourceCulture);
            }
        }

        internal static string Msg_EditClicked {
            get {
                return ResourceManager.GetString("Msg_EditClicked", resourceCulture);
            }
        }
        
        internal static string Msg_EditExportedDmp {
            get {
                return ResourceManager.GetString("Msg_EditExportedDmp", resourceCulture);
            }
        }
        
        internal static string Msg_ExportConfigurationError {
            get {
                return ResourceManager.GetString("Msg_ExportConfigurationError", resourceCulture);
            }
        }
        
        internal static string Msg_FallnrAlreadyUsed {
            get {
                return ResourceManager.GetString("Msg_FallnrAlreadyUsed", resourceCulture);
            }
        }
        
        internal static string Msg_FollowupDocumentationNotValid {
            get {
                return ResourceManager.GetString("Msg_FollowupDocumentationNotValid", resourceCulture);
            }
        }
        
        internal static string Msg_FussStatusErlaeuterung {
            get {
                return ResourceManager.GetString("Msg_FussStatusErlaeuterung", resourceCulture);
            }
        }
        
        internal static string Msg_HksConductNoteLabelingAdvice {
            get {
                return ResourceManager.GetString("Msg_HksConductNoteLabelingAdvice", resourceCulture);
            }
        }
        
        internal static string Msg_InvalidAgeGKV {
            get {
                return ResourceManager.GetString("Msg_InvalidAgeGKV", resourceCulture);
            }
        }
        
        internal static string Msg_InvalidAgeHzV {
            get {
                return ResourceManager.GetString("Msg_InvalidAgeHzV", resourceCulture);
            }
        }
        
        internal static string Msg_InvalidYearOfBirth {
            get {
                return ResourceManager.GetString("Msg_InvalidYearOfBirth", resourceCulture);
            }
        }
        
        internal static string Msg_MembershipID_Missing {
            get {
                return ResourceManager.GetString("Msg_MembershipID_Missing", resourceCulture);
            }
        }
        
        internal static string Msg_MoreMessages {
            get {
                return ResourceManager.GetString("Msg_MoreMessages", resourceCulture);
            }
        }
        
        internal static string Msg_NoValidInsurance {
            get {
                return ResourceManager.GetString("Msg_NoValidInsurance", resourceCulture);
            }
        }
        
        internal static string Msg_NoValidInsurance_ExportReminder {
            get {
                return ResourceManager.GetString("Msg_NoValidInsurance_ExportReminder", resourceCulture);
            }
        }
        
        internal static string Msg_NoValidInsurance_KVKAb_2015 {
            get {
                return ResourceManager.GetString("Msg_NoValidInsurance_KVKAb_2015", resourceCulture);
            }
        }
        
        internal static string Msg_RefundNotValid {
            get {
                return ResourceManager.GetString("Msg_RefundNotValid", resourceCulture);
            }
        }
        
        internal static string Msg_SingleValidationErrorFailure {
            get {
                return ResourceManager.GetString("Msg_SingleValidationErrorFailure", resourceCulture);
            }
        }
        
        internal static string Msg_SingleValidationSuccessAdvice {
            get {
                return ResourceManager.GetString("Msg_SingleValidationSuccessAdvice", resourceCulture);
            }
        }
        
        internal static string Msg_SingleValidationSuccessAdviceHks {
            get {
                return ResourceManager.GetString("Msg_SingleValidationSuccessAdviceHks", resourceCulture);
            }
        }
        
        internal static string Msg_TabError {
            get {
                return ResourceManager.GetString("Msg_TabError", resourceCulture);
            }
        }
        
        internal static string Msg_UlcusOnDemand {
            get {
                return ResourceManager.GetString("Msg_UlcusOnDemand", resourceCulture);
            }
        }
        
        internal static string Msg_ValidationErrorFailure {
            get {
                return ResourceManager.GetString("Msg_ValidationErrorFailure", resourceCulture);
            }
        }
        
        internal static string Msg_ValidationSuccessAdvice {
            get {
                return ResourceManager.GetString("Msg_ValidationSuccessAdvice", resourceCulture);
            }
        }
        
        internal static string Msg_ValidationSuccessAdviceHks {
            get {
                return ResourceManager.GetString("Msg_ValidationSuccessAdviceHks", resourceCulture);
            }
        }
        
        internal static string Msg_ValidationSuccessAdviceOnePatient {
            get {
                return ResourceManager.GetString("Msg_ValidationSuccessAdviceOnePatient", resourceCulture);
            }
        }
        
        internal static string Msg_ValidationSuccessAdviceOnePatientHks {
            get {
                return ResourceManager.GetString("Msg_ValidationSuccessAdviceOnePatientHks", resourceCulture);
            }
        }
        
        internal static string Msg_ValidationSuccessAndErrorsMixed {
            get {
                return ResourceManager.GetString("Msg_ValidationSuccessAndErrorsMixed", resourceCulture);
            }
        }
        
        internal static string Msg_ValidationSuccessAndErrorsOnePatientMixed {
            get {
                return ResourceManager.GetString("Msg_ValidationSuccessAndErrorsOnePatientMixed", resourceCulture);
            }
        }
        
        internal static string Msg_ValidationSuccessAndSingleErrorMixed {
            get {
                return ResourceManager.GetString("Msg_ValidationSuccessAndSingleErrorMixed", resourceCulture);
            }
        }
        
        internal static string Msg_ValidationSuccessAndSingleErrorOnePatientMixed {
            get {
                return ResourceManager.GetString("Msg_ValidationSuccessAndSingleErrorOnePatientMixed", resourceCulture);
            }
        }
        
        internal static string MsgFootCheckMoreThan9Months {
            get {
                return ResourceManager.GetString("MsgFootCheckMoreThan9Months", resourceCulture);
            }
        }
        
        internal static string MsgFootCheckNeverExamined {
            get {
                return ResourceManager.GetString("MsgFootCheckNeverExamined", resourceCulture);
            }
        }
        
        internal static string MsgFootCheckQuarterly {
            get {
                return ResourceManager.GetString("MsgFootCheckQuarterly", resourceCulture);
            }
        }
        
        internal static string MsgFootCheckSemiAnnual {
            get {
                return ResourceManager.GetString("MsgFootCheckSemiAnnual", resourceCulture);
            }
        }
        
        internal static string MsgOphtaQuarterly {
            get {
                return ResourceManager.GetString("MsgOphtaQuarterly", resourceCulture);
            }
        }
        
        internal static string MsgOphtaSemiAnnual {
            get {
                return ResourceManager.GetString("MsgOphtaSemiAnnual", resourceCulture);
            }
        }
        
        internal static string MsgOphtaZusatzDM1 {
            get {
                return ResourceManager.GetString("MsgOphtaZusatzDM1", resourceCulture);
            }
        }
        
        internal static string MsgOpthaMoreThan18Months {
            get {
                return ResourceManager.GetString("MsgOpthaMoreThan18Months", resourceCulture);
            }
        }
        
        internal static string MsgOpthaNever {
            get {
                return ResourceManager.GetString("MsgOpthaNever", resourceCulture);
            }
        }
        
        internal static string MsgQualifiedInstitution {
            get {
                return ResourceManager.GetString("MsgQualifiedInstitution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Neu {
            get {
                object obj = ResourceManager.GetObject("Neu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string NoCurrentSchein {
            get {
                return ResourceManager.GetString("NoCurrentSchein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NotChecked_16 {
            get {
                object obj = ResourceManager.GetObject("NotChecked_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NotChecked_32 {
            get {
                object obj = ResourceManager.GetObject("NotChecked_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap OK_16 {
            get {
                object obj = ResourceManager.GetObject("OK_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap OK_32 {
            get {
                object obj = ResourceManager.GetObject("OK_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap OpenFolder {
            get {
                object obj = ResourceManager.GetObject("OpenFolder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PatientFixedView_FamilyInsurant {
            get {
                return ResourceManager.GetString("PatientFixedView_FamilyInsurant", resourceCulture);
            }
        }
        
        internal static string PatientFixedView_PrimaryInsurant {
            get {
                return ResourceManager.GetString("PatientFixedView_PrimaryInsurant", resourceCulture);
            }
        }
        
        internal static string PatientFixedView_PrivateInsurant {
            get {
                return ResourceManager.GetString("PatientFixedView_PrivateInsurant", resourceCulture);
            }
        }
        
        internal static string PatientFixedView_RetireeInsurant {
            get {
                return ResourceManager.GetString("PatientFixedView_RetireeInsurant", resourceCulture);
            }
        }
        
        internal static string PatientTaskPaneView_lbKVKReadDate {
            get {
                return ResourceManager.GetString("PatientTaskPaneView_lbKVKReadDate", resourceCulture);
            }
        }
        
        internal static string PatientTaskPaneView_lbKVKReadDate_Ersatzverfahren {
            get {
                return ResourceManager.GetString("PatientTaskPaneView_lbKVKReadDate_Ersatzverfahren", resourceCulture);
            }
        }
        
        internal static string PatientTaskPaneView_lbKVKReadDate_Manual {
            get {
                return ResourceManager.GetString("PatientTaskPaneView_lbKVKReadDate_Manual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Pdf_16 {
            get {
                object obj = ResourceManager.GetObject("Pdf_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Pdf_32 {
            get {
                object obj = ResourceManager.GetObject("Pdf_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pic_vor {
            get {
                object obj = ResourceManager.GetObject("pic_vor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pic_vor_2 {
            get {
                object obj = ResourceManager.GetObject("pic_vor_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pic_zurueck {
            get {
                object obj = ResourceManager.GetObject("pic_zurueck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pic_zurueck_2 {
            get {
                object obj = ResourceManager.GetObject("pic_zurueck_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PleaseChoose {
            get {
                return ResourceManager.GetString("PleaseChoose", resourceCulture);
            }
        }
        
        internal static string PrintConductListNotification {
            get {
                return ResourceManager.GetString("PrintConductListNotification", resourceCulture);
            }
        }
        
        internal static string PrintEvlAcknowlegementQuestion {
            get {
                return ResourceManager.GetString("PrintEvlAcknowlegementQuestion", resourceCulture);
            }
        }
        
        internal static string PrintShippingListsQuestion {
            get {
                return ResourceManager.GetString("PrintShippingListsQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Pruefen_16 {
            get {
                object obj = ResourceManager.GetObject("Pruefen_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Pruefen_32 {
            get {
                object obj = ResourceManager.GetObject("Pruefen_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RequestParticipation {
            get {
                return ResourceManager.GetString("RequestParticipation", resourceCulture);
            }
        }
        
        internal static string Ribbon_ActivateCareProviderContractParticipation {
            get {
                return ResourceManager.GetString("Ribbon_ActivateCareProviderContractParticipation", resourceCulture);
            }
        }
        
        internal static string Ribbon_Billing_DmpExport {
            get {
                return ResourceManager.GetString("Ribbon_Billing_DmpExport", resourceCulture);
            }
        }
        
        internal static string Ribbon_Billing_DmpExportToolTip {
            get {
                return ResourceManager.GetString("Ribbon_Billing_DmpExportToolTip", resourceCulture);
            }
        }
        
        internal static string Ribbon_Billing_HksExport {
            get {
                return ResourceManager.GetString("Ribbon_Billing_HksExport", resourceCulture);
            }
        }        
        
        internal static string Ribbon_Billing_HksExportToolTip {
            get {
                return ResourceManager.GetString("Ribbon_Billing_HksExportToolTip", resourceCulture);
            }
        }

        internal static string Ribbon_DeactivateCareProviderContractParticipation {
            get {
                return ResourceManager.GetString("Ribbon_DeactivateCareProviderContractParticipation", resourceCulture);
            }
        }
        
        internal static string Ribbon_DMP_DA_Management {
            get {
                return ResourceManager.GetString("Ribbon_DMP_DA_Management", resourceCulture);
            }
        }
        
        internal static string Ribbon_DMP_Documentation {
            get {
                return ResourceManager.GetString("Ribbon_DMP_Documentation", resourceCulture);
            }
        }
        
        internal static string Ribbon_DMP_Patietn_Documentations {
            get {
                return ResourceManager.GetString("Ribbon_DMP_Patietn_Documentations", resourceCulture);
            }
        }
        
        internal static string Ribbon_Edit_Check {
            get {
                return ResourceManager.GetString("Ribbon_Edit_Check", resourceCulture);
            }
        }
        
        internal static string Ribbon_Edit_Export {
            get {
                return ResourceManager.GetString("Ribbon_Edit_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Ribbon_eDokumentationExportView_16 {
            get {
                object obj = ResourceManager.GetObject("Ribbon_eDokumentationExportView_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Ribbon_eDokumentationExportView_32 {
            get {
                object obj = ResourceManager.GetObject("Ribbon_eDokumentationExportView_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Ribbon_Group_Billing {
            get {
                return ResourceManager.GetString("Ribbon_Group_Billing", resourceCulture);
            }
        }
        
        internal static string Ribbon_Group_Dmp_Edit {
            get {
                return ResourceManager.GetString("Ribbon_Group_Dmp_Edit", resourceCulture);
            }
        }
        
        internal static string Ribbon_Group_Edit {
            get {
                return ResourceManager.GetString("Ribbon_Group_Edit", resourceCulture);
            }
        }
        
        internal static string Ribbon_HKS_Documentation {
            get {
                return ResourceManager.GetString("Ribbon_HKS_Documentation", resourceCulture);
            }
        }
        
        internal static string Ribbon_Tab_Dmps {
            get {
                return ResourceManager.GetString("Ribbon_Tab_Dmps", resourceCulture);
            }
        }
        
        internal static string RibbonGroup_Contractmanagement {
            get {
                return ResourceManager.GetString("RibbonGroup_Contractmanagement", resourceCulture);
            }
        }
        
        internal static string RibbonGroup_Participation {
            get {
                return ResourceManager.GetString("RibbonGroup_Participation", resourceCulture);
            }
        }
        
        internal static string SaveDmpDocumentationQuestion {
            get {
                return ResourceManager.GetString("SaveDmpDocumentationQuestion", resourceCulture);
            }
        }
        
        internal static string Status_Exported {
            get {
                return ResourceManager.GetString("Status_Exported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Status_Future {
            get {
                object obj = ResourceManager.GetObject("Status_Future", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Status_Future_Info {
            get {
                return ResourceManager.GetString("Status_Future_Info", resourceCulture);
            }
        }
        
        internal static string Status_Incorrect {
            get {
                return ResourceManager.GetString("Status_Incorrect", resourceCulture);
            }
        }
        
        internal static string Status_NotChecked {
            get {
                return ResourceManager.GetString("Status_NotChecked", resourceCulture);
            }
        }
        
        internal static string Status_OK {
            get {
                return ResourceManager.GetString("Status_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Status_Past {
            get {
                object obj = ResourceManager.GetObject("Status_Past", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Status_Past_Info {
            get {
                return ResourceManager.GetString("Status_Past_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Status_Present {
            get {
                object obj = ResourceManager.GetObject("Status_Present", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Status_Present_Info {
            get {
                return ResourceManager.GetString("Status_Present_Info", resourceCulture);
            }
        }
        
        internal static string Status_Printed {
            get {
                return ResourceManager.GetString("Status_Printed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Teilnahme_beginnen_und_beende_32 {
            get {
                object obj = ResourceManager.GetObject("Teilnahme_beginnen_und_beende_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Ressource vom Typ System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Teilnahme_beginnen_und_beenden_16 {
            get {
                object obj = ResourceManager.GetObject("Teilnahme_beginnen_und_beenden_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ValMsg_AsthmaCopdMedicationStatusNotValid {
            get {
                return ResourceManager.GetString("ValMsg_AsthmaCopdMedicationStatusNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_BloodPressureNotValid {
            get {
                return ResourceManager.GetString("ValMsg_BloodPressureNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_BloodPressureSystolicMustBeBigger {
            get {
                return ResourceManager.GetString("ValMsg_BloodPressureSystolicMustBeBigger", resourceCulture);
            }
        }
        
        internal static string ValMsg_BodyHeightNotValid {
            get {
                return ResourceManager.GetString("ValMsg_BodyHeightNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_BPK_DXABefund_ValueNotAllowed {
            get {
                return ResourceManager.GetString("ValMsg_BPK_DXABefund_ValueNotAllowed", resourceCulture);
            }
        }
        
        internal static string ValMsg_BPKAktAdjEndT_ValueNotAllowed_FD_Keine {
            get {
                return ResourceManager.GetString("ValMsg_BPKAktAdjEndT_ValueNotAllowed_FD_Keine", resourceCulture);
            }
        }
        
        internal static string ValMsg_BPKAktAdjEndT_ValueNotAllowed_Flags1 {
            get {
                return ResourceManager.GetString("ValMsg_BPKAktAdjEndT_ValueNotAllowed_Flags1", resourceCulture);
            }
        }
        
        internal static string ValMsg_BPKAktAdjEndT_ValueNotAllowed_Flags2 {
            get {
                return ResourceManager.GetString("ValMsg_BPKAktAdjEndT_ValueNotAllowed_Flags2", resourceCulture);
            }
        }
        
        internal static string ValMsg_BPKAktAdjEndT_ValueNotAllowed_HRS_IRS {
            get {
                return ResourceManager.GetString("ValMsg_BPKAktAdjEndT_ValueNotAllowed_HRS_IRS", resourceCulture);
            }
        }
        
        internal static string ValMsg_BPKFortfAktAdjEndT_ValueNotAllowed_FD {
            get {
                return ResourceManager.GetString("ValMsg_BPKFortfAktAdjEndT_ValueNotAllowed_FD", resourceCulture);
            }
        }
        
        internal static string ValMsg_BPKFortfAktAdjEndT_ValueNotAllowed_HRS_IRS {
            get {
                return ResourceManager.GetString("ValMsg_BPKFortfAktAdjEndT_ValueNotAllowed_HRS_IRS", resourceCulture);
            }
        }
        
        internal static string ValMsg_BPKNebenwirkungenAktAdjEndT_ValueNotAllowed {
            get {
                return ResourceManager.GetString("ValMsg_BPKNebenwirkungenAktAdjEndT_ValueNotAllowed", resourceCulture);
            }
        }
        
        internal static string ValMsg_Brk_SelectionNotAllowed_Rez_FM {
            get {
                return ResourceManager.GetString("ValMsg_Brk_SelectionNotAllowed_Rez_FM", resourceCulture);
            }
        }
        
        internal static string ValMsg_Brk_TNM_ValueNotAllowed_C {
            get {
                return ResourceManager.GetString("ValMsg_Brk_TNM_ValueNotAllowed_C", resourceCulture);
            }
        }
        
        internal static string ValMsg_Brk_TNM_ValueNotAllowed_OT_NotSet {
            get {
                return ResourceManager.GetString("ValMsg_Brk_TNM_ValueNotAllowed_OT_NotSet", resourceCulture);
            }
        }
        
        internal static string ValMsg_ClinicalEmergencyTreatmentNotValid {
            get {
                return ResourceManager.GetString("ValMsg_ClinicalEmergencyTreatmentNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_ClinicalTreatmentsHbA1cNotValid {
            get {
                return ResourceManager.GetString("ValMsg_ClinicalTreatmentsHbA1cNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_ClinicalTreatmentsNotValid {
            get {
                return ResourceManager.GetString("ValMsg_ClinicalTreatmentsNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_CoronaryInterventionNotValid {
            get {
                return ResourceManager.GetString("ValMsg_CoronaryInterventionNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_CoronaryInterventionNotValidPreQ32015 {
            get {
                return ResourceManager.GetString("ValMsg_CoronaryInterventionNotValidPreQ32015", resourceCulture);
            }
        }
        
        internal static string ValMsg_CreatedDateLiesInFuture {
            get {
                return ResourceManager.GetString("ValMsg_CreatedDateLiesInFuture", resourceCulture);
            }
        }
        
        internal static string ValMsg_CreationDateBefore52Days {
            get {
                return ResourceManager.GetString("ValMsg_CreationDateBefore52Days", resourceCulture);
            }
        }
        
        internal static string ValMsg_CreationDateIsInFuture {
            get {
                return ResourceManager.GetString("ValMsg_CreationDateIsInFuture", resourceCulture);
            }
        }
        
        internal static string ValMsg_CreationDateNotValid {
            get {
                return ResourceManager.GetString("ValMsg_CreationDateNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_CurrentFev1ValueNotValid {
            get {
                return ResourceManager.GetString("ValMsg_CurrentFev1ValueNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_CurrentFev1ValueNotValid_NewQ12018 {
            get {
                return ResourceManager.GetString("ValMsg_CurrentFev1ValueNotValid_NewQ12018", resourceCulture);
            }
        }
        
        internal static string ValMsg_DatabaseFieldExceeded {
            get {
                return ResourceManager.GetString("ValMsg_DatabaseFieldExceeded", resourceCulture);
            }
        }
        
        internal static string ValMsg_DiabeticReferalNotValid {
            get {
                return ResourceManager.GetString("ValMsg_DiabeticReferalNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_eGFRNotValid {
            get {
                return ResourceManager.GetString("ValMsg_eGFRNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_eHKSDerma_AndereUndKeineTherapie {
            get {
                return ResourceManager.GetString("ValMsg_eHKSDerma_AndereUndKeineTherapie", resourceCulture);
            }
        }
        
        internal static string ValMsg_eHKSDermaAnzahlBiopsien {
            get {
                return ResourceManager.GetString("ValMsg_eHKSDermaAnzahlBiopsien", resourceCulture);
            }
        }
        
        internal static string ValMsg_FEV1NotValid {
            get {
                return ResourceManager.GetString("ValMsg_FEV1NotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_HbA1cMolValueNotValid {
            get {
                return ResourceManager.GetString("ValMsg_HbA1cMolValueNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_HbA1cValueNotValid {
            get {
                return ResourceManager.GetString("ValMsg_HbA1cValueNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_HypoglycemiaNotValid {
            get {
                return ResourceManager.GetString("ValMsg_HypoglycemiaNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_InvalidNextDocumentationPlannedDate {
            get {
                return ResourceManager.GetString("ValMsg_InvalidNextDocumentationPlannedDate", resourceCulture);
            }
        }
        
        internal static string ValMsg_InvalidNumber {
            get {
                return ResourceManager.GetString("ValMsg_InvalidNumber", resourceCulture);
            }
        }
        
        internal static string ValMsg_KhkStatinBegruendungMissingVal {
            get {
                return ResourceManager.GetString("ValMsg_KhkStatinBegruendungMissingVal", resourceCulture);
            }
        }
        
        internal static string ValMsg_KhkStatinBegruendungMissingValQ42026 {
            get {
                return ResourceManager.GetString("ValMsg_KhkStatinBegruendungMissingValQ42026", resourceCulture);
            }
        }
        
        internal static string ValMsg_KhkStatinBegruendungValNotAllowed {
            get {
                return ResourceManager.GetString("ValMsg_KhkStatinBegruendungValNotAllowed", resourceCulture);
            }
        }
        
        internal static string ValMsg_KhkStatinDosisKontraindikationWrongCombination {
            get {
                return ResourceManager.GetString("ValMsg_KhkStatinDosisKontraindikationWrongCombination", resourceCulture);
            }
        }
        
        internal static string ValMsg_KhkStatinStrategieMissingVal {
            get {
                return ResourceManager.GetString("ValMsg_KhkStatinStrategieMissingVal", resourceCulture);
            }
        }
        
        internal static string ValMsg_KhkStatinStrategieValNotAllowed {
            get {
                return ResourceManager.GetString("ValMsg_KhkStatinStrategieValNotAllowed", resourceCulture);
            }
        }
        
        internal static string ValMsg_KnochenBiopsie_NotAllowed {
            get {
                return ResourceManager.GetString("ValMsg_KnochenBiopsie_NotAllowed", resourceCulture);
            }
        }
        
        internal static string ValMsg_KnochenMeta_NotAllowed {
            get {
                return ResourceManager.GetString("ValMsg_KnochenMeta_NotAllowed", resourceCulture);
            }
        }
        
        internal static string ValMsg_MedicationPrescribedAndContraIndication {
            get {
                return ResourceManager.GetString("ValMsg_MedicationPrescribedAndContraIndication", resourceCulture);
            }
        }
        
        internal static string ValMsg_ModuleParticipation {
            get {
                return ResourceManager.GetString("ValMsg_ModuleParticipation", resourceCulture);
            }
        }
        
        internal static string ValMsg_NotAllowedInFollowUp {
            get {
                return ResourceManager.GetString("ValMsg_NotAllowedInFollowUp", resourceCulture);
            }
        }
        
        internal static string ValMsg_NotSet {
            get {
                return ResourceManager.GetString("ValMsg_NotSet", resourceCulture);
            }
        }
        
        internal static string ValMsg_NumberNotSet {
            get {
                return ResourceManager.GetString("ValMsg_NumberNotSet", resourceCulture);
            }
        }
        
        internal static string ValMsg_OtherMedicationNotValid {
            get {
                return ResourceManager.GetString("ValMsg_OtherMedicationNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_PeakFlowNotValid {
            get {
                return ResourceManager.GetString("ValMsg_PeakFlowNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_RelevantOccurencesNotValid {
            get {
                return ResourceManager.GetString("ValMsg_RelevantOccurencesNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_SecondaryDisordersNotValid {
            get {
                return ResourceManager.GetString("ValMsg_SecondaryDisordersNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_SerumCreatinineBothValues {
            get {
                return ResourceManager.GetString("ValMsg_SerumCreatinineBothValues", resourceCulture);
            }
        }
        
        internal static string ValMsg_SerumCreatinineMgNotValid {
            get {
                return ResourceManager.GetString("ValMsg_SerumCreatinineMgNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_SerumCreatinineMolNotValid {
            get {
                return ResourceManager.GetString("ValMsg_SerumCreatinineMolNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_SerumCreatinineNotValid {
            get {
                return ResourceManager.GetString("ValMsg_SerumCreatinineNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_SignatureDateBeforeJuly2008 {
            get {
                return ResourceManager.GetString("ValMsg_SignatureDateBeforeJuly2008", resourceCulture);
            }
        }
        
        internal static string ValMsg_SignatureDateLiesInFuture {
            get {
                return ResourceManager.GetString("ValMsg_SignatureDateLiesInFuture", resourceCulture);
            }
        }
        
        internal static string ValMsg_SignatureDateNotValid {
            get {
                return ResourceManager.GetString("ValMsg_SignatureDateNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_SoB_Koerpergewicht_InvalidValue {
            get {
                return ResourceManager.GetString("ValMsg_SoB_Koerpergewicht_InvalidValue", resourceCulture);
            }
        }
        
        internal static string ValMsg_SoB_Koerpergroesse_InvalidValue {
            get {
                return ResourceManager.GetString("ValMsg_SoB_Koerpergroesse_InvalidValue", resourceCulture);
            }
        }
        
        internal static string ValMsg_TrainingAdvisedNotValid {
            get {
                return ResourceManager.GetString("ValMsg_TrainingAdvisedNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_Tumordurchmesser {
            get {
                return ResourceManager.GetString("ValMsg_Tumordurchmesser", resourceCulture);
            }
        }
        
        internal static string ValMsg_WeightNotValid {
            get {
                return ResourceManager.GetString("ValMsg_WeightNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_Wertebereich_0_99_Generic {
            get {
                return ResourceManager.GetString("ValMsg_Wertebereich_0_99_Generic", resourceCulture);
            }
        }
        
        internal static string ValMsg_WrittenSelfmanagementPlanNotValid {
            get {
                return ResourceManager.GetString("ValMsg_WrittenSelfmanagementPlanNotValid", resourceCulture);
            }
        }
        
        internal static string ValMsg_ZNBKTTT_NoOtherValue {
            get {
                return ResourceManager.GetString("ValMsg_ZNBKTTT_NoOtherValue", resourceCulture);
            }
        }
        
        internal static string ValMsgBrk_ImmHist_ValueNotAllowed {
            get {
                return ResourceManager.GetString("ValMsgBrk_ImmHist_ValueNotAllowed", resourceCulture);
            }
        }
        
        internal static string ValMsgBTF_LOK_NoFernMeta {
            get {
                return ResourceManager.GetString("ValMsgBTF_LOK_NoFernMeta", resourceCulture);
            }
        }
        
        internal static string ValueLesserOrEqualOtherValue {
            get {
                return ResourceManager.GetString("ValueLesserOrEqualOtherValue", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
