//------------------------------------------------------------------------------
// Strongly typed access to the resources of the user management module
// (Dorrezo.Evlerio.Module.UserManagement.SR), in the form of the generated SR classes of the
// other modules; the members are those the module's files use.
//------------------------------------------------------------------------------

namespace Dorrezo.Evlerio.Module.UserManagement {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SR() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.UserManagement.SR", typeof(SR).Assembly);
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
        
        internal static string AKR_Activate {
            get {
                return ResourceManager.GetString("AKR_Activate", resourceCulture);
            }
        }
        
        internal static string AKR_Deactivate {
            get {
                return ResourceManager.GetString("AKR_Deactivate", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Benutzerverwaltung2_small {
            get {
                object obj = ResourceManager.GetObject("Benutzerverwaltung2_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CSM_AllreadyExistsCareProviderAlias {
            get {
                return ResourceManager.GetString("CSM_AllreadyExistsCareProviderAlias", resourceCulture);
            }
        }
        
        internal static string CSM_AllreadyExistsCostCenterIdentification {
            get {
                return ResourceManager.GetString("CSM_AllreadyExistsCostCenterIdentification", resourceCulture);
            }
        }
        
        internal static string CSM_ChangeAuthentificationText {
            get {
                return ResourceManager.GetString("CSM_ChangeAuthentificationText", resourceCulture);
            }
        }
        
        internal static string CSM_ChangeComServerFildQuestionText {
            get {
                return ResourceManager.GetString("CSM_ChangeComServerFildQuestionText", resourceCulture);
            }
        }
        
        internal static string CSM_ChangecertificateQuestionText {
            get {
                return ResourceManager.GetString("CSM_ChangecertificateQuestionText", resourceCulture);
            }
        }
        
        internal static string CSM_CommunicationServer {
            get {
                return ResourceManager.GetString("CSM_CommunicationServer", resourceCulture);
            }
        }
        
        internal static string CSM_PXSServer {
            get {
                return ResourceManager.GetString("CSM_PXSServer", resourceCulture);
            }
        }
        
        internal static string CSM_PXSServerShort {
            get {
                return ResourceManager.GetString("CSM_PXSServerShort", resourceCulture);
            }
        }
        
        internal static string CSM_PassWithSpace {
            get {
                return ResourceManager.GetString("CSM_PassWithSpace", resourceCulture);
            }
        }
        
        internal static string CSM_PxsExportErrorPartyIDFaild {
            get {
                return ResourceManager.GetString("CSM_PxsExportErrorPartyIDFaild", resourceCulture);
            }
        }
        
        internal static string CSM_Referenced {
            get {
                return ResourceManager.GetString("CSM_Referenced", resourceCulture);
            }
        }
        
        internal static string CSM_ServerName {
            get {
                return ResourceManager.GetString("CSM_ServerName", resourceCulture);
            }
        }
        
        internal static string CSM_ServerNameAllreadyExists {
            get {
                return ResourceManager.GetString("CSM_ServerNameAllreadyExists", resourceCulture);
            }
        }
        
        internal static string CSM_ServerState {
            get {
                return ResourceManager.GetString("CSM_ServerState", resourceCulture);
            }
        }
        
        internal static string CSM_StateActive {
            get {
                return ResourceManager.GetString("CSM_StateActive", resourceCulture);
            }
        }
        
        internal static string CSM_StateInActive {
            get {
                return ResourceManager.GetString("CSM_StateInActive", resourceCulture);
            }
        }
        
        internal static string CSM_Title {
            get {
                return ResourceManager.GetString("CSM_Title", resourceCulture);
            }
        }
        
        internal static string CSM_Type {
            get {
                return ResourceManager.GetString("CSM_Type", resourceCulture);
            }
        }
        
        internal static string CareProviderIVPage_EnterMediId {
            get {
                return ResourceManager.GetString("CareProviderIVPage_EnterMediId", resourceCulture);
            }
        }
        
        internal static string CareProviderIVPage_EnterValidMediId {
            get {
                return ResourceManager.GetString("CareProviderIVPage_EnterValidMediId", resourceCulture);
            }
        }
        
        internal static string CareProviderIVPage_EnterValidWELDELORId {
            get {
                return ResourceManager.GetString("CareProviderIVPage_EnterValidWELDELORId", resourceCulture);
            }
        }
        
        internal static string CareProviderIVPage_EnterWeldelorId {
            get {
                return ResourceManager.GetString("CareProviderIVPage_EnterWeldelorId", resourceCulture);
            }
        }
        
        internal static string CareProviderSelection_AdditionSettings {
            get {
                return ResourceManager.GetString("CareProviderSelection_AdditionSettings", resourceCulture);
            }
        }
        
        internal static string CareProviderSelection_BG {
            get {
                return ResourceManager.GetString("CareProviderSelection_BG", resourceCulture);
            }
        }
        
        internal static string CareProviderSelection_IV {
            get {
                return ResourceManager.GetString("CareProviderSelection_IV", resourceCulture);
            }
        }
        
        internal static string CareProviderSelection_KIM {
            get {
                return ResourceManager.GetString("CareProviderSelection_KIM", resourceCulture);
            }
        }
        
        internal static string CareProviderSelection_KVConnect {
            get {
                return ResourceManager.GetString("CareProviderSelection_KVConnect", resourceCulture);
            }
        }
        
        internal static string CostCenterFileArchivePage_TabDescription {
            get {
                return ResourceManager.GetString("CostCenterFileArchivePage_TabDescription", resourceCulture);
            }
        }
        
        internal static string CostCenterPrivatPage_ErrorDunningState {
            get {
                return ResourceManager.GetString("CostCenterPrivatPage_ErrorDunningState", resourceCulture);
            }
        }
        
        internal static string CostCenterPrivatePage_DunningStateUsed {
            get {
                return ResourceManager.GetString("CostCenterPrivatePage_DunningStateUsed", resourceCulture);
            }
        }
        
        internal static string CostCenterPrivatePage_EnterBankAccount {
            get {
                return ResourceManager.GetString("CostCenterPrivatePage_EnterBankAccount", resourceCulture);
            }
        }
        
        internal static string CostCenterPrivatePage_EnterDescription {
            get {
                return ResourceManager.GetString("CostCenterPrivatePage_EnterDescription", resourceCulture);
            }
        }
        
        internal static string CostCenterPrivatePage_EnterDunningState0 {
            get {
                return ResourceManager.GetString("CostCenterPrivatePage_EnterDunningState0", resourceCulture);
            }
        }
        
        internal static string CostCenterPrivatePage_EnterNumeric {
            get {
                return ResourceManager.GetString("CostCenterPrivatePage_EnterNumeric", resourceCulture);
            }
        }
        
        internal static string CostCenterPrivatePage_EnterNumeric0 {
            get {
                return ResourceManager.GetString("CostCenterPrivatePage_EnterNumeric0", resourceCulture);
            }
        }
        
        internal static string CostCenterPrivatePage_EnterNumericExample {
            get {
                return ResourceManager.GetString("CostCenterPrivatePage_EnterNumericExample", resourceCulture);
            }
        }
        
        internal static string CostCenterPrivatePage_EnterPeriod {
            get {
                return ResourceManager.GetString("CostCenterPrivatePage_EnterPeriod", resourceCulture);
            }
        }
        
        internal static string CostCenterSelection_KIM {
            get {
                return ResourceManager.GetString("CostCenterSelection_KIM", resourceCulture);
            }
        }
        
        internal static string DS_Charge {
            get {
                return ResourceManager.GetString("DS_Charge", resourceCulture);
            }
        }
        
        internal static string DS_CostCenterID {
            get {
                return ResourceManager.GetString("DS_CostCenterID", resourceCulture);
            }
        }
        
        internal static string DS_Description {
            get {
                return ResourceManager.GetString("DS_Description", resourceCulture);
            }
        }
        
        internal static string DS_DunningStateID {
            get {
                return ResourceManager.GetString("DS_DunningStateID", resourceCulture);
            }
        }
        
        internal static string DS_PeriodDays {
            get {
                return ResourceManager.GetString("DS_PeriodDays", resourceCulture);
            }
        }
        
        internal static string DS_State {
            get {
                return ResourceManager.GetString("DS_State", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_DueTextDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_DueTextDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_Dunning {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_Dunning", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_Dunning2StartTextDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_Dunning2StartTextDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_Dunning3StartTextDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_Dunning3StartTextDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_DunningDueTextDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_DunningDueTextDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_DunningEndTextDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_DunningEndTextDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_DunningFooterDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_DunningFooterDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_DunningGreetingsDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_DunningGreetingsDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_DunningHeaderDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_DunningHeaderDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_DunningSalutationDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_DunningSalutationDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_DunningStartTextDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_DunningStartTextDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_EndTextDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_EndTextDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_FooterDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_FooterDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_GreetingsDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_GreetingsDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_HeaderDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_HeaderDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_Invoice {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_Invoice", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_NoSelection {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_NoSelection", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_SalutationDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_SalutationDefault", resourceCulture);
            }
        }
        
        internal static string DocumentTextCtrl_StartTextDefault {
            get {
                return ResourceManager.GetString("DocumentTextCtrl_StartTextDefault", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ExclamationMarkBig {
            get {
                object obj = ResourceManager.GetObject("ExclamationMarkBig", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string GUI_BillingTypes_BG {
            get {
                return ResourceManager.GetString("GUI_BillingTypes_BG", resourceCulture);
            }
        }
        
        internal static string GUI_BillingTypes_IGEL {
            get {
                return ResourceManager.GetString("GUI_BillingTypes_IGEL", resourceCulture);
            }
        }
        
        internal static string GUI_BillingTypes_Private {
            get {
                return ResourceManager.GetString("GUI_BillingTypes_Private", resourceCulture);
            }
        }
        
        internal static string GUI_BillingTypes_Public {
            get {
                return ResourceManager.GetString("GUI_BillingTypes_Public", resourceCulture);
            }
        }
        
        internal static string GUI_Label_Text_CareProviders {
            get {
                return ResourceManager.GetString("GUI_Label_Text_CareProviders", resourceCulture);
            }
        }
        
        internal static string GUI_Label_Text_Organisations {
            get {
                return ResourceManager.GetString("GUI_Label_Text_Organisations", resourceCulture);
            }
        }
        
        internal static string GUI_Label_Text_Users {
            get {
                return ResourceManager.GetString("GUI_Label_Text_Users", resourceCulture);
            }
        }
        
        internal static string GUI_Message_ChoiceOneAccountingInfo {
            get {
                return ResourceManager.GetString("GUI_Message_ChoiceOneAccountingInfo", resourceCulture);
            }
        }
        
        internal static string GUI_Message_ChoiceOneCostCenter {
            get {
                return ResourceManager.GetString("GUI_Message_ChoiceOneCostCenter", resourceCulture);
            }
        }
        
        internal static string GUI_Message_DeActivateEntry {
            get {
                return ResourceManager.GetString("GUI_Message_DeActivateEntry", resourceCulture);
            }
        }
        
        internal static string GUI_Message_DeleteEntry {
            get {
                return ResourceManager.GetString("GUI_Message_DeleteEntry", resourceCulture);
            }
        }
        
        internal static string GUI_Message_InvalidEbmKVNr {
            get {
                return ResourceManager.GetString("GUI_Message_InvalidEbmKVNr", resourceCulture);
            }
        }
        
        internal static string GUI_Message_InvalidKVNr {
            get {
                return ResourceManager.GetString("GUI_Message_InvalidKVNr", resourceCulture);
            }
        }
        
        internal static string GUI_Message_IsNotValid {
            get {
                return ResourceManager.GetString("GUI_Message_IsNotValid", resourceCulture);
            }
        }
        
        internal static string GUI_Message_LanrIsPseudo88 {
            get {
                return ResourceManager.GetString("GUI_Message_LanrIsPseudo88", resourceCulture);
            }
        }
        
        internal static string GUI_Message_LanrIsPseudo99 {
            get {
                return ResourceManager.GetString("GUI_Message_LanrIsPseudo99", resourceCulture);
            }
        }
        
        internal static string GUI_Message_PasswordsHaveToBeIdentical {
            get {
                return ResourceManager.GetString("GUI_Message_PasswordsHaveToBeIdentical", resourceCulture);
            }
        }
        
        internal static string GUI_Message_ReActivateEntry {
            get {
                return ResourceManager.GetString("GUI_Message_ReActivateEntry", resourceCulture);
            }
        }
        
        internal static string GUI_Message_WarningForMultipleCostCenter {
            get {
                return ResourceManager.GetString("GUI_Message_WarningForMultipleCostCenter", resourceCulture);
            }
        }
        
        internal static string GUI_Message_YouMustHaveOneLANR {
            get {
                return ResourceManager.GetString("GUI_Message_YouMustHaveOneLANR", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap GreenCheckMarkBig {
            get {
                object obj = ResourceManager.GetObject("GreenCheckMarkBig", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string GroupAssignControl_AssignedCareProviders {
            get {
                return ResourceManager.GetString("GroupAssignControl_AssignedCareProviders", resourceCulture);
            }
        }
        
        internal static string GroupAssignControl_AssignedGroups {
            get {
                return ResourceManager.GetString("GroupAssignControl_AssignedGroups", resourceCulture);
            }
        }
        
        internal static string GroupAssignControl_AssignedUsers {
            get {
                return ResourceManager.GetString("GroupAssignControl_AssignedUsers", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Invisible_trans16 {
            get {
                object obj = ResourceManager.GetObject("Invisible_trans16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string KVConnect_CSR_Created {
            get {
                return ResourceManager.GetString("KVConnect_CSR_Created", resourceCulture);
            }
        }
        
        internal static string KVConnect_CSR_Forwarded_To_CA {
            get {
                return ResourceManager.GetString("KVConnect_CSR_Forwarded_To_CA", resourceCulture);
            }
        }
        
        internal static string KVConnect_CSR_Not_Found {
            get {
                return ResourceManager.GetString("KVConnect_CSR_Not_Found", resourceCulture);
            }
        }
        
        internal static string KVConnect_CSR_Published_In_LDAP {
            get {
                return ResourceManager.GetString("KVConnect_CSR_Published_In_LDAP", resourceCulture);
            }
        }
        
        internal static string KVConnect_CSR_Received {
            get {
                return ResourceManager.GetString("KVConnect_CSR_Received", resourceCulture);
            }
        }
        
        internal static string KVConnect_CSR_Received_From_CA {
            get {
                return ResourceManager.GetString("KVConnect_CSR_Received_From_CA", resourceCulture);
            }
        }
        
        internal static string KVConnect_CSR_Rejected {
            get {
                return ResourceManager.GetString("KVConnect_CSR_Rejected", resourceCulture);
            }
        }
        
        internal static string KVConnect_CSR_Status_Unknown {
            get {
                return ResourceManager.GetString("KVConnect_CSR_Status_Unknown", resourceCulture);
            }
        }
        
        internal static string KVConnect_CSR_Successfully_Accepted {
            get {
                return ResourceManager.GetString("KVConnect_CSR_Successfully_Accepted", resourceCulture);
            }
        }
        
        internal static string KVConnect_CSR_Wrong_Subject {
            get {
                return ResourceManager.GetString("KVConnect_CSR_Wrong_Subject", resourceCulture);
            }
        }
        
        internal static string KVConnect_Canceled_By_New_CSR {
            get {
                return ResourceManager.GetString("KVConnect_Canceled_By_New_CSR", resourceCulture);
            }
        }
        
        internal static string KVConnect_Error_KVCServiceUnavailable {
            get {
                return ResourceManager.GetString("KVConnect_Error_KVCServiceUnavailable", resourceCulture);
            }
        }
        
        internal static string KVConnect_Error_NoActiveCredentials {
            get {
                return ResourceManager.GetString("KVConnect_Error_NoActiveCredentials", resourceCulture);
            }
        }
        
        internal static string KVConnect_Error_NoPin {
            get {
                return ResourceManager.GetString("KVConnect_Error_NoPin", resourceCulture);
            }
        }
        
        internal static string KVConnect_Internal_Error {
            get {
                return ResourceManager.GetString("KVConnect_Internal_Error", resourceCulture);
            }
        }
        
        internal static string KVConnect_Old_Cert_Deleted {
            get {
                return ResourceManager.GetString("KVConnect_Old_Cert_Deleted", resourceCulture);
            }
        }
        
        internal static string KVConnect_Old_Cert_Deleted_From_CA {
            get {
                return ResourceManager.GetString("KVConnect_Old_Cert_Deleted_From_CA", resourceCulture);
            }
        }
        
        internal static string KVConnect_Revoke_Certificate {
            get {
                return ResourceManager.GetString("KVConnect_Revoke_Certificate", resourceCulture);
            }
        }
        
        internal static string KVConnect_Warning_Credentials_Already_Active {
            get {
                return ResourceManager.GetString("KVConnect_Warning_Credentials_Already_Active", resourceCulture);
            }
        }
        
        internal static string Message_EvlerioCoreVersionExpired {
            get {
                return ResourceManager.GetString("Message_EvlerioCoreVersionExpired", resourceCulture);
            }
        }
        
        internal static string Message_HPMIsTestVersion {
            get {
                return ResourceManager.GetString("Message_HPMIsTestVersion", resourceCulture);
            }
        }
        
        internal static string ModulPreference_OpenPatientAfterSearchResult {
            get {
                return ResourceManager.GetString("ModulPreference_OpenPatientAfterSearchResult", resourceCulture);
            }
        }
        
        internal static string ModulPreference_PatientReiteraufrufNachSuche {
            get {
                return ResourceManager.GetString("ModulPreference_PatientReiteraufrufNachSuche", resourceCulture);
            }
        }
        
        internal static string ModulPreference_PatientReiteraufrufNachSucheSchein {
            get {
                return ResourceManager.GetString("ModulPreference_PatientReiteraufrufNachSucheSchein", resourceCulture);
            }
        }
        
        internal static string OBVINOR_OBVINOR1832 {
            get {
                return ResourceManager.GetString("OBVINOR_OBVINOR1832", resourceCulture);
            }
        }
        
        internal static string OBVINOR_OBVINOR1832_CertificateInvalid {
            get {
                return ResourceManager.GetString("OBVINOR_OBVINOR1832_CertificateInvalid", resourceCulture);
            }
        }
        
        internal static string OBVINOR_OBVINOR1832_CertificateValid {
            get {
                return ResourceManager.GetString("OBVINOR_OBVINOR1832_CertificateValid", resourceCulture);
            }
        }
        
        internal static string OptionPagePatientReceipt_InvalidQuotationInput {
            get {
                return ResourceManager.GetString("OptionPagePatientReceipt_InvalidQuotationInput", resourceCulture);
            }
        }
        
        internal static string OptionPages_Common {
            get {
                return ResourceManager.GetString("OptionPages_Common", resourceCulture);
            }
        }
        
        internal static string OptionPages_CostCenters {
            get {
                return ResourceManager.GetString("OptionPages_CostCenters", resourceCulture);
            }
        }
        
        internal static string PxsConfigurationExportFileFilter {
            get {
                return ResourceManager.GetString("PxsConfigurationExportFileFilter", resourceCulture);
            }
        }
        
        internal static string PxsConfigurationExportHeaderFormat {
            get {
                return ResourceManager.GetString("PxsConfigurationExportHeaderFormat", resourceCulture);
            }
        }
        
        internal static string PxsConfigurationExportParameterFormat {
            get {
                return ResourceManager.GetString("PxsConfigurationExportParameterFormat", resourceCulture);
            }
        }
        
        internal static string PxsConfigurationExportSectionBegin {
            get {
                return ResourceManager.GetString("PxsConfigurationExportSectionBegin", resourceCulture);
            }
        }
        
        internal static string PxsConfigurationExportSectionEnd {
            get {
                return ResourceManager.GetString("PxsConfigurationExportSectionEnd", resourceCulture);
            }
        }
        
        internal static string RR_Analyt {
            get {
                return ResourceManager.GetString("RR_Analyt", resourceCulture);
            }
        }
        
        internal static string RR_CertificateNo {
            get {
                return ResourceManager.GetString("RR_CertificateNo", resourceCulture);
            }
        }
        
        internal static string RR_CertificateValidDate {
            get {
                return ResourceManager.GetString("RR_CertificateValidDate", resourceCulture);
            }
        }
        
        internal static string RR_Description {
            get {
                return ResourceManager.GetString("RR_Description", resourceCulture);
            }
        }
        
        internal static string RR_Manufacturer {
            get {
                return ResourceManager.GetString("RR_Manufacturer", resourceCulture);
            }
        }
        
        internal static string RR_Material {
            get {
                return ResourceManager.GetString("RR_Material", resourceCulture);
            }
        }
        
        internal static string RR_NV {
            get {
                return ResourceManager.GetString("RR_NV", resourceCulture);
            }
        }
        
        internal static string RR_RoundRobinDescription {
            get {
                return ResourceManager.GetString("RR_RoundRobinDescription", resourceCulture);
            }
        }
        
        internal static string RR_Type {
            get {
                return ResourceManager.GetString("RR_Type", resourceCulture);
            }
        }
        
        internal static string RR_UU {
            get {
                return ResourceManager.GetString("RR_UU", resourceCulture);
            }
        }
        
        internal static string RR_UnitType {
            get {
                return ResourceManager.GetString("RR_UnitType", resourceCulture);
            }
        }
        
        internal static string RR_V {
            get {
                return ResourceManager.GetString("RR_V", resourceCulture);
            }
        }
        
        internal static string RibbonAdministration {
            get {
                return ResourceManager.GetString("RibbonAdministration", resourceCulture);
            }
        }
        
        internal static string RibbonAdministrationOptions {
            get {
                return ResourceManager.GetString("RibbonAdministrationOptions", resourceCulture);
            }
        }
        
        internal static string RibbonUserManagement {
            get {
                return ResourceManager.GetString("RibbonUserManagement", resourceCulture);
            }
        }
        
        internal static string Ribbon_Information {
            get {
                return ResourceManager.GetString("Ribbon_Information", resourceCulture);
            }
        }
        
        internal static string Ribbon_Information_Warnings {
            get {
                return ResourceManager.GetString("Ribbon_Information_Warnings", resourceCulture);
            }
        }
        
        internal static string UM_CareProvider {
            get {
                return ResourceManager.GetString("UM_CareProvider", resourceCulture);
            }
        }
        
        internal static string UM_CareProvider_Short {
            get {
                return ResourceManager.GetString("UM_CareProvider_Short", resourceCulture);
            }
        }
        
        internal static string UM_Change {
            get {
                return ResourceManager.GetString("UM_Change", resourceCulture);
            }
        }
        
        internal static string UM_Choice {
            get {
                return ResourceManager.GetString("UM_Choice", resourceCulture);
            }
        }
        
        internal static string UM_CostCenter {
            get {
                return ResourceManager.GetString("UM_CostCenter", resourceCulture);
            }
        }
        
        internal static string UM_CostCenterAnnex_Short {
            get {
                return ResourceManager.GetString("UM_CostCenterAnnex_Short", resourceCulture);
            }
        }
        
        internal static string UM_CostCenterChangedWarning {
            get {
                return ResourceManager.GetString("UM_CostCenterChangedWarning", resourceCulture);
            }
        }
        
        internal static string UM_CostCenterListTextForUser {
            get {
                return ResourceManager.GetString("UM_CostCenterListTextForUser", resourceCulture);
            }
        }
        
        internal static string UM_CostCenter_Annex {
            get {
                return ResourceManager.GetString("UM_CostCenter_Annex", resourceCulture);
            }
        }
        
        internal static string UM_CostCenter_Annexes {
            get {
                return ResourceManager.GetString("UM_CostCenter_Annexes", resourceCulture);
            }
        }
        
        internal static string UM_CostCenter_Short {
            get {
                return ResourceManager.GetString("UM_CostCenter_Short", resourceCulture);
            }
        }
        
        internal static string UM_CostCenters {
            get {
                return ResourceManager.GetString("UM_CostCenters", resourceCulture);
            }
        }
        
        internal static string UM_Deactivate {
            get {
                return ResourceManager.GetString("UM_Deactivate", resourceCulture);
            }
        }
        
        internal static string UM_Deactivated {
            get {
                return ResourceManager.GetString("UM_Deactivated", resourceCulture);
            }
        }
        
        internal static string UM_Deactive_Short {
            get {
                return ResourceManager.GetString("UM_Deactive_Short", resourceCulture);
            }
        }
        
        internal static string UM_Delete {
            get {
                return ResourceManager.GetString("UM_Delete", resourceCulture);
            }
        }
        
        internal static string UM_GUI_LANR {
            get {
                return ResourceManager.GetString("UM_GUI_LANR", resourceCulture);
            }
        }
        
        internal static string UM_Group {
            get {
                return ResourceManager.GetString("UM_Group", resourceCulture);
            }
        }
        
        internal static string UM_Group_Short {
            get {
                return ResourceManager.GetString("UM_Group_Short", resourceCulture);
            }
        }
        
        internal static string UM_Group_Standard_Arzt {
            get {
                return ResourceManager.GetString("UM_Group_Standard_Arzt", resourceCulture);
            }
        }
        
        internal static string UM_Group_Standard_Praxispersonal {
            get {
                return ResourceManager.GetString("UM_Group_Standard_Praxispersonal", resourceCulture);
            }
        }
        
        internal static string UM_Groups {
            get {
                return ResourceManager.GetString("UM_Groups", resourceCulture);
            }
        }
        
        internal static string UM_Ik_Needed {
            get {
                return ResourceManager.GetString("UM_Ik_Needed", resourceCulture);
            }
        }
        
        internal static string UM_InitMessage {
            get {
                return ResourceManager.GetString("UM_InitMessage", resourceCulture);
            }
        }
        
        internal static string UM_Management {
            get {
                return ResourceManager.GetString("UM_Management", resourceCulture);
            }
        }
        
        internal static string UM_MassageText_PseudoLANR888xIsNotValid {
            get {
                return ResourceManager.GetString("UM_MassageText_PseudoLANR888xIsNotValid", resourceCulture);
            }
        }
        
        internal static string UM_MassageText_PseudoLANR888xIsNotValidForAdmin {
            get {
                return ResourceManager.GetString("UM_MassageText_PseudoLANR888xIsNotValidForAdmin", resourceCulture);
            }
        }
        
        internal static string UM_MesgBoxCaptionInformationText {
            get {
                return ResourceManager.GetString("UM_MesgBoxCaptionInformationText", resourceCulture);
            }
        }
        
        internal static string UM_MessageFieldExistsAlready {
            get {
                return ResourceManager.GetString("UM_MessageFieldExistsAlready", resourceCulture);
            }
        }
        
        internal static string UM_Message_AlreadyExists {
            get {
                return ResourceManager.GetString("UM_Message_AlreadyExists", resourceCulture);
            }
        }
        
        internal static string UM_Message_DeleteLANR {
            get {
                return ResourceManager.GetString("UM_Message_DeleteLANR", resourceCulture);
            }
        }
        
        internal static string UM_Message_MinChars {
            get {
                return ResourceManager.GetString("UM_Message_MinChars", resourceCulture);
            }
        }
        
        internal static string UM_Message_MustBeBetweenXAndYChars {
            get {
                return ResourceManager.GetString("UM_Message_MustBeBetweenXAndYChars", resourceCulture);
            }
        }
        
        internal static string UM_Message_MustHaveOneAccountingInfo {
            get {
                return ResourceManager.GetString("UM_Message_MustHaveOneAccountingInfo", resourceCulture);
            }
        }
        
        internal static string UM_Message_MustHaveXChars {
            get {
                return ResourceManager.GetString("UM_Message_MustHaveXChars", resourceCulture);
            }
        }
        
        internal static string UM_New {
            get {
                return ResourceManager.GetString("UM_New", resourceCulture);
            }
        }
        
        internal static string UM_New_Female {
            get {
                return ResourceManager.GetString("UM_New_Female", resourceCulture);
            }
        }
        
        internal static string UM_No {
            get {
                return ResourceManager.GetString("UM_No", resourceCulture);
            }
        }
        
        internal static string UM_Nummer_Need7Or9Digits {
            get {
                return ResourceManager.GetString("UM_Nummer_Need7Or9Digits", resourceCulture);
            }
        }
        
        internal static string UM_Nummer_Need9Digits {
            get {
                return ResourceManager.GetString("UM_Nummer_Need9Digits", resourceCulture);
            }
        }
        
        internal static string UM_Organization {
            get {
                return ResourceManager.GetString("UM_Organization", resourceCulture);
            }
        }
        
        internal static string UM_Organization_Short {
            get {
                return ResourceManager.GetString("UM_Organization_Short", resourceCulture);
            }
        }
        
        internal static string UM_Password_ChangeDialogTitle {
            get {
                return ResourceManager.GetString("UM_Password_ChangeDialogTitle", resourceCulture);
            }
        }
        
        internal static string UM_Password_ConfirmOldPassError {
            get {
                return ResourceManager.GetString("UM_Password_ConfirmOldPassError", resourceCulture);
            }
        }
        
        internal static string UM_Password_FromOrganisationAdmin {
            get {
                return ResourceManager.GetString("UM_Password_FromOrganisationAdmin", resourceCulture);
            }
        }
        
        internal static string UM_Password_HasBeenChanged {
            get {
                return ResourceManager.GetString("UM_Password_HasBeenChanged", resourceCulture);
            }
        }
        
        internal static string UM_Password_HasBeenNotChanged {
            get {
                return ResourceManager.GetString("UM_Password_HasBeenNotChanged", resourceCulture);
            }
        }
        
        internal static string UM_Password_NewPassword {
            get {
                return ResourceManager.GetString("UM_Password_NewPassword", resourceCulture);
            }
        }
        
        internal static string UM_Password_NewPasswordConfirm {
            get {
                return ResourceManager.GetString("UM_Password_NewPasswordConfirm", resourceCulture);
            }
        }
        
        internal static string UM_Password_WarningAdminPassChanged {
            get {
                return ResourceManager.GetString("UM_Password_WarningAdminPassChanged", resourceCulture);
            }
        }
        
        internal static string UM_PraxisManagement {
            get {
                return ResourceManager.GetString("UM_PraxisManagement", resourceCulture);
            }
        }
        
        internal static string UM_Reactivate {
            get {
                return ResourceManager.GetString("UM_Reactivate", resourceCulture);
            }
        }
        
        internal static string UM_SavingChanges {
            get {
                return ResourceManager.GetString("UM_SavingChanges", resourceCulture);
            }
        }
        
        internal static string UM_Settings {
            get {
                return ResourceManager.GetString("UM_Settings", resourceCulture);
            }
        }
        
        internal static string UM_Settings_PatientSearchFlag {
            get {
                return ResourceManager.GetString("UM_Settings_PatientSearchFlag", resourceCulture);
            }
        }
        
        internal static string UM_StampLenghtWarningText {
            get {
                return ResourceManager.GetString("UM_StampLenghtWarningText", resourceCulture);
            }
        }
        
        internal static string UM_Title {
            get {
                return ResourceManager.GetString("UM_Title", resourceCulture);
            }
        }
        
        internal static string UM_User {
            get {
                return ResourceManager.GetString("UM_User", resourceCulture);
            }
        }
        
        internal static string UM_UserPanelAddingName {
            get {
                return ResourceManager.GetString("UM_UserPanelAddingName", resourceCulture);
            }
        }
        
        internal static string UM_User_Short {
            get {
                return ResourceManager.GetString("UM_User_Short", resourceCulture);
            }
        }
        
        internal static string UM_WaitingRoomTypeName {
            get {
                return ResourceManager.GetString("UM_WaitingRoomTypeName", resourceCulture);
            }
        }
        
        internal static string UM_Yes {
            get {
                return ResourceManager.GetString("UM_Yes", resourceCulture);
            }
        }
        
        internal static string VersorgungsbereichErmaechtigterArzt {
            get {
                return ResourceManager.GetString("VersorgungsbereichErmaechtigterArzt", resourceCulture);
            }
        }
        
        internal static string VersorgungsbereichFacharzt {
            get {
                return ResourceManager.GetString("VersorgungsbereichFacharzt", resourceCulture);
            }
        }
        
        internal static string VersorgungsbereichHausarzt {
            get {
                return ResourceManager.GetString("VersorgungsbereichHausarzt", resourceCulture);
            }
        }
        
        internal static string VersorgungsbereichHausarztFacharzt {
            get {
                return ResourceManager.GetString("VersorgungsbereichHausarztFacharzt", resourceCulture);
            }
        }
        
        internal static string VersorgungsbereichUnbekannt {
            get {
                return ResourceManager.GetString("VersorgungsbereichUnbekannt", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_BtnCancel {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_BtnCancel", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_BtnCreateWaitingRoom {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_BtnCreateWaitingRoom", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_BtnCreateWaitingRoomCategory {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_BtnCreateWaitingRoomCategory", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_BtnDelete {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_BtnDelete", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_BtnEdit {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_BtnEdit", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_BtnSave {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_BtnSave", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_CBActive {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_CBActive", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_CBClearAfterCall {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_CBClearAfterCall", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_CBClearEveryDay {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_CBClearEveryDay", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_MsgLannetor_SurgeryMissing {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_MsgLannetor_SurgeryMissing", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_MsgLannetor_WRCategoryDeleteYesNo {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_MsgLannetor_WRCategoryDeleteYesNo", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_MsgLannetor_WRCategoryHasEntries {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_MsgLannetor_WRCategoryHasEntries", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_MsgLannetor_WRCategoryNonUniqueName {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_MsgLannetor_WRCategoryNonUniqueName", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_MsgLannetor_WRDeactivateHasEntries {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_MsgLannetor_WRDeactivateHasEntries", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_MsgLannetor_WRDeleteYesNo {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_MsgLannetor_WRDeleteYesNo", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_MsgLannetor_WRNameIsEmpty {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_MsgLannetor_WRNameIsEmpty", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_MsgLannetor_WRNonUniqueName {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_MsgLannetor_WRNonUniqueName", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_MsgLannetor_WRhasEntries {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_MsgLannetor_WRhasEntries", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_WaitingRoom {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_WaitingRoom", resourceCulture);
            }
        }
        
        internal static string WaitingRoomEditUserManagementPage_WaitingRoomHasAppointmentsOk {
            get {
                return ResourceManager.GetString("WaitingRoomEditUserManagementPage_WaitingRoomHasAppointmentsOk", resourceCulture);
            }
        }
        
        internal static string WarningTextForNotSendedParticipationFormular {
            get {
                return ResourceManager.GetString("WarningTextForNotSendedParticipationFormular", resourceCulture);
            }
        }
        
        internal static string WarningTextForTimeout {
            get {
                return ResourceManager.GetString("WarningTextForTimeout", resourceCulture);
            }
        }
    }
}
