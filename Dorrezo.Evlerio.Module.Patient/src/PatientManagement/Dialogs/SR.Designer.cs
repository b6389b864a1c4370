namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs.SR", typeof(SR).Assembly);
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
        
        internal static System.Drawing.Bitmap Abbrechen2_16 {
            get {
                object obj = ResourceManager.GetObject("Abbrechen2_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AdditionalPatientDataDialog_CellphoneLabelText {
            get {
                return ResourceManager.GetString("AdditionalPatientDataDialog_CellphoneLabelText", resourceCulture);
            }
        }
        
        internal static string AdditionalPatientDataDialog_EmailLabelText {
            get {
                return ResourceManager.GetString("AdditionalPatientDataDialog_EmailLabelText", resourceCulture);
            }
        }
        
        internal static string AdditionalPatientDataDialog_FaxPrivateLabelText {
            get {
                return ResourceManager.GetString("AdditionalPatientDataDialog_FaxPrivateLabelText", resourceCulture);
            }
        }
        
        internal static string AdditionalPatientDataDialog_FaxWorkLabelText {
            get {
                return ResourceManager.GetString("AdditionalPatientDataDialog_FaxWorkLabelText", resourceCulture);
            }
        }
        
        internal static string AdditionalPatientDataDialog_GeneralLabelText {
            get {
                return ResourceManager.GetString("AdditionalPatientDataDialog_GeneralLabelText", resourceCulture);
            }
        }
        
        internal static string AdditionalPatientDataDialog_InvalidMailAddressErrorMessage {
            get {
                return ResourceManager.GetString("AdditionalPatientDataDialog_InvalidMailAddressErrorMessage", resourceCulture);
            }
        }
        
        internal static string AdditionalPatientDataDialog_InvalidTelNoErrorMessage {
            get {
                return ResourceManager.GetString("AdditionalPatientDataDialog_InvalidTelNoErrorMessage", resourceCulture);
            }
        }
        
        internal static string AdditionalPatientDataDialog_NoValueSupplied {
            get {
                return ResourceManager.GetString("AdditionalPatientDataDialog_NoValueSupplied", resourceCulture);
            }
        }
        
        internal static string AdditionalPatientDataDialog_TelephonePrivateLabelText {
            get {
                return ResourceManager.GetString("AdditionalPatientDataDialog_TelephonePrivateLabelText", resourceCulture);
            }
        }
        
        internal static string AdditionalPatientDataDialog_TelephoneWorkLabelText {
            get {
                return ResourceManager.GetString("AdditionalPatientDataDialog_TelephoneWorkLabelText", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Adressensuche_16x16 {
            get {
                object obj = ResourceManager.GetObject("Adressensuche_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CareProviderOptionPage_CPNotDefined {
            get {
                return ResourceManager.GetString("CareProviderOptionPage_CPNotDefined", resourceCulture);
            }
        }
        
        internal static string ContactDetailsDialog_MultipleErrors {
            get {
                return ResourceManager.GetString("ContactDetailsDialog_MultipleErrors", resourceCulture);
            }
        }
        
        internal static string ContactsControl_EmailLinkFailure {
            get {
                return ResourceManager.GetString("ContactsControl_EmailLinkFailure", resourceCulture);
            }
        }
        
        internal static string ContactSearch_BSNR {
            get {
                return ResourceManager.GetString("ContactSearch_BSNR", resourceCulture);
            }
        }
        
        internal static string ContactSearch_Fax {
            get {
                return ResourceManager.GetString("ContactSearch_Fax", resourceCulture);
            }
        }
        
        internal static string ContactSearch_FirstName {
            get {
                return ResourceManager.GetString("ContactSearch_FirstName", resourceCulture);
            }
        }
        
        internal static string ContactSearch_IK {
            get {
                return ResourceManager.GetString("ContactSearch_IK", resourceCulture);
            }
        }
        
        internal static string ContactSearch_LANR {
            get {
                return ResourceManager.GetString("ContactSearch_LANR", resourceCulture);
            }
        }
        
        internal static string ContactSearch_Mobil {
            get {
                return ResourceManager.GetString("ContactSearch_Mobil", resourceCulture);
            }
        }
        
        internal static string ContactSearch_Name {
            get {
                return ResourceManager.GetString("ContactSearch_Name", resourceCulture);
            }
        }
        
        internal static string ContactSearch_Name1 {
            get {
                return ResourceManager.GetString("ContactSearch_Name1", resourceCulture);
            }
        }
        
        internal static string ContactSearch_Street {
            get {
                return ResourceManager.GetString("ContactSearch_Street", resourceCulture);
            }
        }
        
        internal static string ContactSearch_Telephone {
            get {
                return ResourceManager.GetString("ContactSearch_Telephone", resourceCulture);
            }
        }
        
        internal static string ContactSearch_ZipCity {
            get {
                return ResourceManager.GetString("ContactSearch_ZipCity", resourceCulture);
            }
        }
        
        internal static string DataInputPatientSelection_NoActionSelected {
            get {
                return ResourceManager.GetString("DataInputPatientSelection_NoActionSelected", resourceCulture);
            }
        }
        
        internal static string DataInputPatientSelection_NoCostCenterSelected {
            get {
                return ResourceManager.GetString("DataInputPatientSelection_NoCostCenterSelected", resourceCulture);
            }
        }
        
        internal static string DataInputPatientSelection_NotYetImplmentet {
            get {
                return ResourceManager.GetString("DataInputPatientSelection_NotYetImplmentet", resourceCulture);
            }
        }
        
        internal static string DataInputPatientSelection_SafePatientDisableSelection {
            get {
                return ResourceManager.GetString("DataInputPatientSelection_SafePatientDisableSelection", resourceCulture);
            }
        }
        
        internal static string DataInputPatientSelection_SearchInputError {
            get {
                return ResourceManager.GetString("DataInputPatientSelection_SearchInputError", resourceCulture);
            }
        }
        
        internal static string DataInputPatientSelection_SelectCareProviderFirst {
            get {
                return ResourceManager.GetString("DataInputPatientSelection_SelectCareProviderFirst", resourceCulture);
            }
        }
        
        internal static string DataInputPatientSelection_SelectCostCenterFirst {
            get {
                return ResourceManager.GetString("DataInputPatientSelection_SelectCostCenterFirst", resourceCulture);
            }
        }
        
        internal static string DataInputPatientSelection_SelectPatientFirst {
            get {
                return ResourceManager.GetString("DataInputPatientSelection_SelectPatientFirst", resourceCulture);
            }
        }
        
        internal static string DataInputPatientSelectionDialog_NoMatchPatient {
            get {
                return ResourceManager.GetString("DataInputPatientSelectionDialog_NoMatchPatient", resourceCulture);
            }
        }
        
        internal static string DataInputSelectionDialog_NoValidInsurancecardAvailable {
            get {
                return ResourceManager.GetString("DataInputSelectionDialog_NoValidInsurancecardAvailable", resourceCulture);
            }
        }
        
        internal static string DialogError_AddressEmpty {
            get {
                return ResourceManager.GetString("DialogError_AddressEmpty", resourceCulture);
            }
        }
        
        internal static string DialogError_FirstNameEmpty {
            get {
                return ResourceManager.GetString("DialogError_FirstNameEmpty", resourceCulture);
            }
        }
        
        internal static string DialogError_NameEmpty {
            get {
                return ResourceManager.GetString("DialogError_NameEmpty", resourceCulture);
            }
        }
        
        internal static string EmploymentStateDialog_EmployedAsError {
            get {
                return ResourceManager.GetString("EmploymentStateDialog_EmployedAsError", resourceCulture);
            }
        }
        
        internal static string EmploymentStateDialog_EmployedError {
            get {
                return ResourceManager.GetString("EmploymentStateDialog_EmployedError", resourceCulture);
            }
        }
        
        internal static string EmploymentStateDialog_EmploymentStateError {
            get {
                return ResourceManager.GetString("EmploymentStateDialog_EmploymentStateError", resourceCulture);
            }
        }
        
        internal static string EmploymentStateDialog_WeeklyWorkingHoursError {
            get {
                return ResourceManager.GetString("EmploymentStateDialog_WeeklyWorkingHoursError", resourceCulture);
            }
        }
        
        internal static string EmploymentStateDialog_WeeklyWorkingHoursNumberError {
            get {
                return ResourceManager.GetString("EmploymentStateDialog_WeeklyWorkingHoursNumberError", resourceCulture);
            }
        }
        
        internal static string EmploymentStateDialog_WeeklyWorkingHoursValueAbove100 {
            get {
                return ResourceManager.GetString("EmploymentStateDialog_WeeklyWorkingHoursValueAbove100", resourceCulture);
            }
        }
        
        internal static string EntryDateAskTooOld {
            get {
                return ResourceManager.GetString("EntryDateAskTooOld", resourceCulture);
            }
        }
        
        internal static string EntryDateInFuture {
            get {
                return ResourceManager.GetString("EntryDateInFuture", resourceCulture);
            }
        }
        
        internal static string EntryDateInvalid {
            get {
                return ResourceManager.GetString("EntryDateInvalid", resourceCulture);
            }
        }
        
        internal static string ExistingPatientChoiceDialog_DifferentBirthDateOrGender {
            get {
                return ResourceManager.GetString("ExistingPatientChoiceDialog_DifferentBirthDateOrGender", resourceCulture);
            }
        }
        
        internal static string ExistingPatientChoiceDialog_UnknownPatientPropertyString {
            get {
                return ResourceManager.GetString("ExistingPatientChoiceDialog_UnknownPatientPropertyString", resourceCulture);
            }
        }
        
        internal static string ExternalDoctorDialog_MissingInputFields {
            get {
                return ResourceManager.GetString("ExternalDoctorDialog_MissingInputFields", resourceCulture);
            }
        }
        
        internal static string FindPatientFor_eABDialog_DifferentBirthDateOrGender {
            get {
                return ResourceManager.GetString("FindPatientFor_eABDialog_DifferentBirthDateOrGender", resourceCulture);
            }
        }
        
        internal static string FindPatientForBMPDialog_AllDifferences {
            get {
                return ResourceManager.GetString("FindPatientForBMPDialog_AllDifferences", resourceCulture);
            }
        }
        
        internal static string FindPatientForBMPDialog_SomeDifferences {
            get {
                return ResourceManager.GetString("FindPatientForBMPDialog_SomeDifferences", resourceCulture);
            }
        }
        
        internal static string FindPatientForEABDialog_NoPatientSelected {
            get {
                return ResourceManager.GetString("FindPatientForEABDialog_NoPatientSelected", resourceCulture);
            }
        }
        
        internal static string FindPatientForKVKDialog_DifferentBirthDateOrGender {
            get {
                return ResourceManager.GetString("FindPatientForKVKDialog_DifferentBirthDateOrGender", resourceCulture);
            }
        }
        
        internal static string FindPatientForKVKDialog_ErrorInSearch {
            get {
                return ResourceManager.GetString("FindPatientForKVKDialog_ErrorInSearch", resourceCulture);
            }
        }
        
        internal static string FindPatientForKVKDialog_NoSearchResult {
            get {
                return ResourceManager.GetString("FindPatientForKVKDialog_NoSearchResult", resourceCulture);
            }
        }
        
        internal static string FindPatientForKVKDialog_UnknownPatientPropertyString {
            get {
                return ResourceManager.GetString("FindPatientForKVKDialog_UnknownPatientPropertyString", resourceCulture);
            }
        }
        
        internal static string FindPatientForKVKUserChoice_ChooseAnOption {
            get {
                return ResourceManager.GetString("FindPatientForKVKUserChoice_ChooseAnOption", resourceCulture);
            }
        }
        
        internal static string FindPatientForKVKUserChoice_MessageByManual {
            get {
                return ResourceManager.GetString("FindPatientForKVKUserChoice_MessageByManual", resourceCulture);
            }
        }
        
        internal static string FindPatientForKVKUserChoice_MessageByReader {
            get {
                return ResourceManager.GetString("FindPatientForKVKUserChoice_MessageByReader", resourceCulture);
            }
        }
        
        internal static string GDTCall_ReadPatientDataFromKvkQuestion {
            get {
                return ResourceManager.GetString("GDTCall_ReadPatientDataFromKvkQuestion", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_CancelLannetor {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_CancelLannetor", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_CanceVFAlLannetor {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_CanceVFAlLannetor", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLanneTor_CannotSavePatient {
            get {
                return ResourceManager.GetString("GdtDataSelectionLanneTor_CannotSavePatient", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_ChangePatientLink {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_ChangePatientLink", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_ComparedPatientUnequal {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_ComparedPatientUnequal", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_CostCenterNonGKV {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_CostCenterNonGKV", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_CostcenterNoPrivateAccounting {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_CostcenterNoPrivateAccounting", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_DetermineMembership {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_DetermineMembership", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLanneTor_DialogTitle_GDT {
            get {
                return ResourceManager.GetString("GdtDataSelectionLanneTor_DialogTitle_GDT", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLanneTor_DialogTitle_VFAPrinter {
            get {
                return ResourceManager.GetString("GdtDataSelectionLanneTor_DialogTitle_VFAPrinter", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_eGK {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_eGK", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_eGK_IsPrivatePatient {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_eGK_IsPrivatePatient", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLanneTor_EgkDataNotIdentical {
            get {
                return ResourceManager.GetString("GdtDataSelectionLanneTor_EgkDataNotIdentical", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_Error {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_Error", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_Hint {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_Hint", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLanneTor_InsuranceData {
            get {
                return ResourceManager.GetString("GdtDataSelectionLanneTor_InsuranceData", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_KVK_ValidUntil_IsExpiredLastQuarter {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_KVK_ValidUntil_IsExpiredLastQuarter", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_KVK_ValidUntil_IsExpiringInQuarter {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_KVK_ValidUntil_IsExpiringInQuarter", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLanneTor_KVKDataNotIdentical {
            get {
                return ResourceManager.GetString("GdtDataSelectionLanneTor_KVKDataNotIdentical", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLanneTor_KVKsNotIdentical {
            get {
                return ResourceManager.GetString("GdtDataSelectionLanneTor_KVKsNotIdentical", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_MissingInsuranceMandatoryFields {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_MissingInsuranceMandatoryFields", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_MissingMandatoryFields {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_MissingMandatoryFields", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_MissingNonMandatoryFields {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_MissingNonMandatoryFields", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_MissingPatientMandatoryFields {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_MissingPatientMandatoryFields", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_MutterpassExists {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_MutterpassExists", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_NoAgeDeterminationPossible {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_NoAgeDeterminationPossible", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_NoFunctionSelected {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_NoFunctionSelected", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_NotCostcenterAvilable {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_NotCostcenterAvilable", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_Notfalldaten {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_Notfalldaten", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_PatientAdmissionNotPossible {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_PatientAdmissionNotPossible", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_PatientAlreadyExists {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_PatientAlreadyExists", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLanneTor_Patientdata {
            get {
                return ResourceManager.GetString("GdtDataSelectionLanneTor_Patientdata", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_PatientNotAdmissed {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_PatientNotAdmissed", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_PatientNotExists {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_PatientNotExists", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_Private_egk_Costcenter_Not {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_Private_egk_Costcenter_Not", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_Private_ePrescription {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_Private_ePrescription", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_ReadEgk {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_ReadEgk", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_ReadKvk {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_ReadKvk", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_RecentFunctionListPath {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_RecentFunctionListPath", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_SelectPatientFirst {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_SelectPatientFirst", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_ServerNotAvailable {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_ServerNotAvailable", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_SwitchCardButtonPath {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_SwitchCardButtonPath", resourceCulture);
            }
        }

        internal static string GdtDataSelectionLannetor_WomenOnly {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_WomenOnly", resourceCulture);
            }
        }
        
        internal static string GdtDataSelectionLannetor_ZipCodeNotExists {
            get {
                return ResourceManager.GetString("GdtDataSelectionLannetor_ZipCodeNotExists", resourceCulture);
            }
        }
        
        internal static string GDTDeviceOptionPage_DeviceNotDefined {
            get {
                return ResourceManager.GetString("GDTDeviceOptionPage_DeviceNotDefined", resourceCulture);
            }
        }
        
        internal static string GdtOptionalFieldsDialog_MissingNonMandatoryFields {
            get {
                return ResourceManager.GetString("GdtOptionalFieldsDialog_MissingNonMandatoryFields", resourceCulture);
            }
        }
        
        internal static string GdtOptionalFieldsDialog_QuestFillFields {
            get {
                return ResourceManager.GetString("GdtOptionalFieldsDialog_QuestFillFields", resourceCulture);
            }
        }
        
        internal static string GdtOptionlFieldsDialog_ShowDialogInCurrentQuarter {
            get {
                return ResourceManager.GetString("GdtOptionlFieldsDialog_ShowDialogInCurrentQuarter", resourceCulture);
            }
        }
        
        internal static string ImportDeviceOptionPage_DeviceNotDefined {
            get {
                return ResourceManager.GetString("ImportDeviceOptionPage_DeviceNotDefined", resourceCulture);
            }
        }
        
        internal static string LinkControl_InvalidLink {
            get {
                return ResourceManager.GetString("LinkControl_InvalidLink", resourceCulture);
            }
        }
        
        internal static string LinkDialog_NoValueSupplied {
            get {
                return ResourceManager.GetString("LinkDialog_NoValueSupplied", resourceCulture);
            }
        }
        
        internal static string PatientDataInputDialog_BirthDateError {
            get {
                return ResourceManager.GetString("PatientDataInputDialog_BirthDateError", resourceCulture);
            }
        }
        
        internal static string PatientDataInputDialog_BirthDateRange {
            get {
                return ResourceManager.GetString("PatientDataInputDialog_BirthDateRange", resourceCulture);
            }
        }
        
        internal static string PatientDataInputDialog_City {
            get {
                return ResourceManager.GetString("PatientDataInputDialog_City", resourceCulture);
            }
        }
        
        internal static string PatientDataInputDialog_ErrorData {
            get {
                return ResourceManager.GetString("PatientDataInputDialog_ErrorData", resourceCulture);
            }
        }
        
        internal static string PatientDataInputDialog_FirstName {
            get {
                return ResourceManager.GetString("PatientDataInputDialog_FirstName", resourceCulture);
            }
        }
        
        internal static string PatientDataInputDialog_Gender {
            get {
                return ResourceManager.GetString("PatientDataInputDialog_Gender", resourceCulture);
            }
        }
        
        internal static string PatientDataInputDialog_InvalidZipCode {
            get {
                return ResourceManager.GetString("PatientDataInputDialog_InvalidZipCode", resourceCulture);
            }
        }
        
        internal static string PatientDataInputDialog_MinimumInfo {
            get {
                return ResourceManager.GetString("PatientDataInputDialog_MinimumInfo", resourceCulture);
            }
        }
        
        internal static string PatientDataInputDialog_Name {
            get {
                return ResourceManager.GetString("PatientDataInputDialog_Name", resourceCulture);
            }
        }
        
        internal static string PatientDataInputDialog_NotInSystem {
            get {
                return ResourceManager.GetString("PatientDataInputDialog_NotInSystem", resourceCulture);
            }
        }
        
        internal static string PatientDataInputDialog_PatientId {
            get {
                return ResourceManager.GetString("PatientDataInputDialog_PatientId", resourceCulture);
            }
        }
        
        internal static string PatientDataInputDialog_Street {
            get {
                return ResourceManager.GetString("PatientDataInputDialog_Street", resourceCulture);
            }
        }
        
        internal static string PatientDataInputDialog_ZipCode {
            get {
                return ResourceManager.GetString("PatientDataInputDialog_ZipCode", resourceCulture);
            }
        }
        
        internal static string PatientSelection_btnCreateNewText {
            get {
                return ResourceManager.GetString("PatientSelection_btnCreateNewText", resourceCulture);
            }
        }
        
        internal static string PatientSelection_btnShowText {
            get {
                return ResourceManager.GetString("PatientSelection_btnShowText", resourceCulture);
            }
        }
        
        internal static string PatientSelection_Caption {
            get {
                return ResourceManager.GetString("PatientSelection_Caption", resourceCulture);
            }
        }
        
        internal static string PatientSelection_PatientAddressHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSelection_PatientAddressHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSelection_PatientBirthDateHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSelection_PatientBirthDateHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSelection_PatientCityHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSelection_PatientCityHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSelection_PatientFirstNameHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSelection_PatientFirstNameHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSelection_PatientIDHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSelection_PatientIDHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSelection_PatientLastSeenText {
            get {
                return ResourceManager.GetString("PatientSelection_PatientLastSeenText", resourceCulture);
            }
        }
        
        internal static string PatientSelection_PatientNameHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSelection_PatientNameHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSelection_PatientNoteText {
            get {
                return ResourceManager.GetString("PatientSelection_PatientNoteText", resourceCulture);
            }
        }
        
        internal static string PatientSelection_PatientTelephoneNumberHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSelection_PatientTelephoneNumberHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSelection_PatientZipCodeHeaderCaption {
            get {
                return ResourceManager.GetString("PatientSelection_PatientZipCodeHeaderCaption", resourceCulture);
            }
        }
        
        internal static string PatientSelection_Text {
            get {
                return ResourceManager.GetString("PatientSelection_Text", resourceCulture);
            }
        }
        
        internal static string PatientToWaitingRoomDialog_DateLabel {
            get {
                return ResourceManager.GetString("PatientToWaitingRoomDialog_DateLabel", resourceCulture);
            }
        }
        
        internal static string PatientToWaitingRoomDialog_EmptyDateError {
            get {
                return ResourceManager.GetString("PatientToWaitingRoomDialog_EmptyDateError", resourceCulture);
            }
        }
        
        internal static string PatientToWaitingRoomDialog_ErrMsgRefreshWR {
            get {
                return ResourceManager.GetString("PatientToWaitingRoomDialog_ErrMsgRefreshWR", resourceCulture);
            }
        }
        
        internal static string PatientToWaitingRoomDialog_GroupBoxMulti {
            get {
                return ResourceManager.GetString("PatientToWaitingRoomDialog_GroupBoxMulti", resourceCulture);
            }
        }
        
        internal static string PatientToWaitingRoomDialog_GroupBoxPriority {
            get {
                return ResourceManager.GetString("PatientToWaitingRoomDialog_GroupBoxPriority", resourceCulture);
            }
        }
        
        internal static string PatientToWaitingRoomDialog_GroupBoxSingle {
            get {
                return ResourceManager.GetString("PatientToWaitingRoomDialog_GroupBoxSingle", resourceCulture);
            }
        }
        
        internal static string PatientToWaitingRoomDialog_RemarkLabel {
            get {
                return ResourceManager.GetString("PatientToWaitingRoomDialog_RemarkLabel", resourceCulture);
            }
        }
        
        internal static string PatientToWaitingRoomDialog_TimeLabel {
            get {
                return ResourceManager.GetString("PatientToWaitingRoomDialog_TimeLabel", resourceCulture);
            }
        }
        
        internal static string PMOption_CherryKeyBoard {
            get {
                return ResourceManager.GetString("PMOption_CherryKeyBoard", resourceCulture);
            }
        }
        
        internal static string PMOptionPage_CelectronicCardStarMedic2 {
            get {
                return ResourceManager.GetString("PMOptionPage_CelectronicCardStarMedic2", resourceCulture);
            }
        }
        
        internal static string PMOptionPage_CelectronicCardStarMemo {
            get {
                return ResourceManager.GetString("PMOptionPage_CelectronicCardStarMemo", resourceCulture);
            }
        }
        
        internal static string PMOptionPage_Error {
            get {
                return ResourceManager.GetString("PMOptionPage_Error", resourceCulture);
            }
        }
        
        internal static string PMOptionPage_ErrorCardTerminal {
            get {
                return ResourceManager.GetString("PMOptionPage_ErrorCardTerminal", resourceCulture);
            }
        }
        
        internal static string PMOptionPage_ErrorCardTerminalAPI {
            get {
                return ResourceManager.GetString("PMOptionPage_ErrorCardTerminalAPI", resourceCulture);
            }
        }
        
        internal static string PMOptionPage_ErrorCardTerminalCustom {
            get {
                return ResourceManager.GetString("PMOptionPage_ErrorCardTerminalCustom", resourceCulture);
            }
        }
        
        internal static string PMOptionPage_ErrorSettingStartSubView {
            get {
                return ResourceManager.GetString("PMOptionPage_ErrorSettingStartSubView", resourceCulture);
            }
        }
        
        internal static string PMOptionPage_InvalidPortNumber {
            get {
                return ResourceManager.GetString("PMOptionPage_InvalidPortNumber", resourceCulture);
            }
        }
        
        internal static string PMOptionPage_KOBILB1 {
            get {
                return ResourceManager.GetString("PMOptionPage_KOBILB1", resourceCulture);
            }
        }
        
        internal static string PMOptionPage_ORGA5010 {
            get {
                return ResourceManager.GetString("PMOptionPage_ORGA5010", resourceCulture);
            }
        }
        
        internal static string PMOptionPage_ORGA5140 {
            get {
                return ResourceManager.GetString("PMOptionPage_ORGA5140", resourceCulture);
            }
        }
        
        internal static string PMOptionPage_SiemensB1 {
            get {
                return ResourceManager.GetString("PMOptionPage_SiemensB1", resourceCulture);
            }
        }

        internal static string Regex_Email {
            get {
                return ResourceManager.GetString("Regex_Email", resourceCulture);
            }
        }

        internal static string Regex_Phone {
            get {
                return ResourceManager.GetString("Regex_Phone", resourceCulture);
            }
        }

        internal static string SDOptionPage_gbSDKTOptions {
            get {
                return ResourceManager.GetString("SDOptionPage_gbSDKTOptions", resourceCulture);
            }
        }
        
        internal static string SDOptionPage_SDFileExtensionsText {
            get {
                return ResourceManager.GetString("SDOptionPage_SDFileExtensionsText", resourceCulture);
            }
        }
        
        internal static string SelectContactDialog_Caption_Contacts {
            get {
                return ResourceManager.GetString("SelectContactDialog_Caption_Contacts", resourceCulture);
            }
        }
        
        internal static string SelectContactDialog_Caption_ExternalDoctor {
            get {
                return ResourceManager.GetString("SelectContactDialog_Caption_ExternalDoctor", resourceCulture);
            }
        }
        
        internal static string SelectContactDialog_Caption_ExternalDoctorGroupPraxis {
            get {
                return ResourceManager.GetString("SelectContactDialog_Caption_ExternalDoctorGroupPraxis", resourceCulture);
            }
        }
        
        internal static string SelectContactDialog_Caption_GroupPraxis {
            get {
                return ResourceManager.GetString("SelectContactDialog_Caption_GroupPraxis", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Suchen_16 {
            get {
                object obj = ResourceManager.GetObject("Suchen_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importierte Datei.
        /// </summary>
        internal static string ImportFileEntryText {
            get {
                return ResourceManager.GetString("ImportFileEntryText", resourceCulture);
            }
        }
    }
}
