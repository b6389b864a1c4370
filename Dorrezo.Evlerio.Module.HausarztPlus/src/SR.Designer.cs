namespace Dorrezo.Evlerio.Module.HausarztPlus {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie dann ResGen
    // erneut aus, um die Datei mit Ihren Einstellungen nochmals zu erreichen, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.HausarztPlus.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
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
        
        public static System.Drawing.Bitmap AbrechnungPrivat_R_small {
            get {
                object obj = ResourceManager.GetObject("AbrechnungPrivat_R_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Accounting_CanceledByUser {
            get {
                return ResourceManager.GetString("Accounting_CanceledByUser", resourceCulture);
            }
        }
        
        public static string Accounting_ContinueWithOldVersion {
            get {
                return ResourceManager.GetString("Accounting_ContinueWithOldVersion", resourceCulture);
            }
        }
        
        public static string Accounting_ContinueWithTestLicense {
            get {
                return ResourceManager.GetString("Accounting_ContinueWithTestLicense", resourceCulture);
            }
        }
        
        public static string Accounting_CreatedSuccessful {
            get {
                return ResourceManager.GetString("Accounting_CreatedSuccessful", resourceCulture);
            }
        }
        
        public static string Accounting_DynFormsServiceMissing {
            get {
                return ResourceManager.GetString("Accounting_DynFormsServiceMissing", resourceCulture);
            }
        }
        
        public static string Accounting_Error_Prefix {
            get {
                return ResourceManager.GetString("Accounting_Error_Prefix", resourceCulture);
            }
        }
        
        public static string Accounting_ErrorCode400 {
            get {
                return ResourceManager.GetString("Accounting_ErrorCode400", resourceCulture);
            }
        }
        
        public static string Accounting_ErrorOnServer {
            get {
                return ResourceManager.GetString("Accounting_ErrorOnServer", resourceCulture);
            }
        }
        
        public static string Accounting_ErrorOnServerHeader {
            get {
                return ResourceManager.GetString("Accounting_ErrorOnServerHeader", resourceCulture);
            }
        }
        
        public static string Accounting_ErrorOnServerHeaderTest {
            get {
                return ResourceManager.GetString("Accounting_ErrorOnServerHeaderTest", resourceCulture);
            }
        }
        
        public static string Accounting_ErrorSchemaValidation {
            get {
                return ResourceManager.GetString("Accounting_ErrorSchemaValidation", resourceCulture);
            }
        }
        
        public static string Accounting_InsertFormularForPrinting {
            get {
                return ResourceManager.GetString("Accounting_InsertFormularForPrinting", resourceCulture);
            }
        }
        
        public static string Accounting_InsertFormularsForPrinting {
            get {
                return ResourceManager.GetString("Accounting_InsertFormularsForPrinting", resourceCulture);
            }
        }
        
        public static string Accounting_LogServerError {
            get {
                return ResourceManager.GetString("Accounting_LogServerError", resourceCulture);
            }
        }
        
        public static string Accounting_NoAccountableLeistungenFound {
            get {
                return ResourceManager.GetString("Accounting_NoAccountableLeistungenFound", resourceCulture);
            }
        }
        
        public static string Accounting_NoBurnerInSystem {
            get {
                return ResourceManager.GetString("Accounting_NoBurnerInSystem", resourceCulture);
            }
        }
        
        public static string Accounting_PrintAbortYesNo {
            get {
                return ResourceManager.GetString("Accounting_PrintAbortYesNo", resourceCulture);
            }
        }
        
        public static string Accounting_SendPrescription {
            get {
                return ResourceManager.GetString("Accounting_SendPrescription", resourceCulture);
            }
        }
        
        public static string Accounting_SendVEL_ErrorWhileSending {
            get {
                return ResourceManager.GetString("Accounting_SendVEL_ErrorWhileSending", resourceCulture);
            }
        }
        
        public static string Accounting_SendVEL_NoVELCypherInContract {
            get {
                return ResourceManager.GetString("Accounting_SendVEL_NoVELCypherInContract", resourceCulture);
            }
        }
        
        public static string Accounting_SendVEL_SendSuccessful {
            get {
                return ResourceManager.GetString("Accounting_SendVEL_SendSuccessful", resourceCulture);
            }
        }
        
        public static string Accounting_SentSuccessfulABRG1274 {
            get {
                return ResourceManager.GetString("Accounting_SentSuccessfulABRG1274", resourceCulture);
            }
        }
        
        public static string Accounting_SentSuccessfulABRG491 {
            get {
                return ResourceManager.GetString("Accounting_SentSuccessfulABRG491", resourceCulture);
            }
        }
        
        public static string Accounting_ShowAccountingCaption {
            get {
                return ResourceManager.GetString("Accounting_ShowAccountingCaption", resourceCulture);
            }
        }
        
        public static string Accounting_ShowAccountingToolTip {
            get {
                return ResourceManager.GetString("Accounting_ShowAccountingToolTip", resourceCulture);
            }
        }
        
        public static string AccountingCopy_CanceledByUser {
            get {
                return ResourceManager.GetString("AccountingCopy_CanceledByUser", resourceCulture);
            }
        }
        
        public static string AccountingCopy_CreatedSuccessful {
            get {
                return ResourceManager.GetString("AccountingCopy_CreatedSuccessful", resourceCulture);
            }
        }
        
        public static string AccountingCopy_SentSuccessful {
            get {
                return ResourceManager.GetString("AccountingCopy_SentSuccessful", resourceCulture);
            }
        }
        
        public static string AccountingErrorDialogCaption {
            get {
                return ResourceManager.GetString("AccountingErrorDialogCaption", resourceCulture);
            }
        }
        
        public static string AccountingTestRun_CanceledByUser {
            get {
                return ResourceManager.GetString("AccountingTestRun_CanceledByUser", resourceCulture);
            }
        }
        
        public static string AccountingTestRun_CreatedSuccessful {
            get {
                return ResourceManager.GetString("AccountingTestRun_CreatedSuccessful", resourceCulture);
            }
        }
        
        public static string AccountingTestRun_SentSuccessful {
            get {
                return ResourceManager.GetString("AccountingTestRun_SentSuccessful", resourceCulture);
            }
        }
        
        public static string ActivatePatientParticipation_ActivateContract {
            get {
                return ResourceManager.GetString("ActivatePatientParticipation_ActivateContract", resourceCulture);
            }
        }
        
        public static string ActivatePatientParticipation_ChangeContract {
            get {
                return ResourceManager.GetString("ActivatePatientParticipation_ChangeContract", resourceCulture);
            }
        }
        
        public static string ActivatePatientParticipation_ErrorMessage {
            get {
                return ResourceManager.GetString("ActivatePatientParticipation_ErrorMessage", resourceCulture);
            }
        }
        
        public static string ActivatePatientParticipation_ErrorMessage_ActivationDateAfterUntil {
            get {
                return ResourceManager.GetString("ActivatePatientParticipation_ErrorMessage_ActivationDateAfterUntil", resourceCulture);
            }
        }
        
        public static string ActivatePatientParticipation_ErrorMessage_IsProxyParticipationChanged {
            get {
                return ResourceManager.GetString("ActivatePatientParticipation_ErrorMessage_IsProxyParticipationChanged", resourceCulture);
            }
        }
        
        public static string ActivatePatientParticipation_ErrorMessage_LeistungAfterActivationDate {
            get {
                return ResourceManager.GetString("ActivatePatientParticipation_ErrorMessage_LeistungAfterActivationDate", resourceCulture);
            }
        }
        
        public static string ActivatePatientParticipation_ErrorMessage_PatientDocumentOpened {
            get {
                return ResourceManager.GetString("ActivatePatientParticipation_ErrorMessage_PatientDocumentOpened", resourceCulture);
            }
        }
        
        public static string ActivatePatientParticipation_Save {
            get {
                return ResourceManager.GetString("ActivatePatientParticipation_Save", resourceCulture);
            }
        }
        
        public static string AdditionalPatientDataView_AddNewContractCanceled {
            get {
                return ResourceManager.GetString("AdditionalPatientDataView_AddNewContractCanceled", resourceCulture);
            }
        }
        
        public static string AdditionalPatientDataView_DocumentNotFound {
            get {
                return ResourceManager.GetString("AdditionalPatientDataView_DocumentNotFound", resourceCulture);
            }
        }
        
        public static string AdditionalPatientDataView_NoPatientContractsAvailable {
            get {
                return ResourceManager.GetString("AdditionalPatientDataView_NoPatientContractsAvailable", resourceCulture);
            }
        }
        
        public static string AdviceLog_LinkText {
            get {
                return ResourceManager.GetString("AdviceLog_LinkText", resourceCulture);
            }
        }
        
        public static string AdviceLogView_Caption {
            get {
                return ResourceManager.GetString("AdviceLogView_Caption", resourceCulture);
            }
        }
        
        public static string AdviceLogView_HeaderAdvice_Caption {
            get {
                return ResourceManager.GetString("AdviceLogView_HeaderAdvice_Caption", resourceCulture);
            }
        }
        
        public static string AdviceLogView_HeaderDate_Caption {
            get {
                return ResourceManager.GetString("AdviceLogView_HeaderDate_Caption", resourceCulture);
            }
        }
        
        public static string AdviceLogView_HeaderDiagnosis_Caption {
            get {
                return ResourceManager.GetString("AdviceLogView_HeaderDiagnosis_Caption", resourceCulture);
            }
        }
        
        public static string AdviceLogView_PossibleDiagnoses {
            get {
                return ResourceManager.GetString("AdviceLogView_PossibleDiagnoses", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Aendern3_16 {
            get {
                object obj = ResourceManager.GetObject("Aendern3_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Alle {
            get {
                return ResourceManager.GetString("Alle", resourceCulture);
            }
        }
        
        public static string ALLG1947_Hint {
            get {
                return ResourceManager.GetString("ALLG1947_Hint", resourceCulture);
            }
        }
        
        public static string AllGebuehrenOrdnung {
            get {
                return ResourceManager.GetString("AllGebuehrenOrdnung", resourceCulture);
            }
        }
        
        public static string Analyses {
            get {
                return ResourceManager.GetString("Analyses", resourceCulture);
            }
        }
        
        public static string Analyses_AnalysesDocumentId {
            get {
                return ResourceManager.GetString("Analyses_AnalysesDocumentId", resourceCulture);
            }
        }
        
        public static string Arriba_SendMessage {
            get {
                return ResourceManager.GetString("Arriba_SendMessage", resourceCulture);
            }
        }
        
        public static string AutomaticCancelPatienParticipationWarning_CareProviderParticipation {
            get {
                return ResourceManager.GetString("AutomaticCancelPatienParticipationWarning_CareProviderParticipation", resourceCulture);
            }
        }
        
        public static string AutomaticCancelPatienParticipationWarning_Genaral {
            get {
                return ResourceManager.GetString("AutomaticCancelPatienParticipationWarning_Genaral", resourceCulture);
            }
        }
        
        public static string AutomaticCancelPatienParticipationWarning_InsuranceChange {
            get {
                return ResourceManager.GetString("AutomaticCancelPatienParticipationWarning_InsuranceChange", resourceCulture);
            }
        }
        
        public static string AutomaticCancelPatienParticipationWarning_MoveHouse {
            get {
                return ResourceManager.GetString("AutomaticCancelPatienParticipationWarning_MoveHouse", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap barcodeazteccode {
            get {
                object obj = ResourceManager.GetObject("barcodeazteccode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodecodabar {
            get {
                object obj = ResourceManager.GetObject("barcodecodabar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodecode11 {
            get {
                object obj = ResourceManager.GetObject("barcodecode11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodecode128 {
            get {
                object obj = ResourceManager.GetObject("barcodecode128", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodecode39 {
            get {
                object obj = ResourceManager.GetObject("barcodecode39", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodecode93 {
            get {
                object obj = ResourceManager.GetObject("barcodecode93", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodedatamatrix {
            get {
                object obj = ResourceManager.GetObject("barcodedatamatrix", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodeean13 {
            get {
                object obj = ResourceManager.GetObject("barcodeean13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodeean8 {
            get {
                object obj = ResourceManager.GetObject("barcodeean8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodefourstate {
            get {
                object obj = ResourceManager.GetObject("barcodefourstate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodeintelligentmail {
            get {
                object obj = ResourceManager.GetObject("barcodeintelligentmail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodeinterleaved2of5 {
            get {
                object obj = ResourceManager.GetObject("barcodeinterleaved2of5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodemaxicode {
            get {
                object obj = ResourceManager.GetObject("barcodemaxicode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodemicropdf {
            get {
                object obj = ResourceManager.GetObject("barcodemicropdf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodepdf417 {
            get {
                object obj = ResourceManager.GetObject("barcodepdf417", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodeplanet {
            get {
                object obj = ResourceManager.GetObject("barcodeplanet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodepostnet {
            get {
                object obj = ResourceManager.GetObject("barcodepostnet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodeqrcode {
            get {
                object obj = ResourceManager.GetObject("barcodeqrcode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcoderoyalmail {
            get {
                object obj = ResourceManager.GetObject("barcoderoyalmail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barcodeupca {
            get {
                object obj = ResourceManager.GetObject("barcodeupca", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap belegdruck_32_2 {
            get {
                object obj = ResourceManager.GetObject("belegdruck_32_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string BGGebuehrenordnung {
            get {
                return ResourceManager.GetString("BGGebuehrenordnung", resourceCulture);
            }
        }
        
        public static string btn_Cancel {
            get {
                return ResourceManager.GetString("btn_Cancel", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Cancelation_32 {
            get {
                object obj = ResourceManager.GetObject("Cancelation_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string CancelCareProviderParticipationDialog_DateAfterContractOfferEnd {
            get {
                return ResourceManager.GetString("CancelCareProviderParticipationDialog_DateAfterContractOfferEnd", resourceCulture);
            }
        }
        
        public static string CancelCareProviderParticipationDialog_DateNowAllowed {
            get {
                return ResourceManager.GetString("CancelCareProviderParticipationDialog_DateNowAllowed", resourceCulture);
            }
        }
        
        public static string CancelCareProviderParticipationDialog_FormCaption {
            get {
                return ResourceManager.GetString("CancelCareProviderParticipationDialog_FormCaption", resourceCulture);
            }
        }
        
        public static string CancelCareProviderParticipationDialog_Info {
            get {
                return ResourceManager.GetString("CancelCareProviderParticipationDialog_Info", resourceCulture);
            }
        }
        
        public static string CancelCareProviderParticipationDialog_labParticipationUntil {
            get {
                return ResourceManager.GetString("CancelCareProviderParticipationDialog_labParticipationUntil", resourceCulture);
            }
        }
        
        public static string CancelCareProviderParticipationDialog_lblCauseOfCancellation {
            get {
                return ResourceManager.GetString("CancelCareProviderParticipationDialog_lblCauseOfCancellation", resourceCulture);
            }
        }
        
        public static string CancelCareProviderParticipationDialog_SelectedDateInvalid {
            get {
                return ResourceManager.GetString("CancelCareProviderParticipationDialog_SelectedDateInvalid", resourceCulture);
            }
        }
        
        public static string CancelCareProviderParticipationDialog_ubAccept {
            get {
                return ResourceManager.GetString("CancelCareProviderParticipationDialog_ubAccept", resourceCulture);
            }
        }
        
        public static string CancelPatientParticipationDialog_DateNowAllowed {
            get {
                return ResourceManager.GetString("CancelPatientParticipationDialog_DateNowAllowed", resourceCulture);
            }
        }
        
        public static string CancelPatientParticipationDialog_ProxyParticipation {
            get {
                return ResourceManager.GetString("CancelPatientParticipationDialog_ProxyParticipation", resourceCulture);
            }
        }
        
        public static string CandidateListDocument_CareProvider {
            get {
                return ResourceManager.GetString("CandidateListDocument_CareProvider", resourceCulture);
            }
        }
        
        public static string CandidateListDocument_CostCenter {
            get {
                return ResourceManager.GetString("CandidateListDocument_CostCenter", resourceCulture);
            }
        }
        
        public static string CandidateListDocument_Date {
            get {
                return ResourceManager.GetString("CandidateListDocument_Date", resourceCulture);
            }
        }
        
        public static string CandidateListDocument_FooterText {
            get {
                return ResourceManager.GetString("CandidateListDocument_FooterText", resourceCulture);
            }
        }
        
        public static string CandidateListDocument_Page {
            get {
                return ResourceManager.GetString("CandidateListDocument_Page", resourceCulture);
            }
        }
        
        public static string CandidateListDocument_Title {
            get {
                return ResourceManager.GetString("CandidateListDocument_Title", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationActivateDialog_DateAfterContractOfferEnd {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_DateAfterContractOfferEnd", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationActivateDialog_DateNowAllowed {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_DateNowAllowed", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationActivateDialog_DateTooSmall {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_DateTooSmall", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationActivateDialog_FormCaption {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_FormCaption", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationActivateDialog_labParticipationFrom {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_labParticipationFrom", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationActivateDialog_lblInfo1 {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_lblInfo1", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationActivateDialog_lblInfo2 {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_lblInfo2", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationActivateDialog_NoFeeAnnex {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_NoFeeAnnex", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationActivateDialog_NoSelection {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_NoSelection", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationActivateDialog_OnlineNotPossible {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_OnlineNotPossible", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationActivateDialog_OtherParticipationExist {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_OtherParticipationExist", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationActivateDialog_SelectFeeAnnex {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_SelectFeeAnnex", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationActivateDialog_ubAccept {
            get {
                return ResourceManager.GetString("CareProviderParticipationActivateDialog_ubAccept", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationEditDialog_OnlineNotPossible {
            get {
                return ResourceManager.GetString("CareProviderParticipationEditDialog_OnlineNotPossible", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationEditDialog_OnlineNotPossibleCheckConnectivity {
            get {
                return ResourceManager.GetString("CareProviderParticipationEditDialog_OnlineNotPossibleCheckConnectivity", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationRequestDialog_Accept {
            get {
                return ResourceManager.GetString("CareProviderParticipationRequestDialog_Accept", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationRequestDialog_FormCaption {
            get {
                return ResourceManager.GetString("CareProviderParticipationRequestDialog_FormCaption", resourceCulture);
            }
        }
        
        public static string CareProviderParticipationRequestDialog_Info {
            get {
                return ResourceManager.GetString("CareProviderParticipationRequestDialog_Info", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap charactersettings {
            get {
                object obj = ResourceManager.GetObject("charactersettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chart {
            get {
                object obj = ResourceManager.GetObject("chart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartarea {
            get {
                object obj = ResourceManager.GetObject("chartarea", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartarea3d {
            get {
                object obj = ResourceManager.GetObject("chartarea3d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartaxes {
            get {
                object obj = ResourceManager.GetObject("chartaxes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartbar {
            get {
                object obj = ResourceManager.GetObject("chartbar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartbar3d {
            get {
                object obj = ResourceManager.GetObject("chartbar3d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartbelowaxistitle {
            get {
                object obj = ResourceManager.GetObject("chartbelowaxistitle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartcolumn {
            get {
                object obj = ResourceManager.GetObject("chartcolumn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartcolumn3d {
            get {
                object obj = ResourceManager.GetObject("chartcolumn3d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartdatalabels {
            get {
                object obj = ResourceManager.GetObject("chartdatalabels", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartdatatable {
            get {
                object obj = ResourceManager.GetObject("chartdatatable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartformat {
            get {
                object obj = ResourceManager.GetObject("chartformat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartgridlinesmajorhor {
            get {
                object obj = ResourceManager.GetObject("chartgridlinesmajorhor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartgridlinesmajorvert {
            get {
                object obj = ResourceManager.GetObject("chartgridlinesmajorvert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartlayout {
            get {
                object obj = ResourceManager.GetObject("chartlayout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartlegend {
            get {
                object obj = ResourceManager.GetObject("chartlegend", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartline {
            get {
                object obj = ResourceManager.GetObject("chartline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartline3d {
            get {
                object obj = ResourceManager.GetObject("chartline3d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartpie {
            get {
                object obj = ResourceManager.GetObject("chartpie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartpie3d {
            get {
                object obj = ResourceManager.GetObject("chartpie3d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chartsetdatarelation {
            get {
                object obj = ResourceManager.GetObject("chartsetdatarelation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap charttitlemain {
            get {
                object obj = ResourceManager.GetObject("charttitlemain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ClosedAdvice {
            get {
                return ResourceManager.GetString("ClosedAdvice", resourceCulture);
            }
        }
        
        public static string ClosedAdviceCaption {
            get {
                return ResourceManager.GetString("ClosedAdviceCaption", resourceCulture);
            }
        }
        
        public static string ClosedAdviceSingle {
            get {
                return ResourceManager.GetString("ClosedAdviceSingle", resourceCulture);
            }
        }
        
        public static string CommandButton_Contracts_Caption {
            get {
                return ResourceManager.GetString("CommandButton_Contracts_Caption", resourceCulture);
            }
        }
        
        public static string CommandButton_PrintShippingProtocol_Caption {
            get {
                return ResourceManager.GetString("CommandButton_PrintShippingProtocol_Caption", resourceCulture);
            }
        }
        
        public static string CommandButton_Refresh_Caption {
            get {
                return ResourceManager.GetString("CommandButton_Refresh_Caption", resourceCulture);
            }
        }
        
        public static string CommandButton_Shipping_Caption {
            get {
                return ResourceManager.GetString("CommandButton_Shipping_Caption", resourceCulture);
            }
        }
        
        public static string CommandButton_TestShipping_Caption {
            get {
                return ResourceManager.GetString("CommandButton_TestShipping_Caption", resourceCulture);
            }
        }
        
        public static string CommandGroup_Edit {
            get {
                return ResourceManager.GetString("CommandGroup_Edit", resourceCulture);
            }
        }
        
        public static string CommandGroup_HA {
            get {
                return ResourceManager.GetString("CommandGroup_HA", resourceCulture);
            }
        }
        
        public static string CommandGroup_Hausarzt {
            get {
                return ResourceManager.GetString("CommandGroup_Hausarzt", resourceCulture);
            }
        }
        
        public static string ContractAccountingControl_AggregativeAccountCDDrive {
            get {
                return ResourceManager.GetString("ContractAccountingControl_AggregativeAccountCDDrive", resourceCulture);
            }
        }
        
        public static string ContractAccountingControl_CostCenterAndContractRequested {
            get {
                return ResourceManager.GetString("ContractAccountingControl_CostCenterAndContractRequested", resourceCulture);
            }
        }
        
        public static string ContractAccountingControl_Path {
            get {
                return ResourceManager.GetString("ContractAccountingControl_Path", resourceCulture);
            }
        }
        
        public static string ContractAccountingControl_SelectAllCareProvider {
            get {
                return ResourceManager.GetString("ContractAccountingControl_SelectAllCareProvider", resourceCulture);
            }
        }
        
        public static string ContractAccountingControl_SelectAllContracts {
            get {
                return ResourceManager.GetString("ContractAccountingControl_SelectAllContracts", resourceCulture);
            }
        }
        
        public static string ContractAccountingControl_SingleAccountPath {
            get {
                return ResourceManager.GetString("ContractAccountingControl_SingleAccountPath", resourceCulture);
            }
        }
        
        public static string ContractAccountingDocument_Caption {
            get {
                return ResourceManager.GetString("ContractAccountingDocument_Caption", resourceCulture);
            }
        }
        
        public static string ContractAccountingView_AuditWithoutErrors {
            get {
                return ResourceManager.GetString("ContractAccountingView_AuditWithoutErrors", resourceCulture);
            }
        }
        
        public static string ContractAccountingView_Caption {
            get {
                return ResourceManager.GetString("ContractAccountingView_Caption", resourceCulture);
            }
        }
        
        public static string ContractAccountingView_CostCenterMissing {
            get {
                return ResourceManager.GetString("ContractAccountingView_CostCenterMissing", resourceCulture);
            }
        }
        
        public static string ContractAccountingView_NoAccountableLeistungenFound {
            get {
                return ResourceManager.GetString("ContractAccountingView_NoAccountableLeistungenFound", resourceCulture);
            }
        }
        
        public static string ContractAccountingView_OldLeistungQuestion {
            get {
                return ResourceManager.GetString("ContractAccountingView_OldLeistungQuestion", resourceCulture);
            }
        }
        
        public static string ContractAccountingView_RealAccounting_InProgress {
            get {
                return ResourceManager.GetString("ContractAccountingView_RealAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string ContractAccountingView_TestRun_InProgress {
            get {
                return ResourceManager.GetString("ContractAccountingView_TestRun_InProgress", resourceCulture);
            }
        }
        
        public static string ContractManagement_AllC_BeginA {
            get {
                return ResourceManager.GetString("ContractManagement_AllC_BeginA", resourceCulture);
            }
        }
        
        public static string ContractManagement_AllC_BeginV {
            get {
                return ResourceManager.GetString("ContractManagement_AllC_BeginV", resourceCulture);
            }
        }
        
        public static string ContractManagement_AllC_BeginVE {
            get {
                return ResourceManager.GetString("ContractManagement_AllC_BeginVE", resourceCulture);
            }
        }
        
        public static string ContractManagement_AllC_EndA {
            get {
                return ResourceManager.GetString("ContractManagement_AllC_EndA", resourceCulture);
            }
        }
        
        public static string ContractManagement_AllC_EndV {
            get {
                return ResourceManager.GetString("ContractManagement_AllC_EndV", resourceCulture);
            }
        }
        
        public static string ContractManagement_AllC_EndVE {
            get {
                return ResourceManager.GetString("ContractManagement_AllC_EndVE", resourceCulture);
            }
        }
        
        public static string ContractManagement_AllC_FaV {
            get {
                return ResourceManager.GetString("ContractManagement_AllC_FaV", resourceCulture);
            }
        }
        
        public static string ContractManagement_AllC_HzV {
            get {
                return ResourceManager.GetString("ContractManagement_AllC_HzV", resourceCulture);
            }
        }
        
        public static string ContractManagement_AllC_Id {
            get {
                return ResourceManager.GetString("ContractManagement_AllC_Id", resourceCulture);
            }
        }
        
        public static string ContractManagement_AllC_Name {
            get {
                return ResourceManager.GetString("ContractManagement_AllC_Name", resourceCulture);
            }
        }
        
        public static string ContractManagement_AllC_Region {
            get {
                return ResourceManager.GetString("ContractManagement_AllC_Region", resourceCulture);
            }
        }
        
        public static string ContractManagement_AllC_Type {
            get {
                return ResourceManager.GetString("ContractManagement_AllC_Type", resourceCulture);
            }
        }
        
        public static string ContractManagement_AllC_Version {
            get {
                return ResourceManager.GetString("ContractManagement_AllC_Version", resourceCulture);
            }
        }
        
        public static string ContractManagement_BadDocumentReference {
            get {
                return ResourceManager.GetString("ContractManagement_BadDocumentReference", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap ContractManagement_Big {
            get {
                object obj = ResourceManager.GetObject("ContractManagement_Big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ContractManagement_CancellationWithoutParticipationMessage {
            get {
                return ResourceManager.GetString("ContractManagement_CancellationWithoutParticipationMessage", resourceCulture);
            }
        }
        
        public static string ContractManagement_Category {
            get {
                return ResourceManager.GetString("ContractManagement_Category", resourceCulture);
            }
        }
        
        public static string ContractManagement_ContractInfo_New {
            get {
                return ResourceManager.GetString("ContractManagement_ContractInfo_New", resourceCulture);
            }
        }
        
        public static string ContractManagement_ContractInfo_NoChanges {
            get {
                return ResourceManager.GetString("ContractManagement_ContractInfo_NoChanges", resourceCulture);
            }
        }
        
        public static string ContractManagement_ContractInfo_Updated {
            get {
                return ResourceManager.GetString("ContractManagement_ContractInfo_Updated", resourceCulture);
            }
        }
        
        public static string ContractManagement_DispatchType_Offline {
            get {
                return ResourceManager.GetString("ContractManagement_DispatchType_Offline", resourceCulture);
            }
        }
        
        public static string ContractManagement_DispatchType_Online {
            get {
                return ResourceManager.GetString("ContractManagement_DispatchType_Online", resourceCulture);
            }
        }
        
        public static string ContractManagement_Gender_Both {
            get {
                return ResourceManager.GetString("ContractManagement_Gender_Both", resourceCulture);
            }
        }
        
        public static string ContractManagement_Gender_Female {
            get {
                return ResourceManager.GetString("ContractManagement_Gender_Female", resourceCulture);
            }
        }
        
        public static string ContractManagement_Gender_Male {
            get {
                return ResourceManager.GetString("ContractManagement_Gender_Male", resourceCulture);
            }
        }
        
        public static string ContractManagement_IntegratedCare_Caption {
            get {
                return ResourceManager.GetString("ContractManagement_IntegratedCare_Caption", resourceCulture);
            }
        }
        
        public static string ContractManagement_IntegratedCare_ToolTip {
            get {
                return ResourceManager.GetString("ContractManagement_IntegratedCare_ToolTip", resourceCulture);
            }
        }
        
        public static string ContractManagement_PatientParticipationCancellationInfo {
            get {
                return ResourceManager.GetString("ContractManagement_PatientParticipationCancellationInfo", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap ContractManagement_Small {
            get {
                object obj = ResourceManager.GetObject("ContractManagement_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap copy {
            get {
                object obj = ResourceManager.GetObject("copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string CreateNewSchein_VERT484 {
            get {
                return ResourceManager.GetString("CreateNewSchein_VERT484", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap cut {
            get {
                object obj = ResourceManager.GetObject("cut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string DateFailure {
            get {
                return ResourceManager.GetString("DateFailure", resourceCulture);
            }
        }
        
        public static string DateMissing {
            get {
                return ResourceManager.GetString("DateMissing", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap deletepagenumber {
            get {
                object obj = ResourceManager.GetObject("deletepagenumber", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap deletetable {
            get {
                object obj = ResourceManager.GetObject("deletetable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap deletetablecell {
            get {
                object obj = ResourceManager.GetObject("deletetablecell", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap deletetablecol {
            get {
                object obj = ResourceManager.GetObject("deletetablecol", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap deletetablerow {
            get {
                object obj = ResourceManager.GetObject("deletetablerow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string DocDescriptor_CancellationForm {
            get {
                return ResourceManager.GetString("DocDescriptor_CancellationForm", resourceCulture);
            }
        }
        
        public static string DocDescriptor_ParticipationForm {
            get {
                return ResourceManager.GetString("DocDescriptor_ParticipationForm", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap document_new {
            get {
                object obj = ResourceManager.GetObject("document_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Document_small {
            get {
                object obj = ResourceManager.GetObject("Document_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap drawingcanvas {
            get {
                object obj = ResourceManager.GetObject("drawingcanvas", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap drawingmarkerlines {
            get {
                object obj = ResourceManager.GetObject("drawingmarkerlines", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap eAB {
            get {
                object obj = ResourceManager.GetObject("eAB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string eABView_DocumentTitleAB {
            get {
                return ResourceManager.GetString("eABView_DocumentTitleAB", resourceCulture);
            }
        }
        
        public static string eABView_DocumentTitleEE {
            get {
                return ResourceManager.GetString("eABView_DocumentTitleEE", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Edit {
            get {
                object obj = ResourceManager.GetObject("Edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string EditCareProviderParticipationDialog_cbDelete {
            get {
                return ResourceManager.GetString("EditCareProviderParticipationDialog_cbDelete", resourceCulture);
            }
        }
        
        public static string EditCareProviderParticipationDialog_FormCaption {
            get {
                return ResourceManager.GetString("EditCareProviderParticipationDialog_FormCaption", resourceCulture);
            }
        }
        
        public static string EditCareProviderParticipationDialog_labParticipationFrom {
            get {
                return ResourceManager.GetString("EditCareProviderParticipationDialog_labParticipationFrom", resourceCulture);
            }
        }
        
        public static string EditCareProviderParticipationDialog_labParticipationTo {
            get {
                return ResourceManager.GetString("EditCareProviderParticipationDialog_labParticipationTo", resourceCulture);
            }
        }
        
        public static string EditCareProviderParticipationDialog_lblInfo {
            get {
                return ResourceManager.GetString("EditCareProviderParticipationDialog_lblInfo", resourceCulture);
            }
        }
        
        public static string EditCareProviderParticipationDialog_lblInfo2 {
            get {
                return ResourceManager.GetString("EditCareProviderParticipationDialog_lblInfo2", resourceCulture);
            }
        }
        
        public static string EditCareProviderParticipationDialog_ParticipationFromAfterMessage {
            get {
                return ResourceManager.GetString("EditCareProviderParticipationDialog_ParticipationFromAfterMessage", resourceCulture);
            }
        }
        
        public static string EditCareProviderParticipationDialog_ParticipationFromBeforeMessage {
            get {
                return ResourceManager.GetString("EditCareProviderParticipationDialog_ParticipationFromBeforeMessage", resourceCulture);
            }
        }
        
        public static string EditCareProviderParticipationDialog_ParticipationUntilAfterMessage {
            get {
                return ResourceManager.GetString("EditCareProviderParticipationDialog_ParticipationUntilAfterMessage", resourceCulture);
            }
        }
        
        public static string EditCareProviderParticipationDialog_ParticipationUntilBeforeMessage {
            get {
                return ResourceManager.GetString("EditCareProviderParticipationDialog_ParticipationUntilBeforeMessage", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap edithyperlink {
            get {
                object obj = ResourceManager.GetObject("edithyperlink", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap el_versand_32_1 {
            get {
                object obj = ResourceManager.GetObject("el_versand_32_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string Error_SchemaValidation {
            get {
                return ResourceManager.GetString("Error_SchemaValidation", resourceCulture);
            }
        }
        
        public static string ErrorLogControl_AllCareProvidersFromCostCenter {
            get {
                return ResourceManager.GetString("ErrorLogControl_AllCareProvidersFromCostCenter", resourceCulture);
            }
        }
        
        public static string ErrorLogView_Caption {
            get {
                return ResourceManager.GetString("ErrorLogView_Caption", resourceCulture);
            }
        }
        
        public static string ErrorLogView_HeaderBirthday_Caption {
            get {
                return ResourceManager.GetString("ErrorLogView_HeaderBirthday_Caption", resourceCulture);
            }
        }
        
        public static string ErrorLogView_HeaderCareProvider_Caption {
            get {
                return ResourceManager.GetString("ErrorLogView_HeaderCareProvider_Caption", resourceCulture);
            }
        }
        
        public static string ErrorLogView_HeaderContract_Caption {
            get {
                return ResourceManager.GetString("ErrorLogView_HeaderContract_Caption", resourceCulture);
            }
        }
        
        public static string ErrorLogView_HeaderError_Caption {
            get {
                return ResourceManager.GetString("ErrorLogView_HeaderError_Caption", resourceCulture);
            }
        }
        
        public static string ErrorLogView_HeaderInformation_Caption {
            get {
                return ResourceManager.GetString("ErrorLogView_HeaderInformation_Caption", resourceCulture);
            }
        }
        
        public static string ErrorLogView_HeaderPatient_Caption {
            get {
                return ResourceManager.GetString("ErrorLogView_HeaderPatient_Caption", resourceCulture);
            }
        }
        
        public static string ErrorLogView_HeaderSchein_Caption {
            get {
                return ResourceManager.GetString("ErrorLogView_HeaderSchein_Caption", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap exit {
            get {
                object obj = ResourceManager.GetObject("exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap export {
            get {
                object obj = ResourceManager.GetObject("export", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string FileNotWritableMessage {
            get {
                return ResourceManager.GetString("FileNotWritableMessage", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap find {
            get {
                object obj = ResourceManager.GetObject("find", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap folderopen {
            get {
                object obj = ResourceManager.GetObject("folderopen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Form_Big {
            get {
                object obj = ResourceManager.GetObject("Form_Big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap formlayoutrtl {
            get {
                object obj = ResourceManager.GetObject("formlayoutrtl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string GbVorQuartaleSchliessen {
            get {
                return ResourceManager.GetString("GbVorQuartaleSchliessen", resourceCulture);
            }
        }
        
        public static string GenderDivers {
            get {
                return ResourceManager.GetString("GenderDivers", resourceCulture);
            }
        }
        
        public static string GenderFemale {
            get {
                return ResourceManager.GetString("GenderFemale", resourceCulture);
            }
        }
        
        public static string GenderMale {
            get {
                return ResourceManager.GetString("GenderMale", resourceCulture);
            }
        }
        
        public static string GenderUndefined {
            get {
                return ResourceManager.GetString("GenderUndefined", resourceCulture);
            }
        }
        
        public static string GesetzlichGebuehrenordnung {
            get {
                return ResourceManager.GetString("GesetzlichGebuehrenordnung", resourceCulture);
            }
        }
        
        public static string GesetzlichGebuehrenordnung1 {
            get {
                return ResourceManager.GetString("GesetzlichGebuehrenordnung1", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap H__Teilnahme_beantragen_16 {
            get {
                object obj = ResourceManager.GetObject("H__Teilnahme_beantragen_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap H__Teilnahme_beantragen_32 {
            get {
                object obj = ResourceManager.GetObject("H__Teilnahme_beantragen_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap H__Vertrag_aktivieren_16 {
            get {
                object obj = ResourceManager.GetObject("H__Vertrag_aktivieren_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap H__Vertrag_aktivieren_32 {
            get {
                object obj = ResourceManager.GetObject("H__Vertrag_aktivieren_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap H__Vertrag_deaktivieren_16 {
            get {
                object obj = ResourceManager.GetObject("H__Vertrag_deaktivieren_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap H__Vertrag_deaktivieren_32 {
            get {
                object obj = ResourceManager.GetObject("H__Vertrag_deaktivieren_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string HaPdfClient_ErrorMessage {
            get {
                return ResourceManager.GetString("HaPdfClient_ErrorMessage", resourceCulture);
            }
        }
        
        public static string HASevice_NoInternetConnectionErrorMsg {
            get {
                return ResourceManager.GetString("HASevice_NoInternetConnectionErrorMsg", resourceCulture);
            }
        }
        
        public static string HausarztPlus_RibbonButton_IntegratedCareContract {
            get {
                return ResourceManager.GetString("HausarztPlus_RibbonButton_IntegratedCareContract", resourceCulture);
            }
        }
        
        public static string HausarztPlus_RibbonGroup_Contractmanagement {
            get {
                return ResourceManager.GetString("HausarztPlus_RibbonGroup_Contractmanagement", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap header {
            get {
                object obj = ResourceManager.GetObject("header", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap hfdialog {
            get {
                object obj = ResourceManager.GetObject("hfdialog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap hyphenation {
            get {
                object obj = ResourceManager.GetObject("hyphenation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ICF_ErrorMessage {
            get {
                return ResourceManager.GetString("ICF_ErrorMessage", resourceCulture);
            }
        }
        
        public static string IGeLGebuehrenordnung {
            get {
                return ResourceManager.GetString("IGeLGebuehrenordnung", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap image {
            get {
                object obj = ResourceManager.GetObject("image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap indentdecrease {
            get {
                object obj = ResourceManager.GetObject("indentdecrease", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap indentincrease {
            get {
                object obj = ResourceManager.GetObject("indentincrease", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap INFO {
            get {
                object obj = ResourceManager.GetObject("INFO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap insertbookmark {
            get {
                object obj = ResourceManager.GetObject("insertbookmark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap insertfile {
            get {
                object obj = ResourceManager.GetObject("insertfile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inserthyperlink {
            get {
                object obj = ResourceManager.GetObject("inserthyperlink", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap insertlinebreak {
            get {
                object obj = ResourceManager.GetObject("insertlinebreak", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap insertpagenumber {
            get {
                object obj = ResourceManager.GetObject("insertpagenumber", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inserttablecolleft {
            get {
                object obj = ResourceManager.GetObject("inserttablecolleft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inserttablecolright {
            get {
                object obj = ResourceManager.GetObject("inserttablecolright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inserttablerowabove {
            get {
                object obj = ResourceManager.GetObject("inserttablerowabove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inserttablerowbelow {
            get {
                object obj = ResourceManager.GetObject("inserttablerowbelow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string InsurantTypeFamily {
            get {
                return ResourceManager.GetString("InsurantTypeFamily", resourceCulture);
            }
        }
        
        public static string InsurantTypePrimary {
            get {
                return ResourceManager.GetString("InsurantTypePrimary", resourceCulture);
            }
        }
        
        public static string InsurantTypePrivate {
            get {
                return ResourceManager.GetString("InsurantTypePrivate", resourceCulture);
            }
        }
        
        public static string InsurantTypeRetiree {
            get {
                return ResourceManager.GetString("InsurantTypeRetiree", resourceCulture);
            }
        }
        
        public static string IntegratedCareDocument_Title {
            get {
                return ResourceManager.GetString("IntegratedCareDocument_Title", resourceCulture);
            }
        }
        
        public static string IntegratedCareView_CancelParticipationQuestion {
            get {
                return ResourceManager.GetString("IntegratedCareView_CancelParticipationQuestion", resourceCulture);
            }
        }
        
        public static string IntegratedCareView_Caption {
            get {
                return ResourceManager.GetString("IntegratedCareView_Caption", resourceCulture);
            }
        }
        
        public static string IntegratedCareView_ContractEndsTo {
            get {
                return ResourceManager.GetString("IntegratedCareView_ContractEndsTo", resourceCulture);
            }
        }
        
        public static string IntegratedCareView_ContractIsNotValid {
            get {
                return ResourceManager.GetString("IntegratedCareView_ContractIsNotValid", resourceCulture);
            }
        }
        
        public static string IntegratedCareView_Info {
            get {
                return ResourceManager.GetString("IntegratedCareView_Info", resourceCulture);
            }
        }
        
        public static string IntegratedCareView_NoCareproviderAvailable {
            get {
                return ResourceManager.GetString("IntegratedCareView_NoCareproviderAvailable", resourceCulture);
            }
        }
        
        public static string IntegratedCareView_NoCostcenterAvailable {
            get {
                return ResourceManager.GetString("IntegratedCareView_NoCostcenterAvailable", resourceCulture);
            }
        }
        
        public static string IntegratedCareView_Offline {
            get {
                return ResourceManager.GetString("IntegratedCareView_Offline", resourceCulture);
            }
        }
        
        public static string IntegratedCareView_Online {
            get {
                return ResourceManager.GetString("IntegratedCareView_Online", resourceCulture);
            }
        }
        
        public static string OBVINOR_GetNewDocuments {
            get {
                return ResourceManager.GetString("OBVINOR_GetNewDocuments", resourceCulture);
            }
        }
        
        public static string OBVINOR_GetNewDocumentsForPatient {
            get {
                return ResourceManager.GetString("OBVINOR_GetNewDocumentsForPatient", resourceCulture);
            }
        }
        
        public static string OBVINOR_UpdatedDocumentStates {
            get {
                return ResourceManager.GetString("OBVINOR_UpdatedDocumentStates", resourceCulture);
            }
        }
        
        public static string OBVINOR1607_MandatoryFields {
            get {
                return ResourceManager.GetString("OBVINOR1607_MandatoryFields", resourceCulture);
            }
        }
        
        public static string IvGebuehrenordnung {
            get {
                return ResourceManager.GetString("IvGebuehrenordnung", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap languagedetection {
            get {
                object obj = ResourceManager.GetObject("languagedetection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string LANR_NotExist {
            get {
                return ResourceManager.GetString("LANR_NotExist", resourceCulture);
            }
        }
        
        public static string LeistungSearch_LeistungsDateError {
            get {
                return ResourceManager.GetString("LeistungSearch_LeistungsDateError", resourceCulture);
            }
        }
        
        public static string LeistungSearch_LeistungsDateForward {
            get {
                return ResourceManager.GetString("LeistungSearch_LeistungsDateForward", resourceCulture);
            }
        }
        
        public static string LeistungSearch_NoResult {
            get {
                return ResourceManager.GetString("LeistungSearch_NoResult", resourceCulture);
            }
        }
        
        public static string LeistungsSearchResultControl_NoLeistungsDate {
            get {
                return ResourceManager.GetString("LeistungsSearchResultControl_NoLeistungsDate", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap listdialog {
            get {
                object obj = ResourceManager.GetObject("listdialog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mailmergedatefield {
            get {
                object obj = ResourceManager.GetObject("mailmergedatefield", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mailmergedeletefield {
            get {
                object obj = ResourceManager.GetObject("mailmergedeletefield", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mailmergefieldproperties {
            get {
                object obj = ResourceManager.GetObject("mailmergefieldproperties", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mailmergehighlightfields {
            get {
                object obj = ResourceManager.GetObject("mailmergehighlightfields", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mailmergeiffield {
            get {
                object obj = ResourceManager.GetObject("mailmergeiffield", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mailmergeincludetextfield {
            get {
                object obj = ResourceManager.GetObject("mailmergeincludetextfield", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mailmergeinsertfield {
            get {
                object obj = ResourceManager.GetObject("mailmergeinsertfield", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mailmergenextfield {
            get {
                object obj = ResourceManager.GetObject("mailmergenextfield", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mailmergenextiffield {
            get {
                object obj = ResourceManager.GetObject("mailmergenextiffield", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mailmergeshowfieldcodes {
            get {
                object obj = ResourceManager.GetObject("mailmergeshowfieldcodes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mailmergeshowfieldtext {
            get {
                object obj = ResourceManager.GetObject("mailmergeshowfieldtext", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mergetablecells {
            get {
                object obj = ResourceManager.GetObject("mergetablecells", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Message_KVNotForBaWü {
            get {
                return ResourceManager.GetString("Message_KVNotForBaWü", resourceCulture);
            }
        }
        
        public static string Message_NoCareProviderSelected {
            get {
                return ResourceManager.GetString("Message_NoCareProviderSelected", resourceCulture);
            }
        }
        
        public static string Message_NoContractSelected {
            get {
                return ResourceManager.GetString("Message_NoContractSelected", resourceCulture);
            }
        }
        
        public static string Message_OpenIcfDialog {
            get {
                return ResourceManager.GetString("Message_OpenIcfDialog", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap moresymbols {
            get {
                object obj = ResourceManager.GetObject("moresymbols", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MoveFirst {
            get {
                object obj = ResourceManager.GetObject("MoveFirst", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MoveLast {
            get {
                object obj = ResourceManager.GetObject("MoveLast", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Msg_NoSearchResults {
            get {
                return ResourceManager.GetString("Msg_NoSearchResults", resourceCulture);
            }
        }
        
        public static string MultiMorbi_Hint_ABRD1015 {
            get {
                return ResourceManager.GetString("MultiMorbi_Hint_ABRD1015", resourceCulture);
            }
        }
        
        public static string MultiMorbi_Hint_ABRD1546 {
            get {
                return ResourceManager.GetString("MultiMorbi_Hint_ABRD1546", resourceCulture);
            }
        }
        
        public static string MultiMorbiLogView_Caption {
            get {
                return ResourceManager.GetString("MultiMorbiLogView_Caption", resourceCulture);
            }
        }
        
        public static string MultiMorbiLogView_Header_ClinicalPictures {
            get {
                return ResourceManager.GetString("MultiMorbiLogView_Header_ClinicalPictures", resourceCulture);
            }
        }
        
        public static string MultiMorbiLogView_Header_Diagnoses {
            get {
                return ResourceManager.GetString("MultiMorbiLogView_Header_Diagnoses", resourceCulture);
            }
        }
        
        public static string MultiMorbiLogView_Header_Groups {
            get {
                return ResourceManager.GetString("MultiMorbiLogView_Header_Groups", resourceCulture);
            }
        }
        
        public static string MultiMorbiLogView_Header_Patient {
            get {
                return ResourceManager.GetString("MultiMorbiLogView_Header_Patient", resourceCulture);
            }
        }
        
        public static string MultiMorbiLogView_Header_YearQuarter {
            get {
                return ResourceManager.GetString("MultiMorbiLogView_Header_YearQuarter", resourceCulture);
            }
        }
        
        public static string MultiMorbiLogView_LinkText {
            get {
                return ResourceManager.GetString("MultiMorbiLogView_LinkText", resourceCulture);
            }
        }
        
        public static string MultiMorbiLogView_Print {
            get {
                return ResourceManager.GetString("MultiMorbiLogView_Print", resourceCulture);
            }
        }
        
        public static string MultiMorbiPrintList_CostCenter {
            get {
                return ResourceManager.GetString("MultiMorbiPrintList_CostCenter", resourceCulture);
            }
        }
        
        public static string MultiMorbiPrintList_Created {
            get {
                return ResourceManager.GetString("MultiMorbiPrintList_Created", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap nav_left_green {
            get {
                object obj = ResourceManager.GetObject("nav_left_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap nav_right_green {
            get {
                object obj = ResourceManager.GetObject("nav_right_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap newpage {
            get {
                object obj = ResourceManager.GetObject("newpage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Next {
            get {
                object obj = ResourceManager.GetObject("Next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string NoDescription {
            get {
                return ResourceManager.GetString("NoDescription", resourceCulture);
            }
        }
        
        public static string NonSpecificValidationErrorMessage {
            get {
                return ResourceManager.GetString("NonSpecificValidationErrorMessage", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Online_Check {
            get {
                object obj = ResourceManager.GetObject("Online_Check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OnlineCheck_ErrorReason {
            get {
                return ResourceManager.GetString("OnlineCheck_ErrorReason", resourceCulture);
            }
        }
        
        public static string OnlineCheck_Result {
            get {
                return ResourceManager.GetString("OnlineCheck_Result", resourceCulture);
            }
        }
        
        public static string OnlineFapParticipationCheck_Caption {
            get {
                return ResourceManager.GetString("OnlineFapParticipationCheck_Caption", resourceCulture);
            }
        }
        
        public static string OnlineParticipationCheck_Caption {
            get {
                return ResourceManager.GetString("OnlineParticipationCheck_Caption", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap open {
            get {
                object obj = ResourceManager.GetObject("open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string OptionPages_Accounting {
            get {
                return ResourceManager.GetString("OptionPages_Accounting", resourceCulture);
            }
        }
        
        public static string OptionPages_AccountingServer {
            get {
                return ResourceManager.GetString("OptionPages_AccountingServer", resourceCulture);
            }
        }
        
        public static string OptionPages_General {
            get {
                return ResourceManager.GetString("OptionPages_General", resourceCulture);
            }
        }
        
        public static string OptionPages_P4MHZV {
            get {
                return ResourceManager.GetString("OptionPages_P4MHZV", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap options {
            get {
                object obj = ResourceManager.GetObject("options", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap P4MLogo_32 {
            get {
                object obj = ResourceManager.GetObject("P4MLogo_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap pagebreak {
            get {
                object obj = ResourceManager.GetObject("pagebreak", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap pagecolumnstwo {
            get {
                object obj = ResourceManager.GetObject("pagecolumnstwo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap pagedialog {
            get {
                object obj = ResourceManager.GetObject("pagedialog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap pageframedialog {
            get {
                object obj = ResourceManager.GetObject("pageframedialog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap pagenumberbottom {
            get {
                object obj = ResourceManager.GetObject("pagenumberbottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap pagenumbertop {
            get {
                object obj = ResourceManager.GetObject("pagenumbertop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap pageviewnormal {
            get {
                object obj = ResourceManager.GetObject("pageviewnormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap pageviewprint {
            get {
                object obj = ResourceManager.GetObject("pageviewprint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap paragraphsettings {
            get {
                object obj = ResourceManager.GetObject("paragraphsettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ParticipationWithinSameQuarterMessage {
            get {
                return ResourceManager.GetString("ParticipationWithinSameQuarterMessage", resourceCulture);
            }
        }
        
        public static string PasswordDialog_Info {
            get {
                return ResourceManager.GetString("PasswordDialog_Info", resourceCulture);
            }
        }
        
        public static string PasswordDialog_PasswordIncorrect {
            get {
                return ResourceManager.GetString("PasswordDialog_PasswordIncorrect", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap paste {
            get {
                object obj = ResourceManager.GetObject("paste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PatientContractMatching_NoValidInsuranceFound {
            get {
                return ResourceManager.GetString("PatientContractMatching_NoValidInsuranceFound", resourceCulture);
            }
        }
        
        public static string PatientContractPart_Title {
            get {
                return ResourceManager.GetString("PatientContractPart_Title", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_AlreadyParticipating {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_AlreadyParticipating", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_CheckBoxFillParticipationDocument {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_CheckBoxFillParticipationDocument", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_InvalidParticipationDate {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_InvalidParticipationDate", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_InvalidParticipationDateGeneral {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_InvalidParticipationDateGeneral", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_InvalidParticipationDateOnTheBasisOfPatientAge {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_InvalidParticipationDateOnTheBasisOfPatientAge", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_NoCareProviderFound {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_NoCareProviderFound", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_NoCareProviderSelected {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_NoCareProviderSelected", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_NoContractSelected {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_NoContractSelected", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_NoDateSelected {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_NoDateSelected", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_OnlineCheckingFailed {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_OnlineCheckingFailed", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_OnlineCheckingInprogress {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_OnlineCheckingInprogress", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_OnlineCheckingVKNotExist {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_OnlineCheckingVKNotExist", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_OnlineContractParticipation {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_OnlineContractParticipation", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_OnlineContractParticipationFaV {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_OnlineContractParticipationFaV", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_OnlineContractParticipationHzV {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_OnlineContractParticipationHzV", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_OnlineNoContractParticipation {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_OnlineNoContractParticipation", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_OnlinePatientParticipationPrerequisiteMissing {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_OnlinePatientParticipationPrerequisiteMissing", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_ParticipationDateInTheFuture {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_ParticipationDateInTheFuture", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_ParticipationExistsOtherSurgery {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_ParticipationExistsOtherSurgery", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_ParticipationExistsOwnSurgery {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_ParticipationExistsOwnSurgery", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_PatientNotFound {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_PatientNotFound", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDialog_ProxyParticipationCanDeclinedFromWeldelor {
            get {
                return ResourceManager.GetString("PatientContractParticipationDialog_ProxyParticipationCanDeclinedFromWeldelor", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationDocument_Title {
            get {
                return ResourceManager.GetString("PatientContractParticipationDocument_Title", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationView_Caption {
            get {
                return ResourceManager.GetString("PatientContractParticipationView_Caption", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationView_DeclinedPatientIsOpened {
            get {
                return ResourceManager.GetString("PatientContractParticipationView_DeclinedPatientIsOpened", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationView_ParticipationDeclineQuestion {
            get {
                return ResourceManager.GetString("PatientContractParticipationView_ParticipationDeclineQuestion", resourceCulture);
            }
        }
        
        public static string PatientContractParticipationView_SurgeryHandOverQuestion {
            get {
                return ResourceManager.GetString("PatientContractParticipationView_SurgeryHandOverQuestion", resourceCulture);
            }
        }
        
        public static string PatientModule_VELABRG1013 {
            get {
                return ResourceManager.GetString("PatientModule_VELABRG1013", resourceCulture);
            }
        }
        
        public static string PatientModule_VELABRG958 {
            get {
                return ResourceManager.GetString("PatientModule_VELABRG958", resourceCulture);
            }
        }
        
        public static string PatientModule_VERAHVSST1556 {
            get {
                return ResourceManager.GetString("PatientModule_VERAHVSST1556", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_InPTVNotInVSW {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_InPTVNotInVSW", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_InVerification {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_InVerification", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_InVSWNotInPTV {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_InVSWNotInPTV", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_Legend1 {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_Legend1", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_Legend2 {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_Legend2", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_Legend3 {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_Legend3", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_NewlyDenied {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_NewlyDenied", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_NewlyTerminated {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_NewlyTerminated", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_NewParticipation {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_NewParticipation", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_Normal {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_Normal", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_NotFound {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_NotFound", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_NumberOfSpecial {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_NumberOfSpecial", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_PatientCount {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_PatientCount", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_Prognose {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_Prognose", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_Prognose1 {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_Prognose1", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_Special {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_Special", resourceCulture);
            }
        }
        
        public static string PatientParticipantCheckList_Unchanged {
            get {
                return ResourceManager.GetString("PatientParticipantCheckList_Unchanged", resourceCulture);
            }
        }
        
        public static string PatientParticipation_ActivatedOn {
            get {
                return ResourceManager.GetString("PatientParticipation_ActivatedOn", resourceCulture);
            }
        }
        
        public static string PatientParticipation_Active {
            get {
                return ResourceManager.GetString("PatientParticipation_Active", resourceCulture);
            }
        }
        
        public static string PatientParticipation_AnotherStatus {
            get {
                return ResourceManager.GetString("PatientParticipation_AnotherStatus", resourceCulture);
            }
        }
        
        public static string PatientParticipation_Approved {
            get {
                return ResourceManager.GetString("PatientParticipation_Approved", resourceCulture);
            }
        }
        
        public static string PatientParticipation_BirthDate {
            get {
                return ResourceManager.GetString("PatientParticipation_BirthDate", resourceCulture);
            }
        }
        
        public static string PatientParticipation_Cancelled {
            get {
                return ResourceManager.GetString("PatientParticipation_Cancelled", resourceCulture);
            }
        }
        
        public static string PatientParticipation_CareProvider {
            get {
                return ResourceManager.GetString("PatientParticipation_CareProvider", resourceCulture);
            }
        }
        
        public static string PatientParticipation_Contract {
            get {
                return ResourceManager.GetString("PatientParticipation_Contract", resourceCulture);
            }
        }
        
        public static string PatientParticipation_CostCenter {
            get {
                return ResourceManager.GetString("PatientParticipation_CostCenter", resourceCulture);
            }
        }
        
        public static string PatientParticipation_Date {
            get {
                return ResourceManager.GetString("PatientParticipation_Date", resourceCulture);
            }
        }
        
        public static string PatientParticipation_DeActivatedOn {
            get {
                return ResourceManager.GetString("PatientParticipation_DeActivatedOn", resourceCulture);
            }
        }
        
        public static string PatientParticipation_FirstName {
            get {
                return ResourceManager.GetString("PatientParticipation_FirstName", resourceCulture);
            }
        }
        
        public static string PatientParticipation_From {
            get {
                return ResourceManager.GetString("PatientParticipation_From", resourceCulture);
            }
        }
        
        public static string PatientParticipation_Name {
            get {
                return ResourceManager.GetString("PatientParticipation_Name", resourceCulture);
            }
        }
        
        public static string PatientParticipation_Number {
            get {
                return ResourceManager.GetString("PatientParticipation_Number", resourceCulture);
            }
        }
        
        public static string PatientParticipation_ProcessCancelled {
            get {
                return ResourceManager.GetString("PatientParticipation_ProcessCancelled", resourceCulture);
            }
        }
        
        public static string PatientParticipation_Requested {
            get {
                return ResourceManager.GetString("PatientParticipation_Requested", resourceCulture);
            }
        }
        
        public static string PatientParticipation_RequestedOn {
            get {
                return ResourceManager.GetString("PatientParticipation_RequestedOn", resourceCulture);
            }
        }
        
        public static string PatientParticipation_SearchResultCount {
            get {
                return ResourceManager.GetString("PatientParticipation_SearchResultCount", resourceCulture);
            }
        }
        
        public static string PatientParticipation_SpecimenCopy {
            get {
                return ResourceManager.GetString("PatientParticipation_SpecimenCopy", resourceCulture);
            }
        }
        
        public static string PatientParticipation_SpecimenCopyInsurance {
            get {
                return ResourceManager.GetString("PatientParticipation_SpecimenCopyInsurance", resourceCulture);
            }
        }
        
        public static string PatientParticipation_Status {
            get {
                return ResourceManager.GetString("PatientParticipation_Status", resourceCulture);
            }
        }
        
        public static string PatientParticipation_StatusInfo {
            get {
                return ResourceManager.GetString("PatientParticipation_StatusInfo", resourceCulture);
            }
        }
        
        public static string PatientParticipationPrintPreviewQuestion {
            get {
                return ResourceManager.GetString("PatientParticipationPrintPreviewQuestion", resourceCulture);
            }
        }
        
        public static string PatientParticipationSendInfoView_Caption {
            get {
                return ResourceManager.GetString("PatientParticipationSendInfoView_Caption", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Pdf_16 {
            get {
                object obj = ResourceManager.GetObject("Pdf_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pdf_32 {
            get {
                object obj = ResourceManager.GetObject("Pdf_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PLPreAccounting_BGPreAccounting_InProgress {
            get {
                return ResourceManager.GetString("PLPreAccounting_BGPreAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string PLPreAccounting_IGeLBGPreAccounting_InProgress {
            get {
                return ResourceManager.GetString("PLPreAccounting_IGeLBGPreAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string PLPreAccounting_IGeLPreAccounting_InProgress {
            get {
                return ResourceManager.GetString("PLPreAccounting_IGeLPreAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string PLPreAccounting_PrivateBGPreAccounting_InProgress {
            get {
                return ResourceManager.GetString("PLPreAccounting_PrivateBGPreAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string PLPreAccounting_PrivateIGeLBGPreAccounting_InProgress {
            get {
                return ResourceManager.GetString("PLPreAccounting_PrivateIGeLBGPreAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string PLPreAccounting_PrivateIGeLPreAccounting_InProgress {
            get {
                return ResourceManager.GetString("PLPreAccounting_PrivateIGeLPreAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string PLPreAccounting_PrivatePreAccounting_InProgress {
            get {
                return ResourceManager.GetString("PLPreAccounting_PrivatePreAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string Policy_Heilmittel {
            get {
                return ResourceManager.GetString("Policy_Heilmittel", resourceCulture);
            }
        }
        
        public static string Policy_HeilmittelTeil2 {
            get {
                return ResourceManager.GetString("Policy_HeilmittelTeil2", resourceCulture);
            }
        }
        
        public static string Policy_Hilfsmittel {
            get {
                return ResourceManager.GetString("Policy_Hilfsmittel", resourceCulture);
            }
        }
        
        public static string Policy_Remedy_BVB {
            get {
                return ResourceManager.GetString("Policy_Remedy_BVB", resourceCulture);
            }
        }
        
        public static string Policy_Remedy_Dia_LHB {
            get {
                return ResourceManager.GetString("Policy_Remedy_Dia_LHB", resourceCulture);
            }
        }
        
        public static string Policy_RemedyCatalog {
            get {
                return ResourceManager.GetString("Policy_RemedyCatalog", resourceCulture);
            }
        }
        
        public static string Policy_VHK {
            get {
                return ResourceManager.GetString("Policy_VHK", resourceCulture);
            }
        }
        
        public static string Policy_VHK_FactSheet {
            get {
                return ResourceManager.GetString("Policy_VHK_FactSheet", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Praxisübergabe {
            get {
                object obj = ResourceManager.GetObject("Praxisübergabe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PrescrptionErrorDialogCaption {
            get {
                return ResourceManager.GetString("PrescrptionErrorDialogCaption", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Previous {
            get {
                object obj = ResourceManager.GetObject("Previous", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap print {
            get {
                object obj = ResourceManager.GetObject("print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Print_All {
            get {
                return ResourceManager.GetString("Print_All", resourceCulture);
            }
        }
        
        public static string Print_NoData {
            get {
                return ResourceManager.GetString("Print_NoData", resourceCulture);
            }
        }
        
        public static string PrintColumnHeader_Birthdate {
            get {
                return ResourceManager.GetString("PrintColumnHeader_Birthdate", resourceCulture);
            }
        }
        
        public static string PrintColumnHeader_CareProvider {
            get {
                return ResourceManager.GetString("PrintColumnHeader_CareProvider", resourceCulture);
            }
        }
        
        public static string PrintColumnHeader_Contract {
            get {
                return ResourceManager.GetString("PrintColumnHeader_Contract", resourceCulture);
            }
        }
        
        public static string PrintColumnHeader_FirstName {
            get {
                return ResourceManager.GetString("PrintColumnHeader_FirstName", resourceCulture);
            }
        }
        
        public static string PrintColumnHeader_Id {
            get {
                return ResourceManager.GetString("PrintColumnHeader_Id", resourceCulture);
            }
        }
        
        public static string PrintColumnHeader_Name {
            get {
                return ResourceManager.GetString("PrintColumnHeader_Name", resourceCulture);
            }
        }
        
        public static string PrintError {
            get {
                return ResourceManager.GetString("PrintError", resourceCulture);
            }
        }
        
        public static string PrintPage {
            get {
                return ResourceManager.GetString("PrintPage", resourceCulture);
            }
        }
        
        public static string PrintPatientParticipantCheckList_CheckStartedBy {
            get {
                return ResourceManager.GetString("PrintPatientParticipantCheckList_CheckStartedBy", resourceCulture);
            }
        }
        
        public static string PrintPatientParticipantCheckList_Contract {
            get {
                return ResourceManager.GetString("PrintPatientParticipantCheckList_Contract", resourceCulture);
            }
        }
        
        public static string PrintPatientParticipantCheckList_InfoLetter {
            get {
                return ResourceManager.GetString("PrintPatientParticipantCheckList_InfoLetter", resourceCulture);
            }
        }
        
        public static string PrintPatientParticipantCheckList_PTV {
            get {
                return ResourceManager.GetString("PrintPatientParticipantCheckList_PTV", resourceCulture);
            }
        }
        
        public static string PrintPatientParticipantCheckList_QuarterYear {
            get {
                return ResourceManager.GetString("PrintPatientParticipantCheckList_QuarterYear", resourceCulture);
            }
        }
        
        public static string PrintPatientParticipantCheckList_StartDate {
            get {
                return ResourceManager.GetString("PrintPatientParticipantCheckList_StartDate", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap printpreview {
            get {
                object obj = ResourceManager.GetObject("printpreview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string PrintPreviewQuestion {
            get {
                return ResourceManager.GetString("PrintPreviewQuestion", resourceCulture);
            }
        }
        
        public static string PrintPreviewQuestionCaption {
            get {
                return ResourceManager.GetString("PrintPreviewQuestionCaption", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_AfterImport {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_AfterImport", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_ChangesHint {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_ChangesHint", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_ChangesPatientDataHint {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_ChangesPatientDataHint", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_Contract {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_Contract", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_ImportProtocol {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_ImportProtocol", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_ImportStartedBy {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_ImportStartedBy", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_KinfOfImport {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_KinfOfImport", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_KinfOfImportDefault {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_KinfOfImportDefault", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_KinfOfImportFull {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_KinfOfImportFull", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_NotFoundHint {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_NotFoundHint", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_NotInPTV {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_NotInPTV", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_NotInVSW {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_NotInVSW", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_PTV {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_PTV", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_QuarterYear {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_QuarterYear", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_SpecialHint {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_SpecialHint", resourceCulture);
            }
        }
        
        public static string PrintPTVImportProtocol_StartDate {
            get {
                return ResourceManager.GetString("PrintPTVImportProtocol_StartDate", resourceCulture);
            }
        }
        
        public static string PrivatGebuehrenordnung {
            get {
                return ResourceManager.GetString("PrivatGebuehrenordnung", resourceCulture);
            }
        }
        
        public static string ProvidedPatientParticipantView {
            get {
                return ResourceManager.GetString("ProvidedPatientParticipantView", resourceCulture);
            }
        }
        
        public static string ProvidedPatientParticipantView_AskForLoadPTV {
            get {
                return ResourceManager.GetString("ProvidedPatientParticipantView_AskForLoadPTV", resourceCulture);
            }
        }
        
        public static string ProvidedPatientParticipantView_Caption {
            get {
                return ResourceManager.GetString("ProvidedPatientParticipantView_Caption", resourceCulture);
            }
        }
        
        public static string ProvidedPatientParticipantView_Entries {
            get {
                return ResourceManager.GetString("ProvidedPatientParticipantView_Entries", resourceCulture);
            }
        }
        
        public static string ProvidedPatientParticipantView_Entry {
            get {
                return ResourceManager.GetString("ProvidedPatientParticipantView_Entry", resourceCulture);
            }
        }
        
        public static string ProvidedPatientParticipantView_Header_Contract {
            get {
                return ResourceManager.GetString("ProvidedPatientParticipantView_Header_Contract", resourceCulture);
            }
        }
        
        public static string ProvidedPatientParticipantView_Header_CPVersion {
            get {
                return ResourceManager.GetString("ProvidedPatientParticipantView_Header_CPVersion", resourceCulture);
            }
        }
        
        public static string ProvidedPatientParticipantView_Header_Quarter {
            get {
                return ResourceManager.GetString("ProvidedPatientParticipantView_Header_Quarter", resourceCulture);
            }
        }
        
        public static string ProvidedPatientParticipantView_Header_Version {
            get {
                return ResourceManager.GetString("ProvidedPatientParticipantView_Header_Version", resourceCulture);
            }
        }
        
        public static string ProvidedPatientParticipantView_Header_Year {
            get {
                return ResourceManager.GetString("ProvidedPatientParticipantView_Header_Year", resourceCulture);
            }
        }
        
        public static string ProvidedPatientParticipantView_NoEntry {
            get {
                return ResourceManager.GetString("ProvidedPatientParticipantView_NoEntry", resourceCulture);
            }
        }
        
        public static string PTVHistoryView_Caption {
            get {
                return ResourceManager.GetString("PTVHistoryView_Caption", resourceCulture);
            }
        }
        
        public static string PTVHistoryView_Entries {
            get {
                return ResourceManager.GetString("PTVHistoryView_Entries", resourceCulture);
            }
        }
        
        public static string PTVHistoryView_Entry {
            get {
                return ResourceManager.GetString("PTVHistoryView_Entry", resourceCulture);
            }
        }
        
        public static string PTVHistoryView_Header_Contract {
            get {
                return ResourceManager.GetString("PTVHistoryView_Header_Contract", resourceCulture);
            }
        }
        
        public static string PTVHistoryView_Header_ImportDate {
            get {
                return ResourceManager.GetString("PTVHistoryView_Header_ImportDate", resourceCulture);
            }
        }
        
        public static string PTVHistoryView_Header_Quarter {
            get {
                return ResourceManager.GetString("PTVHistoryView_Header_Quarter", resourceCulture);
            }
        }
        
        public static string PTVHistoryView_Header_User {
            get {
                return ResourceManager.GetString("PTVHistoryView_Header_User", resourceCulture);
            }
        }
        
        public static string PTVHistoryView_Header_VPID {
            get {
                return ResourceManager.GetString("PTVHistoryView_Header_VPID", resourceCulture);
            }
        }
        
        public static string PTVHistoryView_Header_Year {
            get {
                return ResourceManager.GetString("PTVHistoryView_Header_Year", resourceCulture);
            }
        }
        
        public static string Question {
            get {
                return ResourceManager.GetString("Question", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Recipient2nd {
            get {
                object obj = ResourceManager.GetObject("Recipient2nd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RecipientMain {
            get {
                object obj = ResourceManager.GetObject("RecipientMain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap redo {
            get {
                object obj = ResourceManager.GetObject("redo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Refresh_small {
            get {
                object obj = ResourceManager.GetObject("Refresh_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap replace {
            get {
                object obj = ResourceManager.GetObject("replace", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RequestCareproviderChange_CareProviderParticiaption {
            get {
                return ResourceManager.GetString("RequestCareproviderChange_CareProviderParticiaption", resourceCulture);
            }
        }
        
        public static string RequestCareproviderChange_ContractCanNotRequested {
            get {
                return ResourceManager.GetString("RequestCareproviderChange_ContractCanNotRequested", resourceCulture);
            }
        }
        
        public static string RequestCareproviderChange_Exists {
            get {
                return ResourceManager.GetString("RequestCareproviderChange_Exists", resourceCulture);
            }
        }
        
        public static string RequestParticipation {
            get {
                return ResourceManager.GetString("RequestParticipation", resourceCulture);
            }
        }
        
        public static string Ribbon_ActivateCareProviderContractParticipation {
            get {
                return ResourceManager.GetString("Ribbon_ActivateCareProviderContractParticipation", resourceCulture);
            }
        }
        
        public static string Ribbon_ApplyCareProviderContractParticipation {
            get {
                return ResourceManager.GetString("Ribbon_ApplyCareProviderContractParticipation", resourceCulture);
            }
        }
        
        public static string Ribbon_DeactivateCareProviderContractParticipation {
            get {
                return ResourceManager.GetString("Ribbon_DeactivateCareProviderContractParticipation", resourceCulture);
            }
        }
        
        public static string Ribbon_WELDELORBriefe {
            get {
                return ResourceManager.GetString("Ribbon_WELDELORBriefe", resourceCulture);
            }
        }
        
        public static string Ribbon_WELDELORBriefe_ToolTip {
            get {
                return ResourceManager.GetString("Ribbon_WELDELORBriefe_ToolTip", resourceCulture);
            }
        }
        
        public static string Ribbon_ShowPatientContractParticipation {
            get {
                return ResourceManager.GetString("Ribbon_ShowPatientContractParticipation", resourceCulture);
            }
        }
        
        public static string RibbonAdministration {
            get {
                return ResourceManager.GetString("RibbonAdministration", resourceCulture);
            }
        }
        
        public static string RibbonButton_DeclinePatientParticipation {
            get {
                return ResourceManager.GetString("RibbonButton_DeclinePatientParticipation", resourceCulture);
            }
        }
        
        public static string RibbonButton_eAB {
            get {
                return ResourceManager.GetString("RibbonButton_eAB", resourceCulture);
            }
        }
        
        public static string RibbonButton_eABeEEGet {
            get {
                return ResourceManager.GetString("RibbonButton_eABeEEGet", resourceCulture);
            }
        }
        
        public static string RibbonButton_eABeEEGetAutomatic {
            get {
                return ResourceManager.GetString("RibbonButton_eABeEEGetAutomatic", resourceCulture);
            }
        }
        
        public static string RibbonButton_eCR {
            get {
                return ResourceManager.GetString("RibbonButton_eCR", resourceCulture);
            }
        }
        
        public static string RibbonButton_Einweisungsbrief {
            get {
                return ResourceManager.GetString("RibbonButton_Einweisungsbrief", resourceCulture);
            }
        }
        
        public static string RibbonButton_RefreshParticipationStatus {
            get {
                return ResourceManager.GetString("RibbonButton_RefreshParticipationStatus", resourceCulture);
            }
        }
        
        public static string RibbonButton_RefreshParticipationStatus1 {
            get {
                return ResourceManager.GetString("RibbonButton_RefreshParticipationStatus1", resourceCulture);
            }
        }
        
        public static string RibbonButton_SurgeryHandOver {
            get {
                return ResourceManager.GetString("RibbonButton_SurgeryHandOver", resourceCulture);
            }
        }
        
        public static string S3C_IntegratedCareContract_ToolTip {
            get {
                return ResourceManager.GetString("S3C_IntegratedCareContract_ToolTip", resourceCulture);
            }
        }
        
        public static string S3C_RibbonButton_IntegratedCareContract {
            get {
                return ResourceManager.GetString("S3C_RibbonButton_IntegratedCareContract", resourceCulture);
            }
        }
        
        public static string S3C_RibbonGroup_Contractmanagement {
            get {
                return ResourceManager.GetString("S3C_RibbonGroup_Contractmanagement", resourceCulture);
            }
        }
        
        public static string S3CCareProviderParticipationActivateDialog_lblInfo1 {
            get {
                return ResourceManager.GetString("S3CCareProviderParticipationActivateDialog_lblInfo1", resourceCulture);
            }
        }
        
        public static string S3CCareProviderParticipationActivateDialog_lblInfo2 {
            get {
                return ResourceManager.GetString("S3CCareProviderParticipationActivateDialog_lblInfo2", resourceCulture);
            }
        }
        
        public static string S3CIntegratedCareDocument_Title {
            get {
                return ResourceManager.GetString("S3CIntegratedCareDocument_Title", resourceCulture);
            }
        }
        
        public static string S3CIntegratedCareView_CancelParticipationQuestion {
            get {
                return ResourceManager.GetString("S3CIntegratedCareView_CancelParticipationQuestion", resourceCulture);
            }
        }
        
        public static string S3CIntegratedCareView_Caption {
            get {
                return ResourceManager.GetString("S3CIntegratedCareView_Caption", resourceCulture);
            }
        }
        
        public static string S3CIntegratedCareView_ContractEndsTo {
            get {
                return ResourceManager.GetString("S3CIntegratedCareView_ContractEndsTo", resourceCulture);
            }
        }
        
        public static string S3CIntegratedCareView_ContractIsNotValid {
            get {
                return ResourceManager.GetString("S3CIntegratedCareView_ContractIsNotValid", resourceCulture);
            }
        }
        
        public static string S3CIntegratedCareView_Info {
            get {
                return ResourceManager.GetString("S3CIntegratedCareView_Info", resourceCulture);
            }
        }
        
        public static string S3CIntegratedCareView_NoCareproviderAvailable {
            get {
                return ResourceManager.GetString("S3CIntegratedCareView_NoCareproviderAvailable", resourceCulture);
            }
        }
        
        public static string S3CIntegratedCareView_NoCostcenterAvailable {
            get {
                return ResourceManager.GetString("S3CIntegratedCareView_NoCostcenterAvailable", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap save {
            get {
                object obj = ResourceManager.GetObject("save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SearchCriteriaControlDateForwardError {
            get {
                return ResourceManager.GetString("SearchCriteriaControlDateForwardError", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap selectall {
            get {
                object obj = ResourceManager.GetObject("selectall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap selecttable {
            get {
                object obj = ResourceManager.GetObject("selecttable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap selecttablecell {
            get {
                object obj = ResourceManager.GetObject("selecttablecell", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap selecttablecol {
            get {
                object obj = ResourceManager.GetObject("selecttablecol", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap selecttablerow {
            get {
                object obj = ResourceManager.GetObject("selecttablerow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SendContractParticipationCaption {
            get {
                return ResourceManager.GetString("SendContractParticipationCaption", resourceCulture);
            }
        }
        
        public static string SendInfoView_HeaderCareProvider_Caption {
            get {
                return ResourceManager.GetString("SendInfoView_HeaderCareProvider_Caption", resourceCulture);
            }
        }
        
        public static string SendInfoView_HeaderCreationDate_Caption {
            get {
                return ResourceManager.GetString("SendInfoView_HeaderCreationDate_Caption", resourceCulture);
            }
        }
        
        public static string SendInfoView_HeaderErrortext_Caption {
            get {
                return ResourceManager.GetString("SendInfoView_HeaderErrortext_Caption", resourceCulture);
            }
        }
        
        public static string SendInfoView_HeaderFirstSignature_Caption {
            get {
                return ResourceManager.GetString("SendInfoView_HeaderFirstSignature_Caption", resourceCulture);
            }
        }
        
        public static string SendInfoView_HeaderFirstSignature_ToolTip {
            get {
                return ResourceManager.GetString("SendInfoView_HeaderFirstSignature_ToolTip", resourceCulture);
            }
        }
        
        public static string SendInfoView_HeaderSecondSignature_Caption {
            get {
                return ResourceManager.GetString("SendInfoView_HeaderSecondSignature_Caption", resourceCulture);
            }
        }
        
        public static string SendInfoView_HeaderSecondSignature_ToolTip {
            get {
                return ResourceManager.GetString("SendInfoView_HeaderSecondSignature_ToolTip", resourceCulture);
            }
        }
        
        public static string SendInfoView_HeaderSendDate_Caption {
            get {
                return ResourceManager.GetString("SendInfoView_HeaderSendDate_Caption", resourceCulture);
            }
        }
        
        public static string SendInfoView_HeaderSendState_Caption {
            get {
                return ResourceManager.GetString("SendInfoView_HeaderSendState_Caption", resourceCulture);
            }
        }
        
        public static string SendInfoView_HeaderUser_Caption {
            get {
                return ResourceManager.GetString("SendInfoView_HeaderUser_Caption", resourceCulture);
            }
        }
        
        public static string SendInfoView_SaveChangedData {
            get {
                return ResourceManager.GetString("SendInfoView_SaveChangedData", resourceCulture);
            }
        }
        
        public static string SendInfoView_SendFaulty {
            get {
                return ResourceManager.GetString("SendInfoView_SendFaulty", resourceCulture);
            }
        }
        
        public static string SendInfoView_SendSuccessful {
            get {
                return ResourceManager.GetString("SendInfoView_SendSuccessful", resourceCulture);
            }
        }
        
        public static string SendPrescription_NoData {
            get {
                return ResourceManager.GetString("SendPrescription_NoData", resourceCulture);
            }
        }
        
        public static string SendPrescription_Successful {
            get {
                return ResourceManager.GetString("SendPrescription_Successful", resourceCulture);
            }
        }
        
        public static string SendPrescription_SuccessfulWithSum {
            get {
                return ResourceManager.GetString("SendPrescription_SuccessfulWithSum", resourceCulture);
            }
        }
        
        public static string SendState_Created {
            get {
                return ResourceManager.GetString("SendState_Created", resourceCulture);
            }
        }
        
        public static string sendState_FaultySent {
            get {
                return ResourceManager.GetString("sendState_FaultySent", resourceCulture);
            }
        }
        
        public static string SendState_None {
            get {
                return ResourceManager.GetString("SendState_None", resourceCulture);
            }
        }
        
        public static string SendState_Printed {
            get {
                return ResourceManager.GetString("SendState_Printed", resourceCulture);
            }
        }
        
        public static string SendState_SuccessfulSent {
            get {
                return ResourceManager.GetString("SendState_SuccessfulSent", resourceCulture);
            }
        }
        
        public static string SendVEL_ABRG958AskForPatientQuestionnarie {
            get {
                return ResourceManager.GetString("SendVEL_ABRG958AskForPatientQuestionnarie", resourceCulture);
            }
        }
        
        public static string SendVEL_AskForCheckABRG1013 {
            get {
                return ResourceManager.GetString("SendVEL_AskForCheckABRG1013", resourceCulture);
            }
        }
        
        public static string SendVEL_AskForCheckABRG958 {
            get {
                return ResourceManager.GetString("SendVEL_AskForCheckABRG958", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap setlanguage {
            get {
                object obj = ResourceManager.GetObject("setlanguage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Shipping_AccountNameExists_UseCreatedYesNo {
            get {
                return ResourceManager.GetString("Shipping_AccountNameExists_UseCreatedYesNo", resourceCulture);
            }
        }
        
        public static string ShippingControl_MaxCheckingsText {
            get {
                return ResourceManager.GetString("ShippingControl_MaxCheckingsText", resourceCulture);
            }
        }
        
        public static string ShippingControl_SelectAllLeistungen {
            get {
                return ResourceManager.GetString("ShippingControl_SelectAllLeistungen", resourceCulture);
            }
        }
        
        public static string ShippingHistory_Searching_InProgress {
            get {
                return ResourceManager.GetString("ShippingHistory_Searching_InProgress", resourceCulture);
            }
        }
        
        public static string ShippingHistoryControl_DeleteAccount {
            get {
                return ResourceManager.GetString("ShippingHistoryControl_DeleteAccount", resourceCulture);
            }
        }
        
        public static string ShippingHistoryControl_RibbonDeleteName {
            get {
                return ResourceManager.GetString("ShippingHistoryControl_RibbonDeleteName", resourceCulture);
            }
        }
        
        public static string ShippingHistoryControl_SearchCriteriaNoLimitation {
            get {
                return ResourceManager.GetString("ShippingHistoryControl_SearchCriteriaNoLimitation", resourceCulture);
            }
        }
        
        public static string ShippingHistoryView_Cancelation {
            get {
                return ResourceManager.GetString("ShippingHistoryView_Cancelation", resourceCulture);
            }
        }
        
        public static string ShippingHistoryView_Caption {
            get {
                return ResourceManager.GetString("ShippingHistoryView_Caption", resourceCulture);
            }
        }
        
        public static string ShippingHistoryView_HeaderBirthday_Caption {
            get {
                return ResourceManager.GetString("ShippingHistoryView_HeaderBirthday_Caption", resourceCulture);
            }
        }
        
        public static string ShippingHistoryView_HeaderContract_Caption {
            get {
                return ResourceManager.GetString("ShippingHistoryView_HeaderContract_Caption", resourceCulture);
            }
        }
        
        public static string ShippingHistoryView_HeaderLeistung_Caption {
            get {
                return ResourceManager.GetString("ShippingHistoryView_HeaderLeistung_Caption", resourceCulture);
            }
        }
        
        public static string ShippingHistoryView_HeaderLeistungDate_Caption {
            get {
                return ResourceManager.GetString("ShippingHistoryView_HeaderLeistungDate_Caption", resourceCulture);
            }
        }
        
        public static string ShippingHistoryView_HeaderPatient_Caption {
            get {
                return ResourceManager.GetString("ShippingHistoryView_HeaderPatient_Caption", resourceCulture);
            }
        }
        
        public static string ShippingHistoryView_HeaderShippingKind_Caption {
            get {
                return ResourceManager.GetString("ShippingHistoryView_HeaderShippingKind_Caption", resourceCulture);
            }
        }
        
        public static string ShippingHistoryView_HeaderShippingStatus_Caption {
            get {
                return ResourceManager.GetString("ShippingHistoryView_HeaderShippingStatus_Caption", resourceCulture);
            }
        }
        
        public static string ShippingHistoryView_HeaderShippingTransferProtocol_Caption {
            get {
                return ResourceManager.GetString("ShippingHistoryView_HeaderShippingTransferProtocol_Caption", resourceCulture);
            }
        }
        
        public static string ShippingHistoryView_NoOfflineAccountSelected {
            get {
                return ResourceManager.GetString("ShippingHistoryView_NoOfflineAccountSelected", resourceCulture);
            }
        }
        
        public static string ShippingHistoryView_NoOnlineAccountSelected {
            get {
                return ResourceManager.GetString("ShippingHistoryView_NoOnlineAccountSelected", resourceCulture);
            }
        }
        
        public static string ShippingHistoryView_ShippingStatus_FileCreated {
            get {
                return ResourceManager.GetString("ShippingHistoryView_ShippingStatus_FileCreated", resourceCulture);
            }
        }
        
        public static string ShippingHistoryView_ShippingStatus_Sent {
            get {
                return ResourceManager.GetString("ShippingHistoryView_ShippingStatus_Sent", resourceCulture);
            }
        }
        
        public static string ShippingList_ErrorProtocol {
            get {
                return ResourceManager.GetString("ShippingList_ErrorProtocol", resourceCulture);
            }
        }
        
        public static string ShippingList_PrintHeader {
            get {
                return ResourceManager.GetString("ShippingList_PrintHeader", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_BirthDate {
            get {
                return ResourceManager.GetString("ShippingProtocol_BirthDate", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_CareProvider {
            get {
                return ResourceManager.GetString("ShippingProtocol_CareProvider", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_CentralPrintCaption {
            get {
                return ResourceManager.GetString("ShippingProtocol_CentralPrintCaption", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_CentralPrintItemDescription {
            get {
                return ResourceManager.GetString("ShippingProtocol_CentralPrintItemDescription", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_ContractName {
            get {
                return ResourceManager.GetString("ShippingProtocol_ContractName", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_CostCenter {
            get {
                return ResourceManager.GetString("ShippingProtocol_CostCenter", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_CreatedAt {
            get {
                return ResourceManager.GetString("ShippingProtocol_CreatedAt", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_DispatchState {
            get {
                return ResourceManager.GetString("ShippingProtocol_DispatchState", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_DispatchState_Shipped {
            get {
                return ResourceManager.GetString("ShippingProtocol_DispatchState_Shipped", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_DispatchType {
            get {
                return ResourceManager.GetString("ShippingProtocol_DispatchType", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_DispatchType_EShipping {
            get {
                return ResourceManager.GetString("ShippingProtocol_DispatchType_EShipping", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_DispatchType_Print {
            get {
                return ResourceManager.GetString("ShippingProtocol_DispatchType_Print", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_WeldelorMemberID {
            get {
                return ResourceManager.GetString("ShippingProtocol_WeldelorMemberID", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_InsuranceHolder {
            get {
                return ResourceManager.GetString("ShippingProtocol_InsuranceHolder", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_Leistung {
            get {
                return ResourceManager.GetString("ShippingProtocol_Leistung", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_LeistungDate {
            get {
                return ResourceManager.GetString("ShippingProtocol_LeistungDate", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_Number_Short {
            get {
                return ResourceManager.GetString("ShippingProtocol_Number_Short", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_Page {
            get {
                return ResourceManager.GetString("ShippingProtocol_Page", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_Patient {
            get {
                return ResourceManager.GetString("ShippingProtocol_Patient", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_Quarter {
            get {
                return ResourceManager.GetString("ShippingProtocol_Quarter", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_ReceiptID {
            get {
                return ResourceManager.GetString("ShippingProtocol_ReceiptID", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_SentToCentralPrint {
            get {
                return ResourceManager.GetString("ShippingProtocol_SentToCentralPrint", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_ShippingDate {
            get {
                return ResourceManager.GetString("ShippingProtocol_ShippingDate", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_ShippingProtocolFooter {
            get {
                return ResourceManager.GetString("ShippingProtocol_ShippingProtocolFooter", resourceCulture);
            }
        }
        
        public static string ShippingProtocol_ShippingProtocolHeader {
            get {
                return ResourceManager.GetString("ShippingProtocol_ShippingProtocolHeader", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap ShippingProtocolLogo {
            get {
                object obj = ResourceManager.GetObject("ShippingProtocolLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ShippingView_Accounting_InProgress {
            get {
                return ResourceManager.GetString("ShippingView_Accounting_InProgress", resourceCulture);
            }
        }
        
        public static string ShippingView_BGAccounting_InProgress {
            get {
                return ResourceManager.GetString("ShippingView_BGAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string ShippingView_BGIGeLAccounting_InProgress {
            get {
                return ResourceManager.GetString("ShippingView_BGIGeLAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string ShippingView_Caption {
            get {
                return ResourceManager.GetString("ShippingView_Caption", resourceCulture);
            }
        }
        
        public static string ShippingView_ErrorNoSpace {
            get {
                return ResourceManager.GetString("ShippingView_ErrorNoSpace", resourceCulture);
            }
        }
        
        public static string ShippingView_ErrorWhileSaving {
            get {
                return ResourceManager.GetString("ShippingView_ErrorWhileSaving", resourceCulture);
            }
        }
        
        public static string ShippingView_HeaderBirthday_Caption {
            get {
                return ResourceManager.GetString("ShippingView_HeaderBirthday_Caption", resourceCulture);
            }
        }
        
        public static string ShippingView_HeaderContract_Caption {
            get {
                return ResourceManager.GetString("ShippingView_HeaderContract_Caption", resourceCulture);
            }
        }
        
        public static string ShippingView_HeaderError_Caption {
            get {
                return ResourceManager.GetString("ShippingView_HeaderError_Caption", resourceCulture);
            }
        }
        
        public static string ShippingView_HeaderLeistung_Caption {
            get {
                return ResourceManager.GetString("ShippingView_HeaderLeistung_Caption", resourceCulture);
            }
        }
        
        public static string ShippingView_HeaderLeistungDate_Caption {
            get {
                return ResourceManager.GetString("ShippingView_HeaderLeistungDate_Caption", resourceCulture);
            }
        }
        
        public static string ShippingView_HeaderPatient_Caption {
            get {
                return ResourceManager.GetString("ShippingView_HeaderPatient_Caption", resourceCulture);
            }
        }
        
        public static string ShippingView_HeaderSchein_Caption {
            get {
                return ResourceManager.GetString("ShippingView_HeaderSchein_Caption", resourceCulture);
            }
        }
        
        public static string ShippingView_HeaderShippingKinds_Caption {
            get {
                return ResourceManager.GetString("ShippingView_HeaderShippingKinds_Caption", resourceCulture);
            }
        }
        
        public static string ShippingView_IGeLAccounting_InProgress {
            get {
                return ResourceManager.GetString("ShippingView_IGeLAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string ShippingView_LeistungenToAccount {
            get {
                return ResourceManager.GetString("ShippingView_LeistungenToAccount", resourceCulture);
            }
        }
        
        public static string ShippingView_NoLeistungSelected {
            get {
                return ResourceManager.GetString("ShippingView_NoLeistungSelected", resourceCulture);
            }
        }
        
        public static string ShippingView_PrivateAccounting_InProgress {
            get {
                return ResourceManager.GetString("ShippingView_PrivateAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string ShippingView_PrivateBGAccounting_InProgress {
            get {
                return ResourceManager.GetString("ShippingView_PrivateBGAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string ShippingView_PrivateBGIGeLAccounting_InProgress {
            get {
                return ResourceManager.GetString("ShippingView_PrivateBGIGeLAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string ShippingView_PrivateIGeLAccounting_InProgress {
            get {
                return ResourceManager.GetString("ShippingView_PrivateIGeLAccounting_InProgress", resourceCulture);
            }
        }
        
        public static string SpecialMessageVERE449 {
            get {
                return ResourceManager.GetString("SpecialMessageVERE449", resourceCulture);
            }
        }
        
        public static string SpecialMessageVERE918 {
            get {
                return ResourceManager.GetString("SpecialMessageVERE918", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap spelling {
            get {
                object obj = ResourceManager.GetObject("spelling", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap splittable {
            get {
                object obj = ResourceManager.GetObject("splittable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap splittableabove {
            get {
                object obj = ResourceManager.GetObject("splittableabove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap splittablebelow {
            get {
                object obj = ResourceManager.GetObject("splittablebelow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap splittablecells {
            get {
                object obj = ResourceManager.GetObject("splittablecells", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Statistic_MoreThanXMonth {
            get {
                return ResourceManager.GetString("Statistic_MoreThanXMonth", resourceCulture);
            }
        }
        
        public static string Status_ApplyForPhysicianAlternation {
            get {
                return ResourceManager.GetString("Status_ApplyForPhysicianAlternation", resourceCulture);
            }
        }
        
        public static string Status_Cancelled {
            get {
                return ResourceManager.GetString("Status_Cancelled", resourceCulture);
            }
        }
        
        public static string Status_Declined {
            get {
                return ResourceManager.GetString("Status_Declined", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Status_Future {
            get {
                object obj = ResourceManager.GetObject("Status_Future", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Status_Future_Info {
            get {
                return ResourceManager.GetString("Status_Future_Info", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Status_Past {
            get {
                object obj = ResourceManager.GetObject("Status_Past", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Status_Past_Info {
            get {
                return ResourceManager.GetString("Status_Past_Info", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Status_Present {
            get {
                object obj = ResourceManager.GetObject("Status_Present", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Status_Present_Info {
            get {
                return ResourceManager.GetString("Status_Present_Info", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap styledialog {
            get {
                object obj = ResourceManager.GetObject("styledialog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap table {
            get {
                object obj = ResourceManager.GetObject("table", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap tabledialog {
            get {
                object obj = ResourceManager.GetObject("tabledialog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap tablegridlines {
            get {
                object obj = ResourceManager.GetObject("tablegridlines", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap tabs {
            get {
                object obj = ResourceManager.GetObject("tabs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap textbaustein {
            get {
                object obj = ResourceManager.GetObject("textbaustein", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap textframe {
            get {
                object obj = ResourceManager.GetObject("textframe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string UI_Group_ID {
            get {
                return ResourceManager.GetString("UI_Group_ID", resourceCulture);
            }
        }
        
        public static string UI_Group_Participation {
            get {
                return ResourceManager.GetString("UI_Group_Participation", resourceCulture);
            }
        }
        
        public static string UI_Group_Policies {
            get {
                return ResourceManager.GetString("UI_Group_Policies", resourceCulture);
            }
        }
        
        public static string UI_Tab_ID {
            get {
                return ResourceManager.GetString("UI_Tab_ID", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap undo {
            get {
                object obj = ResourceManager.GetObject("undo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap VERAH_16 {
            get {
                object obj = ResourceManager.GetObject("VERAH_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap VERAH_32 {
            get {
                object obj = ResourceManager.GetObject("VERAH_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string VerifierError_NoAccountEntries {
            get {
                return ResourceManager.GetString("VerifierError_NoAccountEntries", resourceCulture);
            }
        }
        
        public static string VerifierError_NoWeldelorNumberLong {
            get {
                return ResourceManager.GetString("VerifierError_NoWeldelorNumberLong", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Vertrag_senden_16 {
            get {
                object obj = ResourceManager.GetObject("Vertrag_senden_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap VorEinschreibung_16 {
            get {
                object obj = ResourceManager.GetObject("VorEinschreibung_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string VorQuartaleSchliessen {
            get {
                return ResourceManager.GetString("VorQuartaleSchliessen", resourceCulture);
            }
        }
        
        public static string VSST1555_Assignable {
            get {
                return ResourceManager.GetString("VSST1555_Assignable", resourceCulture);
            }
        }
        
        public static string VSST1556_AlreadyAssigned {
            get {
                return ResourceManager.GetString("VSST1556_AlreadyAssigned", resourceCulture);
            }
        }
        
        public static string VSST1556_Assignable {
            get {
                return ResourceManager.GetString("VSST1556_Assignable", resourceCulture);
            }
        }
        
        public static string VSST1556_Error {
            get {
                return ResourceManager.GetString("VSST1556_Error", resourceCulture);
            }
        }
        
        public static string VSST1556_NoDiagnoses {
            get {
                return ResourceManager.GetString("VSST1556_NoDiagnoses", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap zoom {
            get {
                object obj = ResourceManager.GetObject("zoom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
