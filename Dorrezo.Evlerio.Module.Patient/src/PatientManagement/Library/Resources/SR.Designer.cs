namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.Resources {
    /// <summary>
    /// Strongly typed resource class of the patient library's texts (SR.resx beside this file): the
    /// display names of the patient enumerations, age texts, search messages and the input patterns
    /// (RegEx_*) the master data checks use.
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.Resources.SR", typeof(SR).Assembly);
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
        
        internal static string ContactDataEntryTypes_Brother {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_Brother", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_Carer {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_Carer", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_CellPhone {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_CellPhone", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_Daughter {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_Daughter", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_Email {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_Email", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_Father {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_Father", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_FaxPrivate {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_FaxPrivate", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_FaxWork {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_FaxWork", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_LifePartner {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_LifePartner", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_Mother {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_Mother", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_Sister {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_Sister", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_Son {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_Son", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_Spouse {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_Spouse", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_TelephonePrivate {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_TelephonePrivate", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_TelephoneWork {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_TelephoneWork", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_Tutor {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_Tutor", resourceCulture);
            }
        }
        
        internal static string ContactDataEntryTypes_Unknown {
            get {
                return ResourceManager.GetString("ContactDataEntryTypes_Unknown", resourceCulture);
            }
        }
        
        internal static string ContactTypes_BG {
            get {
                return ResourceManager.GetString("ContactTypes_BG", resourceCulture);
            }
        }
        
        internal static string ContactTypes_Employer {
            get {
                return ResourceManager.GetString("ContactTypes_Employer", resourceCulture);
            }
        }
        
        internal static string ContactTypes_ExternalDoctor {
            get {
                return ResourceManager.GetString("ContactTypes_ExternalDoctor", resourceCulture);
            }
        }
        
        internal static string ContactTypes_GKV {
            get {
                return ResourceManager.GetString("ContactTypes_GKV", resourceCulture);
            }
        }
        
        internal static string ContactTypes_Hospital {
            get {
                return ResourceManager.GetString("ContactTypes_Hospital", resourceCulture);
            }
        }
        
        internal static string ContactTypes_InvoiceRecipient {
            get {
                return ResourceManager.GetString("ContactTypes_InvoiceRecipient", resourceCulture);
            }
        }
        
        internal static string ContactTypes_Other {
            get {
                return ResourceManager.GetString("ContactTypes_Other", resourceCulture);
            }
        }
        
        internal static string ContactTypes_PKV {
            get {
                return ResourceManager.GetString("ContactTypes_PKV", resourceCulture);
            }
        }
        
        internal static string ContactTypes_Relative {
            get {
                return ResourceManager.GetString("ContactTypes_Relative", resourceCulture);
            }
        }
        
        internal static string ContactTypes_SecondaryResidence {
            get {
                return ResourceManager.GetString("ContactTypes_SecondaryResidence", resourceCulture);
            }
        }
        
        internal static string EmptyDate {
            get {
                return ResourceManager.GetString("EmptyDate", resourceCulture);
            }
        }
        
        internal static string InsurantTypes_Family {
            get {
                return ResourceManager.GetString("InsurantTypes_Family", resourceCulture);
            }
        }
        
        internal static string InsurantTypes_Primary {
            get {
                return ResourceManager.GetString("InsurantTypes_Primary", resourceCulture);
            }
        }
        
        internal static string InsurantTypes_Private {
            get {
                return ResourceManager.GetString("InsurantTypes_Private", resourceCulture);
            }
        }
        
        internal static string InsurantTypes_Retiree {
            get {
                return ResourceManager.GetString("InsurantTypes_Retiree", resourceCulture);
            }
        }
        
        internal static string Languages_Belgian {
            get {
                return ResourceManager.GetString("Languages_Belgian", resourceCulture);
            }
        }
        
        internal static string Languages_Czech {
            get {
                return ResourceManager.GetString("Languages_Czech", resourceCulture);
            }
        }
        
        internal static string Languages_Danish {
            get {
                return ResourceManager.GetString("Languages_Danish", resourceCulture);
            }
        }
        
        internal static string Languages_Dutch {
            get {
                return ResourceManager.GetString("Languages_Dutch", resourceCulture);
            }
        }
        
        internal static string Languages_English {
            get {
                return ResourceManager.GetString("Languages_English", resourceCulture);
            }
        }
        
        internal static string Languages_French {
            get {
                return ResourceManager.GetString("Languages_French", resourceCulture);
            }
        }
        
        internal static string Languages_German {
            get {
                return ResourceManager.GetString("Languages_German", resourceCulture);
            }
        }
        
        internal static string Languages_Italian {
            get {
                return ResourceManager.GetString("Languages_Italian", resourceCulture);
            }
        }
        
        internal static string Languages_Polish {
            get {
                return ResourceManager.GetString("Languages_Polish", resourceCulture);
            }
        }
        
        internal static string Languages_Spanish {
            get {
                return ResourceManager.GetString("Languages_Spanish", resourceCulture);
            }
        }
        
        internal static string Languages_Turkish {
            get {
                return ResourceManager.GetString("Languages_Turkish", resourceCulture);
            }
        }
        
        internal static string Languages_Undefined {
            get {
                return ResourceManager.GetString("Languages_Undefined", resourceCulture);
            }
        }
        
        internal static string LinkTypes_Albis {
            get {
                return ResourceManager.GetString("LinkTypes_Albis", resourceCulture);
            }
        }
        
        internal static string LinkTypes_LifeSensor {
            get {
                return ResourceManager.GetString("LinkTypes_LifeSensor", resourceCulture);
            }
        }
        
        internal static string LinkTypes_MediStar {
            get {
                return ResourceManager.GetString("LinkTypes_MediStar", resourceCulture);
            }
        }
        
        internal static string LinkTypes_Other {
            get {
                return ResourceManager.GetString("LinkTypes_Other", resourceCulture);
            }
        }
        
        internal static string LinkTypes_TurboMed {
            get {
                return ResourceManager.GetString("LinkTypes_TurboMed", resourceCulture);
            }
        }
        
        internal static string Nationality_American {
            get {
                return ResourceManager.GetString("Nationality_American", resourceCulture);
            }
        }
        
        internal static string Nationality_Austrian {
            get {
                return ResourceManager.GetString("Nationality_Austrian", resourceCulture);
            }
        }
        
        internal static string Nationality_Belgian {
            get {
                return ResourceManager.GetString("Nationality_Belgian", resourceCulture);
            }
        }
        
        internal static string Nationality_British {
            get {
                return ResourceManager.GetString("Nationality_British", resourceCulture);
            }
        }
        
        internal static string Nationality_Czech {
            get {
                return ResourceManager.GetString("Nationality_Czech", resourceCulture);
            }
        }
        
        internal static string Nationality_Danish {
            get {
                return ResourceManager.GetString("Nationality_Danish", resourceCulture);
            }
        }
        
        internal static string Nationality_Dutch {
            get {
                return ResourceManager.GetString("Nationality_Dutch", resourceCulture);
            }
        }
        
        internal static string Nationality_French {
            get {
                return ResourceManager.GetString("Nationality_French", resourceCulture);
            }
        }
        
        internal static string Nationality_German {
            get {
                return ResourceManager.GetString("Nationality_German", resourceCulture);
            }
        }
        
        internal static string Nationality_Italian {
            get {
                return ResourceManager.GetString("Nationality_Italian", resourceCulture);
            }
        }
        
        internal static string Nationality_Luxembourgian {
            get {
                return ResourceManager.GetString("Nationality_Luxembourgian", resourceCulture);
            }
        }
        
        internal static string Nationality_Polish {
            get {
                return ResourceManager.GetString("Nationality_Polish", resourceCulture);
            }
        }
        
        internal static string Nationality_Spanish {
            get {
                return ResourceManager.GetString("Nationality_Spanish", resourceCulture);
            }
        }
        
        internal static string Nationality_Swiss {
            get {
                return ResourceManager.GetString("Nationality_Swiss", resourceCulture);
            }
        }
        
        internal static string Nationality_Turkish {
            get {
                return ResourceManager.GetString("Nationality_Turkish", resourceCulture);
            }
        }
        
        internal static string Nationality_Undefined {
            get {
                return ResourceManager.GetString("Nationality_Undefined", resourceCulture);
            }
        }
        
        internal static string PatientFixedView_Age {
            get {
                return ResourceManager.GetString("PatientFixedView_Age", resourceCulture);
            }
        }
        
        internal static string PatientFixedView_AgeDay {
            get {
                return ResourceManager.GetString("PatientFixedView_AgeDay", resourceCulture);
            }
        }
        
        internal static string PatientFixedView_AgeDays {
            get {
                return ResourceManager.GetString("PatientFixedView_AgeDays", resourceCulture);
            }
        }
        
        internal static string PatientFixedView_AgeMonth {
            get {
                return ResourceManager.GetString("PatientFixedView_AgeMonth", resourceCulture);
            }
        }
        
        internal static string PatientFixedView_AgeMonths {
            get {
                return ResourceManager.GetString("PatientFixedView_AgeMonths", resourceCulture);
            }
        }
        
        internal static string PatientFixedView_AgeOneYear {
            get {
                return ResourceManager.GetString("PatientFixedView_AgeOneYear", resourceCulture);
            }
        }
        
        internal static string PatientFixedView_AgeWeek {
            get {
                return ResourceManager.GetString("PatientFixedView_AgeWeek", resourceCulture);
            }
        }
        
        internal static string PatientFixedView_AgeWeeks {
            get {
                return ResourceManager.GetString("PatientFixedView_AgeWeeks", resourceCulture);
            }
        }
        
        internal static string PatientSearch_Dmp_InputToShort {
            get {
                return ResourceManager.GetString("PatientSearch_Dmp_InputToShort", resourceCulture);
            }
        }
        
        internal static string PatientSearch_InputToShort {
            get {
                return ResourceManager.GetString("PatientSearch_InputToShort", resourceCulture);
            }
        }
        
        internal static string PatientSearch_InputToShortOneChar {
            get {
                return ResourceManager.GetString("PatientSearch_InputToShortOneChar", resourceCulture);
            }
        }
        
        internal static string PracticeDistance_Undefined {
            get {
                return ResourceManager.GetString("PracticeDistance_Undefined", resourceCulture);
            }
        }
        
        internal static string PracticeDistance_Z1 {
            get {
                return ResourceManager.GetString("PracticeDistance_Z1", resourceCulture);
            }
        }
        
        internal static string PracticeDistance_Z2 {
            get {
                return ResourceManager.GetString("PracticeDistance_Z2", resourceCulture);
            }
        }
        
        internal static string PracticeDistance_Z3 {
            get {
                return ResourceManager.GetString("PracticeDistance_Z3", resourceCulture);
            }
        }
        
        internal static string PracticeDistance_Z4 {
            get {
                return ResourceManager.GetString("PracticeDistance_Z4", resourceCulture);
            }
        }
        
        internal static string RegEx_Address {
            get {
                return ResourceManager.GetString("RegEx_Address", resourceCulture);
            }
        }
        
        internal static string RegEx_EmailAddress {
            get {
                return ResourceManager.GetString("RegEx_EmailAddress", resourceCulture);
            }
        }
        
        internal static string RegEx_InvalidTelNoChars {
            get {
                return ResourceManager.GetString("RegEx_InvalidTelNoChars", resourceCulture);
            }
        }
        
        internal static string RegEx_InvalidWeightChars {
            get {
                return ResourceManager.GetString("RegEx_InvalidWeightChars", resourceCulture);
            }
        }
        
        internal static string RegEx_KVDate {
            get {
                return ResourceManager.GetString("RegEx_KVDate", resourceCulture);
            }
        }
        
        internal static string RegEx_KvkMaskedTextBox {
            get {
                return ResourceManager.GetString("RegEx_KvkMaskedTextBox", resourceCulture);
            }
        }
        
        internal static string RegEx_Number {
            get {
                return ResourceManager.GetString("RegEx_Number", resourceCulture);
            }
        }
        
        internal static string RegEx_ZipCode {
            get {
                return ResourceManager.GetString("RegEx_ZipCode", resourceCulture);
            }
        }
        
        internal static string SmokerStatus_HeavySmoker {
            get {
                return ResourceManager.GetString("SmokerStatus_HeavySmoker", resourceCulture);
            }
        }
        
        internal static string SmokerStatus_NonSmoker {
            get {
                return ResourceManager.GetString("SmokerStatus_NonSmoker", resourceCulture);
            }
        }
        
        internal static string SmokerStatus_Smoker {
            get {
                return ResourceManager.GetString("SmokerStatus_Smoker", resourceCulture);
            }
        }
        
        internal static string SmokerStatus_Unknown {
            get {
                return ResourceManager.GetString("SmokerStatus_Unknown", resourceCulture);
            }
        }
        
        internal static string SmokingAnamnesis_FormerSmoker {
            get {
                return ResourceManager.GetString("SmokingAnamnesis_FormerSmoker", resourceCulture);
            }
        }
        
        internal static string SmokingAnamnesis_NeverSmoked {
            get {
                return ResourceManager.GetString("SmokingAnamnesis_NeverSmoked", resourceCulture);
            }
        }
        
        internal static string SmokingAnamnesis_Smoker {
            get {
                return ResourceManager.GetString("SmokingAnamnesis_Smoker", resourceCulture);
            }
        }
        
        internal static string SmokingAnamnesis_Undefined {
            get {
                return ResourceManager.GetString("SmokingAnamnesis_Undefined", resourceCulture);
            }
        }
    }
}
