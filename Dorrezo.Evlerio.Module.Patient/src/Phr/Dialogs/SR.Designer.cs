namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs {
    /// <summary>
    ///  Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Patient.Phr.Dialogs.SR", typeof(SR).Assembly);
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
        
        internal static string DetailEditorSimpleText_EmptyText {
            get {
                return ResourceManager.GetString("DetailEditorSimpleText_EmptyText", resourceCulture);
            }
        }
        
        internal static string LannetorEntryEditor_AttachmentException {
            get {
                return ResourceManager.GetString("LannetorEntryEditor_AttachmentException", resourceCulture);
            }
        }
        
        internal static string LannetorEntryEditor_ColAttached {
            get {
                return ResourceManager.GetString("LannetorEntryEditor_ColAttached", resourceCulture);
            }
        }
        
        internal static string LannetorEntryEditor_ColDate {
            get {
                return ResourceManager.GetString("LannetorEntryEditor_ColDate", resourceCulture);
            }
        }
        
        internal static string LannetorEntryEditor_ColDiagnosisSureness {
            get {
                return ResourceManager.GetString("LannetorEntryEditor_ColDiagnosisSureness", resourceCulture);
            }
        }
        
        internal static string LannetorEntryEditor_ColDiagnosisText {
            get {
                return ResourceManager.GetString("LannetorEntryEditor_ColDiagnosisText", resourceCulture);
            }
        }
        
        internal static string LannetorEntryEditor_ColIcdCode {
            get {
                return ResourceManager.GetString("LannetorEntryEditor_ColIcdCode", resourceCulture);
            }
        }
        
        internal static string LannetorEntryEditor_ColSideLocalization {
            get {
                return ResourceManager.GetString("LannetorEntryEditor_ColSideLocalization", resourceCulture);
            }
        }
        
        internal static string LannetorEntryEditor_IOException {
            get {
                return ResourceManager.GetString("LannetorEntryEditor_IOException", resourceCulture);
            }
        }
        
        internal static string LannetorEntryEditor_PermanentDiagnosis {
            get {
                return ResourceManager.GetString("LannetorEntryEditor_PermanentDiagnosis", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Allergy {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Allergy", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Anamnesis {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Anamnesis", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ApptProtocol {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ApptProtocol", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Attestation {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Attestation", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_BVBLHMPrescription {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_BVBLHMPrescription", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_CertificateOfDisability {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_CertificateOfDisability", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ContinuousMedication {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ContinuousMedication", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_CustomTypeError {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_CustomTypeError", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DebtOrder {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DebtOrder", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Diagnosis {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Diagnosis", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Dunning {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Dunning", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynForm {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynForm", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormAfK {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormAfK", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormAKI {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormAKI", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormAKO {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormAKO", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormAMTHO {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormAMTHO", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormAnf {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormAnf", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormAnfCov {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormAnfCov", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormAs {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormAs", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormAUK {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormAUK", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormAw {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormAw", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormBBM {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormBBM", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormBCE {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormBCE", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormBe {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormBe", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormBMD {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormBMD", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormBRP {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormBRP", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormBRPV {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormBRPV", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormBtmPrescription {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormBtmPrescription", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormEEEP {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormEEEP", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormElr {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormElr", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormGreenPrescription {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormGreenPrescription", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormGu {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormGu", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormHe {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormHe", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormHo {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormHo", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormHp {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormHp", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormHs {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormHs", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormHV {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormHV", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormKff {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormKff", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormKfm {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormKfm", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormKUR {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormKUR", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormKvPrescription {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormKvPrescription", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormLue {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormLue", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormNotf {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormNotf", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormOAV {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormOAV", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormOEGD {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormOEGD", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormPrivatePrescription {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormPrivatePrescription", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormSAPV {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormSAPV", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormSOZB {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormSOZB", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormSSBPrescription {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormSSBPrescription", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormUPT {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormUPT", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormVhk {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormVhk", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormVk {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormVk", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormVmr {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormVmr", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormVSO {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormVSO", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_DynFormWEP {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_DynFormWEP", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_eArztbrief {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_eArztbrief", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_EasyForms {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_EasyForms", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_eEmpfangenerArztBrief {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_eEmpfangenerArztBrief", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Einweisungsbrief {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Einweisungsbrief", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_EmergencyData {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_EmergencyData", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_EnterDifferentTypeLong {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_EnterDifferentTypeLong", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_EnterDifferentTypeShort {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_EnterDifferentTypeShort", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_EntryAddedOrUpdatedMessage {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_EntryAddedOrUpdatedMessage", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_EntryTypeUsed {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_EntryTypeUsed", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ePaAB {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ePaAB", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ePaBB {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ePaBB", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ePaBF {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ePaBF", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ePaDI {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ePaDI", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ePaEB {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ePaEB", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ePaLB {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ePaLB", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ePaMP {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ePaMP", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ePaVD {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ePaVD", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ePaVP {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ePaVP", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_eRezept {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_eRezept", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Ergo {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Ergo", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ExternalDiagnosis {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ExternalDiagnosis", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ExternalMedication {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ExternalMedication", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ExternalPermanentDiagnosis {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ExternalPermanentDiagnosis", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_ExternalPermanentMedication {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_ExternalPermanentMedication", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_File {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_File", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Finding {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Finding", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Form {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Form", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_HAEVGVEL {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_HAEVGVEL", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Hospitalisation {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Hospitalisation", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Hospitalisation1 {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Hospitalisation1", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_HypertoniaDocumentation {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_HypertoniaDocumentation", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Invoice {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Invoice", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Kinderuntersuchungsheft {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Kinderuntersuchungsheft", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Laboratory {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Laboratory", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Leistung {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Leistung", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Logo {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Logo", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Map {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Map", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_MD {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_MD", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Mep {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Mep", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Mutterpass {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Mutterpass", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_NewTypeLong {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_NewTypeLong", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_NewTypeShort {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_NewTypeShort", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_NoTypeLongException {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_NoTypeLongException", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_NoTypeShortException {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_NoTypeShortException", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_OperationProcedureKey {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_OperationProcedureKey", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Other {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Other", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_PatientCluster {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_PatientCluster", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_PatientReceipt {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_PatientReceipt", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_PD {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_PD", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Phys {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Phys", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_PhysicianLetter {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_PhysicianLetter", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Podo {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Podo", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Prescription {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Prescription", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_PXS {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_PXS", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_PxsAnamnesis {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_PxsAnamnesis", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_PxsDiagnosis {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_PxsDiagnosis", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_PxsFinding {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_PxsFinding", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_PxsLeistung {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_PxsLeistung", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_PxsMedication {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_PxsMedication", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_PxsOther {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_PxsOther", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_PxsPrescription {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_PxsPrescription", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_PxsWoundDocumentation {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_PxsWoundDocumentation", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_QDeleteEntryType {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_QDeleteEntryType", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Referral {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Referral", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_SaveChanges {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_SaveChanges", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_SystemTypeError {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_SystemTypeError", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_TypeLongExists {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_TypeLongExists", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_TypeShortExists {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_TypeShortExists", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Vaccination {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Vaccination", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_Vertrag {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_Vertrag", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_WoundDocumentation {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_WoundDocumentation", resourceCulture);
            }
        }
        
        internal static string LannetorEntryTypeEditor_XRayBookEntry {
            get {
                return ResourceManager.GetString("LannetorEntryTypeEditor_XRayBookEntry", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_AllAuthors {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_AllAuthors", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_AllPatients {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_AllPatients", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_Date {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_Date", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_EnterDifferentName {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_EnterDifferentName", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_EntryTypes {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_EntryTypes", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_FilterExisists {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_FilterExisists", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_Month {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_Month", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_NewFilter {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_NewFilter", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_NoNameException {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_NoNameException", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_None {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_None", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_QDeleteFilter {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_QDeleteFilter", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_Quarter {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_Quarter", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_SaveChanges {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_SaveChanges", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_Scheine {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_Scheine", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_ToDateSchmallerThanFromDate {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_ToDateSchmallerThanFromDate", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_Users {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_Users", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_Visits {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_Visits", resourceCulture);
            }
        }
        
        internal static string LannetorFilterEditor_Weeks {
            get {
                return ResourceManager.GetString("LannetorFilterEditor_Weeks", resourceCulture);
            }
        }
        
        internal static string LannetorXRayBookEntry_MultipleErrors {
            get {
                return ResourceManager.GetString("LannetorXRayBookEntry_MultipleErrors", resourceCulture);
            }
        }
        
        internal static string EntryEditor_ColumnDescText {
            get {
                return ResourceManager.GetString("EntryEditor_ColumnDescText", resourceCulture);
            }
        }
        
        internal static string EntryEditor_ColumnURLText {
            get {
                return ResourceManager.GetString("EntryEditor_ColumnURLText", resourceCulture);
            }
        }
        
        internal static string EntryEditor_Header_Edit {
            get {
                return ResourceManager.GetString("EntryEditor_Header_Edit", resourceCulture);
            }
        }
        
        internal static string EntryEditor_Header_Edit_Diagnosis {
            get {
                return ResourceManager.GetString("EntryEditor_Header_Edit_Diagnosis", resourceCulture);
            }
        }
        
        internal static string EntryEditor_Header_Edit_OPS {
            get {
                return ResourceManager.GetString("EntryEditor_Header_Edit_OPS", resourceCulture);
            }
        }
        
        internal static string EntryEditor_Header_New {
            get {
                return ResourceManager.GetString("EntryEditor_Header_New", resourceCulture);
            }
        }
        
        internal static string ErrorWrongEntryTypeDiagnosis {
            get {
                return ResourceManager.GetString("ErrorWrongEntryTypeDiagnosis", resourceCulture);
            }
        }
        
        internal static string ErrorWrongEntryTypeFormular {
            get {
                return ResourceManager.GetString("ErrorWrongEntryTypeFormular", resourceCulture);
            }
        }
        
        internal static string GdtCommunicationType_File {
            get {
                return ResourceManager.GetString("GdtCommunicationType_File", resourceCulture);
            }
        }
        
        internal static string GdtCommunicationType_None {
            get {
                return ResourceManager.GetString("GdtCommunicationType_None", resourceCulture);
            }
        }
        
        internal static string GdtCommunicationType_Serial {
            get {
                return ResourceManager.GetString("GdtCommunicationType_Serial", resourceCulture);
            }
        }
        
        internal static string GdtDeviceNoNameError {
            get {
                return ResourceManager.GetString("GdtDeviceNoNameError", resourceCulture);
            }
        }
        
        internal static string GdtDeviceType_Client {
            get {
                return ResourceManager.GetString("GdtDeviceType_Client", resourceCulture);
            }
        }
        
        internal static string GdtDeviceType_None {
            get {
                return ResourceManager.GetString("GdtDeviceType_None", resourceCulture);
            }
        }
        
        internal static string GdtDeviceType_Server {
            get {
                return ResourceManager.GetString("GdtDeviceType_Server", resourceCulture);
            }
        }
        
        internal static string SelectPatientRecordEntryDialog_Date {
            get {
                return ResourceManager.GetString("SelectPatientRecordEntryDialog_Date", resourceCulture);
            }
        }
        
        internal static string SelectPatientRecordEntryDialog_Entry {
            get {
                return ResourceManager.GetString("SelectPatientRecordEntryDialog_Entry", resourceCulture);
            }
        }
        
        internal static string TextEditor_InternalDictionary {
            get {
                return ResourceManager.GetString("TextEditor_InternalDictionary", resourceCulture);
            }
        }
        
        internal static string TextEditor_SpellUserDicName {
            get {
                return ResourceManager.GetString("TextEditor_SpellUserDicName", resourceCulture);
            }
        }
        
        internal static string TextEditor_SpellUserDicPath {
            get {
                return ResourceManager.GetString("TextEditor_SpellUserDicPath", resourceCulture);
            }
        }
    }
}
