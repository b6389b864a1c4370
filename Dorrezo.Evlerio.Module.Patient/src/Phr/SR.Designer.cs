namespace Dorrezo.Evlerio.Module.Patient.Phr {
    /// <summary>
    ///  Eine stark typisierte Ressourcenklasse str. Lokalisierte Zeichenfolgen usw....
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio erstellt.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }
        /// <summary>
        ///  Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Patient.Phr.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für all
        ///  Ressourcenzuordnungssuchen unter Verwendung dieser stark typisierten Ressourcenklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string eABSentOBVINOR {
            get {
                return ResourceManager.GetString("eABSentOBVINOR", resourceCulture);
            }
        }

        internal static string eAUSentOBVINOR {
            get {
                return ResourceManager.GetString("eAUSentOBVINOR", resourceCulture);
            }
        }

        internal static string Email_Blank {
            get {
                return ResourceManager.GetString("Email_Blank", resourceCulture);
            }
        }
        
        internal static string Email_Comma_Blank {
            get {
                return ResourceManager.GetString("Email_Comma_Blank", resourceCulture);
            }
        }
        
        internal static string Email_New_Line {
            get {
                return ResourceManager.GetString("Email_New_Line", resourceCulture);
            }
        }
        
        internal static string FaV_ABRD1008 {
            get {
                return ResourceManager.GetString("FaV_ABRD1008", resourceCulture);
            }
        }
        
        internal static string FileAttachment {
            get {
                return ResourceManager.GetString("FileAttachment", resourceCulture);
            }
        }
        
        internal static string FilterAll {
            get {
                return ResourceManager.GetString("FilterAll", resourceCulture);
            }
        }
        
        internal static string FormularSent {
            get {
                return ResourceManager.GetString("FormularSent", resourceCulture);
            }
        }
        
        internal static string InvalidScheinError {
            get {
                return ResourceManager.GetString("InvalidScheinError", resourceCulture);
            }
        }
        
        internal static string InvalidScheinErrorHa {
            get {
                return ResourceManager.GetString("InvalidScheinErrorHa", resourceCulture);
            }
        }
        
        internal static string KeySearchChildWindowLeistungsketten {
            get {
                return ResourceManager.GetString("KeySearchChildWindowLeistungsketten", resourceCulture);
            }
        }
        
        internal static string Label_EMail_Date {
            get {
                return ResourceManager.GetString("Label_EMail_Date", resourceCulture);
            }
        }
        
        internal static string Label_EMail_Description {
            get {
                return ResourceManager.GetString("Label_EMail_Description", resourceCulture);
            }
        }
        
        internal static string Label_EMail_Type {
            get {
                return ResourceManager.GetString("Label_EMail_Type", resourceCulture);
            }
        }
        
        internal static string Label_EMail_User {
            get {
                return ResourceManager.GetString("Label_EMail_User", resourceCulture);
            }
        }
        
        internal static string Label_WordDoc_Date {
            get {
                return ResourceManager.GetString("Label_WordDoc_Date", resourceCulture);
            }
        }
        
        internal static string Label_WordDoc_Description {
            get {
                return ResourceManager.GetString("Label_WordDoc_Description", resourceCulture);
            }
        }
        
        internal static string Label_WordDoc_Type {
            get {
                return ResourceManager.GetString("Label_WordDoc_Type", resourceCulture);
            }
        }
        
        internal static string Label_WordDoc_User {
            get {
                return ResourceManager.GetString("Label_WordDoc_User", resourceCulture);
            }
        }
        
        internal static string LS_Error {
            get {
                return ResourceManager.GetString("LS_Error", resourceCulture);
            }
        }
        
        internal static string LS_Exported {
            get {
                return ResourceManager.GetString("LS_Exported", resourceCulture);
            }
        }
        
        internal static string LS_NotExportable {
            get {
                return ResourceManager.GetString("LS_NotExportable", resourceCulture);
            }
        }
        
        internal static string LS_Running {
            get {
                return ResourceManager.GetString("LS_Running", resourceCulture);
            }
        }
        
        internal static string LS_UpdateNotExportable {
            get {
                return ResourceManager.GetString("LS_UpdateNotExportable", resourceCulture);
            }
        }
        
        internal static string LS_UpdateRefused {
            get {
                return ResourceManager.GetString("LS_UpdateRefused", resourceCulture);
            }
        }
        
        internal static string Message_AskForCopyData {
            get {
                return ResourceManager.GetString("Message_AskForCopyData", resourceCulture);
            }
        }
        
        internal static string Message_BDT_Export_Error {
            get {
                return ResourceManager.GetString("Message_BDT_Export_Error", resourceCulture);
            }
        }
        
        internal static string Message_BDT_Export_Finished {
            get {
                return ResourceManager.GetString("Message_BDT_Export_Finished", resourceCulture);
            }
        }
        
        internal static string Message_ChooseValidEntryType {
            get {
                return ResourceManager.GetString("Message_ChooseValidEntryType", resourceCulture);
            }
        }
        
        internal static string Message_DatingForwardNotAllowed {
            get {
                return ResourceManager.GetString("Message_DatingForwardNotAllowed", resourceCulture);
            }
        }
        
        internal static string Message_Delete_Diagnosis_Delimiter {
            get {
                return ResourceManager.GetString("Message_Delete_Diagnosis_Delimiter", resourceCulture);
            }
        }
        
        internal static string Message_Delete_Diagnosis_Intro {
            get {
                return ResourceManager.GetString("Message_Delete_Diagnosis_Intro", resourceCulture);
            }
        }
        
        internal static string Message_Delete_Diagnosis_IntroSing {
            get {
                return ResourceManager.GetString("Message_Delete_Diagnosis_IntroSing", resourceCulture);
            }
        }
        
        internal static string Message_Delete_Dunnings {
            get {
                return ResourceManager.GetString("Message_Delete_Dunnings", resourceCulture);
            }
        }
        
        internal static string Message_Delete_Info {
            get {
                return ResourceManager.GetString("Message_Delete_Info", resourceCulture);
            }
        }
        
        internal static string Message_Delete_InfoSing {
            get {
                return ResourceManager.GetString("Message_Delete_InfoSing", resourceCulture);
            }
        }
        
        internal static string Message_Delete_Invoices {
            get {
                return ResourceManager.GetString("Message_Delete_Invoices", resourceCulture);
            }
        }
        
        internal static string Message_Delete_PracticeFeeLeistung {
            get {
                return ResourceManager.GetString("Message_Delete_PracticeFeeLeistung", resourceCulture);
            }
        }
        
        internal static string Message_Delete_Question {
            get {
                return ResourceManager.GetString("Message_Delete_Question", resourceCulture);
            }
        }
        
        internal static string Message_Delete_QuestionSing {
            get {
                return ResourceManager.GetString("Message_Delete_QuestionSing", resourceCulture);
            }
        }
        
        internal static string Message_DMP {
            get {
                return ResourceManager.GetString("Message_DMP", resourceCulture);
            }
        }
        
        internal static string Message_DOC_Export_Error {
            get {
                return ResourceManager.GetString("Message_DOC_Export_Error", resourceCulture);
            }
        }
        
        internal static string Message_DOC_Export_Finished {
            get {
                return ResourceManager.GetString("Message_DOC_Export_Finished", resourceCulture);
            }
        }
        
        internal static string Message_Email_Export_Error {
            get {
                return ResourceManager.GetString("Message_Email_Export_Error", resourceCulture);
            }
        }
        
        internal static string Message_Email_Export_Finished {
            get {
                return ResourceManager.GetString("Message_Email_Export_Finished", resourceCulture);
            }
        }
        
        internal static string Message_EmptyEntryText_EditCancel {
            get {
                return ResourceManager.GetString("Message_EmptyEntryText_EditCancel", resourceCulture);
            }
        }
        
        internal static string Message_EntriesNotDeleted {
            get {
                return ResourceManager.GetString("Message_EntriesNotDeleted", resourceCulture);
            }
        }
        
        internal static string Message_ExportFileName_Error {
            get {
                return ResourceManager.GetString("Message_ExportFileName_Error", resourceCulture);
            }
        }
        
        internal static string Message_File_Import_Error {
            get {
                return ResourceManager.GetString("Message_File_Import_Error", resourceCulture);
            }
        }
        
        internal static string Message_GDT_Import_Error {
            get {
                return ResourceManager.GetString("Message_GDT_Import_Error", resourceCulture);
            }
        }
        
        internal static string Message_HaAdvice {
            get {
                return ResourceManager.GetString("Message_HaAdvice", resourceCulture);
            }
        }
        
        internal static string Message_PDF_Export_Error {
            get {
                return ResourceManager.GetString("Message_PDF_Export_Error", resourceCulture);
            }
        }
        
        internal static string Message_PDF_Export_Finished {
            get {
                return ResourceManager.GetString("Message_PDF_Export_Finished", resourceCulture);
            }
        }
        
        internal static string Message_ProgramNotFound {
            get {
                return ResourceManager.GetString("Message_ProgramNotFound", resourceCulture);
            }
        }
        
        internal static string MessageDeleteAccountedIvLeistungen {
            get {
                return ResourceManager.GetString("MessageDeleteAccountedIvLeistungen", resourceCulture);
            }
        }
        
        internal static string PhrColumnBehandler {
            get {
                return ResourceManager.GetString("PhrColumnBehandler", resourceCulture);
            }
        }
        
        internal static string PhrColumnBenutzer {
            get {
                return ResourceManager.GetString("PhrColumnBenutzer", resourceCulture);
            }
        }
        
        internal static string PhrColumnColorMarker {
            get {
                return ResourceManager.GetString("PhrColumnColorMarker", resourceCulture);
            }
        }
        
        internal static string PhrColumnCostCenter {
            get {
                return ResourceManager.GetString("PhrColumnCostCenter", resourceCulture);
            }
        }
        
        internal static string PhrColumnSchein {
            get {
                return ResourceManager.GetString("PhrColumnSchein", resourceCulture);
            }
        }
        
        internal static string PhrGDTProgramNotFound {
            get {
                return ResourceManager.GetString("PhrGDTProgramNotFound", resourceCulture);
            }
        }
        
        internal static string PhrGDTProgramNotFound2 {
            get {
                return ResourceManager.GetString("PhrGDTProgramNotFound2", resourceCulture);
            }
        }
        
        internal static string PhrGroupByDescriptionQuarter {
            get {
                return ResourceManager.GetString("PhrGroupByDescriptionQuarter", resourceCulture);
            }
        }
        
        internal static string PhrGroupByDescriptionWeek {
            get {
                return ResourceManager.GetString("PhrGroupByDescriptionWeek", resourceCulture);
            }
        }
        
        internal static string PhrGroupMultipleEntries {
            get {
                return ResourceManager.GetString("PhrGroupMultipleEntries", resourceCulture);
            }
        }
        
        internal static string PhrGroupSingleEntry {
            get {
                return ResourceManager.GetString("PhrGroupSingleEntry", resourceCulture);
            }
        }
        
        internal static string PhrHeaderCareProvider {
            get {
                return ResourceManager.GetString("PhrHeaderCareProvider", resourceCulture);
            }
        }
        
        internal static string PhrHeaderColorMarker {
            get {
                return ResourceManager.GetString("PhrHeaderColorMarker", resourceCulture);
            }
        }
        
        internal static string PhrHeaderCostCenterName {
            get {
                return ResourceManager.GetString("PhrHeaderCostCenterName", resourceCulture);
            }
        }
        
        internal static string PhrHeaderDetailTextLong {
            get {
                return ResourceManager.GetString("PhrHeaderDetailTextLong", resourceCulture);
            }
        }
        
        internal static string PhrHeaderIdEntryType {
            get {
                return ResourceManager.GetString("PhrHeaderIdEntryType", resourceCulture);
            }
        }
        
        internal static string PhrHeaderIsSelected {
            get {
                return ResourceManager.GetString("PhrHeaderIsSelected", resourceCulture);
            }
        }
        
        internal static string PhrHeaderSchein {
            get {
                return ResourceManager.GetString("PhrHeaderSchein", resourceCulture);
            }
        }
        
        internal static string PhrHeaderStartTime {
            get {
                return ResourceManager.GetString("PhrHeaderStartTime", resourceCulture);
            }
        }
        
        internal static string PhrHeaderUserUpdated {
            get {
                return ResourceManager.GetString("PhrHeaderUserUpdated", resourceCulture);
            }
        }
        
        internal static string PhrOptionPage_DefaultBdtFileName {
            get {
                return ResourceManager.GetString("PhrOptionPage_DefaultBdtFileName", resourceCulture);
            }
        }
        
        internal static string PhrOptionPage_ExportFolderWrong {
            get {
                return ResourceManager.GetString("PhrOptionPage_ExportFolderWrong", resourceCulture);
            }
        }
        
        internal static string PhrOptionPage_SelectExportFolder {
            get {
                return ResourceManager.GetString("PhrOptionPage_SelectExportFolder", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_AmbulanteBehandlungShort {
            get {
                return ResourceManager.GetString("UcFilterGrid_AmbulanteBehandlungShort", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_AttachedDiagnoses {
            get {
                return ResourceManager.GetString("UcFilterGrid_AttachedDiagnoses", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_AttachedDiagnosis {
            get {
                return ResourceManager.GetString("UcFilterGrid_AttachedDiagnosis", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_AttachedDiagnosis_DatumEnd {
            get {
                return ResourceManager.GetString("UcFilterGrid_AttachedDiagnosis_DatumEnd", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_AttachedDiagnosis_DatumStart {
            get {
                return ResourceManager.GetString("UcFilterGrid_AttachedDiagnosis_DatumStart", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_AttachedDiagnosisSingleLineEnd {
            get {
                return ResourceManager.GetString("UcFilterGrid_AttachedDiagnosisSingleLineEnd", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_AttachedDiagnosisSingleLineLimiter {
            get {
                return ResourceManager.GetString("UcFilterGrid_AttachedDiagnosisSingleLineLimiter", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_AttachedDiagnosisSingleLineStart {
            get {
                return ResourceManager.GetString("UcFilterGrid_AttachedDiagnosisSingleLineStart", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_BelegaerztlicheBehandlungShort {
            get {
                return ResourceManager.GetString("UcFilterGrid_BelegaerztlicheBehandlungShort", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_BGShort {
            get {
                return ResourceManager.GetString("UcFilterGrid_BGShort", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_CommunicationScheinShort {
            get {
                return ResourceManager.GetString("UcFilterGrid_CommunicationScheinShort", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_DeleteApptProtocol {
            get {
                return ResourceManager.GetString("UcFilterGrid_DeleteApptProtocol", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_DeleteEntryFailed {
            get {
                return ResourceManager.GetString("UcFilterGrid_DeleteEntryFailed", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_DeleteOfFirstTTEntryForbidden {
            get {
                return ResourceManager.GetString("UcFilterGrid_DeleteOfFirstTTEntryForbidden", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_DeleteTagtrennLeistung {
            get {
                return ResourceManager.GetString("UcFilterGrid_DeleteTagtrennLeistung", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_DeleteTagtrennungFailed {
            get {
                return ResourceManager.GetString("UcFilterGrid_DeleteTagtrennungFailed", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_DeleteVEL {
            get {
                return ResourceManager.GetString("UcFilterGrid_DeleteVEL", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_DeleteWarning {
            get {
                return ResourceManager.GetString("UcFilterGrid_DeleteWarning", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_FormNotExistsForDelete {
            get {
                return ResourceManager.GetString("UcFilterGrid_FormNotExistsForDelete", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_FormNotExistsForEdit {
            get {
                return ResourceManager.GetString("UcFilterGrid_FormNotExistsForEdit", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_HiddenColumns_Key {
            get {
                return ResourceManager.GetString("UcFilterGrid_HiddenColumns_Key", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_IGelScheinShort {
            get {
                return ResourceManager.GetString("UcFilterGrid_IGelScheinShort", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_IvScheinShort {
            get {
                return ResourceManager.GetString("UcFilterGrid_IvScheinShort", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_KostenerstattungShort {
            get {
                return ResourceManager.GetString("UcFilterGrid_KostenerstattungShort", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_NoSchein {
            get {
                return ResourceManager.GetString("UcFilterGrid_NoSchein", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_NoSelectedEntriesToExport {
            get {
                return ResourceManager.GetString("UcFilterGrid_NoSelectedEntriesToExport", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_NotfallShort {
            get {
                return ResourceManager.GetString("UcFilterGrid_NotfallShort", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_PatientClusterCycleCheckFailed {
            get {
                return ResourceManager.GetString("UcFilterGrid_PatientClusterCycleCheckFailed", resourceCulture);
            }
        }
        
        internal static string UCFilterGrid_PatientReceiptNotHere {
            get {
                return ResourceManager.GetString("UCFilterGrid_PatientReceiptNotHere", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_PermanentScheinDiagnosisAlreadyAccounted {
            get {
                return ResourceManager.GetString("UcFilterGrid_PermanentScheinDiagnosisAlreadyAccounted", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_PrivatScheinShort {
            get {
                return ResourceManager.GetString("UcFilterGrid_PrivatScheinShort", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_ScheinValidMessage {
            get {
                return ResourceManager.GetString("UcFilterGrid_ScheinValidMessage", resourceCulture);
            }
        }
        
        internal static string UcFilterGrid_UeberweisungShort {
            get {
                return ResourceManager.GetString("UcFilterGrid_UeberweisungShort", resourceCulture);
            }
        }
        
        internal static string UcPatientRecord_Filter {
            get {
                return ResourceManager.GetString("UcPatientRecord_Filter", resourceCulture);
            }
        }
        
        internal static string WordDoc_New_Line {
            get {
                return ResourceManager.GetString("WordDoc_New_Line", resourceCulture);
            }
        }
    }
}
