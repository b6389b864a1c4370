namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class VerifierResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal VerifierResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.VerifierResources", typeof(VerifierResources).Assembly);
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

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Autorisierte Arztperson ähnelt.
        /// </summary>
        internal static string AuthorizedPhysician {
            get {
                return ResourceManager.GetString("AuthorizedPhysician", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BBP Medizinischer Fallwert ähnelt.
        /// </summary>
        internal static string BBP_MedicalAttendanceFlatCharge {
            get {
                return ResourceManager.GetString("BBP_MedicalAttendanceFlatCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leistung ähnelt.
        /// </summary>
        internal static string Benefit {
            get {
                return ResourceManager.GetString("Benefit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leistungsnummer ähnelt.
        /// </summary>
        internal static string BenefitNumber {
            get {
                return ResourceManager.GetString("BenefitNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Koordinationspauschale ähnelt.
        /// </summary>
        internal static string CoordinationFlatCharge {
            get {
                return ResourceManager.GetString("CoordinationFlatCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Besuch ähnelt.
        /// </summary>
        internal static string CoVisitation {
            get {
                return ResourceManager.GetString("CoVisitation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlendes Attribut ähnelt.
        /// </summary>
        internal static string EmptyAttribute {
            get {
                return ResourceManager.GetString("EmptyAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Löschen der temporären Datei: {0} ähnelt.
        /// </summary>
        internal static string Error_DeleteFile {
            get {
                return ResourceManager.GetString("Error_DeleteFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorname ähnelt.
        /// </summary>
        internal static string FirstName {
            get {
                return ResourceManager.GetString("FirstName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pauschale ähnelt.
        /// </summary>
        internal static string FlatCharge {
            get {
                return ResourceManager.GetString("FlatCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GP Grundpauschale ähnelt.
        /// </summary>
        internal static string GP_BaseFlatCharge {
            get {
                return ResourceManager.GetString("GP_BaseFlatCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WELDELOR Mitgliedsnummer ähnelt.
        /// </summary>
        internal static string WeldelorMembershipId {
            get {
                return ResourceManager.GetString("WeldelorMembershipId", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IK ähnelt.
        /// </summary>
        internal static string Ik {
            get {
                return ResourceManager.GetString("Ik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das angegebene Datum ist ungültig. ähnelt.
        /// </summary>
        internal static string InsuranceCard_Date_Format_Error {
            get {
                return ResourceManager.GetString("InsuranceCard_Date_Format_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versichertennummer ähnelt.
        /// </summary>
        internal static string InsuranceNumber {
            get {
                return ResourceManager.GetString("InsuranceNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LANR ähnelt.
        /// </summary>
        internal static string LANR {
            get {
                return ResourceManager.GetString("LANR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachname ähnelt.
        /// </summary>
        internal static string LastName {
            get {
                return ResourceManager.GetString("LastName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ort ähnelt.
        /// </summary>
        internal static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Patient ähnelt.
        /// </summary>
        internal static string Patient {
            get {
                return ResourceManager.GetString("Patient", resourceCulture);
            }
        }


        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Krankenversichertenkarte ähnelt.
        /// </summary>
        internal static string ProofOfInsurance {
            get {
                return ResourceManager.GetString("ProofOfInsurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einschreibe- und Koordinationspauschale ähnelt.
        /// </summary>
        internal static string RegistrationAndCoordinationFlatCharge {
            get {
                return ResourceManager.GetString("RegistrationAndCoordinationFlatCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vertretungspauschale ähnelt.
        /// </summary>
        internal static string SubstituteFlatCharge {
            get {
                return ResourceManager.GetString("SubstituteFlatCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuschlag Chroniker ähnelt.
        /// </summary>
        internal static string SurchargeForChronicallIllness {
            get {
                return ResourceManager.GetString("SurchargeForChronicallIllness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Behandlungspauschale ähnelt.
        /// </summary>
        internal static string TreatmentFlatCharge {
            get {
                return ResourceManager.GetString("TreatmentFlatCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahnärztliche, Ärztliche und Psychotherapeutische Unterversorgung 1 ähnelt.
        /// </summary>
        internal static string Unforeseen_Usage_1 {
            get {
                return ResourceManager.GetString("Unforeseen_Usage_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahnärztliche, Ärztliche und Psychotherapeutische Unterversorgung 2 ähnelt.
        /// </summary>
        internal static string Unforeseen_Usage_2 {
            get {
                return ResourceManager.GetString("Unforeseen_Usage_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gültig bis ähnelt.
        /// </summary>
        internal static string ValidUntilDate {
            get {
                return ResourceManager.GetString("ValidUntilDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VERAH Zuschlag ähnelt.
        /// </summary>
        internal static string VERAH_Surcharge {
            get {
                return ResourceManager.GetString("VERAH_Surcharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die BBP Medizinscher Fallwert Pauschale darf pro Patient + Quartal nur einmal verwendet werden ähnelt.
        /// </summary>
        internal static string Verifier_BBP_MedicalAttendanceFlatCharge_Once_Per_Quarter_Error {
            get {
                return ResourceManager.GetString("Verifier_BBP_MedicalAttendanceFlatCharge_Once_Per_Quarter_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Patient hat mehrere Hausbesuche desselben Typs am selben Tag ähnelt.
        /// </summary>
        internal static string Verifier_Be_Visitation_On_Same_Day_Error {
            get {
                return ResourceManager.GetString("Verifier_Be_Visitation_On_Same_Day_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Patient hat mehrere Hausbesuche zusammen mit Vertretungspauschale am selben Tag ähnelt.
        /// </summary>
        internal static string Verifier_BE_Visitation_On_Same_Day_With_VP_SubstituteFlatCharge_Error {
            get {
                return ResourceManager.GetString("Verifier_BE_Visitation_On_Same_Day_With_VP_SubstituteFlatCharge_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Vertertungspauschale darf pro einem Leistungserbringer pro Patient + Quartal nur einmal verwendet werden ähnelt.
        /// </summary>
        internal static string Verifier_Benefit_SubstituteFlatCharge_Once_Per_Quarter_Error {
            get {
                return ResourceManager.GetString("Verifier_Benefit_SubstituteFlatCharge_Once_Per_Quarter_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Zuschlag Chroniker-Behandlung darf pro Patient + Quartal nur einmal verwendet werden ähnelt.
        /// </summary>
        internal static string Verifier_Co_Treatment_Patients_With_ChronicallIllness_P3a_Surcharge_Once_Per_Quarter_Error {
            get {
                return ResourceManager.GetString("Verifier_Co_Treatment_Patients_With_ChronicallIllness_P3a_Surcharge_Once_Per_Quarter_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Koordinationspauschale darf pro Patient + Quartal nur einmal am Anfang des Folgequartals verwendet werden ähnelt.
        /// </summary>
        internal static string Verifier_CoordinationFlatCharge_Once_Per_Quarter_At_Beginning_Of_Following_Quarter_Error {
            get {
                return ResourceManager.GetString("Verifier_CoordinationFlatCharge_Once_Per_Quarter_At_Beginning_Of_Following_Quarter_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Koordinationspauschale und die Einschreibepauschale darf pro Patient + Quartal nur im Quartal der Einschreibung verwendet werden ähnelt.
        /// </summary>
        internal static string Verifier_Enrollment_And_CoordinationFlatCharge_Once_Per_Quarter_Of_Enrollment_Error {
            get {
                return ResourceManager.GetString("Verifier_Enrollment_And_CoordinationFlatCharge_Once_Per_Quarter_Of_Enrollment_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Patient hat mehrere Einschreibungen am selben Quartal ähnelt.
        /// </summary>
        internal static string Verifier_Enrollment_Once_Per_Quarter_Error {
            get {
                return ResourceManager.GetString("Verifier_Enrollment_Once_Per_Quarter_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Patient hat mehrere Pauschalen am selben Tag ähnelt.
        /// </summary>
        internal static string Verifier_FlatCharge_On_Same_Day_Error {
            get {
                return ResourceManager.GetString("Verifier_FlatCharge_On_Same_Day_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Anschlusseinschreibepauschale darf pro einem Leistungserbringer pro Patient + Kalenderjahr nur einmal verwendet werden ähnelt.
        /// </summary>
        internal static string Verifier_FollowUpEnrollment_Once_Per_Quarter_Error {
            get {
                return ResourceManager.GetString("Verifier_FollowUpEnrollment_Once_Per_Quarter_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Grundpauschale darf pro Patient + Quartal nur einmal verwendet werden ähnelt.
        /// </summary>
        internal static string Verifier_GP_BaseFlatCharge_Once_Per_Quarter_Error {
            get {
                return ResourceManager.GetString("Verifier_GP_BaseFlatCharge_Once_Per_Quarter_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mitgliedsnummer muss folgendes Format haben: &quot;[a-zA-Z]{4}\d{7}&quot; ähnelt.
        /// </summary>
        internal static string Verifier_WeldelorMitgliedsnummer_Message {
            get {
                return ResourceManager.GetString("Verifier_WeldelorMitgliedsnummer_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgerechneter Betrag liegt unter den vom Vertrag vorgesehenen Grenzen. ähnelt.
        /// </summary>
        internal static string Verifier_Hzv_ABRG669 {
            get {
                return ResourceManager.GetString("Verifier_Hzv_ABRG669", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Patient hat gar keine Diagnosen am gewählten Abrechnungsdatum ähnelt.
        /// </summary>
        internal static string Verifier_Hzv_NoDiagnosisMessage {
            get {
                return ResourceManager.GetString("Verifier_Hzv_NoDiagnosisMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Während des gewählten Abrechnungsdatums wurden gar keine Leistungen dokumentiert ähnelt.
        /// </summary>
        internal static string Verifier_Hzv_NoLeistungMessage {
            get {
                return ResourceManager.GetString("Verifier_Hzv_NoLeistungMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Eingegebene IK gehört nicht zum aktuellen Leistungserbringer ähnelt.
        /// </summary>
        internal static string Verifier_Ik_To_Contract_Correlation_Error {
            get {
                return ResourceManager.GetString("Verifier_Ik_To_Contract_Correlation_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versichertennummer muss folgendes Format haben: &quot;[a-zA-Z\.]{1}\d{6}&quot; ähnelt.
        /// </summary>
        internal static string Verifier_InsuranceNumber_Format_Or_Empty_Error {
            get {
                return ResourceManager.GetString("Verifier_InsuranceNumber_Format_Or_Empty_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die LANR ist für Kontaktpflegen oder zusätzliche Inanspruchnahmen nicht ausgefüllt ähnelt.
        /// </summary>
        internal static string Verifier_Missing_LANR_For_Corntact_Error {
            get {
                return ResourceManager.GetString("Verifier_Missing_LANR_For_Corntact_Error", resourceCulture);
            }
        }

        internal static string Verifier_Patient_Missing_FirstName_Error {
            get {
                return ResourceManager.GetString("Verifier_Patient_Missing_FirstName_Error", resourceCulture);
            }
        }

        internal static string Verifier_Patient_Missing_LastName_Error {
            get {
                return ResourceManager.GetString("Verifier_Patient_Missing_LastName_Error", resourceCulture);
            }
        }

        internal static string Verifier_Patient_Missing_Location_Error {
            get {
                return ResourceManager.GetString("Verifier_Patient_Missing_Location_Error", resourceCulture);
            }
        }

        internal static string Verifier_Patient_Missing_ZipCode_Error {
            get {
                return ResourceManager.GetString("Verifier_Patient_Missing_ZipCode_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Vertretungspauschale kann nur verwendet werden, wenn andere Leistungen am selben Tag abgerechnet werden ähnelt.
        /// </summary>
        internal static string Verifier_SubstituteFlatCharge_On_Same_Day_Error {
            get {
                return ResourceManager.GetString("Verifier_SubstituteFlatCharge_On_Same_Day_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Zuschlag Behandlungspauschale P2 darf pro Patient + Quartal nur einmal verwendet werden ähnelt.
        /// </summary>
        internal static string Verifier_Treatment_Patients_With_ChronicallIllness_P3a_Surcharge_Once_Per_Quarter_Error {
            get {
                return ResourceManager.GetString("Verifier_Treatment_Patients_With_ChronicallIllness_P3a_Surcharge_Once_Per_Quarter_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Behandlungspauschale P2 darf pro Patient + Quartal nur einmal verwendet werden ähnelt.
        /// </summary>
        internal static string Verifier_TreatmentFlatCharge_P2_Once_Per_Quarter_Error {
            get {
                return ResourceManager.GetString("Verifier_TreatmentFlatCharge_P2_Once_Per_Quarter_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DerZuschlag Unforeseen Usage 1 darf pro Patient + Quartal nur einmal verwendet werden ähnelt.
        /// </summary>
        internal static string Verifier_Unforeseen_Usage_1_On_Same_Day_Error {
            get {
                return ResourceManager.GetString("Verifier_Unforeseen_Usage_1_On_Same_Day_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DerZuschlag Unforeseen Usage 2 darf pro Patient + Quartal nur einmal verwendet werden ähnelt.
        /// </summary>
        internal static string Verifier_Unforeseen_Usage_2_On_Same_Day_Error {
            get {
                return ResourceManager.GetString("Verifier_Unforeseen_Usage_2_On_Same_Day_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der VERAH Zuschlag darf pro Leistungserbringer + Patient + Quartal nur einmal verwendet werden ähnelt.
        /// </summary>
        internal static string Verifier_VERAH_Surcharge_Once_Per_Quarter_Error {
            get {
                return ResourceManager.GetString("Verifier_VERAH_Surcharge_Once_Per_Quarter_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Vertertungspauschale darf pro Patient + Quartal nur einmal verwendet werden ähnelt.
        /// </summary>
        internal static string Verifier_VP_SubstituteFlatCharge_Once_Per_Quarter_Error {
            get {
                return ResourceManager.GetString("Verifier_VP_SubstituteFlatCharge_Once_Per_Quarter_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gebietsbezogener Besuch ähnelt.
        /// </summary>
        internal static string Visitation {
            get {
                return ResourceManager.GetString("Visitation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VKNR ähnelt.
        /// </summary>
        internal static string VKNR {
            get {
                return ResourceManager.GetString("VKNR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VP-Pauschale ähnelt.
        /// </summary>
        internal static string VP_SubstituteFlatCharge {
            get {
                return ResourceManager.GetString("VP_SubstituteFlatCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Postleitzahl ähnelt.
        /// </summary>
        internal static string ZipCode {
            get {
                return ResourceManager.GetString("ZipCode", resourceCulture);
            }
        }
    }
}
