namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string AbstractPrintDocument_PrintContextNotInitialized {
            get {
                return ResourceManager.GetString("AbstractPrintDocument_PrintContextNotInitialized", resourceCulture);
            }
        }
        
        internal static string AbstractPrintItem_GraphicContextNotInitialized {
            get {
                return ResourceManager.GetString("AbstractPrintItem_GraphicContextNotInitialized", resourceCulture);
            }
        }
        
        internal static string AdditionalInformationControl_DeleteWoundSpecificDocumentation {
            get {
                return ResourceManager.GetString("AdditionalInformationControl_DeleteWoundSpecificDocumentation", resourceCulture);
            }
        }
        
        internal static string AdditionalInformationControl_EditWoundSpecificDocumentation {
            get {
                return ResourceManager.GetString("AdditionalInformationControl_EditWoundSpecificDocumentation", resourceCulture);
            }
        }
        
        internal static string AdditionalInformationControl_NewWoundSpecificDocumentation {
            get {
                return ResourceManager.GetString("AdditionalInformationControl_NewWoundSpecificDocumentation", resourceCulture);
            }
        }
        
        internal static string ArgumentNullException {
            get {
                return ResourceManager.GetString("ArgumentNullException", resourceCulture);
            }
        }
        
        internal static string ConfinementType_BecausOfWounds {
            get {
                return ResourceManager.GetString("ConfinementType_BecausOfWounds", resourceCulture);
            }
        }
        
        internal static string ConfinementType_Empty {
            get {
                return ResourceManager.GetString("ConfinementType_Empty", resourceCulture);
            }
        }
        
        internal static string ConfinementType_No {
            get {
                return ResourceManager.GetString("ConfinementType_No", resourceCulture);
            }
        }
        
        internal static string ConfinementType_Other {
            get {
                return ResourceManager.GetString("ConfinementType_Other", resourceCulture);
            }
        }
        
        internal static string ConfirmDeletion {
            get {
                return ResourceManager.GetString("ConfirmDeletion", resourceCulture);
            }
        }
        
        internal static string DressingFrequency_DailyByDoctor {
            get {
                return ResourceManager.GetString("DressingFrequency_DailyByDoctor", resourceCulture);
            }
        }
        
        internal static string DressingFrequency_DailyByDoctorOrCarePersonal {
            get {
                return ResourceManager.GetString("DressingFrequency_DailyByDoctorOrCarePersonal", resourceCulture);
            }
        }
        
        internal static string DressingFrequency_DailyByDoctorOrPatient {
            get {
                return ResourceManager.GetString("DressingFrequency_DailyByDoctorOrPatient", resourceCulture);
            }
        }
        
        internal static string DressingFrequency_Empty {
            get {
                return ResourceManager.GetString("DressingFrequency_Empty", resourceCulture);
            }
        }
        
        internal static string DressingFrequency_EverySecondDayByPatient {
            get {
                return ResourceManager.GetString("DressingFrequency_EverySecondDayByPatient", resourceCulture);
            }
        }
        
        internal static string DressingFrequency_Misc {
            get {
                return ResourceManager.GetString("DressingFrequency_Misc", resourceCulture);
            }
        }
        
        internal static string DressingType_ActiveIngedientFreeSalve {
            get {
                return ResourceManager.GetString("DressingType_ActiveIngedientFreeSalve", resourceCulture);
            }
        }
        
        internal static string DressingType_Hydrokolloid {
            get {
                return ResourceManager.GetString("DressingType_Hydrokolloid", resourceCulture);
            }
        }
        
        internal static string DressingType_Misc {
            get {
                return ResourceManager.GetString("DressingType_Misc", resourceCulture);
            }
        }
        
        internal static string DressingType_SalvePlusActiveIngredient {
            get {
                return ResourceManager.GetString("DressingType_SalvePlusActiveIngredient", resourceCulture);
            }
        }
        
        internal static string DressingType_Silver {
            get {
                return ResourceManager.GetString("DressingType_Silver", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string GenderDef_Female {
            get {
                return ResourceManager.GetString("GenderDef_Female", resourceCulture);
            }
        }
        
        internal static string GenderDef_Male {
            get {
                return ResourceManager.GetString("GenderDef_Male", resourceCulture);
            }
        }
        
        internal static string GenderDef_Undefined {
            get {
                return ResourceManager.GetString("GenderDef_Undefined", resourceCulture);
            }
        }
        
        internal static string GeneralDataControl_Accident {
            get {
                return ResourceManager.GetString("GeneralDataControl_Accident", resourceCulture);
            }
        }
        
        internal static string GeneralDataControl_BasicInjury {
            get {
                return ResourceManager.GetString("GeneralDataControl_BasicInjury", resourceCulture);
            }
        }
        
        internal static string GeneralDataControl_BecauseOfWounds {
            get {
                return ResourceManager.GetString("GeneralDataControl_BecauseOfWounds", resourceCulture);
            }
        }
        
        internal static string GeneralDataControl_Miscellaneous {
            get {
                return ResourceManager.GetString("GeneralDataControl_Miscellaneous", resourceCulture);
            }
        }
        
        internal static string GeneralDataControl_WoundRelated {
            get {
                return ResourceManager.GetString("GeneralDataControl_WoundRelated", resourceCulture);
            }
        }
        
        internal static string MiscellaneaousPossilblyNotSaved {
            get {
                return ResourceManager.GetString("MiscellaneaousPossilblyNotSaved", resourceCulture);
            }
        }
        
        internal static string ModInit_Category {
            get {
                return ResourceManager.GetString("ModInit_Category", resourceCulture);
            }
        }
        
        internal static string ModInit_CloseDescLong {
            get {
                return ResourceManager.GetString("ModInit_CloseDescLong", resourceCulture);
            }
        }
        
        internal static string ModInit_CloseDescShort {
            get {
                return ResourceManager.GetString("ModInit_CloseDescShort", resourceCulture);
            }
        }
        
        internal static string ModInit_NewDescLong {
            get {
                return ResourceManager.GetString("ModInit_NewDescLong", resourceCulture);
            }
        }
        
        internal static string ModInit_NewDescShort {
            get {
                return ResourceManager.GetString("ModInit_NewDescShort", resourceCulture);
            }
        }
        
        internal static string ModInit_PrintDescLong {
            get {
                return ResourceManager.GetString("ModInit_PrintDescLong", resourceCulture);
            }
        }
        
        internal static string ModInit_PrintDescShort {
            get {
                return ResourceManager.GetString("ModInit_PrintDescShort", resourceCulture);
            }
        }
        
        internal static string ModInit_SaveDescLong {
            get {
                return ResourceManager.GetString("ModInit_SaveDescLong", resourceCulture);
            }
        }
        
        internal static string ModInit_SaveDescShort {
            get {
                return ResourceManager.GetString("ModInit_SaveDescShort", resourceCulture);
            }
        }
        
        internal static string ModInit_ZoomFitDescLong {
            get {
                return ResourceManager.GetString("ModInit_ZoomFitDescLong", resourceCulture);
            }
        }
        
        internal static string ModInit_ZoomFitDescShort {
            get {
                return ResourceManager.GetString("ModInit_ZoomFitDescShort", resourceCulture);
            }
        }
        
        internal static string ModInit_ZoomInDescLong {
            get {
                return ResourceManager.GetString("ModInit_ZoomInDescLong", resourceCulture);
            }
        }
        
        internal static string ModInit_ZoomInDescShort {
            get {
                return ResourceManager.GetString("ModInit_ZoomInDescShort", resourceCulture);
            }
        }
        
        internal static string ModInit_ZoomOutDescLong {
            get {
                return ResourceManager.GetString("ModInit_ZoomOutDescLong", resourceCulture);
            }
        }
        
        internal static string ModInit_ZoomOutDescShort {
            get {
                return ResourceManager.GetString("ModInit_ZoomOutDescShort", resourceCulture);
            }
        }
        
        internal static string ModInit_ZoomRestoreDescLong {
            get {
                return ResourceManager.GetString("ModInit_ZoomRestoreDescLong", resourceCulture);
            }
        }
        
        internal static string ModInit_ZoomRestoreDescShort {
            get {
                return ResourceManager.GetString("ModInit_ZoomRestoreDescShort", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string Note {
            get {
                return ResourceManager.GetString("Note", resourceCulture);
            }
        }
        
        internal static string OptionPages_CentralPrinting {
            get {
                return ResourceManager.GetString("OptionPages_CentralPrinting", resourceCulture);
            }
        }
        
        internal static string Question {
            get {
                return ResourceManager.GetString("Question", resourceCulture);
            }
        }
        
        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        internal static string WoundDocLazyLoader_TypeCastError {
            get {
                return ResourceManager.GetString("WoundDocLazyLoader_TypeCastError", resourceCulture);
            }
        }
        
        internal static string WoundDocService_DocumentationFromDate {
            get {
                return ResourceManager.GetString("WoundDocService_DocumentationFromDate", resourceCulture);
            }
        }
        
        internal static string WoundDocService_NewDocumentation {
            get {
                return ResourceManager.GetString("WoundDocService_NewDocumentation", resourceCulture);
            }
        }
        
        internal static string WoundDocService_NoCareProvider {
            get {
                return ResourceManager.GetString("WoundDocService_NoCareProvider", resourceCulture);
            }
        }
        
        internal static string WoundDocumentationControl_AdditionalData {
            get {
                return ResourceManager.GetString("WoundDocumentationControl_AdditionalData", resourceCulture);
            }
        }
        
        internal static string WoundDocumentationControl_AdministrativeInformations {
            get {
                return ResourceManager.GetString("WoundDocumentationControl_AdministrativeInformations", resourceCulture);
            }
        }
        
        internal static string WoundDocumentationControl_EmergencyDiagnoses {
            get {
                return ResourceManager.GetString("WoundDocumentationControl_EmergencyDiagnoses", resourceCulture);
            }
        }
        
        internal static string WoundDocumentationControl_GeneralData {
            get {
                return ResourceManager.GetString("WoundDocumentationControl_GeneralData", resourceCulture);
            }
        }
        
        internal static string WoundDocumentationControl_Images {
            get {
                return ResourceManager.GetString("WoundDocumentationControl_Images", resourceCulture);
            }
        }
        
        internal static string WoundDocumentationControl_SpecificDocumentationFromDate {
            get {
                return ResourceManager.GetString("WoundDocumentationControl_SpecificDocumentationFromDate", resourceCulture);
            }
        }
        
        internal static string WoundDocumentationControl_WoundDocumentations {
            get {
                return ResourceManager.GetString("WoundDocumentationControl_WoundDocumentations", resourceCulture);
            }
        }
        
        internal static string WoundDocumentationType_Finish {
            get {
                return ResourceManager.GetString("WoundDocumentationType_Finish", resourceCulture);
            }
        }
        
        internal static string WoundDocumentationType_Weekly {
            get {
                return ResourceManager.GetString("WoundDocumentationType_Weekly", resourceCulture);
            }
        }
        
        internal static string WoundDocumentationView_LoadByIdFailed {
            get {
                return ResourceManager.GetString("WoundDocumentationView_LoadByIdFailed", resourceCulture);
            }
        }
        
        internal static string WoundDocumentationView_NoPrintersInstalled {
            get {
                return ResourceManager.GetString("WoundDocumentationView_NoPrintersInstalled", resourceCulture);
            }
        }
        
        internal static string WoundDocumentationView_ShouldSave {
            get {
                return ResourceManager.GetString("WoundDocumentationView_ShouldSave", resourceCulture);
            }
        }
        
        internal static string WoundSpecifcDocumentDialog_DeleteSelectedPhoto {
            get {
                return ResourceManager.GetString("WoundSpecifcDocumentDialog_DeleteSelectedPhoto", resourceCulture);
            }
        }
        
        internal static string WoundSpecificDataDialog_AllPictures {
            get {
                return ResourceManager.GetString("WoundSpecificDataDialog_AllPictures", resourceCulture);
            }
        }
        
        internal static string WoundSpecificDataDialog_DateChanged {
            get {
                return ResourceManager.GetString("WoundSpecificDataDialog_DateChanged", resourceCulture);
            }
        }
        
        internal static string WoundSpecificDataDialog_EditCurrentPhoto {
            get {
                return ResourceManager.GetString("WoundSpecificDataDialog_EditCurrentPhoto", resourceCulture);
            }
        }
        
        internal static string WoundSpecificDataDialog_NewImage {
            get {
                return ResourceManager.GetString("WoundSpecificDataDialog_NewImage", resourceCulture);
            }
        }
        
        internal static string WoundSpecificDataDialog_NewPhoto {
            get {
                return ResourceManager.GetString("WoundSpecificDataDialog_NewPhoto", resourceCulture);
            }
        }
        
        internal static string WoundSpecificDataDialog_NoPictureSelected {
            get {
                return ResourceManager.GetString("WoundSpecificDataDialog_NoPictureSelected", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        internal static string ZoomableControl_IncompleteInitializationException {
            get {
                return ResourceManager.GetString("ZoomableControl_IncompleteInitializationException", resourceCulture);
            }
        }
        
        internal static string ZoomableControl_RetrieveOriginalStateException {
            get {
                return ResourceManager.GetString("ZoomableControl_RetrieveOriginalStateException", resourceCulture);
            }
        }
    }
}
