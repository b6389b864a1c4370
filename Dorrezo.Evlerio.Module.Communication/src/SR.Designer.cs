namespace Dorrezo.Evlerio.Module.Communication
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Communication.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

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

        internal static string AllLSEntriesAlreadyExist {
            get {
                return ResourceManager.GetString("AllLSEntriesAlreadyExist", resourceCulture);
            }
        }

        internal static string AsyncImportStartMessage {
            get {
                return ResourceManager.GetString("AsyncImportStartMessage", resourceCulture);
            }
        }

        internal static string AuthListDialog_AuthBegin {
            get {
                return ResourceManager.GetString("AuthListDialog_AuthBegin", resourceCulture);
            }
        }

        internal static string AuthListDialog_AuthEnd {
            get {
                return ResourceManager.GetString("AuthListDialog_AuthEnd", resourceCulture);
            }
        }

        internal static string AuthListDialog_Profile {
            get {
                return ResourceManager.GetString("AuthListDialog_Profile", resourceCulture);
            }
        }

        internal static string AuthorizationProfile_Friend {
            get {
                return ResourceManager.GetString("AuthorizationProfile_Friend", resourceCulture);
            }
        }

        internal static string AuthorizationProfile_Gatekeeper {
            get {
                return ResourceManager.GetString("AuthorizationProfile_Gatekeeper", resourceCulture);
            }
        }

        internal static string AuthorizationProfile_MedicalProfessional {
            get {
                return ResourceManager.GetString("AuthorizationProfile_MedicalProfessional", resourceCulture);
            }
        }

        internal static string AuthorizationProfile_Pharamacist {
            get {
                return ResourceManager.GetString("AuthorizationProfile_Pharamacist", resourceCulture);
            }
        }

        internal static string AuthorizationProfile_Unknown {
            get {
                return ResourceManager.GetString("AuthorizationProfile_Unknown", resourceCulture);
            }
        }

        internal static string CommandList_Connector_Caption {
            get {
                return ResourceManager.GetString("CommandList_Connector_Caption", resourceCulture);
            }
        }

        internal static string CommandList_Connector_Category {
            get {
                return ResourceManager.GetString("CommandList_Connector_Category", resourceCulture);
            }
        }

        internal static string CommandList_Connector_TooltipText {
            get {
                return ResourceManager.GetString("CommandList_Connector_TooltipText", resourceCulture);
            }
        }

        internal static string CommandList_Generic_EmergencyDataSet {
            get {
                return ResourceManager.GetString("CommandList_Generic_EmergencyDataSet", resourceCulture);
            }
        }

        internal static string CommandList_Generic_List_AuthorizationManagement {
            get {
                return ResourceManager.GetString("CommandList_Generic_List_AuthorizationManagement", resourceCulture);
            }
        }

        internal static string CommandList_Generic_List_CreateAuthorizationManagement {
            get {
                return ResourceManager.GetString("CommandList_Generic_List_CreateAuthorizationManagement", resourceCulture);
            }
        }

        internal static string CommandList_Generic_List_ListAuthorizationManagement {
            get {
                return ResourceManager.GetString("CommandList_Generic_List_ListAuthorizationManagement", resourceCulture);
            }
        }

        internal static string CommandList_LifeSensor_Caption {
            get {
                return ResourceManager.GetString("CommandList_LifeSensor_Caption", resourceCulture);
            }
        }

        internal static string CommandList_LifeSensor_Category {
            get {
                return ResourceManager.GetString("CommandList_LifeSensor_Category", resourceCulture);
            }
        }

        internal static string CommandList_LifeSensor_TooltipText {
            get {
                return ResourceManager.GetString("CommandList_LifeSensor_TooltipText", resourceCulture);
            }
        }

        internal static string CommandList_RemovePhr {
            get {
                return ResourceManager.GetString("CommandList_RemovePhr", resourceCulture);
            }
        }

        internal static string Communication_Connector_AccessCard {
            get {
                return ResourceManager.GetString("Communication_Connector_AccessCard", resourceCulture);
            }
        }

        internal static string Communication_Connector_AccessLifeSensor {
            get {
                return ResourceManager.GetString("Communication_Connector_AccessLifeSensor", resourceCulture);
            }
        }

        internal static string Communication_Connector_CardReaderTest_Failed {
            get {
                return ResourceManager.GetString("Communication_Connector_CardReaderTest_Failed", resourceCulture);
            }
        }

        internal static string Communication_Connector_CardReaderTest_Succeeded {
            get {
                return ResourceManager.GetString("Communication_Connector_CardReaderTest_Succeeded", resourceCulture);
            }
        }

        internal static string Communication_Connector_CheckCards {
            get {
                return ResourceManager.GetString("Communication_Connector_CheckCards", resourceCulture);
            }
        }

        internal static string Communication_Connector_ConnectorTest_Checking {
            get {
                return ResourceManager.GetString("Communication_Connector_ConnectorTest_Checking", resourceCulture);
            }
        }

        internal static string Communication_Connector_ConnectorTest_Failed {
            get {
                return ResourceManager.GetString("Communication_Connector_ConnectorTest_Failed", resourceCulture);
            }
        }

        internal static string Communication_Connector_ConnectorTest_Succeeded {
            get {
                return ResourceManager.GetString("Communication_Connector_ConnectorTest_Succeeded", resourceCulture);
            }
        }

        internal static string Communication_Connector_EhcOnlineStatus_UseEHC {
            get {
                return ResourceManager.GetString("Communication_Connector_EhcOnlineStatus_UseEHC", resourceCulture);
            }
        }

        internal static string Communication_Connector_Exception {
            get {
                return ResourceManager.GetString("Communication_Connector_Exception", resourceCulture);
            }
        }

        internal static string Communication_Connector_FillPerson_Profession_Admin {
            get {
                return ResourceManager.GetString("Communication_Connector_FillPerson_Profession_Admin", resourceCulture);
            }
        }

        internal static string Communication_Connector_FillPerson_Profession_Assistant {
            get {
                return ResourceManager.GetString("Communication_Connector_FillPerson_Profession_Assistant", resourceCulture);
            }
        }

        internal static string Communication_Connector_FillPerson_Profession_Doctor {
            get {
                return ResourceManager.GetString("Communication_Connector_FillPerson_Profession_Doctor", resourceCulture);
            }
        }

        internal static string Communication_Connector_NoConnection {
            get {
                return ResourceManager.GetString("Communication_Connector_NoConnection", resourceCulture);
            }
        }

        internal static string Communication_Connector_NoEHC {
            get {
                return ResourceManager.GetString("Communication_Connector_NoEHC", resourceCulture);
            }
        }

        internal static string Communication_Connector_NoHPC {
            get {
                return ResourceManager.GetString("Communication_Connector_NoHPC", resourceCulture);
            }
        }

        internal static string Communication_Connector_NoHPCandEHC {
            get {
                return ResourceManager.GetString("Communication_Connector_NoHPCandEHC", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Check {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Check", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Check_Invalid {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Check_Invalid", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Check_Valid {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Check_Valid", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Delete {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Delete", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Delete_Ask {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Delete_Ask", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Delete_Failure {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Delete_Failure", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Delete_Success {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Delete_Success", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_DeleteOrphans {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_DeleteOrphans", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_DeleteOrphans_None {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_DeleteOrphans_None", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_DeleteOrphans_Success {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_DeleteOrphans_Success", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Dispense {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Dispense", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Dispense_Ask {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Dispense_Ask", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Dispense_Failure {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Dispense_Failure", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Dispense_Success {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Dispense_Success", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Read {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Read", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Read_DisplayDialog_Title {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Read_DisplayDialog_Title", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Read_Failure {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Read_Failure", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Read_Success {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Read_Success", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Select_MultiPrescription {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Select_MultiPrescription", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Select_SinglePrescription {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Select_SinglePrescription", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Select_SinglePrescription_Only {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Select_SinglePrescription_Only", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Write {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Write", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Write_AttachmentDescription {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Write_AttachmentDescription", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Write_AttachmentFilename {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Write_AttachmentFilename", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Write_AttachmentWriteError {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Write_AttachmentWriteError", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Write_Failure {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Write_Failure", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Write_NoOpenPrescription {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Write_NoOpenPrescription", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Write_Success {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Write_Success", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Write_Unsupported_Additive_Comment {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Write_Unsupported_Additive_Comment", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Write_Unsupported_ClincConsuable_Comment {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Write_Unsupported_ClincConsuable_Comment", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Write_Unsupported_Question_1 {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Write_Unsupported_Question_1", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Write_Unsupported_Question_N {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Write_Unsupported_Question_N", resourceCulture);
            }
        }

        internal static string Communication_Connector_Prescription_Write_Unsupported_ReasonRequested_Comment {
            get {
                return ResourceManager.GetString("Communication_Connector_Prescription_Write_Unsupported_ReasonRequested_Comment", resourceCulture);
            }
        }

        internal static string Communication_Connector_ReadCertificate {
            get {
                return ResourceManager.GetString("Communication_Connector_ReadCertificate", resourceCulture);
            }
        }

        internal static string Communication_Connector_ReadContractData {
            get {
                return ResourceManager.GetString("Communication_Connector_ReadContractData", resourceCulture);
            }
        }

        internal static string Communication_Connector_ReadInsurantStatus_CardUpToDate_False {
            get {
                return ResourceManager.GetString("Communication_Connector_ReadInsurantStatus_CardUpToDate_False", resourceCulture);
            }
        }

        internal static string Communication_Connector_ReadInsurantStatus_CardUpToDate_True {
            get {
                return ResourceManager.GetString("Communication_Connector_ReadInsurantStatus_CardUpToDate_True", resourceCulture);
            }
        }

        internal static string Communication_Connector_ReadInsurantStatus_FromEHC {
            get {
                return ResourceManager.GetString("Communication_Connector_ReadInsurantStatus_FromEHC", resourceCulture);
            }
        }

        internal static string Communication_Connector_ReadInsurantStatus_FromServer {
            get {
                return ResourceManager.GetString("Communication_Connector_ReadInsurantStatus_FromServer", resourceCulture);
            }
        }

        internal static string Communication_Connector_ReadPrescriptionInfos {
            get {
                return ResourceManager.GetString("Communication_Connector_ReadPrescriptionInfos", resourceCulture);
            }
        }

        internal static string Communication_Connector_TrustedViewer_DoAbort {
            get {
                return ResourceManager.GetString("Communication_Connector_TrustedViewer_DoAbort", resourceCulture);
            }
        }

        internal static string Communication_Connector_TrustedViewerAbort {
            get {
                return ResourceManager.GetString("Communication_Connector_TrustedViewerAbort", resourceCulture);
            }
        }

        internal static string Communication_Connector_UseChanged_ApplicationNeedsRestart {
            get {
                return ResourceManager.GetString("Communication_Connector_UseChanged_ApplicationNeedsRestart", resourceCulture);
            }
        }

        internal static string Communication_Generic_ArgumentNullContinue {
            get {
                return ResourceManager.GetString("Communication_Generic_ArgumentNullContinue", resourceCulture);
            }
        }

        internal static string Communication_Generic_Connector_Message {
            get {
                return ResourceManager.GetString("Communication_Generic_Connector_Message", resourceCulture);
            }
        }

        internal static string Communication_Generic_EmergencyDataSetView {
            get {
                return ResourceManager.GetString("Communication_Generic_EmergencyDataSetView", resourceCulture);
            }
        }

        internal static string Communication_Generic_LengthyOperation_LifeSensor {
            get {
                return ResourceManager.GetString("Communication_Generic_LengthyOperation_LifeSensor", resourceCulture);
            }
        }

        internal static string Communication_Generic_LifeSensorError_Message {
            get {
                return ResourceManager.GetString("Communication_Generic_LifeSensorError_Message", resourceCulture);
            }
        }

        internal static string Communication_Generic_LifeSensorError_Title {
            get {
                return ResourceManager.GetString("Communication_Generic_LifeSensorError_Title", resourceCulture);
            }
        }

        internal static string Communication_Generic_List_CancelRegStatus {
            get {
                return ResourceManager.GetString("Communication_Generic_List_CancelRegStatus", resourceCulture);
            }
        }

        internal static string Communication_Generic_List_Connector_OnlineStatus {
            get {
                return ResourceManager.GetString("Communication_Generic_List_Connector_OnlineStatus", resourceCulture);
            }
        }

        internal static string Communication_Generic_List_Connector_ShowPrescription {
            get {
                return ResourceManager.GetString("Communication_Generic_List_Connector_ShowPrescription", resourceCulture);
            }
        }

        internal static string Communication_Generic_List_Connector_WritePrescription {
            get {
                return ResourceManager.GetString("Communication_Generic_List_Connector_WritePrescription", resourceCulture);
            }
        }

        internal static string Communication_Generic_List_DocumentExport {
            get {
                return ResourceManager.GetString("Communication_Generic_List_DocumentExport", resourceCulture);
            }
        }

        internal static string Communication_Generic_List_DocumentImport {
            get {
                return ResourceManager.GetString("Communication_Generic_List_DocumentImport", resourceCulture);
            }
        }

        internal static string Communication_Generic_List_HealthRecordCreate {
            get {
                return ResourceManager.GetString("Communication_Generic_List_HealthRecordCreate", resourceCulture);
            }
        }

        internal static string Communication_Generic_List_HealthRecordFind {
            get {
                return ResourceManager.GetString("Communication_Generic_List_HealthRecordFind", resourceCulture);
            }
        }

        internal static string Communication_Generic_List_LifeSensorExport {
            get {
                return ResourceManager.GetString("Communication_Generic_List_LifeSensorExport", resourceCulture);
            }
        }

        internal static string Communication_Generic_List_LifeSensorImport {
            get {
                return ResourceManager.GetString("Communication_Generic_List_LifeSensorImport", resourceCulture);
            }
        }

        internal static string Communication_Generic_List_MedicalBaseData {
            get {
                return ResourceManager.GetString("Communication_Generic_List_MedicalBaseData", resourceCulture);
            }
        }

        internal static string Communication_Generic_List_MedicationExport {
            get {
                return ResourceManager.GetString("Communication_Generic_List_MedicationExport", resourceCulture);
            }
        }

        internal static string Communication_Generic_List_MedicationImport {
            get {
                return ResourceManager.GetString("Communication_Generic_List_MedicationImport", resourceCulture);
            }
        }

        internal static string Communication_Generic_List_RegStatus {
            get {
                return ResourceManager.GetString("Communication_Generic_List_RegStatus", resourceCulture);
            }
        }

        internal static string Communication_Generic_MissingPatientMapping_Message {
            get {
                return ResourceManager.GetString("Communication_Generic_MissingPatientMapping_Message", resourceCulture);
            }
        }

        internal static string Communication_Generic_MissingPatientMapping_Title {
            get {
                return ResourceManager.GetString("Communication_Generic_MissingPatientMapping_Title", resourceCulture);
            }
        }

        internal static string Communication_Generic_MissingRequiredParameters_Message {
            get {
                return ResourceManager.GetString("Communication_Generic_MissingRequiredParameters_Message", resourceCulture);
            }
        }

        internal static string Communication_Generic_MissingRequiredParameters_Message_Question {
            get {
                return ResourceManager.GetString("Communication_Generic_MissingRequiredParameters_Message_Question", resourceCulture);
            }
        }

        internal static string Communication_Generic_PlatformException {
            get {
                return ResourceManager.GetString("Communication_Generic_PlatformException", resourceCulture);
            }
        }

        internal static string Communication_Generic_RequireSDKVersion {
            get {
                return ResourceManager.GetString("Communication_Generic_RequireSDKVersion", resourceCulture);
            }
        }

        internal static string Communication_Generic_SecurityException_AskForGrantAuthorizationDialog_Question {
            get {
                return ResourceManager.GetString("Communication_Generic_SecurityException_AskForGrantAuthorizationDialog_Question" +
                        "", resourceCulture);
            }
        }

        internal static string Communication_Generic_SecurityException_Message {
            get {
                return ResourceManager.GetString("Communication_Generic_SecurityException_Message", resourceCulture);
            }
        }

        internal static string Communication_LaodDataFromCache {
            get {
                return ResourceManager.GetString("Communication_LaodDataFromCache", resourceCulture);
            }
        }

        internal static string Communication_LifeSensor_NoMapping {
            get {
                return ResourceManager.GetString("Communication_LifeSensor_NoMapping", resourceCulture);
            }
        }

        internal static string Communication_LifeSensor_NoMappingAutomatic {
            get {
                return ResourceManager.GetString("Communication_LifeSensor_NoMappingAutomatic", resourceCulture);
            }
        }

        internal static string CommunicationStateCompleted {
            get {
                return ResourceManager.GetString("CommunicationStateCompleted", resourceCulture);
            }
        }

        internal static string CommunicationStateFailed {
            get {
                return ResourceManager.GetString("CommunicationStateFailed", resourceCulture);
            }
        }

        internal static string CommunicationStateRunning {
            get {
                return ResourceManager.GetString("CommunicationStateRunning", resourceCulture);
            }
        }

        internal static string ConnectorOptionPage_MissingRequirementField_ConnectorIP {
            get {
                return ResourceManager.GetString("ConnectorOptionPage_MissingRequirementField_ConnectorIP", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_ContractDeliveredByEmail {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_ContractDeliveredByEmail", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_ContractDeliveredBySnailMail {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_ContractDeliveredBySnailMail", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_ContractPrinted {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_ContractPrinted", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_CreateScheinFirst {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_CreateScheinFirst", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_DocumentChannel_Email {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_DocumentChannel_Email", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_DocumentChannel_Post {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_DocumentChannel_Post", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_DocumentChannel_PostalAlternative {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_DocumentChannel_PostalAlternative", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_DocumentChannel_PostalContract {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_DocumentChannel_PostalContract", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_DocumentChannel_Print {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_DocumentChannel_Print", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_DocumentChannelEmail_IncompleteAddress {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_DocumentChannelEmail_IncompleteAddress", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_DocumentChannelEmail_NoEmailAddress {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_DocumentChannelEmail_NoEmailAddress", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_ErrorCreation_Message {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_ErrorCreation_Message", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_Exception {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_Exception", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_HealthRecordAlreadyMapped_Message {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_HealthRecordAlreadyMapped_Message", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_HealthRecordAlreadyMapped_Title {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_HealthRecordAlreadyMapped_Title", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_UpdateLocalPatientData {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_UpdateLocalPatientData", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_UpdateLocalPatientData_Email {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_UpdateLocalPatientData_Email", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_UserMappingAlreadyExists_Message {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_UserMappingAlreadyExists_Message", resourceCulture);
            }
        }

        internal static string CreateHealthRecordDialog_UserMappingAlreadyExists_Title {
            get {
                return ResourceManager.GetString("CreateHealthRecordDialog_UserMappingAlreadyExists_Title", resourceCulture);
            }
        }

        internal static string DiagnosisDetailView_State_Current {
            get {
                return ResourceManager.GetString("DiagnosisDetailView_State_Current", resourceCulture);
            }
        }

        internal static string DiagnosisDetailView_State_Past {
            get {
                return ResourceManager.GetString("DiagnosisDetailView_State_Past", resourceCulture);
            }
        }

        internal static string DisplayCertificateDialog_CannotAccessCertificate {
            get {
                return ResourceManager.GetString("DisplayCertificateDialog_CannotAccessCertificate", resourceCulture);
            }
        }

        internal static string DocumentExchange_OnlyInRecordCard_Message {
            get {
                return ResourceManager.GetString("DocumentExchange_OnlyInRecordCard_Message", resourceCulture);
            }
        }

        internal static string DocumentExchange_OnlyInRecordCard_Title {
            get {
                return ResourceManager.GetString("DocumentExchange_OnlyInRecordCard_Title", resourceCulture);
            }
        }

        internal static string DocumentExportDialog_Error_SaveDocument_Message {
            get {
                return ResourceManager.GetString("DocumentExportDialog_Error_SaveDocument_Message", resourceCulture);
            }
        }

        internal static string DocumentExportDialog_NoSelectedEntries {
            get {
                return ResourceManager.GetString("DocumentExportDialog_NoSelectedEntries", resourceCulture);
            }
        }

        internal static string DocumentExportDialog_NoSelectedPatientRecordEntries_Message {
            get {
                return ResourceManager.GetString("DocumentExportDialog_NoSelectedPatientRecordEntries_Message", resourceCulture);
            }
        }

        internal static string DocumentExportDialog_NoSelectedPatientRecordEntries_Title {
            get {
                return ResourceManager.GetString("DocumentExportDialog_NoSelectedPatientRecordEntries_Title", resourceCulture);
            }
        }

        internal static string DocumentExportDialog_Title {
            get {
                return ResourceManager.GetString("DocumentExportDialog_Title", resourceCulture);
            }
        }

        internal static string DocumentExportPdfMaker_Exception_IncludingImage {
            get {
                return ResourceManager.GetString("DocumentExportPdfMaker_Exception_IncludingImage", resourceCulture);
            }
        }

        internal static string DocumentExportPdfMaker_Exception_IncludingPdf {
            get {
                return ResourceManager.GetString("DocumentExportPdfMaker_Exception_IncludingPdf", resourceCulture);
            }
        }

        internal static string DocumentExportPdfMaker_Exception_IncludingText {
            get {
                return ResourceManager.GetString("DocumentExportPdfMaker_Exception_IncludingText", resourceCulture);
            }
        }

        internal static string DocumentExportPdfMaker_Exception_ObjectNotFound {
            get {
                return ResourceManager.GetString("DocumentExportPdfMaker_Exception_ObjectNotFound", resourceCulture);
            }
        }

        internal static string DocumentExportPdfMaker_Headline {
            get {
                return ResourceManager.GetString("DocumentExportPdfMaker_Headline", resourceCulture);
            }
        }

        internal static string DocumentExportPdfMaker_HypertoniaCreationOfVirtualPrinterFailed {
            get {
                return ResourceManager.GetString("DocumentExportPdfMaker_HypertoniaCreationOfVirtualPrinterFailed", resourceCulture);
            }
        }

        internal static string DocumentExportPdfMaker_IncludeTextFile {
            get {
                return ResourceManager.GetString("DocumentExportPdfMaker_IncludeTextFile", resourceCulture);
            }
        }

        internal static string DocumentExportPdfMaker_PatientRecordEntry_Description {
            get {
                return ResourceManager.GetString("DocumentExportPdfMaker_PatientRecordEntry_Description", resourceCulture);
            }
        }

        internal static string DocumentExportPdfMaker_PatientRecordEntry_Typ {
            get {
                return ResourceManager.GetString("DocumentExportPdfMaker_PatientRecordEntry_Typ", resourceCulture);
            }
        }

        internal static string DocumentExportPdfMaker_PatientVisitDate {
            get {
                return ResourceManager.GetString("DocumentExportPdfMaker_PatientVisitDate", resourceCulture);
            }
        }

        internal static string DocumentExportPdfMaker_UnsupportedFileFormat {
            get {
                return ResourceManager.GetString("DocumentExportPdfMaker_UnsupportedFileFormat", resourceCulture);
            }
        }

        internal static string DocumentExportPdfMaker_WoundDocCreationOfVirtualPrinterFailed {
            get {
                return ResourceManager.GetString("DocumentExportPdfMaker_WoundDocCreationOfVirtualPrinterFailed", resourceCulture);
            }
        }

        internal static string DocumentImportDialog_CreationDate {
            get {
                return ResourceManager.GetString("DocumentImportDialog_CreationDate", resourceCulture);
            }
        }

        internal static string DocumentImportDialog_Description {
            get {
                return ResourceManager.GetString("DocumentImportDialog_Description", resourceCulture);
            }
        }

        internal static string DocumentImportDialog_Error_ReadDocumentInfos_Message {
            get {
                return ResourceManager.GetString("DocumentImportDialog_Error_ReadDocumentInfos_Message", resourceCulture);
            }
        }

        internal static string DocumentImportDialog_Error_ReadDocuments_Message {
            get {
                return ResourceManager.GetString("DocumentImportDialog_Error_ReadDocuments_Message", resourceCulture);
            }
        }

        internal static string DocumentImportDialog_FileName {
            get {
                return ResourceManager.GetString("DocumentImportDialog_FileName", resourceCulture);
            }
        }

        internal static string DocumentImportDialog_InvalidHealthRecordEntryType {
            get {
                return ResourceManager.GetString("DocumentImportDialog_InvalidHealthRecordEntryType", resourceCulture);
            }
        }

        internal static string DocumentImportDialog_NoDocuments_Message {
            get {
                return ResourceManager.GetString("DocumentImportDialog_NoDocuments_Message", resourceCulture);
            }
        }

        internal static string DocumentImportDialog_NoDocuments_Title {
            get {
                return ResourceManager.GetString("DocumentImportDialog_NoDocuments_Title", resourceCulture);
            }
        }

        internal static string DocumentImportDialog_Note {
            get {
                return ResourceManager.GetString("DocumentImportDialog_Note", resourceCulture);
            }
        }

        internal static string DocumentImportDialog_NoUnknownDocuments_Message {
            get {
                return ResourceManager.GetString("DocumentImportDialog_NoUnknownDocuments_Message", resourceCulture);
            }
        }

        internal static string DocumentImportDialog_Type {
            get {
                return ResourceManager.GetString("DocumentImportDialog_Type", resourceCulture);
            }
        }

        internal static string DocumentImportDialog_TypeVersion {
            get {
                return ResourceManager.GetString("DocumentImportDialog_TypeVersion", resourceCulture);
            }
        }

        internal static string DocumentImportDialog_VersionId {
            get {
                return ResourceManager.GetString("DocumentImportDialog_VersionId", resourceCulture);
            }
        }

        internal static string DocumentImportDocument_DefaultEntryText {
            get {
                return ResourceManager.GetString("DocumentImportDocument_DefaultEntryText", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap EGK_big {
            get {
                object obj = ResourceManager.GetObject("EGK_big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string EGK_No_CardReader_Selected {
            get {
                return ResourceManager.GetString("EGK_No_CardReader_Selected", resourceCulture);
            }
        }

        internal static string EGK_Read_Error {
            get {
                return ResourceManager.GetString("EGK_Read_Error", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap EGK_small {
            get {
                object obj = ResourceManager.GetObject("EGK_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string EhrAccountDialog_AgreementCaption {
            get {
                return ResourceManager.GetString("EhrAccountDialog_AgreementCaption", resourceCulture);
            }
        }

        internal static string EhrAccountDialog_MissingRequiredField_Authentication {
            get {
                return ResourceManager.GetString("EhrAccountDialog_MissingRequiredField_Authentication", resourceCulture);
            }
        }

        internal static string EhrAccountDialog_MissingRequiredField_EhrSystem {
            get {
                return ResourceManager.GetString("EhrAccountDialog_MissingRequiredField_EhrSystem", resourceCulture);
            }
        }

        internal static string EhrSystemDialog_DeleteSystemFailed {
            get {
                return ResourceManager.GetString("EhrSystemDialog_DeleteSystemFailed", resourceCulture);
            }
        }

        internal static string EhrSystemDialog_DiscardChanges {
            get {
                return ResourceManager.GetString("EhrSystemDialog_DiscardChanges", resourceCulture);
            }
        }

        internal static string EhrSystemDialog_MissingRequiredFields {
            get {
                return ResourceManager.GetString("EhrSystemDialog_MissingRequiredFields", resourceCulture);
            }
        }

        internal static string EhrSystemDialog_NewSystemTemplate {
            get {
                return ResourceManager.GetString("EhrSystemDialog_NewSystemTemplate", resourceCulture);
            }
        }

        internal static string EhrSystemDialog_VersionInvalidContents {
            get {
                return ResourceManager.GetString("EhrSystemDialog_VersionInvalidContents", resourceCulture);
            }
        }

        internal static string EmergencyNotExportableFromKK1 {
            get {
                return ResourceManager.GetString("EmergencyNotExportableFromKK1", resourceCulture);
            }
        }

        internal static string EntryWasExported {
            get {
                return ResourceManager.GetString("EntryWasExported", resourceCulture);
            }
        }

        internal static string EntryWasUpdated {
            get {
                return ResourceManager.GetString("EntryWasUpdated", resourceCulture);
            }
        }

        internal static string Exception_Internal_CouldNotAccessCommandHolder {
            get {
                return ResourceManager.GetString("Exception_Internal_CouldNotAccessCommandHolder", resourceCulture);
            }
        }

        internal static string Exception_Internal_CouldNotAccessPhrView {
            get {
                return ResourceManager.GetString("Exception_Internal_CouldNotAccessPhrView", resourceCulture);
            }
        }

        internal static string Exception_Internal_GetConfig {
            get {
                return ResourceManager.GetString("Exception_Internal_GetConfig", resourceCulture);
            }
        }

        internal static string Export_AlreadyExportedEntryFiles {
            get {
                return ResourceManager.GetString("Export_AlreadyExportedEntryFiles", resourceCulture);
            }
        }

        internal static string Export_AlreadyImportedEntryFiles {
            get {
                return ResourceManager.GetString("Export_AlreadyImportedEntryFiles", resourceCulture);
            }
        }

        internal static string Export_Anhang_Beschreibung {
            get {
                return ResourceManager.GetString("Export_Anhang_Beschreibung", resourceCulture);
            }
        }

        internal static string Export_AttachmentNotExported {
            get {
                return ResourceManager.GetString("Export_AttachmentNotExported", resourceCulture);
            }
        }

        internal static string Export_Count_Exported {
            get {
                return ResourceManager.GetString("Export_Count_Exported", resourceCulture);
            }
        }

        internal static string Export_Error_Stop {
            get {
                return ResourceManager.GetString("Export_Error_Stop", resourceCulture);
            }
        }

        internal static string Export_Not_Exportiert {
            get {
                return ResourceManager.GetString("Export_Not_Exportiert", resourceCulture);
            }
        }

        internal static string Export_Select_Entries {
            get {
                return ResourceManager.GetString("Export_Select_Entries", resourceCulture);
            }
        }

        internal static string FindHealthRecordLogic_ShowGrantAccessDialog_Message {
            get {
                return ResourceManager.GetString("FindHealthRecordLogic_ShowGrantAccessDialog_Message", resourceCulture);
            }
        }

        internal static string FindHealthRecordLogic_ShowGrantAccessDialog_Title {
            get {
                return ResourceManager.GetString("FindHealthRecordLogic_ShowGrantAccessDialog_Title", resourceCulture);
            }
        }

        internal static string FindHealthRecordLogic_ShowRecordPresentDialog_Message {
            get {
                return ResourceManager.GetString("FindHealthRecordLogic_ShowRecordPresentDialog_Message", resourceCulture);
            }
        }

        internal static string FindHealthRecordLogic_ShowRecordPresentDialog_Title {
            get {
                return ResourceManager.GetString("FindHealthRecordLogic_ShowRecordPresentDialog_Title", resourceCulture);
            }
        }

        internal static string FindPatientDialog_Birthdate {
            get {
                return ResourceManager.GetString("FindPatientDialog_Birthdate", resourceCulture);
            }
        }

        internal static string FindPatientDialog_City {
            get {
                return ResourceManager.GetString("FindPatientDialog_City", resourceCulture);
            }
        }

        internal static string FindPatientDialog_Error_ReadList_Message {
            get {
                return ResourceManager.GetString("FindPatientDialog_Error_ReadList_Message", resourceCulture);
            }
        }

        internal static string FindPatientDialog_Firstname {
            get {
                return ResourceManager.GetString("FindPatientDialog_Firstname", resourceCulture);
            }
        }

        internal static string FindPatientDialog_Form_Title {
            get {
                return ResourceManager.GetString("FindPatientDialog_Form_Title", resourceCulture);
            }
        }

        internal static string FindPatientDialog_Gender_f {
            get {
                return ResourceManager.GetString("FindPatientDialog_Gender_f", resourceCulture);
            }
        }

        internal static string FindPatientDialog_Gender_m {
            get {
                return ResourceManager.GetString("FindPatientDialog_Gender_m", resourceCulture);
            }
        }

        internal static string FindPatientDialog_MappingExists_Message {
            get {
                return ResourceManager.GetString("FindPatientDialog_MappingExists_Message", resourceCulture);
            }
        }

        internal static string FindPatientDialog_MappingRemove_Message {
            get {
                return ResourceManager.GetString("FindPatientDialog_MappingRemove_Message", resourceCulture);
            }
        }

        internal static string FindPatientDialog_MappingRemove_Title {
            get {
                return ResourceManager.GetString("FindPatientDialog_MappingRemove_Title", resourceCulture);
            }
        }

        internal static string FindPatientDialog_Occupation {
            get {
                return ResourceManager.GetString("FindPatientDialog_Occupation", resourceCulture);
            }
        }

        internal static string FindPatientDialog_Postalcode {
            get {
                return ResourceManager.GetString("FindPatientDialog_Postalcode", resourceCulture);
            }
        }

        internal static string FindPatientDialog_Sex {
            get {
                return ResourceManager.GetString("FindPatientDialog_Sex", resourceCulture);
            }
        }

        internal static string FindPatientDialog_Street {
            get {
                return ResourceManager.GetString("FindPatientDialog_Street", resourceCulture);
            }
        }

        internal static string FindPatientDialog_Surname {
            get {
                return ResourceManager.GetString("FindPatientDialog_Surname", resourceCulture);
            }
        }

        internal static string FormularExportFailed {
            get {
                return ResourceManager.GetString("FormularExportFailed", resourceCulture);
            }
        }

        internal static string FoundAccessibleUsersString {
            get {
                return ResourceManager.GetString("FoundAccessibleUsersString", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_AuthorizeMedicalProfessional {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_AuthorizeMedicalProfessional", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_BodyText_AuthByGatekeeperBody {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_BodyText_AuthByGatekeeperBody", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_BodyText_AuthByGatekeeperHead {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_BodyText_AuthByGatekeeperHead", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_BodyText_EhcPinBody {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_BodyText_EhcPinBody", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_BodyText_EhcPinHead {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_BodyText_EhcPinHead", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_BodyText_UsernamePassword {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_BodyText_UsernamePassword", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_Init_CardCheck {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_Init_CardCheck", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_Init_CardPresent {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_Init_CardPresent", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_MedProAuthenticated_AuthentificationInvalid_MedAccount {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_MedProAuthenticated_AuthentificationInvalid_MedAccount", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_MedProAuthenticated_AuthentificationInvalid_Pin {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_MedProAuthenticated_AuthentificationInvalid_Pin", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_MedProAuthenticated_AuthentificationInvalid_UserPassword {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_MedProAuthenticated_AuthentificationInvalid_UserPassword", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_MedProAuthenticated_InsufficientPermissions_MedPro {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_MedProAuthenticated_InsufficientPermissions_MedPro", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_MedProAuthenticated_InsufficientPermissions_Patient {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_MedProAuthenticated_InsufficientPermissions_Patient", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_MedProAuthenticated_Success {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_MedProAuthenticated_Success", resourceCulture);
            }
        }

        internal static string GrantAuthorizationDialog_Stop_EndDate {
            get {
                return ResourceManager.GetString("GrantAuthorizationDialog_Stop_EndDate", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Konnektor_big {
            get {
                object obj = ResourceManager.GetObject("Konnektor_big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Konnektor_small {
            get {
                object obj = ResourceManager.GetObject("Konnektor_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string LegalRepresentativeSearch_NoResults {
            get {
                return ResourceManager.GetString("LegalRepresentativeSearch_NoResults", resourceCulture);
            }
        }

        internal static string LegalRepresentativeSearch_SearchInputError {
            get {
                return ResourceManager.GetString("LegalRepresentativeSearch_SearchInputError", resourceCulture);
            }
        }

        internal static string LifeSensor_Check_Email {
            get {
                return ResourceManager.GetString("LifeSensor_Check_Email", resourceCulture);
            }
        }

        internal static string LifeSensor_Check_Email_Careprovider {
            get {
                return ResourceManager.GetString("LifeSensor_Check_Email_Careprovider", resourceCulture);
            }
        }

        internal static string LifeSensor_Check_Email_Costcenter {
            get {
                return ResourceManager.GetString("LifeSensor_Check_Email_Costcenter", resourceCulture);
            }
        }

        internal static string LifeSensor_Check_Lisence {
            get {
                return ResourceManager.GetString("LifeSensor_Check_Lisence", resourceCulture);
            }
        }

        internal static string LifeSensor_Check_Plz {
            get {
                return ResourceManager.GetString("LifeSensor_Check_Plz", resourceCulture);
            }
        }

        internal static string LifeSensor_Comm_Error {
            get {
                return ResourceManager.GetString("LifeSensor_Comm_Error", resourceCulture);
            }
        }

        internal static string LifeSensor_Export {
            get {
                return ResourceManager.GetString("LifeSensor_Export", resourceCulture);
            }
        }

        internal static string LifeSensor_Removed {
            get {
                return ResourceManager.GetString("LifeSensor_Removed", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap LifeSensor_small {
            get {
                object obj = ResourceManager.GetObject("LifeSensor_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string LifeSensor_UpdateEntryQuestion {
            get {
                return ResourceManager.GetString("LifeSensor_UpdateEntryQuestion", resourceCulture);
            }
        }

        internal static string LifeSensorExceptionHandler_AuthenticationError {
            get {
                return ResourceManager.GetString("LifeSensorExceptionHandler_AuthenticationError", resourceCulture);
            }
        }

        internal static string LifeSensorExceptionHandler_UnsupportedPhrVersion {
            get {
                return ResourceManager.GetString("LifeSensorExceptionHandler_UnsupportedPhrVersion", resourceCulture);
            }
        }

        internal static string LifeSensorExportDialog_Error_ExportingEntries {
            get {
                return ResourceManager.GetString("LifeSensorExportDialog_Error_ExportingEntries", resourceCulture);
            }
        }

        internal static string LifeSensorImportDialog_Category {
            get {
                return ResourceManager.GetString("LifeSensorImportDialog_Category", resourceCulture);
            }
        }

        internal static string LifeSensorImportDialog_Category_NoFilter {
            get {
                return ResourceManager.GetString("LifeSensorImportDialog_Category_NoFilter", resourceCulture);
            }
        }

        internal static string LifeSensorImportDialog_Date {
            get {
                return ResourceManager.GetString("LifeSensorImportDialog_Date", resourceCulture);
            }
        }

        internal static string LifeSensorImportDialog_Description {
            get {
                return ResourceManager.GetString("LifeSensorImportDialog_Description", resourceCulture);
            }
        }

        internal static string LifeSensorImportDialog_Error_Deserialize {
            get {
                return ResourceManager.GetString("LifeSensorImportDialog_Error_Deserialize", resourceCulture);
            }
        }

        internal static string LifeSensorImportDialog_Error_ImportingEntries {
            get {
                return ResourceManager.GetString("LifeSensorImportDialog_Error_ImportingEntries", resourceCulture);
            }
        }

        internal static string LifeSensorImportDialog_Error_ReadingEntries {
            get {
                return ResourceManager.GetString("LifeSensorImportDialog_Error_ReadingEntries", resourceCulture);
            }
        }

        internal static string LifeSensorImportDialog_Error_RetrievingEntries {
            get {
                return ResourceManager.GetString("LifeSensorImportDialog_Error_RetrievingEntries", resourceCulture);
            }
        }

        internal static string LifeSensorImportDialog_NoUnknownDocuments_Message {
            get {
                return ResourceManager.GetString("LifeSensorImportDialog_NoUnknownDocuments_Message", resourceCulture);
            }
        }

        internal static string LifeSensorOptionPage_LogonFailed_HPC_Message {
            get {
                return ResourceManager.GetString("LifeSensorOptionPage_LogonFailed_HPC_Message", resourceCulture);
            }
        }

        internal static string LifeSensorOptionPage_LogonFailed_Message {
            get {
                return ResourceManager.GetString("LifeSensorOptionPage_LogonFailed_Message", resourceCulture);
            }
        }

        internal static string LifeSensorOptionPage_LogonFailed_PlatformException {
            get {
                return ResourceManager.GetString("LifeSensorOptionPage_LogonFailed_PlatformException", resourceCulture);
            }
        }

        internal static string LifeSensorOptionPage_LogonSuccessfull_Message {
            get {
                return ResourceManager.GetString("LifeSensorOptionPage_LogonSuccessfull_Message", resourceCulture);
            }
        }

        internal static string LifeSensorOptionPage_SelectCareProvider {
            get {
                return ResourceManager.GetString("LifeSensorOptionPage_SelectCareProvider", resourceCulture);
            }
        }

        internal static string LifeSensorRemovePhr {
            get {
                return ResourceManager.GetString("LifeSensorRemovePhr", resourceCulture);
            }
        }

        internal static string LifeSensorVersionGreater6 {
            get {
                return ResourceManager.GetString("LifeSensorVersionGreater6", resourceCulture);
            }
        }

        internal static string Log_Debug_MedicationHistoryExport_CreatedLifeSensorDocument {
            get {
                return ResourceManager.GetString("Log_Debug_MedicationHistoryExport_CreatedLifeSensorDocument", resourceCulture);
            }
        }

        internal static string Log_Error_MedicationHistoryExport_Exception_ConvertFormularContainerToMedication {
            get {
                return ResourceManager.GetString("Log_Error_MedicationHistoryExport_Exception_ConvertFormularContainerToMedication", resourceCulture);
            }
        }

        internal static string Log_Error_MedicationHistoryExport_ExceptionCaught {
            get {
                return ResourceManager.GetString("Log_Error_MedicationHistoryExport_ExceptionCaught", resourceCulture);
            }
        }

        internal static string Log_Warn_MedicationHistoryExport_CreatedLifeSensorDocument {
            get {
                return ResourceManager.GetString("Log_Warn_MedicationHistoryExport_CreatedLifeSensorDocument", resourceCulture);
            }
        }

        internal static string Log_Warn_MedicationHistoryExport_LinkedLifeSensorDocument {
            get {
                return ResourceManager.GetString("Log_Warn_MedicationHistoryExport_LinkedLifeSensorDocument", resourceCulture);
            }
        }

        internal static string LsDataExchangeInfo {
            get {
                return ResourceManager.GetString("LsDataExchangeInfo", resourceCulture);
            }
        }

        internal static string LsExportDate {
            get {
                return ResourceManager.GetString("LsExportDate", resourceCulture);
            }
        }

        internal static string LsNoExportInfosAvailable {
            get {
                return ResourceManager.GetString("LsNoExportInfosAvailable", resourceCulture);
            }
        }

        internal static string LsSelectOneEntry {
            get {
                return ResourceManager.GetString("LsSelectOneEntry", resourceCulture);
            }
        }

        internal static string LsShowExportStatusSelected {
            get {
                return ResourceManager.GetString("LsShowExportStatusSelected", resourceCulture);
            }
        }

        internal static string MedicationDetailView_EmergencyFalse {
            get {
                return ResourceManager.GetString("MedicationDetailView_EmergencyFalse", resourceCulture);
            }
        }

        internal static string MedicationDetailView_EmergencyTrue {
            get {
                return ResourceManager.GetString("MedicationDetailView_EmergencyTrue", resourceCulture);
            }
        }

        internal static string MedicationDetailView_MedicationState_Acute {
            get {
                return ResourceManager.GetString("MedicationDetailView_MedicationState_Acute", resourceCulture);
            }
        }

        internal static string MedicationDetailView_MedicationState_AsNeeded {
            get {
                return ResourceManager.GetString("MedicationDetailView_MedicationState_AsNeeded", resourceCulture);
            }
        }

        internal static string MedicationDetailView_MedicationState_Chronic {
            get {
                return ResourceManager.GetString("MedicationDetailView_MedicationState_Chronic", resourceCulture);
            }
        }

        internal static string MedicationDetailView_MedicationState_Stopped {
            get {
                return ResourceManager.GetString("MedicationDetailView_MedicationState_Stopped", resourceCulture);
            }
        }

        internal static string MedicationDetailView_SelfMedicationFalse {
            get {
                return ResourceManager.GetString("MedicationDetailView_SelfMedicationFalse", resourceCulture);
            }
        }

        internal static string MedicationDetailView_SelfMedicationTrue {
            get {
                return ResourceManager.GetString("MedicationDetailView_SelfMedicationTrue", resourceCulture);
            }
        }

        internal static string MedicationHistoryDisplayDialog_Code {
            get {
                return ResourceManager.GetString("MedicationHistoryDisplayDialog_Code", resourceCulture);
            }
        }

        internal static string MedicationHistoryDisplayDialog_Date {
            get {
                return ResourceManager.GetString("MedicationHistoryDisplayDialog_Date", resourceCulture);
            }
        }

        internal static string MedicationHistoryDisplayDialog_MedicationName {
            get {
                return ResourceManager.GetString("MedicationHistoryDisplayDialog_MedicationName", resourceCulture);
            }
        }

        internal static string MedicationHistoryDisplayDialog_PrescripedBy {
            get {
                return ResourceManager.GetString("MedicationHistoryDisplayDialog_PrescripedBy", resourceCulture);
            }
        }

        internal static string MedicationHistoryDisplayDialog_Status {
            get {
                return ResourceManager.GetString("MedicationHistoryDisplayDialog_Status", resourceCulture);
            }
        }

        internal static string MedicationHistoryExport_ErrorMessage {
            get {
                return ResourceManager.GetString("MedicationHistoryExport_ErrorMessage", resourceCulture);
            }
        }

        internal static string MedicationHistoryExport_LengthyOperation_Message {
            get {
                return ResourceManager.GetString("MedicationHistoryExport_LengthyOperation_Message", resourceCulture);
            }
        }

        internal static string MedicationHistoryExport_NoneTransfered {
            get {
                return ResourceManager.GetString("MedicationHistoryExport_NoneTransfered", resourceCulture);
            }
        }

        internal static string MedicationHistoryExport_SuccessfullyTransfered {
            get {
                return ResourceManager.GetString("MedicationHistoryExport_SuccessfullyTransfered", resourceCulture);
            }
        }

        internal static string MedProCardActivationDialog_CanceledByUser {
            get {
                return ResourceManager.GetString("MedProCardActivationDialog_CanceledByUser", resourceCulture);
            }
        }

        internal static string MedProCardActivationDialog_Failure {
            get {
                return ResourceManager.GetString("MedProCardActivationDialog_Failure", resourceCulture);
            }
        }

        internal static string MedProCardActivationDialog_InvalidLifeSensorConfiguration {
            get {
                return ResourceManager.GetString("MedProCardActivationDialog_InvalidLifeSensorConfiguration", resourceCulture);
            }
        }

        internal static string MedProCardActivationDialog_MissingConnectorConfiguration {
            get {
                return ResourceManager.GetString("MedProCardActivationDialog_MissingConnectorConfiguration", resourceCulture);
            }
        }

        internal static string MedProCardActivationDialog_Success {
            get {
                return ResourceManager.GetString("MedProCardActivationDialog_Success", resourceCulture);
            }
        }

        internal static string MedProListDialog_AuthorizationCheck {
            get {
                return ResourceManager.GetString("MedProListDialog_AuthorizationCheck", resourceCulture);
            }
        }

        internal static string MedProListDialog_City {
            get {
                return ResourceManager.GetString("MedProListDialog_City", resourceCulture);
            }
        }

        internal static string MedProListDialog_Firstname {
            get {
                return ResourceManager.GetString("MedProListDialog_Firstname", resourceCulture);
            }
        }

        internal static string MedProListDialog_NoRecordsFound {
            get {
                return ResourceManager.GetString("MedProListDialog_NoRecordsFound", resourceCulture);
            }
        }

        internal static string MedProListDialog_Postalcode {
            get {
                return ResourceManager.GetString("MedProListDialog_Postalcode", resourceCulture);
            }
        }

        internal static string MedProListDialog_Surname {
            get {
                return ResourceManager.GetString("MedProListDialog_Surname", resourceCulture);
            }
        }

        internal static string MedProListDialog_Title {
            get {
                return ResourceManager.GetString("MedProListDialog_Title", resourceCulture);
            }
        }

        internal static string MutterpassNotExportableFromKK {
            get {
                return ResourceManager.GetString("MutterpassNotExportableFromKK", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap NeuLife_32_Big {
            get {
                object obj = ResourceManager.GetObject("NeuLife_32_Big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string OneLSEntryAlreadyExists {
            get {
                return ResourceManager.GetString("OneLSEntryAlreadyExists", resourceCulture);
            }
        }

        internal static string OptionCategories_Communication {
            get {
                return ResourceManager.GetString("OptionCategories_Communication", resourceCulture);
            }
        }

        internal static string OptionPages_Bcs {
            get {
                return ResourceManager.GetString("OptionPages_Bcs", resourceCulture);
            }
        }

        internal static string OptionPages_Connector {
            get {
                return ResourceManager.GetString("OptionPages_Connector", resourceCulture);
            }
        }

        internal static string OptionPages_EPrescription {
            get {
                return ResourceManager.GetString("OptionPages_EPrescription", resourceCulture);
            }
        }

        internal static string OptionPages_Import {
            get {
                return ResourceManager.GetString("OptionPages_Import", resourceCulture);
            }
        }

        internal static string OptionPages_LifeSensor {
            get {
                return ResourceManager.GetString("OptionPages_LifeSensor", resourceCulture);
            }
        }

        internal static string OptionPages_LifeSensorFeature {
            get {
                return ResourceManager.GetString("OptionPages_LifeSensorFeature", resourceCulture);
            }
        }

        internal static string OptionPages_LifeSensorSystem {
            get {
                return ResourceManager.GetString("OptionPages_LifeSensorSystem", resourceCulture);
            }
        }

        internal static string OptionPages_ProxyServer {
            get {
                return ResourceManager.GetString("OptionPages_ProxyServer", resourceCulture);
            }
        }

        internal static string Organisation_Einzelpraxis {
            get {
                return ResourceManager.GetString("Organisation_Einzelpraxis", resourceCulture);
            }
        }

        internal static string Organisation_ErmaechtigterArzt {
            get {
                return ResourceManager.GetString("Organisation_ErmaechtigterArzt", resourceCulture);
            }
        }

        internal static string Organisation_FachuebergreifendeGemeinschaftspraxis {
            get {
                return ResourceManager.GetString("Organisation_FachuebergreifendeGemeinschaftspraxis", resourceCulture);
            }
        }

        internal static string Organisation_Gemeinschaftspraxis {
            get {
                return ResourceManager.GetString("Organisation_Gemeinschaftspraxis", resourceCulture);
            }
        }

        internal static string Organisation_Krankenhaus {
            get {
                return ResourceManager.GetString("Organisation_Krankenhaus", resourceCulture);
            }
        }

        internal static string Organisation_Praxisgemeinschaft {
            get {
                return ResourceManager.GetString("Organisation_Praxisgemeinschaft", resourceCulture);
            }
        }

        internal static string Pdf_Header_Creator {
            get {
                return ResourceManager.GetString("Pdf_Header_Creator", resourceCulture);
            }
        }

        internal static string Pdf_Header_Subject {
            get {
                return ResourceManager.GetString("Pdf_Header_Subject", resourceCulture);
            }
        }

        internal static string Pdf_Header_Title {
            get {
                return ResourceManager.GetString("Pdf_Header_Title", resourceCulture);
            }
        }

        internal static string PersonalRecordGrid_MultipleEntries {
            get {
                return ResourceManager.GetString("PersonalRecordGrid_MultipleEntries", resourceCulture);
            }
        }

        internal static string PersonalRecordGrid_SingleEntry {
            get {
                return ResourceManager.GetString("PersonalRecordGrid_SingleEntry", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_Allergy {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_Allergy", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_Allergy_Plural {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_Allergy_Plural", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_BloodPressure {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_BloodPressure", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_BloodPressure_Plural {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_BloodPressure_Plural", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_Diagnosis {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_Diagnosis", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_Diagnosis_Plural {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_Diagnosis_Plural", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_Document {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_Document", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_Document_Plural {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_Document_Plural", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_Medication {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_Medication", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_Medication_Plural {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_Medication_Plural", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_PermanentDiagnosis {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_PermanentDiagnosis", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_PermanentMedication {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_PermanentMedication", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_RiskFactor {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_RiskFactor", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_RiskFactor_Plural {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_RiskFactor_Plural", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_Unknown {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_Unknown", resourceCulture);
            }
        }

        internal static string PersonalRecordView_EntryType_WeightHeight {
            get {
                return ResourceManager.GetString("PersonalRecordView_EntryType_WeightHeight", resourceCulture);
            }
        }

        internal static string PersonalRecordView_Object_TransferProgressMessage {
            get {
                return ResourceManager.GetString("PersonalRecordView_Object_TransferProgressMessage", resourceCulture);
            }
        }

        internal static string ProxyServerOptionPage_InvalidPort {
            get {
                return ResourceManager.GetString("ProxyServerOptionPage_InvalidPort", resourceCulture);
            }
        }

        internal static string RecordAuthorizationDialog_Error_Revoke_Message {
            get {
                return ResourceManager.GetString("RecordAuthorizationDialog_Error_Revoke_Message", resourceCulture);
            }
        }

        internal static string RecordAuthorizationDialog_Revoke_Failure {
            get {
                return ResourceManager.GetString("RecordAuthorizationDialog_Revoke_Failure", resourceCulture);
            }
        }

        internal static string RecordAuthorizationDialog_Revoke_Success {
            get {
                return ResourceManager.GetString("RecordAuthorizationDialog_Revoke_Success", resourceCulture);
            }
        }

        internal static string Registration_AlreadyRegistered {
            get {
                return ResourceManager.GetString("Registration_AlreadyRegistered", resourceCulture);
            }
        }

        internal static string Registration_AlreadyRegisteredQuestion {
            get {
                return ResourceManager.GetString("Registration_AlreadyRegisteredQuestion", resourceCulture);
            }
        }

        internal static string Registration_Cancel_Question {
            get {
                return ResourceManager.GetString("Registration_Cancel_Question", resourceCulture);
            }
        }

        internal static string Registration_Cancel_TransactionID {
            get {
                return ResourceManager.GetString("Registration_Cancel_TransactionID", resourceCulture);
            }
        }

        internal static string Registration_Cancel_TransactionMessage {
            get {
                return ResourceManager.GetString("Registration_Cancel_TransactionMessage", resourceCulture);
            }
        }

        internal static string Registration_Check_License {
            get {
                return ResourceManager.GetString("Registration_Check_License", resourceCulture);
            }
        }

        internal static string Registration_City {
            get {
                return ResourceManager.GetString("Registration_City", resourceCulture);
            }
        }

        internal static string Registration_Description {
            get {
                return ResourceManager.GetString("Registration_Description", resourceCulture);
            }
        }

        internal static string Registration_Enter_Correct_Data {
            get {
                return ResourceManager.GetString("Registration_Enter_Correct_Data", resourceCulture);
            }
        }

        internal static string Registration_Enter_Data {
            get {
                return ResourceManager.GetString("Registration_Enter_Data", resourceCulture);
            }
        }

        internal static string Registration_Enter_Valid_Address {
            get {
                return ResourceManager.GetString("Registration_Enter_Valid_Address", resourceCulture);
            }
        }

        internal static string Registration_Enter_Valid_City {
            get {
                return ResourceManager.GetString("Registration_Enter_Valid_City", resourceCulture);
            }
        }

        internal static string Registration_Enter_Valid_Email {
            get {
                return ResourceManager.GetString("Registration_Enter_Valid_Email", resourceCulture);
            }
        }

        internal static string Registration_Enter_Valid_Firstname {
            get {
                return ResourceManager.GetString("Registration_Enter_Valid_Firstname", resourceCulture);
            }
        }

        internal static string Registration_Enter_Valid_KVK_IK {
            get {
                return ResourceManager.GetString("Registration_Enter_Valid_KVK_IK", resourceCulture);
            }
        }

        internal static string Registration_Enter_Valid_KVK_VersNR {
            get {
                return ResourceManager.GetString("Registration_Enter_Valid_KVK_VersNR", resourceCulture);
            }
        }

        internal static string Registration_Enter_Valid_LastName {
            get {
                return ResourceManager.GetString("Registration_Enter_Valid_LastName", resourceCulture);
            }
        }

        internal static string Registration_Enter_Valid_License {
            get {
                return ResourceManager.GetString("Registration_Enter_Valid_License", resourceCulture);
            }
        }

        internal static string Registration_Enter_Valid_Zipcode {
            get {
                return ResourceManager.GetString("Registration_Enter_Valid_Zipcode", resourceCulture);
            }
        }

        internal static string Registration_Failed {
            get {
                return ResourceManager.GetString("Registration_Failed", resourceCulture);
            }
        }

        internal static string Registration_InvalidBirthDate {
            get {
                return ResourceManager.GetString("Registration_InvalidBirthDate", resourceCulture);
            }
        }

        internal static string Registration_NonProf_Description {
            get {
                return ResourceManager.GetString("Registration_NonProf_Description", resourceCulture);
            }
        }

        internal static string Registration_NonProf_Dialog_Text {
            get {
                return ResourceManager.GetString("Registration_NonProf_Dialog_Text", resourceCulture);
            }
        }

        internal static string Registration_NonProf_Failed {
            get {
                return ResourceManager.GetString("Registration_NonProf_Failed", resourceCulture);
            }
        }

        internal static string Registration_NonProf_Nouserid {
            get {
                return ResourceManager.GetString("Registration_NonProf_Nouserid", resourceCulture);
            }
        }

        internal static string Registration_NonProf_Success {
            get {
                return ResourceManager.GetString("Registration_NonProf_Success", resourceCulture);
            }
        }

        internal static string Registration_NotRegistered {
            get {
                return ResourceManager.GetString("Registration_NotRegistered", resourceCulture);
            }
        }

        internal static string Registration_Password {
            get {
                return ResourceManager.GetString("Registration_Password", resourceCulture);
            }
        }

        internal static string Registration_Passwords_Notequal {
            get {
                return ResourceManager.GetString("Registration_Passwords_Notequal", resourceCulture);
            }
        }

        internal static string Registration_PasswordW {
            get {
                return ResourceManager.GetString("Registration_PasswordW", resourceCulture);
            }
        }

        internal static string Registration_Per_Email {
            get {
                return ResourceManager.GetString("Registration_Per_Email", resourceCulture);
            }
        }

        internal static string Registration_Per_Post {
            get {
                return ResourceManager.GetString("Registration_Per_Post", resourceCulture);
            }
        }

        internal static string Registration_Prof_Check_BrithDate {
            get {
                return ResourceManager.GetString("Registration_Prof_Check_BrithDate", resourceCulture);
            }
        }

        internal static string Registration_Prof_Check_Password {
            get {
                return ResourceManager.GetString("Registration_Prof_Check_Password", resourceCulture);
            }
        }

        internal static string Registration_Prof_Gender_Female {
            get {
                return ResourceManager.GetString("Registration_Prof_Gender_Female", resourceCulture);
            }
        }

        internal static string Registration_Prof_Gender_Male {
            get {
                return ResourceManager.GetString("Registration_Prof_Gender_Male", resourceCulture);
            }
        }

        internal static string Registration_Prof_Gender_Unknown {
            get {
                return ResourceManager.GetString("Registration_Prof_Gender_Unknown", resourceCulture);
            }
        }

        internal static string Registration_RegisterMinorError {
            get {
                return ResourceManager.GetString("Registration_RegisterMinorError", resourceCulture);
            }
        }

        internal static string Registration_RequiredFieldsMissing {
            get {
                return ResourceManager.GetString("Registration_RequiredFieldsMissing", resourceCulture);
            }
        }

        internal static string Registration_Requirements_Password {
            get {
                return ResourceManager.GetString("Registration_Requirements_Password", resourceCulture);
            }
        }

        internal static string Registration_Requirements_Username {
            get {
                return ResourceManager.GetString("Registration_Requirements_Username", resourceCulture);
            }
        }

        internal static string Registration_Salutation_Female {
            get {
                return ResourceManager.GetString("Registration_Salutation_Female", resourceCulture);
            }
        }

        internal static string Registration_Salutation_Male {
            get {
                return ResourceManager.GetString("Registration_Salutation_Male", resourceCulture);
            }
        }

        internal static string Registration_StopLsAccess {
            get {
                return ResourceManager.GetString("Registration_StopLsAccess", resourceCulture);
            }
        }

        internal static string Registration_Street {
            get {
                return ResourceManager.GetString("Registration_Street", resourceCulture);
            }
        }

        internal static string Registration_Successful {
            get {
                return ResourceManager.GetString("Registration_Successful", resourceCulture);
            }
        }

        internal static string Registration_UserPersonFirstname {
            get {
                return ResourceManager.GetString("Registration_UserPersonFirstname", resourceCulture);
            }
        }

        internal static string Registration_UserPersonSurname {
            get {
                return ResourceManager.GetString("Registration_UserPersonSurname", resourceCulture);
            }
        }

        internal static string Registration_ZipCode {
            get {
                return ResourceManager.GetString("Registration_ZipCode", resourceCulture);
            }
        }

        internal static string RibbonLifeSensor {
            get {
                return ResourceManager.GetString("RibbonLifeSensor", resourceCulture);
            }
        }

        internal static string RibbonPatients_eGK {
            get {
                return ResourceManager.GetString("RibbonPatients_eGK", resourceCulture);
            }
        }

        internal static string ThreadAborted_by_User {
            get {
                return ResourceManager.GetString("ThreadAborted_by_User", resourceCulture);
            }
        }
    }
}
