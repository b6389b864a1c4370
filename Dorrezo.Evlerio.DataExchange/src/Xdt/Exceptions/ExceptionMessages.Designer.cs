namespace Dorrezo.Evlerio.DataExchange.Xdt.Exceptions {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ExceptionMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ExceptionMessages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.DataExchange.Xdt.Exceptions.ExceptionMessages", typeof(ExceptionMessages).Assembly);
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

        internal static string AccessSourceFile {
            get {
                return ResourceManager.GetString("AccessSourceFile", resourceCulture);
            }
        }
        
        internal static string ArgumentNotSupported {
            get {
                return ResourceManager.GetString("ArgumentNotSupported", resourceCulture);
            }
        }
        
        internal static string Exception {
            get {
                return ResourceManager.GetString("Exception", resourceCulture);
            }
        }
        
        internal static string FieldDataTooLong {
            get {
                return ResourceManager.GetString("FieldDataTooLong", resourceCulture);
            }
        }
        
        internal static string FileExists {
            get {
                return ResourceManager.GetString("FileExists", resourceCulture);
            }
        }
        
        internal static string InvalidDataLength {
            get {
                return ResourceManager.GetString("InvalidDataLength", resourceCulture);
            }
        }
        
        internal static string InvalidDateFormat {
            get {
                return ResourceManager.GetString("InvalidDateFormat", resourceCulture);
            }
        }
        
        internal static string InvalidDistanceFromat {
            get {
                return ResourceManager.GetString("InvalidDistanceFromat", resourceCulture);
            }
        }
        
        internal static string InvalidDoctorId {
            get {
                return ResourceManager.GetString("InvalidDoctorId", resourceCulture);
            }
        }
        
        internal static string InvalidFieldName {
            get {
                return ResourceManager.GetString("InvalidFieldName", resourceCulture);
            }
        }
        
        internal static string InvalidFieldType {
            get {
                return ResourceManager.GetString("InvalidFieldType", resourceCulture);
            }
        }
        
        internal static string InvalidGender {
            get {
                return ResourceManager.GetString("InvalidGender", resourceCulture);
            }
        }
        
        internal static string InvalidIcdCode {
            get {
                return ResourceManager.GetString("InvalidIcdCode", resourceCulture);
            }
        }
        
        internal static string InvalidInsuranceType {
            get {
                return ResourceManager.GetString("InvalidInsuranceType", resourceCulture);
            }
        }
        
        internal static string InvalidInsurantType {
            get {
                return ResourceManager.GetString("InvalidInsurantType", resourceCulture);
            }
        }
        
        internal static string InvalidKvdtPackage {
            get {
                return ResourceManager.GetString("InvalidKvdtPackage", resourceCulture);
            }
        }
        
        internal static string InvalidLineEnd {
            get {
                return ResourceManager.GetString("InvalidLineEnd", resourceCulture);
            }
        }
        
        internal static string InvalidMemberId {
            get {
                return ResourceManager.GetString("InvalidMemberId", resourceCulture);
            }
        }
        
        internal static string InvalidNodeName {
            get {
                return ResourceManager.GetString("InvalidNodeName", resourceCulture);
            }
        }
        
        internal static string InvalidPackageType {
            get {
                return ResourceManager.GetString("InvalidPackageType", resourceCulture);
            }
        }
        
        internal static string InvalidPatientId {
            get {
                return ResourceManager.GetString("InvalidPatientId", resourceCulture);
            }
        }
        
        internal static string InvalidQuartal {
            get {
                return ResourceManager.GetString("InvalidQuartal", resourceCulture);
            }
        }
        
        internal static string InvalidSourceData {
            get {
                return ResourceManager.GetString("InvalidSourceData", resourceCulture);
            }
        }
        
        internal static string InvalidSourceFile {
            get {
                return ResourceManager.GetString("InvalidSourceFile", resourceCulture);
            }
        }
        
        internal static string InvalidSourceLine {
            get {
                return ResourceManager.GetString("InvalidSourceLine", resourceCulture);
            }
        }
        
        internal static string InvalidStatusErgaenzung {
            get {
                return ResourceManager.GetString("InvalidStatusErgaenzung", resourceCulture);
            }
        }
        
        internal static string InvalidTreatmentPackage {
            get {
                return ResourceManager.GetString("InvalidTreatmentPackage", resourceCulture);
            }
        }
        
        internal static string LineNumber {
            get {
                return ResourceManager.GetString("LineNumber", resourceCulture);
            }
        }
        
        internal static string LoadAssembly {
            get {
                return ResourceManager.GetString("LoadAssembly", resourceCulture);
            }
        }
        
        internal static string NoPatientId {
            get {
                return ResourceManager.GetString("NoPatientId", resourceCulture);
            }
        }
        
        internal static string PatientIdOrTestLabelNull {
            get {
                return ResourceManager.GetString("PatientIdOrTestLabelNull", resourceCulture);
            }
        }
        
        internal static string TooMuchCustomFields {
            get {
                return ResourceManager.GetString("TooMuchCustomFields", resourceCulture);
            }
        }
        
        internal static string TypeNotFound {
            get {
                return ResourceManager.GetString("TypeNotFound", resourceCulture);
            }
        }
        
        internal static string ValidDefinition {
            get {
                return ResourceManager.GetString("ValidDefinition", resourceCulture);
            }
        }
        
        internal static string Verify {
            get {
                return ResourceManager.GetString("Verify", resourceCulture);
            }
        }
        
        internal static string WrongCodePage {
            get {
                return ResourceManager.GetString("WrongCodePage", resourceCulture);
            }
        }
        
        internal static string WrongDataLengthAction {
            get {
                return ResourceManager.GetString("WrongDataLengthAction", resourceCulture);
            }
        }
        
        internal static string WrongUnknownAction {
            get {
                return ResourceManager.GetString("WrongUnknownAction", resourceCulture);
            }
        }
    }
}
