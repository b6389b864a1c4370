namespace Dorrezo.Evlerio.Module.ScheinManagement {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.ScheinManagement.SR", typeof(SR).Assembly);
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
        
        internal static System.Drawing.Bitmap Adressensuche_16x16 {
            get {
                object obj = ResourceManager.GetObject("Adressensuche_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AllGebuehrenordnungen {
            get {
                return ResourceManager.GetString("AllGebuehrenordnungen", resourceCulture);
            }
        }
        
        internal static string AmbulanteBehandlung_Short {
            get {
                return ResourceManager.GetString("AmbulanteBehandlung_Short", resourceCulture);
            }
        }
        
        internal static string And {
            get {
                return ResourceManager.GetString("And", resourceCulture);
            }
        }
        
        internal static string AnotherQuarterForLastRead {
            get {
                return ResourceManager.GetString("AnotherQuarterForLastRead", resourceCulture);
            }
        }
        
        internal static string BelegaerztlicheBehandlung_Short {
            get {
                return ResourceManager.GetString("BelegaerztlicheBehandlung_Short", resourceCulture);
            }
        }
        
        internal static string BG {
            get {
                return ResourceManager.GetString("BG", resourceCulture);
            }
        }
        
        internal static string BGSchein_Short {
            get {
                return ResourceManager.GetString("BGSchein_Short", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap chip {
            get {
                object obj = ResourceManager.GetObject("chip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ChipCardIcon {
            get {
                object obj = ResourceManager.GetObject("ChipCardIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CommunicationSchein_Short {
            get {
                return ResourceManager.GetString("CommunicationSchein_Short", resourceCulture);
            }
        }
        
        internal static string DeactivateIvScheinDemand {
            get {
                return ResourceManager.GetString("DeactivateIvScheinDemand", resourceCulture);
            }
        }
        
        internal static string DefaultValueInputRequested {
            get {
                return ResourceManager.GetString("DefaultValueInputRequested", resourceCulture);
            }
        }
        
        internal static string DefValueCheck_FK4219 {
            get {
                return ResourceManager.GetString("DefValueCheck_FK4219", resourceCulture);
            }
        }
        
        internal static string DefValueCheck_FK4219_DefValue {
            get {
                return ResourceManager.GetString("DefValueCheck_FK4219_DefValue", resourceCulture);
            }
        }
        
        internal static string DefValueCheck_FK4220 {
            get {
                return ResourceManager.GetString("DefValueCheck_FK4220", resourceCulture);
            }
        }
        
        internal static string DefValueCheck_FK4220_DefValue {
            get {
                return ResourceManager.GetString("DefValueCheck_FK4220_DefValue", resourceCulture);
            }
        }
        
        internal static string DefValueCheck_FK4241 {
            get {
                return ResourceManager.GetString("DefValueCheck_FK4241", resourceCulture);
            }
        }
        
        internal static string DefValueCheck_FK4242 {
            get {
                return ResourceManager.GetString("DefValueCheck_FK4242", resourceCulture);
            }
        }
        
        internal static string DefValueCheck_FK4242_DefValue {
            get {
                return ResourceManager.GetString("DefValueCheck_FK4242_DefValue", resourceCulture);
            }
        }
        
        internal static string DefValueCheck_FK4243 {
            get {
                return ResourceManager.GetString("DefValueCheck_FK4243", resourceCulture);
            }
        }
        
        internal static string DefValueCheck_FK4243_DefValue {
            get {
                return ResourceManager.GetString("DefValueCheck_FK4243_DefValue", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Erase {
            get {
                object obj = ResourceManager.GetObject("Erase", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Error_IkNotInSVD {
            get {
                return ResourceManager.GetString("Error_IkNotInSVD", resourceCulture);
            }
        }
        
        internal static string ErrorLANR888888800NotAllowed {
            get {
                return ResourceManager.GetString("ErrorLANR888888800NotAllowed", resourceCulture);
            }
        }
        
        internal static string ErrorRetireeBWNo0102 {
            get {
                return ResourceManager.GetString("ErrorRetireeBWNo0102", resourceCulture);
            }
        }
        
        internal static string Falltrennung_NotAllowed {
            get {
                return ResourceManager.GetString("Falltrennung_NotAllowed", resourceCulture);
            }
        }
        
        internal static string FalltrennungException {
            get {
                return ResourceManager.GetString("FalltrennungException", resourceCulture);
            }
        }
        
        internal static string FalltrennungException_IvSchein {
            get {
                return ResourceManager.GetString("FalltrennungException_IvSchein", resourceCulture);
            }
        }
        
        internal static string FalltrennungException_ValidFromFailure {
            get {
                return ResourceManager.GetString("FalltrennungException_ValidFromFailure", resourceCulture);
            }
        }
        
        internal static string FalltrennungMessage {
            get {
                return ResourceManager.GetString("FalltrennungMessage", resourceCulture);
            }
        }
        
        internal static string FaV_ABRD1008 {
            get {
                return ResourceManager.GetString("FaV_ABRD1008", resourceCulture);
            }
        }
        
        internal static string FK4239ChangedToSUG28 {
            get {
                return ResourceManager.GetString("FK4239ChangedToSUG28", resourceCulture);
            }
        }
        
        internal static string FK5017Error {
            get {
                return ResourceManager.GetString("FK5017Error", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap GartenbauLogo {
            get {
                object obj = ResourceManager.GetObject("GartenbauLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string GebuehrenbordnungGKV {
            get {
                return ResourceManager.GetString("GebuehrenbordnungGKV", resourceCulture);
            }
        }
        
        internal static string Gebuehrenordnung_Iv {
            get {
                return ResourceManager.GetString("Gebuehrenordnung_Iv", resourceCulture);
            }
        }
        
        internal static string GebuehrenordnungBG {
            get {
                return ResourceManager.GetString("GebuehrenordnungBG", resourceCulture);
            }
        }
        
        internal static string GebuehrenordnungPKV {
            get {
                return ResourceManager.GetString("GebuehrenordnungPKV", resourceCulture);
            }
        }
        
        internal static string GetFK4106_NoValidValuesFound {
            get {
                return ResourceManager.GetString("GetFK4106_NoValidValuesFound", resourceCulture);
            }
        }
        
        internal static string GnrFormatException {
            get {
                return ResourceManager.GetString("GnrFormatException", resourceCulture);
            }
        }
        
        internal static string IGeLSchein {
            get {
                return ResourceManager.GetString("IGeLSchein", resourceCulture);
            }
        }
        
        internal static string IGeLSchein_Short {
            get {
                return ResourceManager.GetString("IGeLSchein_Short", resourceCulture);
            }
        }
        
        internal static string IGeLScheinEditControl_MwstCalculate {
            get {
                return ResourceManager.GetString("IGeLScheinEditControl_MwstCalculate", resourceCulture);
            }
        }
        
        internal static string IGeLScheinEditControl_MwstNotCalculate {
            get {
                return ResourceManager.GetString("IGeLScheinEditControl_MwstNotCalculate", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Informationen_16 {
            get {
                object obj = ResourceManager.GetObject("Informationen_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string IvFalltrennungMessage {
            get {
                return ResourceManager.GetString("IvFalltrennungMessage", resourceCulture);
            }
        }
        
        internal static string IvSchein_InvalidLeistung {
            get {
                return ResourceManager.GetString("IvSchein_InvalidLeistung", resourceCulture);
            }
        }
        
        internal static string IvSchein_Short {
            get {
                return ResourceManager.GetString("IvSchein_Short", resourceCulture);
            }
        }
        
        internal static string IvSchein_Short_AWH_01 {
            get {
                return ResourceManager.GetString("IvSchein_Short_AWH_01", resourceCulture);
            }
        }
        
        internal static string IvSchein_Short_RV_Kbs_BW1 {
            get {
                return ResourceManager.GetString("IvSchein_Short_RV_Kbs_BW1", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_AccountedHeader {
            get {
                return ResourceManager.GetString("IvScheinEditControl_AccountedHeader", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_AccountingFailed {
            get {
                return ResourceManager.GetString("IvScheinEditControl_AccountingFailed", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_AccountingModeHeader {
            get {
                return ResourceManager.GetString("IvScheinEditControl_AccountingModeHeader", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_AccountingModeOffline {
            get {
                return ResourceManager.GetString("IvScheinEditControl_AccountingModeOffline", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_AccountingModeOnline {
            get {
                return ResourceManager.GetString("IvScheinEditControl_AccountingModeOnline", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_AccountingNotStartable {
            get {
                return ResourceManager.GetString("IvScheinEditControl_AccountingNotStartable", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_AcuteDiagnosis {
            get {
                return ResourceManager.GetString("IvScheinEditControl_AcuteDiagnosis", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_AlreadyExistingClosedIvSchein {
            get {
                return ResourceManager.GetString("IvScheinEditControl_AlreadyExistingClosedIvSchein", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_AlreadyExistingOpenIvSchein {
            get {
                return ResourceManager.GetString("IvScheinEditControl_AlreadyExistingOpenIvSchein", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_AlreadyExistingPostponedIvSchein {
            get {
                return ResourceManager.GetString("IvScheinEditControl_AlreadyExistingPostponedIvSchein", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_Automatic {
            get {
                return ResourceManager.GetString("IvScheinEditControl_Automatic", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_BirthDateFailure {
            get {
                return ResourceManager.GetString("IvScheinEditControl_BirthDateFailure", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_ChronicDiagnosis {
            get {
                return ResourceManager.GetString("IvScheinEditControl_ChronicDiagnosis", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_Chroniker {
            get {
                return ResourceManager.GetString("IvScheinEditControl_Chroniker", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_ContinuouslyAccountedHint {
            get {
                return ResourceManager.GetString("IvScheinEditControl_ContinuouslyAccountedHint", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_DateHeader {
            get {
                return ResourceManager.GetString("IvScheinEditControl_DateHeader", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_DeleteMoreLeistungen {
            get {
                return ResourceManager.GetString("IvScheinEditControl_DeleteMoreLeistungen", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_DeleteOneLeistung {
            get {
                return ResourceManager.GetString("IvScheinEditControl_DeleteOneLeistung", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_Folgeeinschreibung {
            get {
                return ResourceManager.GetString("IvScheinEditControl_Folgeeinschreibung", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_HonorarHeader {
            get {
                return ResourceManager.GetString("IvScheinEditControl_HonorarHeader", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_IvSchein {
            get {
                return ResourceManager.GetString("IvScheinEditControl_IvSchein", resourceCulture);
            }
        }
        
        internal static string IVScheinEditControl_LeistungDescriptionHeader {
            get {
                return ResourceManager.GetString("IVScheinEditControl_LeistungDescriptionHeader", resourceCulture);
            }
        }
        
        internal static string IVScheinEditControl_LeistungDescriptionWithReasonHeader {
            get {
                return ResourceManager.GetString("IVScheinEditControl_LeistungDescriptionWithReasonHeader", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_LeistungHeader {
            get {
                return ResourceManager.GetString("IvScheinEditControl_LeistungHeader", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_LeistungsDateError {
            get {
                return ResourceManager.GetString("IvScheinEditControl_LeistungsDateError", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_LeistungsDateForward {
            get {
                return ResourceManager.GetString("IvScheinEditControl_LeistungsDateForward", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_NewContractAccountedHint {
            get {
                return ResourceManager.GetString("IvScheinEditControl_NewContractAccountedHint", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_No {
            get {
                return ResourceManager.GetString("IvScheinEditControl_No", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_NoAccountedHint {
            get {
                return ResourceManager.GetString("IvScheinEditControl_NoAccountedHint", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_NoLeistungsDate {
            get {
                return ResourceManager.GetString("IvScheinEditControl_NoLeistungsDate", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_OldLeistungAccountQuestion {
            get {
                return ResourceManager.GetString("IvScheinEditControl_OldLeistungAccountQuestion", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_ReopenClosedSchein {
            get {
                return ResourceManager.GetString("IvScheinEditControl_ReopenClosedSchein", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_ScheinName {
            get {
                return ResourceManager.GetString("IvScheinEditControl_ScheinName", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_WithoutPreFinding {
            get {
                return ResourceManager.GetString("IvScheinEditControl_WithoutPreFinding", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_WithPreFinding {
            get {
                return ResourceManager.GetString("IvScheinEditControl_WithPreFinding", resourceCulture);
            }
        }
        
        internal static string IvScheinEditControl_Yes {
            get {
                return ResourceManager.GetString("IvScheinEditControl_Yes", resourceCulture);
            }
        }
        
        internal static string IvScheinFalltrennung_IncorrectLeistung {
            get {
                return ResourceManager.GetString("IvScheinFalltrennung_IncorrectLeistung", resourceCulture);
            }
        }
        
        internal static string IvScheinFalltrennung_IncorrectLeistungen {
            get {
                return ResourceManager.GetString("IvScheinFalltrennung_IncorrectLeistungen", resourceCulture);
            }
        }
        
        internal static string JuSchu_Short {
            get {
                return ResourceManager.GetString("JuSchu_Short", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap KnappschaftLogo {
            get {
                object obj = ResourceManager.GetObject("KnappschaftLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Kostenerstattung_Short {
            get {
                return ResourceManager.GetString("Kostenerstattung_Short", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_DateNotInQNorPreviousQ {
            get {
                return ResourceManager.GetString("KvkDataControl_DateNotInQNorPreviousQ", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_DateNotInQuarter {
            get {
                return ResourceManager.GetString("KvkDataControl_DateNotInQuarter", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_ForwardDating {
            get {
                return ResourceManager.GetString("KvkDataControl_ForwardDating", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_IncorrectHealthInsurance {
            get {
                return ResourceManager.GetString("KvkDataControl_IncorrectHealthInsurance", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_InvalidBPG {
            get {
                return ResourceManager.GetString("KvkDataControl_InvalidBPG", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_InvalidDMPKennzeichen {
            get {
                return ResourceManager.GetString("KvkDataControl_InvalidDMPKennzeichen", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_InvalidInsurantType {
            get {
                return ResourceManager.GetString("KvkDataControl_InvalidInsurantType", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_InvalidStatusergaenzung {
            get {
                return ResourceManager.GetString("KvkDataControl_InvalidStatusergaenzung", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_KvkInvalidPlz {
            get {
                return ResourceManager.GetString("KvkDataControl_KvkInvalidPlz", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_NoKVK {
            get {
                return ResourceManager.GetString("KvkDataControl_NoKVK", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_PBirthdate {
            get {
                return ResourceManager.GetString("KvkDataControl_PBirthdate", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_PCardIssueDate {
            get {
                return ResourceManager.GetString("KvkDataControl_PCardIssueDate", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_PCompanyNo {
            get {
                return ResourceManager.GetString("KvkDataControl_PCompanyNo", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_PDate {
            get {
                return ResourceManager.GetString("KvkDataControl_PDate", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_PInsurantNo {
            get {
                return ResourceManager.GetString("KvkDataControl_PInsurantNo", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_PName {
            get {
                return ResourceManager.GetString("KvkDataControl_PName", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_PPersonNo {
            get {
                return ResourceManager.GetString("KvkDataControl_PPersonNo", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_ReadKvkFailure {
            get {
                return ResourceManager.GetString("KvkDataControl_ReadKvkFailure", resourceCulture);
            }
        }
        
        internal static string KvkDataControl_ScheinCreationDateFailure {
            get {
                return ResourceManager.GetString("KvkDataControl_ScheinCreationDateFailure", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Logo_IKK_classic {
            get {
                object obj = ResourceManager.GetObject("Logo_IKK_classic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoVALRODEX {
            get {
                object obj = ResourceManager.GetObject("LogoVALRODEX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoVALRODEX_BW_Facharztprogramm {
            get {
                object obj = ResourceManager.GetObject("LogoVALRODEX_BW_Facharztprogramm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoVALRODEX_sonstige {
            get {
                object obj = ResourceManager.GetObject("LogoVALRODEX_sonstige", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoAOKBAWUEHZV {
            get {
                object obj = ResourceManager.GetObject("LogoAOKBAWUEHZV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoVALRODEXBayern {
            get {
                object obj = ResourceManager.GetObject("LogoVALRODEXBayern", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoAOKBYHZV {
            get {
                object obj = ResourceManager.GetObject("LogoAOKBYHZV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoAOKIKK {
            get {
                object obj = ResourceManager.GetObject("LogoAOKIKK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoAOKLKK {
            get {
                object obj = ResourceManager.GetObject("LogoAOKLKK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoBkk {
            get {
                object obj = ResourceManager.GetObject("LogoBkk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoBKK_IXDALIN_BW_Facharztprogramm {
            get {
                object obj = ResourceManager.GetObject("LogoBKK_IXDALIN_BW_Facharztprogramm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoBKK_sonstige {
            get {
                object obj = ResourceManager.GetObject("LogoBKK_sonstige", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoEK_BW {
            get {
                object obj = ResourceManager.GetObject("LogoEK_BW", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoEK_sonstige {
            get {
                object obj = ResourceManager.GetObject("LogoEK_sonstige", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoIKK_BLN {
            get {
                object obj = ResourceManager.GetObject("LogoIKK_BLN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoIKK_SI_sonstige {
            get {
                object obj = ResourceManager.GetObject("LogoIKK_SI_sonstige", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoLkk {
            get {
                object obj = ResourceManager.GetObject("LogoLkk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LogoTechniker_sonstige {
            get {
                object obj = ResourceManager.GetObject("LogoTechniker_sonstige", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NewPatientParticipation {
            get {
                return ResourceManager.GetString("NewPatientParticipation", resourceCulture);
            }
        }
        
        internal static string NoAvailableQuarterForLastRead {
            get {
                return ResourceManager.GetString("NoAvailableQuarterForLastRead", resourceCulture);
            }
        }
        
        internal static string NoHaScheinAdvice {
            get {
                return ResourceManager.GetString("NoHaScheinAdvice", resourceCulture);
            }
        }
        
        internal static string Notfall_Short {
            get {
                return ResourceManager.GetString("Notfall_Short", resourceCulture);
            }
        }
        
        internal static string OpenFormChoice {
            get {
                return ResourceManager.GetString("OpenFormChoice", resourceCulture);
            }
        }
        
        internal static string OptionalInputValueRequested {
            get {
                return ResourceManager.GetString("OptionalInputValueRequested", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PatientHeader {
            get {
                object obj = ResourceManager.GetObject("PatientHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PatientHeaderPrivate {
            get {
                object obj = ResourceManager.GetObject("PatientHeaderPrivate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PracticeFee_FeeException {
            get {
                return ResourceManager.GetString("PracticeFee_FeeException", resourceCulture);
            }
        }
        
        internal static string PracticeFee_No {
            get {
                return ResourceManager.GetString("PracticeFee_No", resourceCulture);
            }
        }
        
        internal static string PracticeFee_Open {
            get {
                return ResourceManager.GetString("PracticeFee_Open", resourceCulture);
            }
        }
        
        internal static string PracticeFee_Paid {
            get {
                return ResourceManager.GetString("PracticeFee_Paid", resourceCulture);
            }
        }
        
        internal static string PracticeFee_PG {
            get {
                return ResourceManager.GetString("PracticeFee_PG", resourceCulture);
            }
        }
        
        internal static string PracticeFee_PrecationImmunization {
            get {
                return ResourceManager.GetString("PracticeFee_PrecationImmunization", resourceCulture);
            }
        }
        
        internal static string Private {
            get {
                return ResourceManager.GetString("Private", resourceCulture);
            }
        }
        
        internal static string PrivatSchein_Short {
            get {
                return ResourceManager.GetString("PrivatSchein_Short", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_Date {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_Date", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_DateAgain {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_DateAgain", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_DateFailure {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_DateFailure", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_Delete {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_Delete", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_DeleteFK4234 {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_DeleteFK4234", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_DuplicateLeistung53_56 {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_DuplicateLeistung53_56", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_FK4245 {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_FK4245", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_FK4246 {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_FK4246", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_FK4250 {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_FK4250", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_FK4250_Error {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_FK4250_Error", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_FK4252_5 {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_FK4252_5", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_FK4253_6 {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_FK4253_6", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_FK4254_7 {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_FK4254_7", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_FK4299 {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_FK4299", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_FormatFailure {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_FormatFailure", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_FormatFailureNew {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_FormatFailureNew", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_LANRNotValid {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_LANRNotValid", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_Leistung {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_Leistung", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_LeistungAgain {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_LeistungAgain", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_LeistungenAgain {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_LeistungenAgain", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_MissingField {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_MissingField", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_MissingFields {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_MissingFields", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_OfferDate {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_OfferDate", resourceCulture);
            }
        }
        
        internal static string PsychotherapyDialog_OfferDateFailure {
            get {
                return ResourceManager.GetString("PsychotherapyDialog_OfferDateFailure", resourceCulture);
            }
        }
        
        internal static string RuleCheck_NoPracticeFee {
            get {
                return ResourceManager.GetString("RuleCheck_NoPracticeFee", resourceCulture);
            }
        }
        
        internal static string RuleCheckFailed {
            get {
                return ResourceManager.GetString("RuleCheckFailed", resourceCulture);
            }
        }
        
        internal static string RuleCheckLeistungRuleErrors {
            get {
                return ResourceManager.GetString("RuleCheckLeistungRuleErrors", resourceCulture);
            }
        }
        
        internal static string RuleCheckNoDiagnoses {
            get {
                return ResourceManager.GetString("RuleCheckNoDiagnoses", resourceCulture);
            }
        }
        
        internal static string RuleCheckNoDiagnosesAndLeistungen {
            get {
                return ResourceManager.GetString("RuleCheckNoDiagnosesAndLeistungen", resourceCulture);
            }
        }
        
        internal static string RuleCheckNoDiagnosesAndLeistungRuleErrors {
            get {
                return ResourceManager.GetString("RuleCheckNoDiagnosesAndLeistungRuleErrors", resourceCulture);
            }
        }
        
        internal static string RuleCheckNoLeistungen {
            get {
                return ResourceManager.GetString("RuleCheckNoLeistungen", resourceCulture);
            }
        }
        
        internal static string SaveScheinAlthoughNotReady {
            get {
                return ResourceManager.GetString("SaveScheinAlthoughNotReady", resourceCulture);
            }
        }
        
        internal static string Schein0102NewScheinDiagnoses {
            get {
                return ResourceManager.GetString("Schein0102NewScheinDiagnoses", resourceCulture);
            }
        }
        
        internal static string Schein0102UpdateScheinDiagnoses {
            get {
                return ResourceManager.GetString("Schein0102UpdateScheinDiagnoses", resourceCulture);
            }
        }
        
        internal static string ScheinAdditionalDataEditDialog_AdditionalInformation {
            get {
                return ResourceManager.GetString("ScheinAdditionalDataEditDialog_AdditionalInformation", resourceCulture);
            }
        }
        
        internal static string ScheinAdditionalDataEditDialog_Error {
            get {
                return ResourceManager.GetString("ScheinAdditionalDataEditDialog_Error", resourceCulture);
            }
        }
        
        internal static string ScheinAdditionalDataEditDialog_ExternalCareprovider_BSNR {
            get {
                return ResourceManager.GetString("ScheinAdditionalDataEditDialog_ExternalCareprovider_BSNR", resourceCulture);
            }
        }
        
        internal static string ScheinAdditionalDataEditDialog_ExternalCareprovider_LANR {
            get {
                return ResourceManager.GetString("ScheinAdditionalDataEditDialog_ExternalCareprovider_LANR", resourceCulture);
            }
        }
        
        internal static string ScheinAdditionalDataEditDialog_InfoText1 {
            get {
                return ResourceManager.GetString("ScheinAdditionalDataEditDialog_InfoText1", resourceCulture);
            }
        }
        
        internal static string ScheinAdditionalDataEditDialog_InfoText2 {
            get {
                return ResourceManager.GetString("ScheinAdditionalDataEditDialog_InfoText2", resourceCulture);
            }
        }
        
        internal static string ScheinAdditionalDataEditDialog_InfoText2_ABRD1062 {
            get {
                return ResourceManager.GetString("ScheinAdditionalDataEditDialog_InfoText2_ABRD1062", resourceCulture);
            }
        }
        
        internal static string ScheinAdditionalDataEditDialog_InfoText3 {
            get {
                return ResourceManager.GetString("ScheinAdditionalDataEditDialog_InfoText3", resourceCulture);
            }
        }
        
        internal static string ScheinAdditionalDataEditDialog_NursingHomeAddress_City {
            get {
                return ResourceManager.GetString("ScheinAdditionalDataEditDialog_NursingHomeAddress_City", resourceCulture);
            }
        }
        
        internal static string ScheinAdditionalDataEditDialog_NursingHomeAddress_Name {
            get {
                return ResourceManager.GetString("ScheinAdditionalDataEditDialog_NursingHomeAddress_Name", resourceCulture);
            }
        }
        
        internal static string ScheinAdditionalDataEditDialog_UnplannedUrgentVisit_Date {
            get {
                return ResourceManager.GetString("ScheinAdditionalDataEditDialog_UnplannedUrgentVisit_Date", resourceCulture);
            }
        }
        
        internal static string ScheinAdditionalDataEditDialog_UnplannedUrgentVisit_Time {
            get {
                return ResourceManager.GetString("ScheinAdditionalDataEditDialog_UnplannedUrgentVisit_Time", resourceCulture);
            }
        }
        
        internal static string ScheinDetailsVarContent0102_4205_0211 {
            get {
                return ResourceManager.GetString("ScheinDetailsVarContent0102_4205_0211", resourceCulture);
            }
        }
        
        internal static string ScheinDetailsVarContent0102_4209 {
            get {
                return ResourceManager.GetString("ScheinDetailsVarContent0102_4209", resourceCulture);
            }
        }
        
        internal static string ScheinDetailsVarContent0102_4218 {
            get {
                return ResourceManager.GetString("ScheinDetailsVarContent0102_4218", resourceCulture);
            }
        }
        
        internal static string ScheinDetailsVarContent0103_4205_0211 {
            get {
                return ResourceManager.GetString("ScheinDetailsVarContent0103_4205_0211", resourceCulture);
            }
        }
        
        internal static string ScheinDetailsVarContent0103_4209 {
            get {
                return ResourceManager.GetString("ScheinDetailsVarContent0103_4209", resourceCulture);
            }
        }
        
        internal static string ScheinDetailsVarContent0103_4218 {
            get {
                return ResourceManager.GetString("ScheinDetailsVarContent0103_4218", resourceCulture);
            }
        }
        
        internal static string ScheinDetailsVarContent0104_4243 {
            get {
                return ResourceManager.GetString("ScheinDetailsVarContent0104_4243", resourceCulture);
            }
        }
        
        internal static string ScheinEditControl_MissingMandatoryValuesHead {
            get {
                return ResourceManager.GetString("ScheinEditControl_MissingMandatoryValuesHead", resourceCulture);
            }
        }
        
        internal static string ScheinEditControl_MissingMandatoryValuesYesNo {
            get {
                return ResourceManager.GetString("ScheinEditControl_MissingMandatoryValuesYesNo", resourceCulture);
            }
        }
        
        internal static string ScheinEditControl_MissingMandatoryValueYesNo {
            get {
                return ResourceManager.GetString("ScheinEditControl_MissingMandatoryValueYesNo", resourceCulture);
            }
        }
        
        internal static string ScheinEditControl_MissingScheinDate {
            get {
                return ResourceManager.GetString("ScheinEditControl_MissingScheinDate", resourceCulture);
            }
        }
        
        internal static string ScheinEditControl_NoAvailableQuarter {
            get {
                return ResourceManager.GetString("ScheinEditControl_NoAvailableQuarter", resourceCulture);
            }
        }
        
        internal static string ScheinEditControl_PseudoCipher80032 {
            get {
                return ResourceManager.GetString("ScheinEditControl_PseudoCipher80032", resourceCulture);
            }
        }
        
        internal static string ScheinEditControl_RequestCorrection {
            get {
                return ResourceManager.GetString("ScheinEditControl_RequestCorrection", resourceCulture);
            }
        }
        
        internal static string ScheinEditControl_ZipCodeInValid {
            get {
                return ResourceManager.GetString("ScheinEditControl_ZipCodeInValid", resourceCulture);
            }
        }
        
        internal static string ScheinEditControl_ZipCodeSubstituteError {
            get {
                return ResourceManager.GetString("ScheinEditControl_ZipCodeSubstituteError", resourceCulture);
            }
        }
        
        internal static string ScheinEditControl_ZipCodeSubstituteMissing {
            get {
                return ResourceManager.GetString("ScheinEditControl_ZipCodeSubstituteMissing", resourceCulture);
            }
        }
        
        internal static string ScheinFK4123Missing {
            get {
                return ResourceManager.GetString("ScheinFK4123Missing", resourceCulture);
            }
        }
        
        internal static string ScheinForQuarter {
            get {
                return ResourceManager.GetString("ScheinForQuarter", resourceCulture);
            }
        }
        
        internal static string ScheinKTFailure {
            get {
                return ResourceManager.GetString("ScheinKTFailure", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_AccountedScheine {
            get {
                return ResourceManager.GetString("ScheinManagement_AccountedScheine", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_BGSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_BGSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_Caption {
            get {
                return ResourceManager.GetString("ScheinManagement_Caption", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_ChangeSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_ChangeSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_ChangeScheinType {
            get {
                return ResourceManager.GetString("ScheinManagement_ChangeScheinType", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_ClosedScheine {
            get {
                return ResourceManager.GetString("ScheinManagement_ClosedScheine", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_CloseSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_CloseSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_CreateGKVScheinQuestion {
            get {
                return ResourceManager.GetString("ScheinManagement_CreateGKVScheinQuestion", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_DateToError {
            get {
                return ResourceManager.GetString("ScheinManagement_DateToError", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_DeactivateCommunicationSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_DeactivateCommunicationSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_DeactivateIvSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_DeactivateIvSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_DeactivateKostenerstattung {
            get {
                return ResourceManager.GetString("ScheinManagement_DeactivateKostenerstattung", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_DeactivateSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_DeactivateSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_DeactivateScheinYesNo {
            get {
                return ResourceManager.GetString("ScheinManagement_DeactivateScheinYesNo", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_DeleteSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_DeleteSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_DeleteScheinYesNo {
            get {
                return ResourceManager.GetString("ScheinManagement_DeleteScheinYesNo", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_IGelSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_IGelSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_ImportedSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_ImportedSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_Kostenersattung {
            get {
                return ResourceManager.GetString("ScheinManagement_Kostenersattung", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_MoveContent {
            get {
                return ResourceManager.GetString("ScheinManagement_MoveContent", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_MoveContentYesNo {
            get {
                return ResourceManager.GetString("ScheinManagement_MoveContentYesNo", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_New0101 {
            get {
                return ResourceManager.GetString("ScheinManagement_New0101", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_New0102 {
            get {
                return ResourceManager.GetString("ScheinManagement_New0102", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_New0103 {
            get {
                return ResourceManager.GetString("ScheinManagement_New0103", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_New0104 {
            get {
                return ResourceManager.GetString("ScheinManagement_New0104", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_NewPrivate {
            get {
                return ResourceManager.GetString("ScheinManagement_NewPrivate", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_NewSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_NewSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_NoDate {
            get {
                return ResourceManager.GetString("ScheinManagement_NoDate", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_NoRightToReaccountSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_NoRightToReaccountSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_Open {
            get {
                return ResourceManager.GetString("ScheinManagement_Open", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_PermanentDiagnosisShort {
            get {
                return ResourceManager.GetString("ScheinManagement_PermanentDiagnosisShort", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_PostponeSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_PostponeSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_PostponeScheinYesNo {
            get {
                return ResourceManager.GetString("ScheinManagement_PostponeScheinYesNo", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_Private {
            get {
                return ResourceManager.GetString("ScheinManagement_Private", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_ReaccountSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_ReaccountSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_ReaccountScheinYesNo {
            get {
                return ResourceManager.GetString("ScheinManagement_ReaccountScheinYesNo", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_ReactivateSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_ReactivateSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_ReactivateScheinYesNo {
            get {
                return ResourceManager.GetString("ScheinManagement_ReactivateScheinYesNo", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_ScheinManagmentViewQuestion {
            get {
                return ResourceManager.GetString("ScheinManagement_ScheinManagmentViewQuestion", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_TerminateSchein {
            get {
                return ResourceManager.GetString("ScheinManagement_TerminateSchein", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_TerminateSchein_AlreadyChanged {
            get {
                return ResourceManager.GetString("ScheinManagement_TerminateSchein_AlreadyChanged", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_TerminateSchein_Diagnosis {
            get {
                return ResourceManager.GetString("ScheinManagement_TerminateSchein_Diagnosis", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_TerminateSchein_Leistung {
            get {
                return ResourceManager.GetString("ScheinManagement_TerminateSchein_Leistung", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_TerminateSchein_PermanentDiagnosis {
            get {
                return ResourceManager.GetString("ScheinManagement_TerminateSchein_PermanentDiagnosis", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_TerminateSchein_PraxisFee {
            get {
                return ResourceManager.GetString("ScheinManagement_TerminateSchein_PraxisFee", resourceCulture);
            }
        }
        
        internal static string ScheinManagement_TerminateSchein_SameDate {
            get {
                return ResourceManager.GetString("ScheinManagement_TerminateSchein_SameDate", resourceCulture);
            }
        }
        
        internal static string ScheinManagementCaption {
            get {
                return ResourceManager.GetString("ScheinManagementCaption", resourceCulture);
            }
        }
        
        internal static string ScheinManagementError_NoKT {
            get {
                return ResourceManager.GetString("ScheinManagementError_NoKT", resourceCulture);
            }
        }
        
        internal static string ScheinManagementService_AccountedIvScheinInfo {
            get {
                return ResourceManager.GetString("ScheinManagementService_AccountedIvScheinInfo", resourceCulture);
            }
        }
        
        internal static string ScheinManagementService_ScheinAutomaticallyAccounted {
            get {
                return ResourceManager.GetString("ScheinManagementService_ScheinAutomaticallyAccounted", resourceCulture);
            }
        }
        
        internal static string ScheinMgtListHeader_Accounted {
            get {
                return ResourceManager.GetString("ScheinMgtListHeader_Accounted", resourceCulture);
            }
        }
        
        internal static string ScheinMgtListHeader_Attention {
            get {
                return ResourceManager.GetString("ScheinMgtListHeader_Attention", resourceCulture);
            }
        }
        
        internal static string ScheinMgtListHeader_Closed {
            get {
                return ResourceManager.GetString("ScheinMgtListHeader_Closed", resourceCulture);
            }
        }
        
        internal static string ScheinMgtListHeader_CreationDate {
            get {
                return ResourceManager.GetString("ScheinMgtListHeader_CreationDate", resourceCulture);
            }
        }
        
        internal static string ScheinMgtListHeader_KT {
            get {
                return ResourceManager.GetString("ScheinMgtListHeader_KT", resourceCulture);
            }
        }
        
        internal static string ScheinMgtListHeader_KTAB {
            get {
                return ResourceManager.GetString("ScheinMgtListHeader_KTAB", resourceCulture);
            }
        }
        
        internal static string ScheinMgtListHeader_Number {
            get {
                return ResourceManager.GetString("ScheinMgtListHeader_Number", resourceCulture);
            }
        }
        
        internal static string ScheinMgtListHeader_Postponed {
            get {
                return ResourceManager.GetString("ScheinMgtListHeader_Postponed", resourceCulture);
            }
        }
        
        internal static string ScheinMgtListHeader_ScheinSubType {
            get {
                return ResourceManager.GetString("ScheinMgtListHeader_ScheinSubType", resourceCulture);
            }
        }
        
        internal static string ScheinMgtListHeader_ValidFrom {
            get {
                return ResourceManager.GetString("ScheinMgtListHeader_ValidFrom", resourceCulture);
            }
        }
        
        internal static string ScheinMgtListHeader_ValidUntil {
            get {
                return ResourceManager.GetString("ScheinMgtListHeader_ValidUntil", resourceCulture);
            }
        }
        
        internal static string ScheinName0101 {
            get {
                return ResourceManager.GetString("ScheinName0101", resourceCulture);
            }
        }
        
        internal static string ScheinName0102 {
            get {
                return ResourceManager.GetString("ScheinName0102", resourceCulture);
            }
        }
        
        internal static string ScheinName0103 {
            get {
                return ResourceManager.GetString("ScheinName0103", resourceCulture);
            }
        }
        
        internal static string ScheinName0104 {
            get {
                return ResourceManager.GetString("ScheinName0104", resourceCulture);
            }
        }
        
        internal static string ScheinNameGeneral {
            get {
                return ResourceManager.GetString("ScheinNameGeneral", resourceCulture);
            }
        }
        
        internal static string ScheinNotReadyToSave {
            get {
                return ResourceManager.GetString("ScheinNotReadyToSave", resourceCulture);
            }
        }
        
        internal static string ScheinPIN734W_Failure {
            get {
                return ResourceManager.GetString("ScheinPIN734W_Failure", resourceCulture);
            }
        }
        
        internal static string ScheinPIN734W_Failure_Q32013 {
            get {
                return ResourceManager.GetString("ScheinPIN734W_Failure_Q32013", resourceCulture);
            }
        }
        
        internal static string ScheinPrivatEditControl_MwstCalculate {
            get {
                return ResourceManager.GetString("ScheinPrivatEditControl_MwstCalculate", resourceCulture);
            }
        }
        
        internal static string ScheinPrivatEditControl_MwstNotCalculate {
            get {
                return ResourceManager.GetString("ScheinPrivatEditControl_MwstNotCalculate", resourceCulture);
            }
        }
        
        internal static string ScheinSdkvFailure {
            get {
                return ResourceManager.GetString("ScheinSdkvFailure", resourceCulture);
            }
        }
        
        internal static string ScheinSelection_MoreScheine {
            get {
                return ResourceManager.GetString("ScheinSelection_MoreScheine", resourceCulture);
            }
        }
        
        internal static string ScheinSelection_OneSchein {
            get {
                return ResourceManager.GetString("ScheinSelection_OneSchein", resourceCulture);
            }
        }
        
        internal static string ScheinSelectionDialog_AWHContractImpossible {
            get {
                return ResourceManager.GetString("ScheinSelectionDialog_AWHContractImpossible", resourceCulture);
            }
        }
        
        internal static string ScheinSelectionDialog_CreateNewCareProvider {
            get {
                return ResourceManager.GetString("ScheinSelectionDialog_CreateNewCareProvider", resourceCulture);
            }
        }
        
        internal static string ScheinSelectionDialog_CreateScheinNoParticipation {
            get {
                return ResourceManager.GetString("ScheinSelectionDialog_CreateScheinNoParticipation", resourceCulture);
            }
        }
        
        internal static string ScheinSelectionDialog_DeactivatedCommunicationSchein {
            get {
                return ResourceManager.GetString("ScheinSelectionDialog_DeactivatedCommunicationSchein", resourceCulture);
            }
        }
        
        internal static string ScheinSelectionDialog_DeactivatedDmpScheinExists {
            get {
                return ResourceManager.GetString("ScheinSelectionDialog_DeactivatedDmpScheinExists", resourceCulture);
            }
        }
        
        internal static string ScheinSelectionDialog_JuSchuCoronaSchein {
            get {
                return ResourceManager.GetString("ScheinSelectionDialog_JuSchuCoronaSchein", resourceCulture);
            }
        }
        
        internal static string ScheinSelectionDialog_NoAvailableScheinTypes {
            get {
                return ResourceManager.GetString("ScheinSelectionDialog_NoAvailableScheinTypes", resourceCulture);
            }
        }
        
        internal static string ScheinSelectionDialog_NoInsurantType {
            get {
                return ResourceManager.GetString("ScheinSelectionDialog_NoInsurantType", resourceCulture);
            }
        }
        
        internal static string ScheinSelectionDialog_NoParitipationAndMoreThan2Quarter {
            get {
                return ResourceManager.GetString("ScheinSelectionDialog_NoParitipationAndMoreThan2Quarter", resourceCulture);
            }
        }
        
        internal static string ScheinSelectionDialog_OpenedDmpScheinExists {
            get {
                return ResourceManager.GetString("ScheinSelectionDialog_OpenedDmpScheinExists", resourceCulture);
            }
        }
        
        internal static string ScheinSKTFailure {
            get {
                return ResourceManager.GetString("ScheinSKTFailure", resourceCulture);
            }
        }
        
        internal static string ScheinSKTWarningKTABAgCombinationAlreadyExists {
            get {
                return ResourceManager.GetString("ScheinSKTWarningKTABAgCombinationAlreadyExists", resourceCulture);
            }
        }
        
        internal static string ScheinStatus_No {
            get {
                return ResourceManager.GetString("ScheinStatus_No", resourceCulture);
            }
        }
        
        internal static string ScheinStatus_Yes {
            get {
                return ResourceManager.GetString("ScheinStatus_Yes", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon SearchDoctor_Small {
            get {
                object obj = ResourceManager.GetObject("SearchDoctor_Small", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon SearchEmployer_Small {
            get {
                object obj = ResourceManager.GetObject("SearchEmployer_Small", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        internal static string Ueberweisung_Short {
            get {
                return ResourceManager.GetString("Ueberweisung_Short", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap VaendGPatientHeader {
            get {
                object obj = ResourceManager.GetObject("VaendGPatientHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string VariantInvoiceReceiptControl_MandantoryFields {
            get {
                return ResourceManager.GetString("VariantInvoiceReceiptControl_MandantoryFields", resourceCulture);
            }
        }
        
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        internal static string WarningBSNRSUG28 {
            get {
                return ResourceManager.GetString("WarningBSNRSUG28", resourceCulture);
            }
        }
        
        internal static string WarningBSNRSUG28_WarningOnly {
            get {
                return ResourceManager.GetString("WarningBSNRSUG28_WarningOnly", resourceCulture);
            }
        }
        
        internal static string WarningFK4124Missing {
            get {
                return ResourceManager.GetString("WarningFK4124Missing", resourceCulture);
            }
        }
        
        internal static string WarningFK4124TooShort {
            get {
                return ResourceManager.GetString("WarningFK4124TooShort", resourceCulture);
            }
        }
        
        internal static string WarningFK4125Missing {
            get {
                return ResourceManager.GetString("WarningFK4125Missing", resourceCulture);
            }
        }
        
        internal static string WarningFK4126Missing {
            get {
                return ResourceManager.GetString("WarningFK4126Missing", resourceCulture);
            }
        }
        
        internal static string WarningFK42050708Missing {
            get {
                return ResourceManager.GetString("WarningFK42050708Missing", resourceCulture);
            }
        }
        
        internal static string WarningFK4205Missing {
            get {
                return ResourceManager.GetString("WarningFK4205Missing", resourceCulture);
            }
        }
        
        internal static string WarningLANRSUG28 {
            get {
                return ResourceManager.GetString("WarningLANRSUG28", resourceCulture);
            }
        }
        
        internal static string WarningRule844 {
            get {
                return ResourceManager.GetString("WarningRule844", resourceCulture);
            }
        }
        
        internal static string WarningRule845a {
            get {
                return ResourceManager.GetString("WarningRule845a", resourceCulture);
            }
        }
        
        internal static string WarningRule845b {
            get {
                return ResourceManager.GetString("WarningRule845b", resourceCulture);
            }
        }
    }
}
