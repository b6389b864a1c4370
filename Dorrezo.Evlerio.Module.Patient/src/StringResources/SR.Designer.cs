namespace Dorrezo.Evlerio.Module.Patient.StringResources {
    /// <summary>
    /// Strongly typed resource class of the patient module's texts and images (SR.resx beside
    /// this file): the module's root screens, admission, search, waiting room and contract view.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SR() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Patient.StringResources.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AdditionalPatientDataView_ContractCancellationCanceled {
            get {
                return ResourceManager.GetString("AdditionalPatientDataView_ContractCancellationCanceled", resourceCulture);
            }
        }
        
        internal static string AdditionalPatientDataView_DeleteItemYesNo {
            get {
                return ResourceManager.GetString("AdditionalPatientDataView_DeleteItemYesNo", resourceCulture);
            }
        }
        
        internal static string AdditionalPatientDataView_PedvNumberAlreadyExists {
            get {
                return ResourceManager.GetString("AdditionalPatientDataView_PedvNumberAlreadyExists", resourceCulture);
            }
        }
        
        internal static string AdditionalPatientDataView_SaveChangedData {
            get {
                return ResourceManager.GetString("AdditionalPatientDataView_SaveChangedData", resourceCulture);
            }
        }
        
        internal static string AdditionalPatientDataView_SelectContractFirst {
            get {
                return ResourceManager.GetString("AdditionalPatientDataView_SelectContractFirst", resourceCulture);
            }
        }
        
        internal static string AdditionalPatientDataView_SetLannetorCaptionAddNewContract {
            get {
                return ResourceManager.GetString("AdditionalPatientDataView_SetLannetorCaptionAddNewContract", resourceCulture);
            }
        }
        
        internal static string Admission_CostCenter_GKV {
            get {
                return ResourceManager.GetString("Admission_CostCenter_GKV", resourceCulture);
            }
        }
        
        internal static string Admission_CostCenter_PKV {
            get {
                return ResourceManager.GetString("Admission_CostCenter_PKV", resourceCulture);
            }
        }
        
        internal static string Admission_KVK_Not_Valid_2015 {
            get {
                return ResourceManager.GetString("Admission_KVK_Not_Valid_2015", resourceCulture);
            }
        }
        
        internal static string Admission_KVK_Not_Valid_2015_ShowTempFile {
            get {
                return ResourceManager.GetString("Admission_KVK_Not_Valid_2015_ShowTempFile", resourceCulture);
            }
        }
        
        internal static string Admission_KVK_after_eGK {
            get {
                return ResourceManager.GetString("Admission_KVK_after_eGK", resourceCulture);
            }
        }
        
        internal static string Admission_NewPatientAlreadyOpened {
            get {
                return ResourceManager.GetString("Admission_NewPatientAlreadyOpened", resourceCulture);
            }
        }
        
        internal static string Admission_Older_eGK_After_Newer_eGK {
            get {
                return ResourceManager.GetString("Admission_Older_eGK_After_Newer_eGK", resourceCulture);
            }
        }
        
        internal static string Admission_PatientAlreadyOpened {
            get {
                return ResourceManager.GetString("Admission_PatientAlreadyOpened", resourceCulture);
            }
        }
        
        internal static string Admission_SdkvError {
            get {
                return ResourceManager.GetString("Admission_SdkvError", resourceCulture);
            }
        }
        
        internal static string Admission_SdkvSchein {
            get {
                return ResourceManager.GetString("Admission_SdkvSchein", resourceCulture);
            }
        }
        
        internal static string Admission_SdkvStatus {
            get {
                return ResourceManager.GetString("Admission_SdkvStatus", resourceCulture);
            }
        }
        
        internal static string Admission_TempeGKDataFile {
            get {
                return ResourceManager.GetString("Admission_TempeGKDataFile", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Adressensuche_16x161 {
            get {
                object obj = ResourceManager.GetObject("Adressensuche_16x161", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AidSearch_Name {
            get {
                return ResourceManager.GetString("AidSearch_Name", resourceCulture);
            }
        }
        
        internal static string Analyses_AnalysesDocumentId {
            get {
                return ResourceManager.GetString("Analyses_AnalysesDocumentId", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Barcode_reader16 {
            get {
                object obj = ResourceManager.GetObject("Barcode_reader16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Barcode_reader24 {
            get {
                object obj = ResourceManager.GetObject("Barcode_reader24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CAVE_Pregnancy {
            get {
                return ResourceManager.GetString("CAVE_Pregnancy", resourceCulture);
            }
        }
        
        internal static string CancelPatientParticipationCall_DateInvalid {
            get {
                return ResourceManager.GetString("CancelPatientParticipationCall_DateInvalid", resourceCulture);
            }
        }
        
        internal static string ChartControl_Age {
            get {
                return ResourceManager.GetString("ChartControl_Age", resourceCulture);
            }
        }
        
        internal static string ChartControl_AgeDay {
            get {
                return ResourceManager.GetString("ChartControl_AgeDay", resourceCulture);
            }
        }
        
        internal static string ChartControl_AgeDays {
            get {
                return ResourceManager.GetString("ChartControl_AgeDays", resourceCulture);
            }
        }
        
        internal static string ChartControl_AgeMonth {
            get {
                return ResourceManager.GetString("ChartControl_AgeMonth", resourceCulture);
            }
        }
        
        internal static string ChartControl_AgeMonths {
            get {
                return ResourceManager.GetString("ChartControl_AgeMonths", resourceCulture);
            }
        }
        
        internal static string ChartControl_AgeOneYear {
            get {
                return ResourceManager.GetString("ChartControl_AgeOneYear", resourceCulture);
            }
        }
        
        internal static string ChartControl_AgeWeek {
            get {
                return ResourceManager.GetString("ChartControl_AgeWeek", resourceCulture);
            }
        }
        
        internal static string ChartControl_AgeWeeks {
            get {
                return ResourceManager.GetString("ChartControl_AgeWeeks", resourceCulture);
            }
        }
        
        internal static string CmdCentralPrint {
            get {
                return ResourceManager.GetString("CmdCentralPrint", resourceCulture);
            }
        }
        
        internal static string Command_AdtImport_Cancel {
            get {
                return ResourceManager.GetString("Command_AdtImport_Cancel", resourceCulture);
            }
        }
        
        internal static string Command_AdtImport_Error {
            get {
                return ResourceManager.GetString("Command_AdtImport_Error", resourceCulture);
            }
        }
        
        internal static string Command_AdtImport_Finished {
            get {
                return ResourceManager.GetString("Command_AdtImport_Finished", resourceCulture);
            }
        }
        
        internal static string Command_BdtExport_Cancel {
            get {
                return ResourceManager.GetString("Command_BdtExport_Cancel", resourceCulture);
            }
        }
        
        internal static string Command_BdtExport_Error {
            get {
                return ResourceManager.GetString("Command_BdtExport_Error", resourceCulture);
            }
        }
        
        internal static string Command_BdtExport_Finished {
            get {
                return ResourceManager.GetString("Command_BdtExport_Finished", resourceCulture);
            }
        }
        
        internal static string Command_BdtImport_Cancel {
            get {
                return ResourceManager.GetString("Command_BdtImport_Cancel", resourceCulture);
            }
        }
        
        internal static string Command_BdtImport_CheckFileType {
            get {
                return ResourceManager.GetString("Command_BdtImport_CheckFileType", resourceCulture);
            }
        }
        
        internal static string Command_BdtImport_Error {
            get {
                return ResourceManager.GetString("Command_BdtImport_Error", resourceCulture);
            }
        }
        
        internal static string Command_BdtImport_Finished {
            get {
                return ResourceManager.GetString("Command_BdtImport_Finished", resourceCulture);
            }
        }
        
        internal static string CommonSearch_AddressList {
            get {
                return ResourceManager.GetString("CommonSearch_AddressList", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon CommonSearch_AddressListSmall {
            get {
                object obj = ResourceManager.GetObject("CommonSearch_AddressListSmall", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string CommonSearch_DayControlList {
            get {
                return ResourceManager.GetString("CommonSearch_DayControlList", resourceCulture);
            }
        }
        
        internal static string CommonSearch_DmpCaseNumber {
            get {
                return ResourceManager.GetString("CommonSearch_DmpCaseNumber", resourceCulture);
            }
        }
        
        internal static string CommonSearch_DoctorList {
            get {
                return ResourceManager.GetString("CommonSearch_DoctorList", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon CommonSearch_DoctorListSmall {
            get {
                object obj = ResourceManager.GetObject("CommonSearch_DoctorListSmall", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string CommonSearch_HPAll {
            get {
                return ResourceManager.GetString("CommonSearch_HPAll", resourceCulture);
            }
        }
        
        internal static string CommonSearch_HpContractPatientSearch {
            get {
                return ResourceManager.GetString("CommonSearch_HpContractPatientSearch", resourceCulture);
            }
        }
        
        internal static string CommonSearch_PatientSearch {
            get {
                return ResourceManager.GetString("CommonSearch_PatientSearch", resourceCulture);
            }
        }
        
        internal static string CommonSearch_PatientSearchInactive {
            get {
                return ResourceManager.GetString("CommonSearch_PatientSearchInactive", resourceCulture);
            }
        }
        
        internal static string CommonSearch_WaitingRoom {
            get {
                return ResourceManager.GetString("CommonSearch_WaitingRoom", resourceCulture);
            }
        }
        
        internal static string CommonSearch_WaitingRoomAll {
            get {
                return ResourceManager.GetString("CommonSearch_WaitingRoomAll", resourceCulture);
            }
        }
        
        internal static string ContractView_AccountedScheineCancellation {
            get {
                return ResourceManager.GetString("ContractView_AccountedScheineCancellation", resourceCulture);
            }
        }
        
        internal static string ContractView_ByProxy {
            get {
                return ResourceManager.GetString("ContractView_ByProxy", resourceCulture);
            }
        }
        
        internal static string ContractView_ConflictWithExistingParticipation {
            get {
                return ResourceManager.GetString("ContractView_ConflictWithExistingParticipation", resourceCulture);
            }
        }
        
        internal static string ContractView_DeleteQuestion {
            get {
                return ResourceManager.GetString("ContractView_DeleteQuestion", resourceCulture);
            }
        }
        
        internal static string ContractView_ParticipationCanceledbyCareProvider {
            get {
                return ResourceManager.GetString("ContractView_ParticipationCanceledbyCareProvider", resourceCulture);
            }
        }
        
        internal static string ContractView_ParticipationCanceledbyPatient {
            get {
                return ResourceManager.GetString("ContractView_ParticipationCanceledbyPatient", resourceCulture);
            }
        }
        
        internal static string ContractView_ParticipationDeclined {
            get {
                return ResourceManager.GetString("ContractView_ParticipationDeclined", resourceCulture);
            }
        }
        
        internal static string ContractView_PhysicianAlternation {
            get {
                return ResourceManager.GetString("ContractView_PhysicianAlternation", resourceCulture);
            }
        }
        
        internal static string ContractView_StatusActiveFuture {
            get {
                return ResourceManager.GetString("ContractView_StatusActiveFuture", resourceCulture);
            }
        }
        
        internal static string ContractView_StatusCurrent {
            get {
                return ResourceManager.GetString("ContractView_StatusCurrent", resourceCulture);
            }
        }
        
        internal static string ContractView_StatusDeclined {
            get {
                return ResourceManager.GetString("ContractView_StatusDeclined", resourceCulture);
            }
        }
        
        internal static string ContractView_StatusFuture {
            get {
                return ResourceManager.GetString("ContractView_StatusFuture", resourceCulture);
            }
        }
        
        internal static string ContractView_StatusPast {
            get {
                return ResourceManager.GetString("ContractView_StatusPast", resourceCulture);
            }
        }
        
        internal static string ContractView_UndoCancellationOtherActiveContract {
            get {
                return ResourceManager.GetString("ContractView_UndoCancellationOtherActiveContract", resourceCulture);
            }
        }
        
        internal static string ContractView_UndoCancellationOtherRequestedContract {
            get {
                return ResourceManager.GetString("ContractView_UndoCancellationOtherRequestedContract", resourceCulture);
            }
        }
        
        internal static string ContractView_btActivateContractTooltip_SofortAbrechnung {
            get {
                return ResourceManager.GetString("ContractView_btActivateContractTooltip_SofortAbrechnung", resourceCulture);
            }
        }
        
        internal static string ContractView_btActivateContract_Activate {
            get {
                return ResourceManager.GetString("ContractView_btActivateContract_Activate", resourceCulture);
            }
        }
        
        internal static string ContractView_btActivateContract_SofortAbrechnung {
            get {
                return ResourceManager.GetString("ContractView_btActivateContract_SofortAbrechnung", resourceCulture);
            }
        }
        
        internal static string ContractView_btAddContract_Begin {
            get {
                return ResourceManager.GetString("ContractView_btAddContract_Begin", resourceCulture);
            }
        }
        
        internal static string ContractView_btAddContract_Request {
            get {
                return ResourceManager.GetString("ContractView_btAddContract_Request", resourceCulture);
            }
        }
        
        internal static string ContractView_btAddContract_StartProcess {
            get {
                return ResourceManager.GetString("ContractView_btAddContract_StartProcess", resourceCulture);
            }
        }
        
        internal static string DoctorListView_Title {
            get {
                return ResourceManager.GetString("DoctorListView_Title", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Document_big {
            get {
                object obj = ResourceManager.GetObject("Document_big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Document_small {
            get {
                object obj = ResourceManager.GetObject("Document_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string EmployerListView_Title {
            get {
                return ResourceManager.GetString("EmployerListView_Title", resourceCulture);
            }
        }
        
        internal static string EmploymentState_NoData {
            get {
                return ResourceManager.GetString("EmploymentState_NoData", resourceCulture);
            }
        }
        
        internal static string EmploymentState_Specifics {
            get {
                return ResourceManager.GetString("EmploymentState_Specifics", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Erase {
            get {
                object obj = ResourceManager.GetObject("Erase", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ExportADT_small {
            get {
                object obj = ResourceManager.GetObject("ExportADT_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Export_small {
            get {
                object obj = ResourceManager.GetObject("Export_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FileArchiveDialog_LoseSelection {
            get {
                return ResourceManager.GetString("FileArchiveDialog_LoseSelection", resourceCulture);
            }
        }
        
        internal static string FileArchiveDialog_NoDeleteInfoMessage {
            get {
                return ResourceManager.GetString("FileArchiveDialog_NoDeleteInfoMessage", resourceCulture);
            }
        }
        
        internal static string FileArchiveDialog_NoDeleteInfoMessageTitle {
            get {
                return ResourceManager.GetString("FileArchiveDialog_NoDeleteInfoMessageTitle", resourceCulture);
            }
        }
        
        internal static string FileArchiveImportDialog_ColHeader_Description {
            get {
                return ResourceManager.GetString("FileArchiveImportDialog_ColHeader_Description", resourceCulture);
            }
        }
        
        internal static string FileArchiveImportDialog_ColHeader_Path {
            get {
                return ResourceManager.GetString("FileArchiveImportDialog_ColHeader_Path", resourceCulture);
            }
        }
        
        internal static string FileArchiveImportDialog_ColHeader_Preview {
            get {
                return ResourceManager.GetString("FileArchiveImportDialog_ColHeader_Preview", resourceCulture);
            }
        }
        
        internal static string FileArchiveImportDialog_MsgNoFilesDeleted {
            get {
                return ResourceManager.GetString("FileArchiveImportDialog_MsgNoFilesDeleted", resourceCulture);
            }
        }
        
        internal static string FileArchiveImportDialog_MsgNoFilesDeletedTitle {
            get {
                return ResourceManager.GetString("FileArchiveImportDialog_MsgNoFilesDeletedTitle", resourceCulture);
            }
        }
        
        internal static string FileArchiveSelectionDialog_DirectoryInvalid {
            get {
                return ResourceManager.GetString("FileArchiveSelectionDialog_DirectoryInvalid", resourceCulture);
            }
        }
        
        internal static string Forms_BKK_BefundBerichtPNP {
            get {
                return ResourceManager.GetString("Forms_BKK_BefundBerichtPNP", resourceCulture);
            }
        }
        
        internal static string Forms_BKK_PatientEscort {
            get {
                return ResourceManager.GetString("Forms_BKK_PatientEscort", resourceCulture);
            }
        }
        
        internal static string Forms_BKK_PatientEscort_Tooltip {
            get {
                return ResourceManager.GetString("Forms_BKK_PatientEscort_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_BKK_Schnellinformation {
            get {
                return ResourceManager.GetString("Forms_BKK_Schnellinformation", resourceCulture);
            }
        }
        
        internal static string Forms_BKK_Schnellinformation_Tooltip {
            get {
                return ResourceManager.GetString("Forms_BKK_Schnellinformation_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_BefundBerichtGastro {
            get {
                return ResourceManager.GetString("Forms_BefundBerichtGastro", resourceCulture);
            }
        }
        
        internal static string Forms_BefundBerichtKardio {
            get {
                return ResourceManager.GetString("Forms_BefundBerichtKardio", resourceCulture);
            }
        }
        
        internal static string Forms_BefundBericht_Tooltip {
            get {
                return ResourceManager.GetString("Forms_BefundBericht_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_BerichtHP {
            get {
                return ResourceManager.GetString("Forms_BerichtHP", resourceCulture);
            }
        }
        
        internal static string Forms_BerichtHausarztPsychiater {
            get {
                return ResourceManager.GetString("Forms_BerichtHausarztPsychiater", resourceCulture);
            }
        }
        
        internal static string Forms_BerichtHausarztPsychiater_Tooltip {
            get {
                return ResourceManager.GetString("Forms_BerichtHausarztPsychiater_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1174 {
            get {
                return ResourceManager.GetString("Forms_FORM1174", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1174_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1174_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1175 {
            get {
                return ResourceManager.GetString("Forms_FORM1175", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1175_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1175_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1176 {
            get {
                return ResourceManager.GetString("Forms_FORM1176", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1176_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1176_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1177 {
            get {
                return ResourceManager.GetString("Forms_FORM1177", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1177_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1177_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1178 {
            get {
                return ResourceManager.GetString("Forms_FORM1178", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1178_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1178_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1236 {
            get {
                return ResourceManager.GetString("Forms_FORM1236", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1236_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1236_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1237 {
            get {
                return ResourceManager.GetString("Forms_FORM1237", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1237_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1237_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1238 {
            get {
                return ResourceManager.GetString("Forms_FORM1238", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1238_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1238_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1286 {
            get {
                return ResourceManager.GetString("Forms_FORM1286", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1286_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1286_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1410 {
            get {
                return ResourceManager.GetString("Forms_FORM1410", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1410_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1410_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1451 {
            get {
                return ResourceManager.GetString("Forms_FORM1451", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1451_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1451_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1452 {
            get {
                return ResourceManager.GetString("Forms_FORM1452", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1452_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1452_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1453 {
            get {
                return ResourceManager.GetString("Forms_FORM1453", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1453_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1453_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1478 {
            get {
                return ResourceManager.GetString("Forms_FORM1478", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1478_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1478_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1479 {
            get {
                return ResourceManager.GetString("Forms_FORM1479", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1479_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1479_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1684 {
            get {
                return ResourceManager.GetString("Forms_FORM1684", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1684_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1684_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1687 {
            get {
                return ResourceManager.GetString("Forms_FORM1687", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1687_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1687_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1689 {
            get {
                return ResourceManager.GetString("Forms_FORM1689", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1689_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1689_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1733 {
            get {
                return ResourceManager.GetString("Forms_FORM1733", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1733_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1733_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1836 {
            get {
                return ResourceManager.GetString("Forms_FORM1836", resourceCulture);
            }
        }
        
        internal static string Forms_FORM1836_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM1836_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_FORM610 {
            get {
                return ResourceManager.GetString("Forms_FORM610", resourceCulture);
            }
        }
        
        internal static string Forms_FORM610_Tooltip {
            get {
                return ResourceManager.GetString("Forms_FORM610_Tooltip", resourceCulture);
            }
        }
        
        internal static string Forms_Forms {
            get {
                return ResourceManager.GetString("Forms_Forms", resourceCulture);
            }
        }
        
        internal static string Forms_ePrescription {
            get {
                return ResourceManager.GetString("Forms_ePrescription", resourceCulture);
            }
        }
        
        internal static string GdtProcess_DirectoryNotFoundMessage {
            get {
                return ResourceManager.GetString("GdtProcess_DirectoryNotFoundMessage", resourceCulture);
            }
        }
        
        internal static string GdtProcess_FileInUseErrorMessage {
            get {
                return ResourceManager.GetString("GdtProcess_FileInUseErrorMessage", resourceCulture);
            }
        }
        
        internal static string GdtProcess_FinishedProcedureDontMatch {
            get {
                return ResourceManager.GetString("GdtProcess_FinishedProcedureDontMatch", resourceCulture);
            }
        }
        
        internal static string GdtProcess_PathTooLongMessage {
            get {
                return ResourceManager.GetString("GdtProcess_PathTooLongMessage", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Heilmittelstatistik {
            get {
                object obj = ResourceManager.GetObject("Heilmittelstatistik", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string HpPatientView_Title {
            get {
                return ResourceManager.GetString("HpPatientView_Title", resourceCulture);
            }
        }
        
        internal static string HzvHintDialog_TextClose {
            get {
                return ResourceManager.GetString("HzvHintDialog_TextClose", resourceCulture);
            }
        }
        
        internal static string HzvHintDialog_VSST1390Hint {
            get {
                return ResourceManager.GetString("HzvHintDialog_VSST1390Hint", resourceCulture);
            }
        }
        
        internal static string HzvHintDialog_VSST1390One {
            get {
                return ResourceManager.GetString("HzvHintDialog_VSST1390One", resourceCulture);
            }
        }
        
        internal static string HzvHintDialog_VSST1390Two {
            get {
                return ResourceManager.GetString("HzvHintDialog_VSST1390Two", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ImportADT_small {
            get {
                object obj = ResourceManager.GetObject("ImportADT_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ImportFile_small {
            get {
                object obj = ResourceManager.GetObject("ImportFile_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string InsertNewEntry_AcceptPatient {
            get {
                return ResourceManager.GetString("InsertNewEntry_AcceptPatient", resourceCulture);
            }
        }
        
        internal static string InsertNewEntry_NoHaPatient {
            get {
                return ResourceManager.GetString("InsertNewEntry_NoHaPatient", resourceCulture);
            }
        }
        
        internal static string InsuranceCardView_Title {
            get {
                return ResourceManager.GetString("InsuranceCardView_Title", resourceCulture);
            }
        }
        
        internal static string KVC_eAB_AskForOutgoingAutoAccountingPermission {
            get {
                return ResourceManager.GetString("KVC_eAB_AskForOutgoingAutoAccountingPermission", resourceCulture);
            }
        }
        
        internal static string KVC_eAB_ConfirmationOfSenderPauschale {
            get {
                return ResourceManager.GetString("KVC_eAB_ConfirmationOfSenderPauschale", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Marcumar_16 {
            get {
                object obj = ResourceManager.GetObject("Marcumar_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Marcumar_32 {
            get {
                object obj = ResourceManager.GetObject("Marcumar_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MedicationSearch_Name {
            get {
                return ResourceManager.GetString("MedicationSearch_Name", resourceCulture);
            }
        }
        
        internal static string NFDMDPEView_SaveChangedData {
            get {
                return ResourceManager.GetString("NFDMDPEView_SaveChangedData", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap NewEntry_small {
            get {
                object obj = ResourceManager.GetObject("NewEntry_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewPatient1_big {
            get {
                object obj = ResourceManager.GetObject("NewPatient1_big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewPatient1_small {
            get {
                object obj = ResourceManager.GetObject("NewPatient1_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewPatient2_big {
            get {
                object obj = ResourceManager.GetObject("NewPatient2_big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewPatient2_small {
            get {
                object obj = ResourceManager.GetObject("NewPatient2_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string OptionCategories_Devices {
            get {
                return ResourceManager.GetString("OptionCategories_Devices", resourceCulture);
            }
        }
        
        internal static string OptionCategories_TI {
            get {
                return ResourceManager.GetString("OptionCategories_TI", resourceCulture);
            }
        }
        
        internal static string OptionPages_CardTerminal {
            get {
                return ResourceManager.GetString("OptionPages_CardTerminal", resourceCulture);
            }
        }
        
        internal static string OptionPages_CareProviderSelect {
            get {
                return ResourceManager.GetString("OptionPages_CareProviderSelect", resourceCulture);
            }
        }
        
        internal static string OptionPages_ConnectorConfiguration {
            get {
                return ResourceManager.GetString("OptionPages_ConnectorConfiguration", resourceCulture);
            }
        }
        
        internal static string OptionPages_ConnectorContext {
            get {
                return ResourceManager.GetString("OptionPages_ConnectorContext", resourceCulture);
            }
        }
        
        internal static string OptionPages_ConnectorLECardManagement {
            get {
                return ResourceManager.GetString("OptionPages_ConnectorLECardManagement", resourceCulture);
            }
        }
        
        internal static string OptionPages_Diagnoses {
            get {
                return ResourceManager.GetString("OptionPages_Diagnoses", resourceCulture);
            }
        }
        
        internal static string OptionPages_GDTDeviceSelection {
            get {
                return ResourceManager.GetString("OptionPages_GDTDeviceSelection", resourceCulture);
            }
        }
        
        internal static string OptionPages_ImportDeviceSelection {
            get {
                return ResourceManager.GetString("OptionPages_ImportDeviceSelection", resourceCulture);
            }
        }
        
        internal static string OptionPages_PatientManagement {
            get {
                return ResourceManager.GetString("OptionPages_PatientManagement", resourceCulture);
            }
        }
        
        internal static string OptionPages_PatientManagementGeneral {
            get {
                return ResourceManager.GetString("OptionPages_PatientManagementGeneral", resourceCulture);
            }
        }
        
        internal static string OptionPages_TIAssignments {
            get {
                return ResourceManager.GetString("OptionPages_TIAssignments", resourceCulture);
            }
        }
        
        internal static string OptionPages_TI_Modules {
            get {
                return ResourceManager.GetString("OptionPages_TI_Modules", resourceCulture);
            }
        }
        
        internal static string OptionPages_TI_Options {
            get {
                return ResourceManager.GetString("OptionPages_TI_Options", resourceCulture);
            }
        }
        
        internal static string PRSRecordEntryDocNotSupported {
            get {
                return ResourceManager.GetString("PRSRecordEntryDocNotSupported", resourceCulture);
            }
        }
        
        internal static string PRSRecordEntryNotFound {
            get {
                return ResourceManager.GetString("PRSRecordEntryNotFound", resourceCulture);
            }
        }
        
        internal static string Paging_Back {
            get {
                return ResourceManager.GetString("Paging_Back", resourceCulture);
            }
        }
        
        internal static string Paging_End {
            get {
                return ResourceManager.GetString("Paging_End", resourceCulture);
            }
        }
        
        internal static string Paging_Forward {
            get {
                return ResourceManager.GetString("Paging_Forward", resourceCulture);
            }
        }
        
        internal static string Paging_GoToPage {
            get {
                return ResourceManager.GetString("Paging_GoToPage", resourceCulture);
            }
        }
        
        internal static string Paging_Start {
            get {
                return ResourceManager.GetString("Paging_Start", resourceCulture);
            }
        }
        
        internal static string PatientDocument_BornText {
            get {
                return ResourceManager.GetString("PatientDocument_BornText", resourceCulture);
            }
        }
        
        internal static string PatientDocument_NewPatientShortTitle {
            get {
                return ResourceManager.GetString("PatientDocument_NewPatientShortTitle", resourceCulture);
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
        
        internal static string PatientFlag {
            get {
                return ResourceManager.GetString("PatientFlag", resourceCulture);
            }
        }
        
        internal static string PatientManagementService_ServiceNeedsNormalParticipation {
            get {
                return ResourceManager.GetString("PatientManagementService_ServiceNeedsNormalParticipation", resourceCulture);
            }
        }
        
        internal static string PatientManagementService_ServiceNeedsProxyParticipation {
            get {
                return ResourceManager.GetString("PatientManagementService_ServiceNeedsProxyParticipation", resourceCulture);
            }
        }
        
        internal static string PatientModule_AdditionalInfoSubViewLabel {
            get {
                return ResourceManager.GetString("PatientModule_AdditionalInfoSubViewLabel", resourceCulture);
            }
        }
        
        internal static string PatientModule_Contracts {
            get {
                return ResourceManager.GetString("PatientModule_Contracts", resourceCulture);
            }
        }
        
        internal static string PatientModule_MsgNewPatientIsPrivate {
            get {
                return ResourceManager.GetString("PatientModule_MsgNewPatientIsPrivate", resourceCulture);
            }
        }
        
        internal static string PatientModule_SubViewLabel {
            get {
                return ResourceManager.GetString("PatientModule_SubViewLabel", resourceCulture);
            }
        }
        
        internal static string PatientModule_SubViewPhr {
            get {
                return ResourceManager.GetString("PatientModule_SubViewPhr", resourceCulture);
            }
        }
        
        internal static string PatientMultiMorbi_Message {
            get {
                return ResourceManager.GetString("PatientMultiMorbi_Message", resourceCulture);
            }
        }
        
        internal static string PatientMultiMorbi_NoMessage {
            get {
                return ResourceManager.GetString("PatientMultiMorbi_NoMessage", resourceCulture);
            }
        }
        
        internal static string PatientReceipt_NoScheinSelected {
            get {
                return ResourceManager.GetString("PatientReceipt_NoScheinSelected", resourceCulture);
            }
        }
        
        internal static string PatientReceipt_PrintJobSent {
            get {
                return ResourceManager.GetString("PatientReceipt_PrintJobSent", resourceCulture);
            }
        }
        
        internal static string PatientReceipt_ReceiptCreated {
            get {
                return ResourceManager.GetString("PatientReceipt_ReceiptCreated", resourceCulture);
            }
        }
        
        internal static string PatientSearchView_DefaultFulltextColumns {
            get {
                return ResourceManager.GetString("PatientSearchView_DefaultFulltextColumns", resourceCulture);
            }
        }
        
        internal static string PatientSearchView_PatientBirthDateHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSearchView_PatientBirthDateHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSearchView_PatientCityHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSearchView_PatientCityHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSearchView_PatientFirstNameHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSearchView_PatientFirstNameHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSearchView_PatientIDHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSearchView_PatientIDHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSearchView_PatientNameHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSearchView_PatientNameHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSearchView_PatientStreetHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSearchView_PatientStreetHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSearchView_PatientZipCodeHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSearchView_PatientZipCodeHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSearchView_TelephoneNumberHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSearchView_TelephoneNumberHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSearch_SearchFailed {
            get {
                return ResourceManager.GetString("PatientSearch_SearchFailed", resourceCulture);
            }
        }
        
        internal static string PatientTaskPaneView_DayOfDelivery {
            get {
                return ResourceManager.GetString("PatientTaskPaneView_DayOfDelivery", resourceCulture);
            }
        }
        
        internal static string PatientTaskPaneView_UnknownKVName {
            get {
                return ResourceManager.GetString("PatientTaskPaneView_UnknownKVName", resourceCulture);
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
        
        internal static string PatientToWaitingRoomDialog_DateLabel {
            get {
                return ResourceManager.GetString("PatientToWaitingRoomDialog_DateLabel", resourceCulture);
            }
        }
        
        internal static string PatientViewErrorFeeExemptionUntilDateBeforeActualDay {
            get {
                return ResourceManager.GetString("PatientViewErrorFeeExemptionUntilDateBeforeActualDay", resourceCulture);
            }
        }
        
        internal static string PatientViewErrorFeeExemptionUntilDateNextYear {
            get {
                return ResourceManager.GetString("PatientViewErrorFeeExemptionUntilDateNextYear", resourceCulture);
            }
        }
        
        internal static string PatientViewErrorFeeExemptionUntilDateUnder18 {
            get {
                return ResourceManager.GetString("PatientViewErrorFeeExemptionUntilDateUnder18", resourceCulture);
            }
        }
        
        internal static string PatientViewErrorFreeOfChargeDateBeforeActualDay {
            get {
                return ResourceManager.GetString("PatientViewErrorFreeOfChargeDateBeforeActualDay", resourceCulture);
            }
        }
        
        internal static string PatientViewErrorFreeOfChargeDateNextYear {
            get {
                return ResourceManager.GetString("PatientViewErrorFreeOfChargeDateNextYear", resourceCulture);
            }
        }
        
        internal static string PatientViewErrorFreeOfChargeDateUnder18 {
            get {
                return ResourceManager.GetString("PatientViewErrorFreeOfChargeDateUnder18", resourceCulture);
            }
        }
        
        internal static string PatientView_Admission_New_Schein {
            get {
                return ResourceManager.GetString("PatientView_Admission_New_Schein", resourceCulture);
            }
        }
        
        internal static string PatientView_ChangeCustomSalution {
            get {
                return ResourceManager.GetString("PatientView_ChangeCustomSalution", resourceCulture);
            }
        }
        
        internal static string PatientView_CompletePatientRealAdress_Msg {
            get {
                return ResourceManager.GetString("PatientView_CompletePatientRealAdress_Msg", resourceCulture);
            }
        }
        
        internal static string PatientView_CostCenterSpecificMessage {
            get {
                return ResourceManager.GetString("PatientView_CostCenterSpecificMessage", resourceCulture);
            }
        }
        
        internal static string PatientView_EmptyBirthDate {
            get {
                return ResourceManager.GetString("PatientView_EmptyBirthDate", resourceCulture);
            }
        }
        
        internal static string PatientView_Falltrennung {
            get {
                return ResourceManager.GetString("PatientView_Falltrennung", resourceCulture);
            }
        }
        
        internal static string PatientView_FalltrennungErfolgt {
            get {
                return ResourceManager.GetString("PatientView_FalltrennungErfolgt", resourceCulture);
            }
        }
        
        internal static string PatientView_Falltrennung_IvInvalid {
            get {
                return ResourceManager.GetString("PatientView_Falltrennung_IvInvalid", resourceCulture);
            }
        }
        
        internal static string PatientView_FeeExemptionDate_Empty {
            get {
                return ResourceManager.GetString("PatientView_FeeExemptionDate_Empty", resourceCulture);
            }
        }
        
        internal static string PatientView_FemaleSalutation {
            get {
                return ResourceManager.GetString("PatientView_FemaleSalutation", resourceCulture);
            }
        }
        
        internal static string PatientView_FormMissing {
            get {
                return ResourceManager.GetString("PatientView_FormMissing", resourceCulture);
            }
        }
        
        internal static string PatientView_IVScheinAskForRemoveCancellation {
            get {
                return ResourceManager.GetString("PatientView_IVScheinAskForRemoveCancellation", resourceCulture);
            }
        }
        
        internal static string PatientView_IVScheinCancelParticipation {
            get {
                return ResourceManager.GetString("PatientView_IVScheinCancelParticipation", resourceCulture);
            }
        }
        
        internal static string PatientView_IVScheinRemoveCancellation {
            get {
                return ResourceManager.GetString("PatientView_IVScheinRemoveCancellation", resourceCulture);
            }
        }
        
        internal static string PatientView_IVScheinSelectContractToActivate {
            get {
                return ResourceManager.GetString("PatientView_IVScheinSelectContractToActivate", resourceCulture);
            }
        }
        
        internal static string PatientView_IVScheinSelectContractToRemoveFirst {
            get {
                return ResourceManager.GetString("PatientView_IVScheinSelectContractToRemoveFirst", resourceCulture);
            }
        }
        
        internal static string PatientView_IVSchein_ActivateInfo {
            get {
                return ResourceManager.GetString("PatientView_IVSchein_ActivateInfo", resourceCulture);
            }
        }
        
        internal static string PatientView_IVSchein_OnlinePatientParticipationPrerequisiteMissing {
            get {
                return ResourceManager.GetString("PatientView_IVSchein_OnlinePatientParticipationPrerequisiteMissing", resourceCulture);
            }
        }
        
        internal static string PatientView_IVSchein_ParticipateFaV {
            get {
                return ResourceManager.GetString("PatientView_IVSchein_ParticipateFaV", resourceCulture);
            }
        }
        
        internal static string PatientView_IVSchein_Sofortabrechnung {
            get {
                return ResourceManager.GetString("PatientView_IVSchein_Sofortabrechnung", resourceCulture);
            }
        }
        
        internal static string PatientView_InvalidBirthDate {
            get {
                return ResourceManager.GetString("PatientView_InvalidBirthDate", resourceCulture);
            }
        }
        
        internal static string PatientView_InvalidDataMsgHeader {
            get {
                return ResourceManager.GetString("PatientView_InvalidDataMsgHeader", resourceCulture);
            }
        }
        
        internal static string PatientView_InvalidDate {
            get {
                return ResourceManager.GetString("PatientView_InvalidDate", resourceCulture);
            }
        }
        
        internal static string PatientView_InvalidPostBoxZipCodeQuestion {
            get {
                return ResourceManager.GetString("PatientView_InvalidPostBoxZipCodeQuestion", resourceCulture);
            }
        }
        
        internal static string PatientView_InvalidWopSubstituteProcedure {
            get {
                return ResourceManager.GetString("PatientView_InvalidWopSubstituteProcedure", resourceCulture);
            }
        }
        
        internal static string PatientView_InvalidZipCodeQuestion {
            get {
                return ResourceManager.GetString("PatientView_InvalidZipCodeQuestion", resourceCulture);
            }
        }
        
        internal static string PatientView_IvFalltrennungMessage {
            get {
                return ResourceManager.GetString("PatientView_IvFalltrennungMessage", resourceCulture);
            }
        }
        
        internal static string PatientView_IvScheinFalltrennung_IncorrectLeistung {
            get {
                return ResourceManager.GetString("PatientView_IvScheinFalltrennung_IncorrectLeistung", resourceCulture);
            }
        }
        
        internal static string PatientView_IvScheinFalltrennung_IncorrectLeistungen {
            get {
                return ResourceManager.GetString("PatientView_IvScheinFalltrennung_IncorrectLeistungen", resourceCulture);
            }
        }
        
        internal static string PatientView_IvSchein_KeineSofortabrechnung {
            get {
                return ResourceManager.GetString("PatientView_IvSchein_KeineSofortabrechnung", resourceCulture);
            }
        }
        
        internal static string PatientView_MainIkChangedMessage {
            get {
                return ResourceManager.GetString("PatientView_MainIkChangedMessage", resourceCulture);
            }
        }
        
        internal static string PatientView_MaleSalutation {
            get {
                return ResourceManager.GetString("PatientView_MaleSalutation", resourceCulture);
            }
        }
        
        internal static string PatientView_MismatchGenderDefSalutation {
            get {
                return ResourceManager.GetString("PatientView_MismatchGenderDefSalutation", resourceCulture);
            }
        }
        
        internal static string PatientView_MissingDataMsgHeader {
            get {
                return ResourceManager.GetString("PatientView_MissingDataMsgHeader", resourceCulture);
            }
        }
        
        internal static string PatientView_OBVINOR_SendPrint {
            get {
                return ResourceManager.GetString("PatientView_OBVINOR_SendPrint", resourceCulture);
            }
        }
        
        internal static string PatientView_SaveChangedData {
            get {
                return ResourceManager.GetString("PatientView_SaveChangedData", resourceCulture);
            }
        }
        
        internal static string PatientView_SaveFirstNameNotSupplied {
            get {
                return ResourceManager.GetString("PatientView_SaveFirstNameNotSupplied", resourceCulture);
            }
        }
        
        internal static string PatientView_SaveInsuranceTypeNotSupplied {
            get {
                return ResourceManager.GetString("PatientView_SaveInsuranceTypeNotSupplied", resourceCulture);
            }
        }
        
        internal static string PatientView_SaveNameNotSupplied {
            get {
                return ResourceManager.GetString("PatientView_SaveNameNotSupplied", resourceCulture);
            }
        }
        
        internal static string PatientView_SaveNewPatientChangedData {
            get {
                return ResourceManager.GetString("PatientView_SaveNewPatientChangedData", resourceCulture);
            }
        }
        
        internal static string PatientView_SavingFailed {
            get {
                return ResourceManager.GetString("PatientView_SavingFailed", resourceCulture);
            }
        }
        
        internal static string PatientView_SearchSearchCaption {
            get {
                return ResourceManager.GetString("PatientView_SearchSearchCaption", resourceCulture);
            }
        }
        
        internal static string PatientView_UndefinedSalutation {
            get {
                return ResourceManager.GetString("PatientView_UndefinedSalutation", resourceCulture);
            }
        }
        
        internal static string PatientView_Undo {
            get {
                return ResourceManager.GetString("PatientView_Undo", resourceCulture);
            }
        }
        
        internal static string PatientView_WarnOnChangesBirthdate {
            get {
                return ResourceManager.GetString("PatientView_WarnOnChangesBirthdate", resourceCulture);
            }
        }
        
        internal static string PatientView_WarnOnChangesEGK {
            get {
                return ResourceManager.GetString("PatientView_WarnOnChangesEGK", resourceCulture);
            }
        }
        
        internal static string PatientView_WopToShort {
            get {
                return ResourceManager.GetString("PatientView_WopToShort", resourceCulture);
            }
        }
        
        internal static string PatientWaitingRoomSearchControl_PatientIsInWRInfo {
            get {
                return ResourceManager.GetString("PatientWaitingRoomSearchControl_PatientIsInWRInfo", resourceCulture);
            }
        }
        
        internal static string PatientWaitingRoomSearchControl_PatientIsInWRQuestion {
            get {
                return ResourceManager.GetString("PatientWaitingRoomSearchControl_PatientIsInWRQuestion", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Pdf_32 {
            get {
                object obj = ResourceManager.GetObject("Pdf_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PhrView_CommandCaptionEditFilters {
            get {
                return ResourceManager.GetString("PhrView_CommandCaptionEditFilters", resourceCulture);
            }
        }
        
        internal static string PhrView_CommandCaptionExportEmail {
            get {
                return ResourceManager.GetString("PhrView_CommandCaptionExportEmail", resourceCulture);
            }
        }
        
        internal static string PhrView_CommandCaptionExportPdf {
            get {
                return ResourceManager.GetString("PhrView_CommandCaptionExportPdf", resourceCulture);
            }
        }
        
        internal static string PhrView_FilterAll {
            get {
                return ResourceManager.GetString("PhrView_FilterAll", resourceCulture);
            }
        }
        
        internal static string PhrView_NotYetImplemented {
            get {
                return ResourceManager.GetString("PhrView_NotYetImplemented", resourceCulture);
            }
        }
        
        internal static string Phr_Service_Notfalldaten {
            get {
                return ResourceManager.GetString("Phr_Service_Notfalldaten", resourceCulture);
            }
        }
        
        internal static string Praxisgebuehrbefreiung {
            get {
                return ResourceManager.GetString("Praxisgebuehrbefreiung", resourceCulture);
            }
        }
        
        internal static string PrintError {
            get {
                return ResourceManager.GetString("PrintError", resourceCulture);
            }
        }
        
        internal static string PrintPatientEmail {
            get {
                return ResourceManager.GetString("PrintPatientEmail", resourceCulture);
            }
        }
        
        internal static string PrintPatientFax {
            get {
                return ResourceManager.GetString("PrintPatientFax", resourceCulture);
            }
        }
        
        internal static string PrintPatientListFooter {
            get {
                return ResourceManager.GetString("PrintPatientListFooter", resourceCulture);
            }
        }
        
        internal static string PrintPatientListHeaderLeft {
            get {
                return ResourceManager.GetString("PrintPatientListHeaderLeft", resourceCulture);
            }
        }
        
        internal static string PrintPatientListHeaderRight {
            get {
                return ResourceManager.GetString("PrintPatientListHeaderRight", resourceCulture);
            }
        }
        
        internal static string PrintPatientTel {
            get {
                return ResourceManager.GetString("PrintPatientTel", resourceCulture);
            }
        }
        
        internal static string PrintPatientTotalListHeaderRight {
            get {
                return ResourceManager.GetString("PrintPatientTotalListHeaderRight", resourceCulture);
            }
        }
        
        internal static string Print_All {
            get {
                return ResourceManager.GetString("Print_All", resourceCulture);
            }
        }
        
        internal static string Print_NoData {
            get {
                return ResourceManager.GetString("Print_NoData", resourceCulture);
            }
        }
        
        internal static string Recall {
            get {
                return ResourceManager.GetString("Recall", resourceCulture);
            }
        }
        
        internal static string RecallListPrint_FileName {
            get {
                return ResourceManager.GetString("RecallListPrint_FileName", resourceCulture);
            }
        }
        
        internal static string RecallListView {
            get {
                return ResourceManager.GetString("RecallListView", resourceCulture);
            }
        }
        
        internal static string RecallListView_Header_Cypher {
            get {
                return ResourceManager.GetString("RecallListView_Header_Cypher", resourceCulture);
            }
        }
        
        internal static string RecallListView_Header_Description {
            get {
                return ResourceManager.GetString("RecallListView_Header_Description", resourceCulture);
            }
        }
        
        internal static string RecallListView_Header_Diagnosis {
            get {
                return ResourceManager.GetString("RecallListView_Header_Diagnosis", resourceCulture);
            }
        }
        
        internal static string RecallListView_Header_Name {
            get {
                return ResourceManager.GetString("RecallListView_Header_Name", resourceCulture);
            }
        }
        
        internal static string RecallListView_Header_Reminded {
            get {
                return ResourceManager.GetString("RecallListView_Header_Reminded", resourceCulture);
            }
        }
        
        internal static string RecallListView_Header_TargetDate {
            get {
                return ResourceManager.GetString("RecallListView_Header_TargetDate", resourceCulture);
            }
        }
        
        internal static string RecallListView_Header_Type {
            get {
                return ResourceManager.GetString("RecallListView_Header_Type", resourceCulture);
            }
        }
        
        internal static string RecallListView_NoRecalls {
            get {
                return ResourceManager.GetString("RecallListView_NoRecalls", resourceCulture);
            }
        }
        
        internal static string RecallListView_Recall {
            get {
                return ResourceManager.GetString("RecallListView_Recall", resourceCulture);
            }
        }
        
        internal static string RecallListView_Recalls {
            get {
                return ResourceManager.GetString("RecallListView_Recalls", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap RecallList_16 {
            get {
                object obj = ResourceManager.GetObject("RecallList_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RecallList_32 {
            get {
                object obj = ResourceManager.GetObject("RecallList_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RecallView_CommandButton_Finished {
            get {
                return ResourceManager.GetString("RecallView_CommandButton_Finished", resourceCulture);
            }
        }
        
        internal static string RecallView_CommandButton_Finished_Tooltip {
            get {
                return ResourceManager.GetString("RecallView_CommandButton_Finished_Tooltip", resourceCulture);
            }
        }
        
        internal static string RecallView_CommandButton_Reminder {
            get {
                return ResourceManager.GetString("RecallView_CommandButton_Reminder", resourceCulture);
            }
        }
        
        internal static string RecallView_CommandButton_Reminder_Tooltip {
            get {
                return ResourceManager.GetString("RecallView_CommandButton_Reminder_Tooltip", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Refresh_16 {
            get {
                object obj = ResourceManager.GetObject("Refresh_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RibbonAcquireImage {
            get {
                return ResourceManager.GetString("RibbonAcquireImage", resourceCulture);
            }
        }
        
        internal static string RibbonAnalyses {
            get {
                return ResourceManager.GetString("RibbonAnalyses", resourceCulture);
            }
        }
        
        internal static string RibbonAnalysesGetNewDocuments {
            get {
                return ResourceManager.GetString("RibbonAnalysesGetNewDocuments", resourceCulture);
            }
        }
        
        internal static string RibbonAnalysesStatistic {
            get {
                return ResourceManager.GetString("RibbonAnalysesStatistic", resourceCulture);
            }
        }
        
        internal static string RibbonButton_AKR {
            get {
                return ResourceManager.GetString("RibbonButton_AKR", resourceCulture);
            }
        }
        
        internal static string RibbonCaptionDiagnosenkatalog {
            get {
                return ResourceManager.GetString("RibbonCaptionDiagnosenkatalog", resourceCulture);
            }
        }
        
        internal static string RibbonCaptionEasyForms {
            get {
                return ResourceManager.GetString("RibbonCaptionEasyForms", resourceCulture);
            }
        }
        
        internal static string RibbonCaptionFormluar {
            get {
                return ResourceManager.GetString("RibbonCaptionFormluar", resourceCulture);
            }
        }
        
        internal static string RibbonCaptionGeriBasisAsses {
            get {
                return ResourceManager.GetString("RibbonCaptionGeriBasisAsses", resourceCulture);
            }
        }
        
        internal static string RibbonCaptionMarcumarPlan {
            get {
                return ResourceManager.GetString("RibbonCaptionMarcumarPlan", resourceCulture);
            }
        }
        
        internal static string RibbonCaptionVaccinationPlan {
            get {
                return ResourceManager.GetString("RibbonCaptionVaccinationPlan", resourceCulture);
            }
        }
        
        internal static string RibbonCaptionXRayBookEntry {
            get {
                return ResourceManager.GetString("RibbonCaptionXRayBookEntry", resourceCulture);
            }
        }
        
        internal static string RibbonComfortSignatur {
            get {
                return ResourceManager.GetString("RibbonComfortSignatur", resourceCulture);
            }
        }
        
        internal static string RibbonComfortSignatureTooltip {
            get {
                return ResourceManager.GetString("RibbonComfortSignatureTooltip", resourceCulture);
            }
        }
        
        internal static string RibbonCommunication {
            get {
                return ResourceManager.GetString("RibbonCommunication", resourceCulture);
            }
        }
        
        internal static string RibbonDigFor {
            get {
                return ResourceManager.GetString("RibbonDigFor", resourceCulture);
            }
        }
        
        internal static string RibbonDigForTooltip {
            get {
                return ResourceManager.GetString("RibbonDigForTooltip", resourceCulture);
            }
        }
        
        internal static string RibbonExport {
            get {
                return ResourceManager.GetString("RibbonExport", resourceCulture);
            }
        }
        
        internal static string RibbonFilter {
            get {
                return ResourceManager.GetString("RibbonFilter", resourceCulture);
            }
        }
        
        internal static string RibbonGroup_AKR {
            get {
                return ResourceManager.GetString("RibbonGroup_AKR", resourceCulture);
            }
        }
        
        internal static string RibbonImport {
            get {
                return ResourceManager.GetString("RibbonImport", resourceCulture);
            }
        }
        
        internal static string RibbonImportADT {
            get {
                return ResourceManager.GetString("RibbonImportADT", resourceCulture);
            }
        }
        
        internal static string RibbonImportADT_ToolTip {
            get {
                return ResourceManager.GetString("RibbonImportADT_ToolTip", resourceCulture);
            }
        }
        
        internal static string RibbonKarteikarte {
            get {
                return ResourceManager.GetString("RibbonKarteikarte", resourceCulture);
            }
        }
        
        internal static string RibbonKarteikarteEdit {
            get {
                return ResourceManager.GetString("RibbonKarteikarteEdit", resourceCulture);
            }
        }
        
        internal static string RibbonKarteikarteEditEntryTypes {
            get {
                return ResourceManager.GetString("RibbonKarteikarteEditEntryTypes", resourceCulture);
            }
        }
        
        internal static string RibbonKarteikarteFileImport {
            get {
                return ResourceManager.GetString("RibbonKarteikarteFileImport", resourceCulture);
            }
        }
        
        internal static string RibbonKarteikarteProgrammableDocumentation {
            get {
                return ResourceManager.GetString("RibbonKarteikarteProgrammableDocumentation", resourceCulture);
            }
        }
        
        internal static string RibbonKarteikarteSend_eArztbrief {
            get {
                return ResourceManager.GetString("RibbonKarteikarteSend_eArztbrief", resourceCulture);
            }
        }
        
        internal static string RibbonKarteikarteTextSearch {
            get {
                return ResourceManager.GetString("RibbonKarteikarteTextSearch", resourceCulture);
            }
        }
        
        internal static string RibbonOptions {
            get {
                return ResourceManager.GetString("RibbonOptions", resourceCulture);
            }
        }
        
        internal static string RibbonPatientContext {
            get {
                return ResourceManager.GetString("RibbonPatientContext", resourceCulture);
            }
        }
        
        internal static string RibbonPatientLists {
            get {
                return ResourceManager.GetString("RibbonPatientLists", resourceCulture);
            }
        }
        
        internal static string RibbonPatientLists_Recall {
            get {
                return ResourceManager.GetString("RibbonPatientLists_Recall", resourceCulture);
            }
        }
        
        internal static string RibbonPatients_New_WithCard {
            get {
                return ResourceManager.GetString("RibbonPatients_New_WithCard", resourceCulture);
            }
        }
        
        internal static string RibbonPatients_New_WithCard_ToolTip {
            get {
                return ResourceManager.GetString("RibbonPatients_New_WithCard_ToolTip", resourceCulture);
            }
        }
        
        internal static string RibbonPatients_New_WithoutCard {
            get {
                return ResourceManager.GetString("RibbonPatients_New_WithoutCard", resourceCulture);
            }
        }
        
        internal static string RibbonPatients_New_WithoutCard_ToolTip {
            get {
                return ResourceManager.GetString("RibbonPatients_New_WithoutCard_ToolTip", resourceCulture);
            }
        }
        
        internal static string RibbonPhrSearch {
            get {
                return ResourceManager.GetString("RibbonPhrSearch", resourceCulture);
            }
        }
        
        internal static string RibbonWaitingRoomButton {
            get {
                return ResourceManager.GetString("RibbonWaitingRoomButton", resourceCulture);
            }
        }
        
        internal static string Ribbon_BegleitschreibenFaV {
            get {
                return ResourceManager.GetString("Ribbon_BegleitschreibenFaV", resourceCulture);
            }
        }
        
        internal static string Ribbon_FaVForm {
            get {
                return ResourceManager.GetString("Ribbon_FaVForm", resourceCulture);
            }
        }
        
        internal static string Ribbon_Forms_BKKIxdalinFA {
            get {
                return ResourceManager.GetString("Ribbon_Forms_BKKIxdalinFA", resourceCulture);
            }
        }
        
        internal static string Ribbon_Forms_BKKIxdalinFA_Tooltip {
            get {
                return ResourceManager.GetString("Ribbon_Forms_BKKIxdalinFA_Tooltip", resourceCulture);
            }
        }
        
        internal static string Ribbon_Forms_BKKVAGFap {
            get {
                return ResourceManager.GetString("Ribbon_Forms_BKKVAGFap", resourceCulture);
            }
        }
        
        internal static string Ribbon_Forms_BKKVAGFap_Tooltip {
            get {
                return ResourceManager.GetString("Ribbon_Forms_BKKVAGFap_Tooltip", resourceCulture);
            }
        }
        
        internal static string Ribbon_Forms_EKBWFap {
            get {
                return ResourceManager.GetString("Ribbon_Forms_EKBWFap", resourceCulture);
            }
        }
        
        internal static string Ribbon_Forms_EKBWFap_Tooltip {
            get {
                return ResourceManager.GetString("Ribbon_Forms_EKBWFap_Tooltip", resourceCulture);
            }
        }
        
        internal static string Ribbon_Forms_MediFa {
            get {
                return ResourceManager.GetString("Ribbon_Forms_MediFa", resourceCulture);
            }
        }
        
        internal static string Ribbon_Forms_MediFa_Tooltip {
            get {
                return ResourceManager.GetString("Ribbon_Forms_MediFa_Tooltip", resourceCulture);
            }
        }
        
        internal static string Ribbon_Forms_VALRODEX_BW_BVKJ_OsteopathiebogenBVKJ {
            get {
                return ResourceManager.GetString("Ribbon_Forms_VALRODEX_BW_BVKJ_OsteopathiebogenBVKJ", resourceCulture);
            }
        }
        
        internal static string Ribbon_Forms_VALRODEX_BW_BVKJ_OsteopathiebogenBVKJ1_Tooltip {
            get {
                return ResourceManager.GetString("Ribbon_Forms_VALRODEX_BW_BVKJ_OsteopathiebogenBVKJ1_Tooltip", resourceCulture);
            }
        }
        
        internal static string Ribbon_Forms_ValrodexFap {
            get {
                return ResourceManager.GetString("Ribbon_Forms_ValrodexFap", resourceCulture);
            }
        }
        
        internal static string Ribbon_Forms_ValrodexFap_Tooltip {
            get {
                return ResourceManager.GetString("Ribbon_Forms_ValrodexFap_Tooltip", resourceCulture);
            }
        }
        
        internal static string Ribbon_GroupAufrufCaption {
            get {
                return ResourceManager.GetString("Ribbon_GroupAufrufCaption", resourceCulture);
            }
        }
        
        internal static string Ribbon_HIMBADForm {
            get {
                return ResourceManager.GetString("Ribbon_HIMBADForm", resourceCulture);
            }
        }
        
        internal static string Ribbon_HIMBETForm {
            get {
                return ResourceManager.GetString("Ribbon_HIMBETForm", resourceCulture);
            }
        }
        
        internal static string Ribbon_HIMDEKForm {
            get {
                return ResourceManager.GetString("Ribbon_HIMDEKForm", resourceCulture);
            }
        }
        
        internal static string Ribbon_HIMERNForm {
            get {
                return ResourceManager.GetString("Ribbon_HIMERNForm", resourceCulture);
            }
        }
        
        internal static string Ribbon_HIMEROForm {
            get {
                return ResourceManager.GetString("Ribbon_HIMEROForm", resourceCulture);
            }
        }
        
        internal static string Ribbon_HIMGERForm {
            get {
                return ResourceManager.GetString("Ribbon_HIMGERForm", resourceCulture);
            }
        }
        
        internal static string Ribbon_HIMINFForm {
            get {
                return ResourceManager.GetString("Ribbon_HIMINFForm", resourceCulture);
            }
        }
        
        internal static string Ribbon_HIMINKForm {
            get {
                return ResourceManager.GetString("Ribbon_HIMINKForm", resourceCulture);
            }
        }
        
        internal static string Ribbon_HIMINSForm {
            get {
                return ResourceManager.GetString("Ribbon_HIMINSForm", resourceCulture);
            }
        }
        
        internal static string Ribbon_HIMO2Form {
            get {
                return ResourceManager.GetString("Ribbon_HIMO2Form", resourceCulture);
            }
        }
        
        internal static string Ribbon_HIMOSForm {
            get {
                return ResourceManager.GetString("Ribbon_HIMOSForm", resourceCulture);
            }
        }
        
        internal static string Ribbon_HIMTREForm {
            get {
                return ResourceManager.GetString("Ribbon_HIMTREForm", resourceCulture);
            }
        }
        
        internal static string Ribbon_MultiMorbi {
            get {
                return ResourceManager.GetString("Ribbon_MultiMorbi", resourceCulture);
            }
        }
        
        internal static string Ribbon_PD {
            get {
                return ResourceManager.GetString("Ribbon_PD", resourceCulture);
            }
        }
        
        internal static string Ribbon_PD_DefaultTooltip {
            get {
                return ResourceManager.GetString("Ribbon_PD_DefaultTooltip", resourceCulture);
            }
        }
        
        internal static string Ribbon_ShowDiagBHRKTip {
            get {
                return ResourceManager.GetString("Ribbon_ShowDiagBHRKTip", resourceCulture);
            }
        }
        
        internal static string Ribbon_ShowDiagnosisAR {
            get {
                return ResourceManager.GetString("Ribbon_ShowDiagnosisAR", resourceCulture);
            }
        }
        
        internal static string Ribbon_Statistic {
            get {
                return ResourceManager.GetString("Ribbon_Statistic", resourceCulture);
            }
        }
        
        internal static string Ribbon_TabPatientCaption {
            get {
                return ResourceManager.GetString("Ribbon_TabPatientCaption", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Scannen_small {
            get {
                object obj = ResourceManager.GetObject("Scannen_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ScheinManagement_Caption {
            get {
                return ResourceManager.GetString("ScheinManagement_Caption", resourceCulture);
            }
        }
        
        internal static string SearchDocument_NoResultsMsg {
            get {
                return ResourceManager.GetString("SearchDocument_NoResultsMsg", resourceCulture);
            }
        }
        
        internal static string SearchDocument_ResultFilter {
            get {
                return ResourceManager.GetString("SearchDocument_ResultFilter", resourceCulture);
            }
        }
        
        internal static string SearchDocument_SearchTitle {
            get {
                return ResourceManager.GetString("SearchDocument_SearchTitle", resourceCulture);
            }
        }
        
        internal static string SearchDocument_Title {
            get {
                return ResourceManager.GetString("SearchDocument_Title", resourceCulture);
            }
        }
        
        internal static string SearchString_ErrorMsg {
            get {
                return ResourceManager.GetString("SearchString_ErrorMsg", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Search_big {
            get {
                object obj = ResourceManager.GetObject("Search_big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Search_small {
            get {
                object obj = ResourceManager.GetObject("Search_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SelectedPatientDetailControl_DayOfDelivery {
            get {
                return ResourceManager.GetString("SelectedPatientDetailControl_DayOfDelivery", resourceCulture);
            }
        }
        
        internal static string SelectedPatientDetailControl_gbPatientData {
            get {
                return ResourceManager.GetString("SelectedPatientDetailControl_gbPatientData", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Signature_16 {
            get {
                object obj = ResourceManager.GetObject("Signature_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Signature_32 {
            get {
                object obj = ResourceManager.GetObject("Signature_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SocialAnamnesisView_InvalidBPDiast {
            get {
                return ResourceManager.GetString("SocialAnamnesisView_InvalidBPDiast", resourceCulture);
            }
        }
        
        internal static string SocialAnamnesisView_InvalidBPSyst {
            get {
                return ResourceManager.GetString("SocialAnamnesisView_InvalidBPSyst", resourceCulture);
            }
        }
        
        internal static string SocialAnamnesisView_InvalidHeight {
            get {
                return ResourceManager.GetString("SocialAnamnesisView_InvalidHeight", resourceCulture);
            }
        }
        
        internal static string SocialAnamnesisView_InvalidWeight {
            get {
                return ResourceManager.GetString("SocialAnamnesisView_InvalidWeight", resourceCulture);
            }
        }
        
        internal static string SocialAnamnesisView_SaveChangedData {
            get {
                return ResourceManager.GetString("SocialAnamnesisView_SaveChangedData", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Status_Missed {
            get {
                object obj = ResourceManager.GetObject("Status_Missed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Status_OK {
            get {
                object obj = ResourceManager.GetObject("Status_OK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Status_Reminder {
            get {
                object obj = ResourceManager.GetObject("Status_Reminder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TIAssignmentPage_HelpDecision {
            get {
                return ResourceManager.GetString("TIAssignmentPage_HelpDecision", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Tageskontrolllist_small {
            get {
                object obj = ResourceManager.GetObject("Tageskontrolllist_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TextSearch_16 {
            get {
                object obj = ResourceManager.GetObject("TextSearch_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TextSearch_32 {
            get {
                object obj = ResourceManager.GetObject("TextSearch_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TextSearch_Name {
            get {
                return ResourceManager.GetString("TextSearch_Name", resourceCulture);
            }
        }
        
        internal static string Tooltip_FaV {
            get {
                return ResourceManager.GetString("Tooltip_FaV", resourceCulture);
            }
        }
        
        internal static string Tooltip_HIMBAD {
            get {
                return ResourceManager.GetString("Tooltip_HIMBAD", resourceCulture);
            }
        }
        
        internal static string Tooltip_HIMBET {
            get {
                return ResourceManager.GetString("Tooltip_HIMBET", resourceCulture);
            }
        }
        
        internal static string Tooltip_HIMDEK {
            get {
                return ResourceManager.GetString("Tooltip_HIMDEK", resourceCulture);
            }
        }
        
        internal static string Tooltip_HIMERN {
            get {
                return ResourceManager.GetString("Tooltip_HIMERN", resourceCulture);
            }
        }
        
        internal static string Tooltip_HIMERO {
            get {
                return ResourceManager.GetString("Tooltip_HIMERO", resourceCulture);
            }
        }
        
        internal static string Tooltip_HIMGER {
            get {
                return ResourceManager.GetString("Tooltip_HIMGER", resourceCulture);
            }
        }
        
        internal static string Tooltip_HIMINF {
            get {
                return ResourceManager.GetString("Tooltip_HIMINF", resourceCulture);
            }
        }
        
        internal static string Tooltip_HIMINK {
            get {
                return ResourceManager.GetString("Tooltip_HIMINK", resourceCulture);
            }
        }
        
        internal static string Tooltip_HIMINS {
            get {
                return ResourceManager.GetString("Tooltip_HIMINS", resourceCulture);
            }
        }
        
        internal static string Tooltip_HIMO2 {
            get {
                return ResourceManager.GetString("Tooltip_HIMO2", resourceCulture);
            }
        }
        
        internal static string Tooltip_HIMOS {
            get {
                return ResourceManager.GetString("Tooltip_HIMOS", resourceCulture);
            }
        }
        
        internal static string Tooltip_HIMTRE {
            get {
                return ResourceManager.GetString("Tooltip_HIMTRE", resourceCulture);
            }
        }
        
        internal static string UnkownFachgruppe {
            get {
                return ResourceManager.GetString("UnkownFachgruppe", resourceCulture);
            }
        }
        
        internal static string UnkownSystemEntryType {
            get {
                return ResourceManager.GetString("UnkownSystemEntryType", resourceCulture);
            }
        }
        
        internal static string VariantInvoiceReceiptControl_MandantoryFields {
            get {
                return ResourceManager.GetString("VariantInvoiceReceiptControl_MandantoryFields", resourceCulture);
            }
        }
        
        internal static string WaitingRoomControl_SortOrder {
            get {
                return ResourceManager.GetString("WaitingRoomControl_SortOrder", resourceCulture);
            }
        }
        
        internal static string WaitingRoomDocument_Title {
            get {
                return ResourceManager.GetString("WaitingRoomDocument_Title", resourceCulture);
            }
        }
        
        internal static string WaitingRoomPriority_ContextMenu {
            get {
                return ResourceManager.GetString("WaitingRoomPriority_ContextMenu", resourceCulture);
            }
        }
        
        internal static string WaitingRoomPriority_Emergency {
            get {
                return ResourceManager.GetString("WaitingRoomPriority_Emergency", resourceCulture);
            }
        }
        
        internal static string WaitingRoomPriority_High {
            get {
                return ResourceManager.GetString("WaitingRoomPriority_High", resourceCulture);
            }
        }
        
        internal static string WaitingRoomPriority_Low {
            get {
                return ResourceManager.GetString("WaitingRoomPriority_Low", resourceCulture);
            }
        }
        
        internal static string WaitingRoomPriority_Medium {
            get {
                return ResourceManager.GetString("WaitingRoomPriority_Medium", resourceCulture);
            }
        }
        
        internal static string WaitingroomControl_ContextMenuDelete {
            get {
                return ResourceManager.GetString("WaitingroomControl_ContextMenuDelete", resourceCulture);
            }
        }
        
        internal static string WaitingroomControl_ContextMenuEdit {
            get {
                return ResourceManager.GetString("WaitingroomControl_ContextMenuEdit", resourceCulture);
            }
        }
        
        internal static string WaitingroomControl_ContextMenuMoveToWR {
            get {
                return ResourceManager.GetString("WaitingroomControl_ContextMenuMoveToWR", resourceCulture);
            }
        }
        
        internal static string WaitingroomControl_ContextMenuShowColumns {
            get {
                return ResourceManager.GetString("WaitingroomControl_ContextMenuShowColumns", resourceCulture);
            }
        }
        
        internal static string WaitingroomControl_DeletePatientQuestion {
            get {
                return ResourceManager.GetString("WaitingroomControl_DeletePatientQuestion", resourceCulture);
            }
        }
        
        internal static string WaitingroomControl_HiddenColumns_AddedBy {
            get {
                return ResourceManager.GetString("WaitingroomControl_HiddenColumns_AddedBy", resourceCulture);
            }
        }
        
        internal static string WaitingroomControl_HiddenColumns_Key {
            get {
                return ResourceManager.GetString("WaitingroomControl_HiddenColumns_Key", resourceCulture);
            }
        }
        
        internal static string WaitingroomControl_HiddenColumns_Number {
            get {
                return ResourceManager.GetString("WaitingroomControl_HiddenColumns_Number", resourceCulture);
            }
        }
        
        internal static string WaitingroomControl_HiddenColumns_Termin {
            get {
                return ResourceManager.GetString("WaitingroomControl_HiddenColumns_Termin", resourceCulture);
            }
        }
        
        internal static string WaitingroomControl_HiddenColumns_WaitingTime {
            get {
                return ResourceManager.GetString("WaitingroomControl_HiddenColumns_WaitingTime", resourceCulture);
            }
        }
        
        internal static string WaitingroomView_WRAddedByCaption {
            get {
                return ResourceManager.GetString("WaitingroomView_WRAddedByCaption", resourceCulture);
            }
        }
        
        internal static string WaitingroomView_WRDateHeaderCaption {
            get {
                return ResourceManager.GetString("WaitingroomView_WRDateHeaderCaption", resourceCulture);
            }
        }
        
        internal static string WaitingroomView_WRInfoHeaderCaption {
            get {
                return ResourceManager.GetString("WaitingroomView_WRInfoHeaderCaption", resourceCulture);
            }
        }
        
        internal static string WaitingroomView_WRMoveToError {
            get {
                return ResourceManager.GetString("WaitingroomView_WRMoveToError", resourceCulture);
            }
        }
        
        internal static string WaitingroomView_WRNameHeaderCaption {
            get {
                return ResourceManager.GetString("WaitingroomView_WRNameHeaderCaption", resourceCulture);
            }
        }
        
        internal static string WaitingroomView_WRNoteHeaderCaption {
            get {
                return ResourceManager.GetString("WaitingroomView_WRNoteHeaderCaption", resourceCulture);
            }
        }
        
        internal static string WaitingroomView_WRNumberHeaderCaption {
            get {
                return ResourceManager.GetString("WaitingroomView_WRNumberHeaderCaption", resourceCulture);
            }
        }
        
        internal static string WaitingroomView_WRTimeHeaderCaption {
            get {
                return ResourceManager.GetString("WaitingroomView_WRTimeHeaderCaption", resourceCulture);
            }
        }
        
        internal static string WaitingroomView_WRWaitingTimeHeaderCaption {
            get {
                return ResourceManager.GetString("WaitingroomView_WRWaitingTimeHeaderCaption", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Wartezimmer_big {
            get {
                object obj = ResourceManager.GetObject("Wartezimmer_big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Wartezimmer_small {
            get {
                object obj = ResourceManager.GetObject("Wartezimmer_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ZentralDruckVerwaltung_16 {
            get {
                object obj = ResourceManager.GetObject("ZentralDruckVerwaltung_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Zuzahlungsbefreiung {
            get {
                return ResourceManager.GetString("Zuzahlungsbefreiung", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap closed_blue_16 {
            get {
                object obj = ResourceManager.GetObject("closed_blue_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap closed_red_16 {
            get {
                object obj = ResourceManager.GetObject("closed_red_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eAB_16 {
            get {
                object obj = ResourceManager.GetObject("eAB_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eAB_32 {
            get {
                object obj = ResourceManager.GetObject("eAB_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap export_big {
            get {
                object obj = ResourceManager.GetObject("export_big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap filter_big {
            get {
                object obj = ResourceManager.GetObject("filter_big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap formular_big {
            get {
                object obj = ResourceManager.GetObject("formular_big", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap open_blue_16 {
            get {
                object obj = ResourceManager.GetObject("open_blue_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap open_red_16 {
            get {
                object obj = ResourceManager.GetObject("open_red_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap patientRoentgen_16x16 {
            get {
                object obj = ResourceManager.GetObject("patientRoentgen_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap patientRoentgen_32x32 {
            get {
                object obj = ResourceManager.GetObject("patientRoentgen_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pic_anhang_16x16_a {
            get {
                object obj = ResourceManager.GetObject("pic_anhang_16x16_a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pic_anhang_32x32_a {
            get {
                object obj = ResourceManager.GetObject("pic_anhang_32x32_a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap programmableDocumentation_16 {
            get {
                object obj = ResourceManager.GetObject("programmableDocumentation_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap programmableDocumentation_32 {
            get {
                object obj = ResourceManager.GetObject("programmableDocumentation_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wohnadresse.
        /// </summary>
        internal static string PrintPatientRealAdressTitle {
            get {
                return ResourceManager.GetString("PrintPatientRealAdressTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Patient {0}: amtliche Adresse.
        /// </summary>
        internal static string PrintPatientAmtAdressTitle {
            get {
                return ResourceManager.GetString("PrintPatientAmtAdressTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sonstige Informationen.
        /// </summary>
        internal static string PrintPatientSonstInfoTitle {
            get {
                return ResourceManager.GetString("PrintPatientSonstInfoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string PrintPatientName {
            get {
                return ResourceManager.GetString("PrintPatientName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vorname.
        /// </summary>
        internal static string PrintPatientFirstname {
            get {
                return ResourceManager.GetString("PrintPatientFirstname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Straße.
        /// </summary>
        internal static string PrintPatientStreet {
            get {
                return ResourceManager.GetString("PrintPatientStreet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PLZ / Ort.
        /// </summary>
        internal static string PrintPatientZIP {
            get {
                return ResourceManager.GetString("PrintPatientZIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobil.
        /// </summary>
        internal static string PrintPatientMobil {
            get {
                return ResourceManager.GetString("PrintPatientMobil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entfernung.
        /// </summary>
        internal static string PrintPatientDistance {
            get {
                return ResourceManager.GetString("PrintPatientDistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notfallkontakt.
        /// </summary>
        internal static string PrintPatientEmergency {
            get {
                return ResourceManager.GetString("PrintPatientEmergency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schwanger.
        /// </summary>
        internal static string PrintPatientPregnant {
            get {
                return ResourceManager.GetString("PrintPatientPregnant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entbindungstermin: {0}.
        /// </summary>
        internal static string PrintPatientDelivery {
            get {
                return ResourceManager.GetString("PrintPatientDelivery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notiz.
        /// </summary>
        internal static string PrintPatientNotice {
            get {
                return ResourceManager.GetString("PrintPatientNotice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Patientennummer.
        /// </summary>
        internal static string PrintPatientNr {
            get {
                return ResourceManager.GetString("PrintPatientNr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Patient seit.
        /// </summary>
        internal static string PrintPatientPatientFrom {
            get {
                return ResourceManager.GetString("PrintPatientPatientFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geburtsdatum.
        /// </summary>
        internal static string PrintPatientBirthdate {
            get {
                return ResourceManager.GetString("PrintPatientBirthdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nächster Termin.
        /// </summary>
        internal static string PrintPatientNextAppointment {
            get {
                return ResourceManager.GetString("PrintPatientNextAppointment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PEDV.
        /// </summary>
        internal static string PrintPatientPEDV {
            get {
                return ResourceManager.GetString("PrintPatientPEDV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für den Patienten sind keine Verträge vorhanden..
        /// </summary>
        internal static string AdditionalPatientDataView_NoPatientContractsAvailable {
            get {
                return ResourceManager.GetString("AdditionalPatientDataView_NoPatientContractsAvailable", resourceCulture);
            }
        }
    }
}
